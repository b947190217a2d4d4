/*
 * Runs each test on a fresh STA thread, with a Screen that owns a new branch, the form under test,
 * a list of message boxes and the captions to answer No. A WinForms timer fires every 50 ms while
 * that thread pumps messages. Because a modal message box runs its own message loop, the timer can
 * record the box and click its button, and the form's code then goes on. Run seeds the branch,
 * calls the test and disposes the form. An exception from the test is rethrown on the caller's
 * thread with its original stack trace. The other helpers find controls by name, act on them as a
 * user would and run SQL in which @b stands for the branch.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Npgsql;
using ra.ce.common;
using ra.ce.fin.cbUtilities;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BankCharges.Tests
{
    /// <summary>
    /// One test's screen: a branch of its own with the standard rows below, the form opened as
    /// Program opens it, on a UI thread, and its message boxes answered (Yes or OK, unless a
    /// caption is to be answered No) and recorded as "caption: text".
    /// </summary>
    internal sealed class Screen
    {
        /// <summary>
        /// "T" plus 8 hex characters of a new GUID, so each test's seeded rows are kept apart by
        /// branch.
        /// </summary>
        public readonly string Branch = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Holds each message box as "caption: text", in the order the boxes were answered.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Holds box captions to answer No; a box whose caption is not here gets Yes or OK.
        /// </summary>
        public readonly HashSet<string> AnswerNo = new HashSet<string>();
        public BankCharges_JrnEntries Form;

        /// <summary>
        /// The account with control account 3100 in Seed.
        /// </summary>
        public string Acct { get { return this.Branch + "A"; } }          // control account 3100
        /// <summary>
        /// The account whose BankDetail row has a NULL control account.
        /// </summary>
        public string AcctNoCtrl { get { return this.Branch + "B"; } }    // no control account

        public static void Run(Action<Screen> test)
        {
            Exception failure = null;
            Thread ui = new Thread(delegate()
            {
                // Created on the UI thread so that it ticks on that thread, which is the one that
                // owns the form and its message boxes.
                System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
                try
                {
                    Screen screen = new Screen();
                    answering.Tick += delegate { screen.AnswerBoxes(); };
                    answering.Start();
                    screen.Seed();
                    test(screen);
                    if (screen.Form != null) screen.Form.Dispose();
                }
                catch (Exception err) { failure = err; }
                answering.Dispose();
            });
            // WinForms controls need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            // ExceptionDispatchInfo rethrows the captured exception with its original stack trace
            // instead of starting a new one.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        private void Seed()
        {
            // BX has type 'E', where B1 and B2 have 'I'.
            this.Exec("INSERT INTO Bank VALUES (@b,'B1','Bank One','I'), (@b,'B2','Bank Two','I'), (@b,'BX','Export','E')");
            this.Exec("INSERT INTO BankDetail VALUES (@b,'B1',@b||'A','6100','3100'), (@b,'B1',@b||'B','6100',NULL), (@b,'B2',@b||'C','6110','3110')");
            // Columns are branch, code, name, a flag and last_no; JV's next number is 42, AJ's is
            // 8.
            this.Exec("INSERT INTO Source VALUES (@b,'JV','Journal',false,41), (@b,'AJ','Approved journal',true,7), (@b,'PV','Payment',false,100)");
            this.Exec("INSERT INTO ModuleAccess VALUES (@b,'GL','JV','S'), (@b,'GL','AJ','S'), (@b,'CB','PV','S')");
            this.Exec("INSERT INTO Chart VALUES (@b,'6100','Bank charges'), (@b,'3100','Bank One control')");
            // Three eligible payments of account A, then one that fails each rule.
            this.Exec("INSERT INTO CBBoth VALUES "
                + "(@b,'P','PV','PV0001','Q','B1',@b||'A','CQ1','2026-03-02',1500,1.50,'A',true,false), "
                + "(@b,'P','PV','PV0002','Q','B1',@b||'A','CQ2','2026-03-05',320,0.50,'A',true,NULL), "
                + "(@b,'P','PV','PV0003','Q','B1',@b||'A','CQ3','2026-03-07',980,2.00,'A',true,false), "
                + "(@b,'P','PV','PV0004','C','B1',@b||'A','','2026-03-08',100,1,'A',true,false), "
                + "(@b,'P','PV','PV0005','Q','B1',@b||'A','CQ5','2026-03-09',200,1,'D',true,false), "
                + "(@b,'P','PV','PV0006','Q','B1',@b||'A','CQ6','2026-03-10',200,0,'A',true,false), "
                + "(@b,'P','PV','PV0007','Q','B1',@b||'A','CQ7','2026-03-11',200,1,'A',false,false), "
                + "(@b,'P','PV','PV0008','Q','B1',@b||'A','CQ8','2026-03-11',200,1,'A',true,true), "
                + "(@b,'P','PV','PV0009','Q','B1',@b||'C','CQ9','2026-03-12',200,1,'A',true,false)");
        }

        /// <summary>
        /// Four arguments (year, month, source, doc no) open a saved journal; anything else opens a
        /// new one. Profile is filled before the form is built.
        /// </summary>
        public BankCharges_JrnEntries Open(params string[] args)
        {
            Profile.pBranch = this.Branch;
            Profile.pUser = "TESTER";
            this.Form = args.Length == 4 ? new BankCharges_JrnEntries(args[0], args[1], args[2], args[3]) : new BankCharges_JrnEntries();
            this.Form.Show();
            // Lets the messages queued by Show run before the test inspects the form.
            Application.DoEvents();
            return this.Form;
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches nested controls as well; Single throws when no control, or more than one,
            // has that name.
            return (T)this.Form.Controls.Find(name, true).Single();
        }

        public string Text(string name) { return this.Find<Control>(name).Text; }
        public bool Enabled(string name) { return this.Find<Control>(name).Enabled; }
        /// <summary>
        /// Assigns EditValue, the value a pick in the editor would set.
        /// </summary>
        public void Set(string edit, object value) { this.Find<TextEdit>(edit).EditValue = value; }

        public void Click(string button)
        {
            this.Find<Button>(button).PerformClick();
            // Processes the messages the click leaves queued.
            Application.DoEvents();
        }

        // The rows the grid shows, and its footer
        public DataRowView[] Rows(string grid)
        {
            // The grid shows its rows through an inner DataGridView; each bound row is a
            // DataRowView, returned in display order.
            return this.Find<GridControl>(grid).Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                       .Select(r => (DataRowView)r.DataBoundItem).ToArray();
        }

        public string[] DocNos(string grid) { return this.Rows(grid).Select(r => r["doc_no"].ToString()).ToArray(); }
        public string Footer(string grid) { return this.Find<GridControl>(grid).Controls["Footer"].Text; }

        // A click on the row's check box
        public void Tick(string grid, int row)
        {
            DataGridView view = this.Find<GridControl>(grid).Controls.OfType<DataGridView>().Single();
            // Calls the protected OnCellClick for column 0, the check-box column, so the grid's
            // CellClick handlers run just as for a mouse click on that cell.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(view, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        // The mandatory-field mark beside the control
        public string Mark(string name)
        {
            // Reads the form's private provider and, inside it, the stub's private ErrorProvider;
            // GetError gives "" when the control has no mark.
            object provider = this.Form.GetType().GetField("dxValidationProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
            ErrorProvider marks = (ErrorProvider)provider.GetType().GetField("marks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            return marks.GetError(this.Find<Control>(name));
        }

        // Filter on bank B1 and the account (then Select every listed payment)
        public void Filter(string acct)
        {
            // The filter bank is always B1.
            this.Set("TxtBankFilter", "B1");
            this.Set("TxtAcctNoFilter", acct);
            this.Click("FilterButton");
        }

        public void SelectAll(string acct)
        {
            this.Filter(acct);
            this.Click("SelectButton");
        }

        private void AnswerBoxes()
        {
            // ToList takes a copy first, because clicking a button closes its box and changes
            // OpenForms.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // When the box has no msgbox_text field, only its caption is recorded.
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                this.Boxes.Add(box.Text + ": " + (text == null ? "" : text.GetValue(box)));
                string[] answers = this.AnswerNo.Contains(box.Text) ? new[] { "No" } : new[] { "Yes", "OK" };
                // Clicks the first button whose text is one of the chosen answers; First throws if
                // the box has none of them.
                box.Controls.OfType<Button>().First(b => answers.Contains(b.Text)).PerformClick();
            }
        }

        // SQL against this test's branch, given as @b
        public int Exec(string sql)
        {
            // Returns the number of rows affected.
            using (NpgsqlCommand command = this.Command(sql))
                return command.ExecuteNonQuery();
        }

        public object Scalar(string sql)
        {
            // Returns the first column of the first row, null when there is no row, and
            // DBNull.Value for SQL NULL.
            using (NpgsqlCommand command = this.Command(sql))
                return command.ExecuteScalar();
        }

        private NpgsqlCommand Command(string sql)
        {
            // Opens a new connection for each command, from the "finance" connection string, so
            // the test sees only what the form has committed.
            NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["finance"].ConnectionString);
            conn.Open();
            NpgsqlCommand command = new NpgsqlCommand(sql, conn);
            command.Parameters.AddWithValue("b", this.Branch);
            // Disposing the command also disposes its connection, so the using blocks in Exec and
            // Scalar close both.
            command.Disposed += delegate { conn.Dispose(); };
            return command;
        }
    }
}
