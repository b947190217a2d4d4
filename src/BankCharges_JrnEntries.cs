/*
 * Builds a bank-charges journal from cash-book records that carry a bank charge, and saves it as a
 * two-line GL document plus a statement header and detail lines. All state lives in one shared
 * DataSet. The filter panel loads qualifying records into the CBBoth table, and the Select and
 * Remove buttons move rows between that table and CBBoth_List. Saving turns every CBBoth_List row
 * into GL and bank-charges rows, writes them in one transaction, then flags the cash-book records.
 * A successful save goes straight on to offer posting the document to the GL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.cbLib;
using ra.ce.fin.glLib;

namespace ra.ce.fin.cbUtilities
{
    /// <summary>
    /// Two constructors set EntryMode. The parameterless one opens a new journal. The other reopens
    /// a saved journal by statement year, month, source and document number.
    /// </summary>
    public class BankCharges_JrnEntries : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// Left grid, bound to the CBBoth listing of records still waiting to be picked.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton FilterButton;
        private DevExpress.XtraEditors.DateEdit TxtToDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit TxtFrDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Filter account lookup, bound to its own copy of the bank-detail rows by
        /// TxtBankFilter_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit TxtAcctNoFilter;
        /// <summary>
        /// Filter bank lookup; its text is "code - description", and a change reloads the filter
        /// accounts.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit TxtBankFilter;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LookUpEdit TxtAcctNo;
        private DevExpress.XtraEditors.LookUpEdit TxtBank;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit TxtStatmentMnth;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit TxtStatementYear;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton ExitButton;
        private DevExpress.XtraEditors.SimpleButton PostButton;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.MemoEdit TxtRemark;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit TxtGridPick;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.SimpleButton SelectButton;
        private DevExpress.XtraEditors.SimpleButton RemoveButton;
        /// <summary>
        /// Right grid, bound to the CBBoth_List table whose rows make up the journal.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridChargesList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        /// <summary>
        /// Shared by every mandatory check; each check sets a rule on its own control and then
        /// validates.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit TxtBankChrgAcct;
        private DevExpress.XtraEditors.TextEdit TxtDocNo;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LookUpEdit TxtSource;
        private DevExpress.XtraEditors.TextEdit TxtCtrlAcct;

        //create the Dataset
        private DataSet DBDataset = new DataSet();
        private string Table_BankFilter = "Bank_Filter";
        /// <summary>
        /// Names the copy of the bank-detail rows used by the filter account lookup. It is kept
        /// apart so that loading bank detail for the entry bank does not change the filter list.
        /// </summary>
        private string Table_BankAcctFilter = "BankAcct_Filter";
        /// <summary>
        /// Listing of records still to be picked; LoadGrid fills it, and in edit mode
        /// LoadChargesGrid creates it empty.
        /// </summary>
        private string Table_CashBook = "CBBoth";
        /// <summary>
        /// Rows picked for the journal. Every save step reads all rows of this table, so it must
        /// hold only live rows.
        /// </summary>
        private string Table_JournalList = "CBBoth_List";
        /// <summary>
        /// Result of the last mandatory check made by a Leave handler; CheckTop_Mandatory reads it
        /// after each call.
        /// </summary>
        private bool  lBlank_Check = false;
        /// <summary>
        /// Written as the batch number of every GL header and item row this form creates.
        /// </summary>
        private string HardCodeBatchNo = "999";
        /// <summary>
        /// Bank code of the journal. LoadChargesGrid sets it from the saved header,
        /// SaveCBBankChargesHdr sets it from TxtBank, and the detail query and SaveCBBankChargesItm
        /// read it.
        /// </summary>
        private string mBankCode = "";
        /// <summary>
        /// NEW or EDIT. It decides whether document numbers are generated, whether key fields are
        /// locked on load, and whether ChkPrimary runs before saving.
        /// </summary>
        private string EntryMode = "";
        /// <summary>
        /// Source given to the edit constructor; the Load handler copies it into TxtSource.
        /// </summary>
        private string mSource = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts a new journal; the Load handler fills in the statement year, month, source and
        /// document number.
        /// </summary>
        public BankCharges_JrnEntries()
        {
            InitializeComponent();
            this.EntryMode = "NEW";
        }

        /// <summary>
        /// Reopens a saved journal. The values reach the controls before Load runs, so
        /// LoadChargesGrid can use them as its query keys.
        /// </summary>
        public BankCharges_JrnEntries(string StmtYear, string StmtMonth, string Jrn_Source, string Jrn_DocNo )
        {
            InitializeComponent();
            // Padded to three characters, so a two-character source "AB" becomes "AB " before it
            // is shown in TxtSource.
            this.mSource = Jrn_Source.PadRight(3);
            this.TxtDocNo.Text = Jrn_DocNo;
            this.TxtStatementYear.Text = StmtYear;
            this.TxtStatmentMnth.Text = StmtMonth;
            this.EntryMode = "EDIT";
        }

        //Escape a value before it is put inside a quoted SQL literal
        private static string SqlText(object value)
        {
            // Doubles each single quote, so a'b becomes a''b and stays inside the quoted literal;
            // null gives an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void BankCharges_JrnEntries_Load(object sender, System.EventArgs e)
        {
            // Lookup tables are loaded first; if that fails, the form closes before any key field
            // is set.
            bool bStatus = this.OpenMasterTb();
            if (bStatus == false)
            {
                this.Close();
                return;
            }
            else
            {
                this.TxtFrDate.DateTime = DateTime.Now;
                this.TxtToDate.DateTime = DateTime.Now;

                // A new journal defaults its statement period to the current year and month, and
                // takes a fresh document number for the default GL entry source.
                if (this.EntryMode == "NEW")
                {
                    TxtStatementYear.Text = DateTime.Now.Year.ToString();
                    TxtStatmentMnth.Text = DateTime.Now.Month.ToString();

                    //Get new doc no. for new record only
                    string NewDocNo = "";
                    this.TxtSource.Text = DefaultGL.EntrySource;
                    // GetNewDocNo fills NewDocNo by reference; on a false return, TxtDocNo keeps
                    // its text.
                    bool bret = SqlUtil.GetNewDocNo(ref NewDocNo, TxtSource.Text);
                    if (bret)
                        this.TxtDocNo.Text = NewDocNo;
                }
                else //edit mode
                {
                    // The keys that identify the saved journal are locked, so a save updates the
                    // same header, GL document and statement.
                    this.TxtSource.Text = this.mSource;
                    this.TxtStatementYear.Enabled = false;
                    this.TxtStatmentMnth.Enabled = false;
                    this.TxtSource.Enabled = false;
                    this.TxtDocNo.Enabled = false;
                    this.TxtBank.Enabled = false;
                    this.TxtAcctNo.Enabled = false;

                    // Fills the journal list with the saved lines and creates the empty listing.
                    // It depends on the year, month, source and document number set by the
                    // constructor.
                    this.LoadChargesGrid();
                }
            }
        }

        private bool OpenMasterTb() //open all related master table in dataset
        {
            // Loads the bank and source lookup tables for Profile.pBranch into DBDataset and binds
            // the lookup controls. It returns false after showing a message at the first failure,
            // including an exception.
            bool successinit = false;

            try
            {
                // check if got connect to sql db
                bool bret = sqlFinance.CheckSQLConnection();

                if (!bret)
                {
                    StdMsgBox.GeneralErr("Fail to connect to server!  Please exit the system and login again.", "Network Connection");
                    return successinit;
                }


                //Get  bank info
                string sql = "SELECT code, descr, code +' - '+ descr as ReturnValue  FROM " + MasterTBName.Bank
                            + " where bank_type = 'I' and branch ='" + SqlText(Profile.pBranch) + "' ";
                // ReturnValue, code + ' - ' + descr, is the display text of both bank lookups. The
                // handlers later split that text on '-' and keep the trimmed first part: "ABC -
                // Main" gives "ABC".
                bret = sqlFinance.OpenTable(MasterTBName.Bank, sql, ref DBDataset);
                if (!bret)
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.Bank);
                    return successinit;
                }

                //Bank filter
                this.TxtBankFilter.Properties.Columns.Clear();     // Just in case if code is re-run
                // Both bank lookups use the same DataTable, so they offer the same banks.
                this.TxtBankFilter.Properties.DataSource = DBDataset.Tables[MasterTBName.Bank];
                this.TxtBankFilter.Properties.ValueMember = "code";
                this.TxtBankFilter.Properties.DisplayMember = "ReturnValue";
                LookUpColumnInfoCollection coll = this.TxtBankFilter.Properties.Columns;
                coll.Add(new LookUpColumnInfo("code", "Code", 10));
                coll.Add(new LookUpColumnInfo("descr", "Description", 35));

                //Bank
                this.TxtBank.Properties.Columns.Clear();     // Just in case if code is re-run
                this.TxtBank.Properties.DataSource = DBDataset.Tables[MasterTBName.Bank];
                this.TxtBank.Properties.ValueMember = "code";
                this.TxtBank.Properties.DisplayMember = "ReturnValue";
                coll = this.TxtBank.Properties.Columns;
                coll.Add(new LookUpColumnInfo("code", "Code", 10));
                coll.Add(new LookUpColumnInfo("descr", "Description", 35));
                this.TxtBank.Properties.TextEditStyle = TextEditStyles.Standard;
                this.TxtBank.Properties.SearchMode = SearchMode.AutoComplete;
                // Typing searches the description column, which is the second of the two lookup
                // columns added above.
                this.TxtBank.Properties.AutoSearchColumnIndex = 1;

                //Get Source
                sql = "SELECT     ModuleAccess.code, Source.descr "
                    + "FROM         ModuleAccess INNER JOIN "
                    + "Source ON ModuleAccess.code = Source.code AND ModuleAccess.branch = Source.branch "
                    + "WHERE     (ModuleAccess.module_id = 'GL') AND (ModuleAccess.branch = '" + SqlText(Profile.pBranch) + "') " +
                    "AND (ModuleAccess.type = '" + MasterTbModuleAccess.sourceType + "')";

                // Only sources that ModuleAccess allows for the GL module, this branch and the
                // configured source type are offered.
                bret = sqlFinance.OpenTable(MasterTBName.Source, sql, ref DBDataset);
                if (!bret)
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.Source);
                    return successinit;
                }

                //Source
                this.TxtSource.Properties.Columns.Clear();     // Just in case if code is re-run
                this.TxtSource.Properties.DataSource = DBDataset.Tables[MasterTBName.Source];
                this.TxtSource.Properties.ValueMember = "code";
                // Value and display are both the bare code, so TxtSource.Text can go directly into
                // queries and document-number requests.
                this.TxtSource.Properties.DisplayMember = "code";
                coll = this.TxtSource.Properties.Columns;
                coll.Add(new LookUpColumnInfo("code", "Code", 10));
                coll.Add(new LookUpColumnInfo("descr", "Description", 35));
                this.TxtSource.Properties.TextEditStyle = TextEditStyles.Standard;
                this.TxtSource.Properties.SearchMode = SearchMode.AutoComplete;
                this.TxtSource.Properties.AutoSearchColumnIndex = 1;

                //Get Source
                bret = MasterOpenTb.Source(Profile.pBranch);
                // Result of a separate source load through MasterOpenTb; a failure here aborts
                // loading the same way the query above does.
                if (!bret)
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.Source);
                    return false;
                }

                //Fill Monthky lookup edit
                for (int m = 1; m <= 12; m++)
                {
                    // The items are the integers 1 to 12, so the month text is an unpadded number
                    // such as 3 or 11 in every query and date text built from it.
                    this.TxtStatmentMnth.Properties.Items.Add(m);
                }

                successinit = true;
            }
            catch (Exception err)
            {
                // The exception is shown and reported as a failed load, which makes the Load
                // handler close the form.
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "OpenMasterTb");
                successinit = false;
            }

            return successinit;
        }

        //Open Selected Account Bank
        private bool OpenBankAccount(string Code)
        {
            // Loads the account number, bank charges account and control account of every account
            // of one bank code into the shared bank-detail table. TxtAcctNo reads that table, and
            // TxtAcctNo_EditValueChanged looks up accounts in it.
            bool successinit = false;

            try
            {
                // check if got connect to sql db
                bool bret = sqlFinance.CheckSQLConnection();

                if (!bret)
                {
                    StdMsgBox.GeneralErr("Fail to connect to server!  Please exit the system and login again.", "Network Connection");
                    return successinit;
                }

                //Get  bank info
                string sql = "SELECT acct_no, bank_charges_acct, ctrl_acct " +
                            " FROM " + MasterTBName.BankDetail +
                            " where branch ='" + SqlText(Profile.pBranch) + "' " +
                            " and code = '" + SqlText(Code) + "'";

                // Both bank handlers call this with the same table name. That is why
                // TxtBankFilter_EditValueChanged copies the result before the entry bank can load
                // into it again.
                bret = sqlFinance.OpenTable(MasterTBName.BankDetail, sql, ref DBDataset);
                if (!bret)
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.BankDetail);
                    return successinit;
                }

                successinit = true;

            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "OpenMasterTb");
                successinit = false;
            }

            return successinit;
        }

        private void FilterButton_Click(object sender, System.EventArgs e)
        {
            // Reloads the listing from the database and then rebinds both grids. The journal grid
            // is bound here too because LoadGrid creates its table on first use.
            if (!this.LoadGrid())   // load grid with records based on filter
            {
                return;
            }
            else // set datagrid here
            {
                this.gridListing.DataSource = DBDataset.Tables[Table_CashBook];   // this Table_CashBook --> CBBoth
                this.gridChargesList.DataSource = DBDataset.Tables[Table_JournalList];
            }
        }

        //Save the bank charges journal
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            // Checks run in this order: confirmation, mandatory header fields, a readable period,
            // an open GL period, and no transferred statement. Any failure ends the click with
            // nothing written.
            if (!StdMsgBox.SaveConfirmation())
                return;

            bool blnOK = this.CheckTop_Mandatory(sender, e);
            if (!blnOK)
                return;

            //Check wherther if st year and mth is after a closing date for the GL module.
            DateTime dStmtStart;
            // Month and year form month/1/year text, so month 3 and year Y give "3/1/Y". TryParse
            // turns unreadable text into a message instead of an exception.
            if (!DateTime.TryParse(TxtStatmentMnth.Text.ToString().Trim() + "/1/" + TxtStatementYear.Text.ToString().Trim(), out dStmtStart))
            {
                MessageBox.Show("Please select a valid statement year and month!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The closing check uses the last day of the statement month, the same date SaveGlHdr
            // writes as the document and transaction date.
            DateTime dStmtClose = CommonUtil.GetLastDay(dStmtStart);
            if (SqlUtil.IsPeriodClose("GL", ConvertUtil.ConvertObjToDateTime(dStmtClose)))
            {
                StdMsgBox.GeneralErr(SqlUtil.sErrMsg, "IsPeriodClose");
                return;
            }

            //Check wherther if record had been transfered.
            bool blnNotTransfered = Check_StatementDetail();
            // Saving is refused when a bank statement for this bank, account, year and month is
            // already marked transferred, or when that check could not run.
            if (!blnNotTransfered)
            {
                MessageBox.Show("Statement been transfer! Cancel for update!", "Check_StatementDetail");
                return;
            }


            // Passing true marks the GL header completed.
            bool blnOk = SaveRec(true);

            if (blnOk)
            {
                StdMsgBox.SaveSuccess();
                // After a successful save the document key is locked, so later saves and the
                // posting below refer to the same source and number.
                this.TxtDocNo.Enabled = false;
                this.TxtSource.Enabled = false;

                this.PostButton.Enabled = true;
                // Posting is offered straight away. PostButton_Click still asks for its own
                // confirmation, and the Post button stays enabled if the user declines.
                this.PostButton_Click(sender, e);
            }

        }//End save

        /// <summary>
        /// Posts the journal to the general ledger through GLPosting and, once that succeeds, sets
        /// the posted flag on the matching bank-charges header.
        /// </summary>
        private void PostButton_Click(object sender, System.EventArgs e)
        {
            // Check if user want to post this doc
            bool result;
            result = StdMsgBox.PostingDocConfirm();
            if (result == true)
            {
                string branch   = Profile.pBranch;
                string source   = this.TxtSource.Text;
                string docNo    = this.TxtDocNo.Text;
                // call posting module

                GLPosting glPost = new GLPosting();
                // Start posts the GL document named by branch, source and number. On failure,
                // errMsg is shown and the posted flag below is not set.
                result = glPost.Start(branch, source, docNo);
                if (result == false)
                {
                    StdMsgBox.GeneralErr("There is and error found during posting of \n\n" + source + " - " + docNo + "\n\nError Message : " + glPost.errMsg,
                                "PostDoc");
                    return;
                }

                // The posted flag is set by its own statement after GLPosting succeeds, outside
                // any transaction of this form. If it fails, only an error box is shown and the GL
                // posting is left as it is.
                string sqlUPST = "UPDATE CBBankChargesHdr "
                        + " SET posted = '1'"
                        + " where branch = '" + SqlText(Profile.pBranch) + "'"
                        + " AND jrn_source ='" + SqlText(this.TxtSource.Text.ToString().Trim()) + "'"
                        + " AND jrn_docno = '" + SqlText(this.TxtDocNo.Text.Trim()) + "' ";
                // update doc posted flag in Stmt header
                result = sqlFinance.ExecuteNonQuery(sqlUPST);
                if (!result)
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Update CBBankChargesHdr" );
                }
            }
        }

        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void SelectButton_Click(object sender, System.EventArgs e)          // Select record for posting
        {
            // Before the first filter the listing does not exist, so an empty array is used and
            // the user gets the selection message. The filter matches rows whose boolean SELECT
            // column is ticked.
            DataRow[] dSelect = DBDataset.Tables.Contains(Table_CashBook) ? DBDataset.Tables[Table_CashBook].Select("SELECT= 'true'") : new DataRow[0];
            if (dSelect.Length == 0)
            {
                MessageBox.Show("Please select at least 1 record!", "Selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Each row is unticked, copied with ImportRow, which keeps its values and row
                // state, and then deleted from the listing. Select returns only undeleted rows, so
                // a moved row no longer shows or gets picked twice.
                foreach (DataRow drSelect in dSelect)
                {
                    drSelect["SELECT"] = false;
                    // ImportRow needs the journal-list table. LoadGrid or LoadChargesGrid creates
                    // it before the listing can hold rows.
                    DBDataset.Tables[Table_JournalList].ImportRow(drSelect);
                    drSelect.Delete();
                }

                // The entry bank and account take the filter values, so the journal is built for
                // the bank and account the rows came from.
                this.TxtBank.Text = this.TxtBankFilter.Text;
                this.TxtAcctNo.Text = this.TxtAcctNoFilter.Text;
            }
        }

        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            // Moves ticked journal rows back to the listing, still ticked, so a later Select click
            // can move them back again.
            DataRow[] dSelect = DBDataset.Tables.Contains(Table_JournalList) ? DBDataset.Tables[Table_JournalList].Select("SELECT= 'true'") : new DataRow[0];
            if (dSelect.Length == 0)
            {
                MessageBox.Show("Please select at least 1 record!", "Selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                foreach (DataRow drSelect in dSelect)
                {
                    drSelect["SELECT"] = true;
                    DBDataset.Tables[Table_CashBook].ImportRow(drSelect);
                    // Rows.Remove drops the row outright instead of marking it deleted. The save
                    // steps read the fields of every row in this table, and a deleted row would
                    // throw when read.
                    DBDataset.Tables[Table_JournalList].Rows.Remove(drSelect);
                }
            }
        }

        //check top header session before save
        private bool CheckTop_Mandatory(object sender, System.EventArgs e)
        {
            // Runs the Leave handlers in screen order and stops at the first one that leaves
            // lBlank_Check false; that handler has already put the focus on its control.
            bool successRun = false;

            this.TxtBank_Leave(sender, e);
            if (this.lBlank_Check == false) return successRun;

            this.TxtAcctNo_Leave(sender, e);
            if (this.lBlank_Check == false) return successRun;

            this.TxtStatementYear_Leave(sender, e);
            if (this.lBlank_Check == false) return successRun;

            this.TxtStatmentMnth_Leave(sender, e);
            if (this.lBlank_Check == false) return successRun;

            // TxtBankChrgAcct cannot be typed into, so this fails until an account with a bank
            // charges account is chosen or a saved header fills it.
            this.TxtBankChrgAcct_Leave(sender, e);
            if (this.lBlank_Check == false) return successRun;

            return true;
        }

        //Check whether the Account No Selected has been transfer.
        private bool Check_StatementDetail()
        {
            // Returns true only when the query runs and finds no statement marked transferred for
            // the entry bank, account, year and month. A failed query also returns false, after
            // its own error box.
            bool successRun = false;

            string[] sCode;
            string sString = this.TxtBank.Text.Trim();
            // TxtBank.Text is either "code - description" from the lookup or the bare code set by
            // LoadChargesGrid; splitting on '-' gives the code in both cases.
            sCode = sString.Split('-');

            string sql;
            sql = "SELECT * "
                + "FROM BankStmt "
                + "where acct_no ='" + SqlText(this.TxtAcctNo.Text.ToString().Trim()) + "' "
                + "and Branch = '" + SqlText(Profile.pBranch) + "' "
                + " AND stmt_year = '" + SqlText(this.TxtStatementYear.Text.ToString().Trim()) + "' "
                + "and bank_code = '" + SqlText(sCode[0].Trim()) + "' "
                + "and stmt_mth = '" + SqlText(this.TxtStatmentMnth.Text.Trim()) + "' "
                + " and transfer = '1' ";

            bool bret = sqlFinance.OpenTable("BankStmt", sql, ref DBDataset);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "BankStmt");
                return successRun;
            }

            //check if found any transferred statement
            if (DBDataset.Tables["BankStmt"].Rows.Count > 0)
            {
                return successRun;
            }

            //succesful
            return successRun = true;

        }

        #region Keyin Validation Check

        /// <summary>
        /// Each Leave handler stores its result in lBlank_Check and keeps the focus on a blank
        /// control, so the user cannot leave it empty by tabbing away.
        /// </summary>
        private void TxtBank_Leave(object sender, System.EventArgs e)
        {
            this.lBlank_Check = StringText_Mandatory(ref this.dxValidationProvider1, this.TxtBank);
            if (!lBlank_Check)
            {
                this.TxtBank.Focus();
            }
        }

        private void TxtAcctNo_Leave(object sender, System.EventArgs e)
        {
            this.lBlank_Check = StringText_Mandatory(ref this.dxValidationProvider1, this.TxtAcctNo);
            if (!lBlank_Check)
            {
                this.TxtAcctNo.Focus();
            }
        }

        private void TxtStatementYear_Leave(object sender, System.EventArgs e)
        {
            this.lBlank_Check = StringText_Mandatory(ref this.dxValidationProvider1, this.TxtStatementYear);
            if (!lBlank_Check)
            {
                this.TxtStatementYear.Focus();
            }
        }

        private void TxtStatmentMnth_Leave(object sender, System.EventArgs e)
        {
            this.lBlank_Check = StringText_Mandatory(ref this.dxValidationProvider1, this.TxtStatmentMnth);
            if (!lBlank_Check)
            {
                this.TxtStatmentMnth.Focus();
            }
        }

        private void TxtBankChrgAcct_Leave(object sender, System.EventArgs e)
        {
            this.lBlank_Check = StringText_Mandatory(ref this.dxValidationProvider1, this.TxtBankChrgAcct);
            if (!lBlank_Check)
            {
                this.TxtBankChrgAcct.Focus();
            }
        }

        private bool StringText_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput)
        {
            // Trims the control's text and turns a blank value into an empty EditValue, so the
            // IsNotBlank rule treats it as blank. It then sets that rule on the provider and
            // validates. Validate checks every control that has a rule on this provider, so a
            // later call also fails while an earlier checked field is blank.
            bool successRun = false;

            //Check entry
            string MyTxt = mInput.Text.ToString().Trim();
            // Writing the trimmed text back means a value of spaces only counts as blank.
            mInput.Text = MyTxt;
            if (string.IsNullOrEmpty(mInput.Text.Trim()))
            {
                mInput.EditValue = string.Empty;
            }

            // A new rule is built on every call and replaces the control's previous rule.
            ConditionValidationRule NotBlankRule = new ConditionValidationRule();
            NotBlankRule.ConditionOperator = ConditionOperator.IsNotBlank;
            NotBlankRule.ErrorText = "Entry Mandatory...Please Check !";

            dxValidationProvider1.SetValidationRule(mInput, NotBlankRule);
            successRun = dxValidationProvider1.Validate();

            return successRun;
        }

        #endregion Keyin Validation Check

        #region "List all related top Control data - goes to tb BankDetail"

        private void TxtAcctNo_EditValueChanged(object sender, System.EventArgs e)
        {

            // Looks up the chosen account in the bank-detail table filled by the last
            // OpenBankAccount call. Both GL lines need the charges and control accounts taken from
            // the matching row.
            System.Data.DataRow[] r = this.DBDataset.Tables[MasterTBName.BankDetail].Select("acct_no ='" + this.TxtAcctNo.Text.ToString().Trim() + "'");
            if (r.Length > 0)
            {
                this.TxtBankChrgAcct.Text = r[0]["bank_charges_acct"].ToString().Trim();
                this.TxtCtrlAcct.Text = r[0]["ctrl_acct"].ToString().Trim();
            }
            else
            {
                // With no matching row the form closes, because the journal cannot be built
                // without the account's GL codes.
                MessageBox.Show("Bank Detail not yet setting!  Please go to Master->Bank to set control acct and bank charges acct before proceed!", "Control Account", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }

            // Also reached after the branch above, where TxtCtrlAcct keeps whatever text it had
            // before.
            if (string.IsNullOrEmpty(this.TxtCtrlAcct.Text.Trim()))
            {
                MessageBox.Show("Bank Detail not yet setting!  Please go to Master->Bank to set control account before proceed!", "Control Account", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void TxtSource_EditValueChanged(object sender, System.EventArgs e)
        {
            // In a new journal, each change of source takes a fresh document number for that
            // source. In edit mode the source is locked and the number is kept.
            if (this.EntryMode == "NEW")
            {   
                string NewDocNo = "";
                bool bret = SqlUtil.GetNewDocNo(ref NewDocNo, this.TxtSource.Text);
                if (bret)
                    this.TxtDocNo.Text = NewDocNo;
            }
        }

        private void TxtBankFilter_EditValueChanged(object sender, System.EventArgs e)
        {
            string[] sCode;
            string sString = this.TxtBankFilter.Text.ToString().Trim();
            sCode = sString.Split('-');

            if (sCode.Length < 0)
            {
                return;
            }
            else
            {

                // Split always returns at least one element, so sCode[0] exists even for empty
                // text; an empty lookup then loads accounts for an empty bank code.
                bool bret = OpenBankAccount(sCode[0].Trim());
                if (!bret)
                {
                    return;
                }

                bool bsucess = this.DBDataset.Tables.Contains(Table_BankAcctFilter);
                if (bsucess)
                {
                    // DataSet.Tables.Add throws when a table of that name exists, so the previous
                    // copy is removed first.
                    this.DBDataset.Tables.Remove(Table_BankAcctFilter);
                }

                // A copy, not the shared table, so later loads for the entry bank leave this
                // lookup unchanged.
                DataTable filterTb = this.DBDataset.Tables[MasterTBName.BankDetail].Copy();
                filterTb.TableName = Table_BankAcctFilter;
                this.DBDataset.Tables.Add(filterTb);

                //Fill up lookupedit - just for account no - filtering
                this.TxtAcctNoFilter.Properties.Columns.Clear();     // Just in case if code is re-run
                this.TxtAcctNoFilter.Properties.DataSource = DBDataset.Tables[Table_BankAcctFilter];
                this.TxtAcctNoFilter.Properties.ValueMember = "acct_no";
                this.TxtAcctNoFilter.Properties.DisplayMember = "acct_no";
                LookUpColumnInfoCollection coll = this.TxtAcctNoFilter.Properties.Columns;
                coll.Add(new LookUpColumnInfo("acct_no", "Account No", 20));
            }
        }

        private void TxtBank_EditValueChanged(object sender, System.EventArgs e)
        {
            string[] sCode;
            string sString = this.TxtBank.Text.ToString().Trim();
            sCode = sString.Split('-');

            if (sCode.Length < 0)
            {
                return;
            }
            else
            {

                // Binds the account lookup directly to the shared bank-detail table, which is the
                // same table TxtAcctNo_EditValueChanged searches.
                bool bret = OpenBankAccount(sCode[0].Trim());
                if (!bret)
                {
                    return;
                }

                this.TxtAcctNo.Properties.Columns.Clear();     // Just in case if code is re-run
                this.TxtAcctNo.Properties.DataSource = DBDataset.Tables[MasterTBName.BankDetail];
                this.TxtAcctNo.Properties.ValueMember = "acct_no";
                this.TxtAcctNo.Properties.DisplayMember = "acct_no";
                LookUpColumnInfoCollection coll = this.TxtAcctNo.Properties.Columns;
                coll.Add(new LookUpColumnInfo("acct_no", "Account No", 20));
                this.TxtAcctNo.Properties.TextEditStyle = TextEditStyles.Standard;
                this.TxtAcctNo.Properties.SearchMode = SearchMode.AutoComplete;
                this.TxtAcctNo.Properties.AutoSearchColumnIndex = 1;

            }
        }
        #endregion "List all related top Control data - goes to tb BankDetail"

        //Load Bank Charges Detail
        private bool LoadChargesGrid()
        {
            // Edit-mode load. It reads the saved header for this journal and statement period, and
            // fills the top controls from it. It then loads the detail lines of that period, bank
            // and account into the journal list, joining each record's amount from CBBoth.
            bool successRun = false;

            //Load the Statement Header
            string sql;
            sql = "select * from CBBankChargesHdr "
                + " Where branch ='" + SqlText(Profile.pBranch) + "' "
                + " and jrn_docno ='" + SqlText(this.TxtDocNo.Text.ToString().Trim()) + "' "
                + " and jrn_source = '" + SqlText(this.TxtSource.Text.ToString().Trim()) + "' "
                + " AND stmt_year = '" + SqlText(this.TxtStatementYear.Text.ToString().Trim()) + "' "
                + " and stmt_mth = '" + SqlText(this.TxtStatmentMnth.Text.ToString().Trim()) + "' ";

            // Read here without an update adapter. LoadUpdateRecords opens the same table name
            // again with its adapter before saving.
            bool bret = sqlFinance.OpenTable("CBBankChargesHdr", sql, ref DBDataset);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, this.Table_JournalList);
                return successRun;
            }

            //load header values into the top controls
            if (DBDataset.Tables["CBBankChargesHdr"].Rows.Count > 0)
            {
                DataRow[] dr = DBDataset.Tables["CBBankChargesHdr"].Select();
                mBankCode = dr[0]["bank_code"].ToString();
                // The header stores the bare code, so TxtBank shows the code, not "code -
                // description". Check_StatementDetail and SaveCBBankChargesHdr split it the same
                // way and still get the code.
                this.TxtBank.Text = mBankCode;
                this.TxtAcctNo.Text = dr[0]["acct_no"].ToString();
                this.TxtBankChrgAcct.Text = dr[0]["bank_chrg_code"].ToString().Trim();
                this.TxtRemark.Text = dr[0]["remark"].ToString().Trim();
                this.TxtSource.EditValue = dr[0]["jrn_source"].ToString();
            }


            //Load the bank charges detail
            sql = "select I.*, B.amount"
                + " from CBBankChargesItm I INNER JOIN CBBoth B " 
                + " ON I.doc_no = B.doc_no  and I.source = B.source and I.branch = B.branch and I.cb_type = B.cb_type "
                + " Where I.branch ='" + SqlText(Profile.pBranch) + "' "
                + " AND I.bank_code = '" + SqlText(mBankCode) + "' "
                + " AND I.acct_no ='" + SqlText(this.TxtAcctNo.Text.Trim()) + "' "
                + " AND I.stmt_year = '" + SqlText(this.TxtStatementYear.Text.ToString().Trim()) + "' "
                + " and I.stmt_mth = '" + SqlText(this.TxtStatmentMnth.Text.ToString().Trim()) + "' "
                + " order by I.doc_no ";

            bret = sqlFinance.OpenTable(Table_JournalList, sql, ref DBDataset);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, this.Table_JournalList);
                return successRun;
            }

            // Added so the grid's tick column has a field; saved rows start with it null, which
            // the check editor shows unticked.
            bool bsucess = DBDataset.Tables[Table_JournalList].Columns.Contains("SELECT");
            if (!bsucess)
            {
                DBDataset.Tables[Table_JournalList].Columns.Add("SELECT", typeof(bool));
            }

            this.gridChargesList.DataSource = DBDataset.Tables[Table_JournalList];

            //Create the listing empty, so that lines removed from the saved journal are listed
            DataTable dt = DBDataset.Tables[Table_JournalList].Clone();
            // The clone has the journal list's columns, so rows moved by Remove and back by Select
            // keep every field. The name is still free here because this runs only from the Load
            // handler, before any filter.
            dt.TableName = Table_CashBook;
            DBDataset.Tables.Add(dt);
            this.gridListing.DataSource = dt;

            return successRun = true;
        }

        //filter out record for grid view
        private bool LoadGrid()
        {
            // Loads cash-book records of the filter bank and account that have pay_type 'Q',
            // status 'A', posted '1', bank_chgr above zero, and bank_chrg_transfered null or '0',
            // then ticks every row.
            bool successRun = false;

            //Filtered Bank Code
            //Get bank code. to use in sql statement
            string[] sCode;
            string sString = this.TxtBankFilter.Text.ToString().Trim();
            sCode = sString.Split('-');
            // An empty lookup gives an empty first part after the split, which triggers the
            // message instead of a query.
            if (sCode[0].Trim() == "")
            {
                MessageBox.Show("Please select bank code!", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return successRun;
            }
            // A local that hides the field of the same name; the field keeps its value.
            string mBankCode = sCode[0].ToString().Trim();


            //Filtered Bank Acct No
            //Get account no. to use in sql statement
            string sString2 = this.TxtAcctNoFilter.Text.ToString().Trim();
            sCode = sString2.Split('-');
            if (sCode[0].Trim() == "")
            {
                MessageBox.Show("Please select account no!", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return successRun;
            }
            string mAcctNo = sCode[0].ToString().Trim();

            string sql;
            // bank_chgr is also selected as bank_chrg, which is the column name the grids,
            // SaveGlItem and SaveCBBankChargesItm read.
            sql = "select *, bank_chgr as bank_chrg from CBBoth "
            + "where pay_type = 'Q' "
            + "and bank_code = '" + SqlText(mBankCode) + "' "
            + "and acct_no ='" + SqlText(mAcctNo) + "' "
            + "and bank_chgr > 0 " 
            + " and status = 'A' and posted = '1' and (bank_chrg_transfered is null or bank_chrg_transfered = '0') "
            + " ORDER by doc_no ";

            bool bret = sqlFinance.OpenTable(Table_CashBook, sql, ref DBDataset);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, Table_CashBook);
                return successRun;
            }

            //Add more column to help on posting
            bool bsucess = DBDataset.Tables[Table_CashBook].Columns.Contains("SELECT");
            // Checked first because the table may already have the column from an earlier load.
            if (!bsucess)
            {
                DBDataset.Tables[Table_CashBook].Columns.Add("SELECT", typeof(bool));
            }

            //Create new table to hold checked list
            bsucess = DBDataset.Tables.Contains(Table_JournalList);
            // The journal list is created as an empty clone only on the first filter, so
            // refiltering keeps rows already picked, with that first load's columns.
            if (!bsucess)
            {
                DataTable dt = DBDataset.Tables[Table_CashBook].Clone();
                dt.TableName = Table_JournalList;
                DBDataset.Tables.Add(dt);
            }

            // Every loaded row starts ticked, so one Select click moves the whole listing.
            foreach (DataRow row in DBDataset.Tables[Table_CashBook].Rows)
            {
                row["SELECT"] = true;
            }

            return successRun = true;
        }// end load grid

        //Load the tables to be updated on save
        private bool LoadUpdateRecords()
        {
            // Opens the four tables the save writes, each through the adapter that UpdateAllTb
            // later uses. These are the GL items and header of this document, and the bank-charges
            // header and lines of the statement period, bank and account. The save steps update
            // rows found here and add rows that are missing.
            bool successRun = false;
            string strSQL;

            //For GL tb - for posting
            bool bret = sqlFinance.CheckSQLConnection();

            if (!bret)
            {
                StdMsgBox.GeneralErr("Fail to connect to server!  Please exit the system and login again.", "Network Connection");
                return successRun;
            }

            //Get tb to update

            strSQL = "SELECT *  FROM GLItm where branch ='" + SqlText(Profile.pBranch) + "'" +
                 " and doc_no ='" + SqlText(this.TxtDocNo.Text.ToString().Trim()) + "'" +
                 " AND source ='" + SqlText(this.TxtSource.Text.ToString().Trim()) + "' ";
            GLAdapter.SetGLItmAdapter();         //Set adapter before retrieving record from db to update later.
            bret = sqlFinance.OpenTable("GLItm", strSQL, ref DBDataset, ref GLAdapter.adGLItm);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "GLItm");
                return successRun;
            }

            //for GL Header
            GLAdapter.SetGLHdrAdapter();     //Set adapter before retrieving record from db to update later.
            strSQL = "SELECT *  FROM GLHdr where branch ='" + SqlText(Profile.pBranch) + "'" +
                     " and doc_no ='" + SqlText(this.TxtDocNo.Text.ToString().Trim()) + "'" +
                     " AND source ='" + SqlText(this.TxtSource.Text.ToString().Trim()) + "' ";
            bret = sqlFinance.OpenTable("GLHdr", strSQL, ref DBDataset, ref GLAdapter.adGLHdr);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "GLHdr");
                return successRun;
            }

            //Bank Charges Header
            string[]   sCode;
            string sString = this.TxtBank.Text.Trim();
            sCode = sString.Split('-');


            CBAdapter.SetCBBankChargesHdr();         //Set adapter before retrieving record from db to update later.
            // Keyed by statement period, bank and account only, so the header found may carry
            // another journal's source and number. SaveCBBankChargesItm checks this before it
            // deletes any line.
            strSQL = "SELECT *  FROM CBBankChargesHdr where branch ='" + SqlText(Profile.pBranch) + "'" +
                 " and stmt_year ='" + SqlText(this.TxtStatementYear.Text.ToString().Trim()) + "'" +
                 "  AND stmt_mth ='" + SqlText(this.TxtStatmentMnth.Text.ToString().Trim()) + "'" +
                 " AND bank_code='" + SqlText(sCode[0].Trim()) + "'" +
                 " AND acct_no ='" + SqlText(this.TxtAcctNo.Text.Trim()) + "' ";

            bret = sqlFinance.OpenTable("CBBankChargesHdr", strSQL, ref DBDataset, ref CBAdapter.adCBBankChargesHdr);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "CBBankChargesHdr");
                return successRun;
            }

            //Bank Charges Detail
            CBAdapter.SetCBBankChargesItm();         //Set adapter before retrieving record from db to update later.
            strSQL = "SELECT *  FROM CBBankChargesItm where branch ='" + SqlText(Profile.pBranch) + "'" +
                 " and stmt_year ='" + SqlText(this.TxtStatementYear.Text.ToString().Trim()) + "'" +
                 "  AND stmt_mth ='" + SqlText(this.TxtStatmentMnth.Text.ToString().Trim()) + "'" +
                 " AND bank_code='" + SqlText(sCode[0].Trim()) + "'" +
                 " AND acct_no ='" + SqlText(this.TxtAcctNo.Text.Trim()) + "' ";

            bret = sqlFinance.OpenTable("CBBankChargesItm", strSQL, ref DBDataset, ref CBAdapter.adCBBankChargesItm);
            if (!bret)
            {
                StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "CBBankChargesItm");
                return successRun;
            }

            //Successful
            return successRun = true;
        }// end load records

        //SAVE
        private bool SaveRec(bool bCompleted)
        {

            // Runs the save in a fixed order: key check and table loads, GL lines, GL header,
            // bank-charges header, bank-charges lines, one transaction for all tables, then the
            // cash-book flags. The first step that returns false ends the save with false.
            bool bret;

            bool successRun = false;
            string sql;
            double mNewAmt = 0;
            double mOldAmt = 0;

            try
            {
                if (this.EntryMode == "NEW")
                {
                    //To store last saved info into Primary and Foreign table
                    bool bln = this.ChkPrimary();
                    // Only a new journal checks its document number, which may be replaced here
                    // before any row is built.
                    if (!bln) return successRun;

                    //Load/new tb first before save
                    bret = LoadUpdateRecords();
                    
                }
                else //edit mode
                {
                    //Load/new tb first before save
                    bret = LoadUpdateRecords();
                }

                if (!bret)
                {
                    return successRun;
                }

                //Create GL records
                bret = SaveGlItem(ref mNewAmt);                                    
                if (!bret) return successRun;

                //Save GL Hdr
                //NOTE : Pass new amount for Gl Header
                bret = SaveGlHdr(mNewAmt, ref mOldAmt, bCompleted);
                if (!bret) return successRun;

                //Save Statement Header Amount
                bret = SaveCBBankChargesHdr(mNewAmt);
                // Must run before SaveCBBankChargesItm, because it sets mBankCode and makes sure a
                // header row exists, which the lines step reads as Rows[0].
                if (!bret) return successRun;

                //Create Bank charges detail records
                bret = SaveCBBankChargesItm();
                if (!bret) return successRun;

                //Keep the removed lines, which the update drops, to free their payments after the commit
                DataTable dtRemoved = DBDataset.Tables["CBBankChargesItm"].GetChanges(DataRowState.Deleted) ?? new DataTable();

                //Update all the updated tables
                successRun = UpdateAllTb();

                if (successRun)
                {
                    sql = "";
                    // Each picked record is flagged transferred, so later filters no longer list
                    // it. These statements run one per row after the commit, outside the
                    // transaction. A failure stops the loop and returns false with the journal
                    // already saved.
                    foreach (DataRow dataRow in DBDataset.Tables[Table_JournalList].Rows)
                    {
                        //Get key
                        string doc_no = dataRow["doc_no"].ToString().Trim();
                        string source = dataRow["source"].ToString().Trim();

                        sql = "UPDATE CBBoth "
                        + " SET bank_chrg_transfered = '1'"
                        + " where branch = '" + SqlText(Profile.pBranch) + "'"
                        + " AND doc_no ='" + SqlText(doc_no) + "' "
                        + " AND source = '" + SqlText(source) + "' ";
                        // update cash book table
                        bret = sqlFinance.ExecuteNonQuery(sql);
                        if (!bret)
                        {
                            StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Update CBBoth");
                            return successRun;
                        }
                    }

                    foreach (DataRow dataRow in dtRemoved.Rows)
                    {
                        // Deleted rows keep only their Original values, so the keys are read with
                        // DataRowVersion.Original and passed as parameters; the record can then be
                        // listed by a filter again.
                        bret = sqlFinance.ExecuteNonQuery("UPDATE CBBoth SET bank_chrg_transfered = '0'"
                            + " where branch = @p0 AND doc_no = @p1 AND source = @p2", Profile.pBranch
                            , dataRow["doc_no", DataRowVersion.Original].ToString().Trim(), dataRow["source", DataRowVersion.Original].ToString().Trim());
                        if (!bret)
                        {
                            StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Update CBBoth");
                            return successRun;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                StdMsgBox.UpdateError("SaveRec", err.Source + "\n" + err.Message);
                successRun = false;
            }

            return successRun;
        }

        //To check for last saved control no
        private bool ChkPrimary()
        {
            // Asks ChkDocNoPrimary about this source and document number for the GL module. When
            // bMainRecExist comes back false, an empty sNewNo fails with a key message. Otherwise
            // the user may accept sNewNo, which replaces TxtDocNo before any row is built;
            // declining stops the save.
            bool successRun = false;
            string sNewNo = "";
            bool bMainRecExist = false;

            try
            {
                bool bret;

                bret = SqlUtil.ChkDocNoPrimary(Profile.pBranch
                                             , this.TxtSource.Text.ToString().Trim()
                                             , this.TxtDocNo.Text.ToString().Trim()
                                             , ""
                                             , "GL"
                                             , ref sNewNo
                                             , ref bMainRecExist);
                if (!bret)
                {
                    StdMsgBox.GeneralInformation(SqlUtil.sErrMsg, "ChkDocNoPrimary");
                    return successRun;
                }

                if (!bMainRecExist)
                {

                    if (sNewNo == "")
                    {
                        StdMsgBox.PrimaryKeyExist("Document No");
                        return successRun;
                    }

                    if (!StdMsgBox.UseNewDoc(sNewNo))
                        return successRun;

                    this.TxtDocNo.Text = sNewNo;
                }

                successRun = true;
            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "ChkPrimary");
                successRun = false;
            }

            return successRun;
        }

        //Save the account items as GL Item
        private bool SaveGlItem(ref double dNewAmt)
        {

            bool successRun = false;

            DataRow dRow = null;

            //first accumlify the total amount
            try
            {

                double dTotalAmt = 0;
                foreach (DataRow dr in DBDataset.Tables[Table_JournalList].Rows)
                {
                    // An empty journal list gives a total of zero and two zero-amount lines.
                    dTotalAmt = dTotalAmt + ConvertUtil.ConvertObjToDouble(dr["bank_chrg"]);
                }

                dNewAmt = dTotalAmt;   // pass new amount back to calling function

                //GL Item
                //IMPORTANT - GL item - use hard code the batch no

                //Debit entry
                DataRow[] drSelect = DBDataset.Tables["GLItm"].Select("doc_no ='" + this.TxtDocNo.Text.ToString().Trim() + "'" + " AND source='" + this.TxtSource.Text.Trim() + "'" + " AND Line_no ='1'");
                if (drSelect.Length == 0)
                {
                    dRow = DBDataset.Tables["GLItm"].NewRow();
                    dRow["branch"] = Profile.pBranch;
                    dRow["batch_No"] = this.HardCodeBatchNo;		//IMPORTANT - GL item - use hard code the batch no
                    dRow["line_No"] = "1";                         //NOTE:incase this table use line no as unique for each row, then val should be assign 1.
                    dRow["source"] = this.TxtSource.Text.ToString().Trim();
                    dRow["doc_No"] = this.TxtDocNo.Text;
                }
                else
                {
                    dRow = drSelect[0];
                }

                dRow["gl_Code"] = TxtBankChrgAcct.Text.ToString();
                dRow["gl_descr"] = MasterGetDescr.Chart(Profile.pBranch, TxtBankChrgAcct.Text.ToString().Trim(), "");
                dRow["curr"] = FinancialSetting.sDefaultCurr;
                dRow["rate"] = "1";
                dRow["Amount"] = dTotalAmt;

                if (drSelect.Length == 0)
                {
                    // A new row is added only after its fields are set; a reused row is already in
                    // the table.
                    DBDataset.Tables["GLItm"].Rows.Add(dRow);
                }

                //Credit entry
                drSelect = DBDataset.Tables["GLItm"].Select("doc_no ='" + this.TxtDocNo.Text.ToString().Trim() + "'" + " AND source='" + this.TxtSource.Text.Trim() + "'" + " AND Line_no ='2'");
                if (drSelect.Length == 0)
                {
                    dRow = DBDataset.Tables["GLItm"].NewRow();
                    dRow["branch"] = Profile.pBranch;
                    dRow["batch_No"] = this.HardCodeBatchNo;		//IMPORTANT - GL item - use hard code the batch no
                    dRow["source"] = this.TxtSource.Text.ToString().Trim();
                    dRow["doc_No"] = this.TxtDocNo.Text;
                    dRow["line_No"] = "2";
                }
                else
                {
                    dRow = drSelect[0];
                }

                // Control account from the chosen account's bank detail, filled by
                // TxtAcctNo_EditValueChanged or left from before.
                dRow["gl_Code"] = TxtCtrlAcct.Text.ToString();
                dRow["gl_descr"] = MasterGetDescr.Chart(Profile.pBranch, TxtCtrlAcct.Text.ToString().Trim(), "");
                dRow["curr"] = FinancialSetting.sDefaultCurr;
                dRow["rate"] = "1";
                dRow["Amount"] = dTotalAmt * -1;

                if (drSelect.Length == 0)
                {
                    DBDataset.Tables["GLItm"].Rows.Add(dRow);
                }

                
                successRun = true;

            }
            catch (Exception err)
            {
                successRun = false;
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveGlItem");
            }

            return successRun;
        }

        //Save to GL Header
        private bool SaveGlHdr(double dNewAmt, ref double dOldAmt, bool bCompleted)
        {

            // Creates or updates the GL header of this document. It is dated the last day of the
            // statement month, its amount is the journal total, approval follows the source's
            // rule, and completed follows bCompleted.
            DataRow dRow1;
            bool successRun = false;

            try
            {
                //Display last date of a selected month
                string sMonth = this.TxtStatmentMnth.Text.ToString().Trim();
                // Convert.ToDateTime throws on text it cannot read; the catch below reports it and
                // the save stops.
                DateTime dCompareStDate = Convert.ToDateTime(sMonth + "/1" + "/" + this.TxtStatementYear.Text.ToString().Trim());
                DateTime Cmpdate = CommonUtil.GetLastDay(dCompareStDate);


                DataRow[] drSelect = DBDataset.Tables["GLHdr"].Select("doc_no ='" + this.TxtDocNo.Text.ToString().Trim() + "'" + " AND source='" + this.TxtSource.Text.Trim() + "'");
                if (drSelect.Length == 0)
                {
                    dRow1 = DBDataset.Tables["GLHdr"].NewRow();
                    dRow1["branch"] = Profile.pBranch;
                    dRow1["source"] = this.TxtSource.Text;
                    dRow1["doc_no"] = this.TxtDocNo.Text;
                    dRow1["batch_no"] = HardCodeBatchNo;  //IMPORTANT_MY - GL header - use hard code the batch no
                }
                else
                {
                    dRow1 = drSelect[0];
                }

                dRow1["created_by"] = Profile.pUser;
                dRow1["fr_module"] = "GL";
                dRow1["curr"] = FinancialSetting.sDefaultCurr;  //retrieve from default setting
                dRow1["rate"] = 1;
                dRow1["doc_date"] = Cmpdate;
                dRow1["trx_date"] = Cmpdate;
                dRow1["remark"] = this.TxtRemark.Text;

                dRow1["amount"] = dNewAmt;

                //Approve
                if (!SqlUtil.SourceNeedApproved(this.TxtSource.Text))
                {
                    //NOTE: mark as approved
                    dRow1["approved"] = true;
                    // A source that needs no approval is approved now by the saving user, on every
                    // save.
                    dRow1["approved_date"] = System.DateTime.Now;
                    dRow1["approved_by"] = Profile.pUser;
                }
                else
                {
                    // A source that needs approval has any earlier approval cleared on every save.
                    dRow1["approved"] = false;
                    dRow1["approved_date"] = System.DBNull.Value;
                    dRow1["approved_by"] = "";
                }

                // SaveButton passes true.
                dRow1["completed"] = bCompleted;

                if (drSelect.Length == 0)
                {
                    DBDataset.Tables["GLHdr"].Rows.Add(dRow1);
                }

                successRun = true;

            }

            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveGLHdr");
                successRun = false;
            }

            return successRun;
        }

        //Save to CBBankChargesHdr
        private bool SaveCBBankChargesHdr(double dNewAmt)
        {

            // Creates or updates the statement header that LoadUpdateRecords read. It takes the
            // bank code from TxtBank into mBankCode and writes the key fields only on a new row.
            // On every save it rewrites the total, charges account, journal source and number,
            // remark and creator fields.
            DataRow dRow1;
            bool successRun = false;

            try
            {
                //Retreive bank code.
                string[] sCode;
                string sString = this.TxtBank.Text;
                sCode = sString.Split('-');
                this.mBankCode = sCode[0].Trim();


                DataRow[] drSelect = null;
                // Uses the first row found for the statement period, bank and account, whichever
                // journal it names.
                drSelect = DBDataset.Tables["CBBankChargesHdr"].Select();
                if (drSelect.Length  == 0)
                {
                    dRow1 = DBDataset.Tables["CBBankChargesHdr"].NewRow();
                    dRow1["branch"] = Profile.pBranch;
                    dRow1["stmt_year"] = this.TxtStatementYear.Text.ToString();
                    dRow1["stmt_mth"] = this.TxtStatmentMnth.Text;
                    dRow1["bank_code"] = this.mBankCode;
                    dRow1["acct_no"] = this.TxtAcctNo.Text.Trim();
                    
                }
                else
                {
                    dRow1 = drSelect[0];
                }

                dRow1["total_bank_chrg"] = dNewAmt;
                dRow1["bank_chrg_code"] = this.TxtBankChrgAcct.Text.Trim();
                dRow1["jrn_source"] = this.TxtSource.Text.ToString().Trim();
                dRow1["jrn_docno"] = this.TxtDocNo.Text.ToString().Trim();
                dRow1["remark"] = this.TxtRemark.Text;
                dRow1["created_by"] = Profile.pUser;
                // created_by and created_date are rewritten on each save, not only when the row is
                // new.
                dRow1["created_date"] = System.DateTime.Now;
              

                if (drSelect.Length == 0)
                {
                    DBDataset.Tables["CBBankChargesHdr"].Rows.Add(dRow1);
                }

                successRun = true;
            }

            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveCBBankChargesHdr");
                successRun = false;
            }

            return successRun;
        }

        //Save to CBBankChargesItm
        private bool SaveCBBankChargesItm()
        {
            // Adds or updates one detail line for each journal-list row, keyed by statement
            // period, bank, account, source and document number, and copies the type, cheque and
            // charge values. It then deletes loaded lines whose record is no longer in the journal
            // list, but only when the header, as read from the database, named this journal.
            DataRow dRow1;
            bool successRun = false;

            try
            {
                string sStmtYear = this.TxtStatementYear.Text.ToString();
                string sStmtMth = this.TxtStatmentMnth.Text.ToString();
                // mBankCode was set by SaveCBBankChargesHdr just before this call.
                string sBankCode = this.mBankCode.ToString();
                string sAcctNo = this.TxtAcctNo.Text.ToString().Trim();               

                foreach (DataRow dataRow in DBDataset.Tables[Table_JournalList].Rows)
                {
                    string doc_no = dataRow["doc_no"].ToString().Trim();
                    string source = dataRow["source"].ToString().Trim();
                    DataRow[] drSelect3 = DBDataset.Tables["CBBankChargesItm"].Select("stmt_year = '" + sStmtYear + "'"
                                                + " and stmt_mth = '" + sStmtMth + "'"
                                                + " and  bank_code='" + sBankCode + "'"
                                                + " and acct_no ='" + sAcctNo + "'"
                                                + " AND source ='" + source + "'"
                                                + " and doc_no ='" + doc_no + "'"
                                                + " ");

                    if (drSelect3.Length == 0)
                    {
                        dRow1 = DBDataset.Tables["CBBankChargesItm"].NewRow();

                        dRow1["branch"] = Profile.pBranch;
                        dRow1["stmt_year"] = sStmtYear;
                        dRow1["stmt_mth"] = sStmtMth;
                        dRow1["bank_code"] = sBankCode;
                        dRow1["acct_no"] = sAcctNo;
                        dRow1["source"] = source;
                        dRow1["doc_no"] = doc_no;
                    }
                    else
                    {
                        dRow1 = drSelect3[0];
                    }


                    dRow1["cb_type"] = dataRow["cb_type"];
                    dRow1["cheque_no"] = dataRow["cheque_no"];
                    dRow1["cheque_date"] = dataRow["cheque_date"];
                    dRow1["bank_chrg"] = dataRow["bank_chrg"];

                    if (drSelect3.Length == 0)
                    {
                        DBDataset.Tables["CBBankChargesItm"].Rows.Add(dRow1);
                    }
                }

                //Delete the lines whose payments were removed from the journal, when the statement's
                //header, as read before this save, names this journal
                DataRow dHdr = DBDataset.Tables["CBBankChargesHdr"].Rows[0];
                // Only a header read from the database has an Original version. A header added in
                // this save has none, so no lines are deleted for a new statement. Rows[0] exists
                // because SaveCBBankChargesHdr ran first.
                bool bThisJrn = dHdr.HasVersion(DataRowVersion.Original)
                    && dHdr["jrn_source", DataRowVersion.Original].ToString().Trim() == this.TxtSource.Text.Trim()
                    && dHdr["jrn_docno", DataRowVersion.Original].ToString().Trim() == this.TxtDocNo.Text.Trim();
                // Select() returns undeleted rows, so lines added above are included. They always
                // match a journal-list row, so only lines loaded from the database can be deleted.
                foreach (DataRow dRow2 in DBDataset.Tables["CBBankChargesItm"].Select())
                {
                    // A journal list holding only record X of source S keeps loaded line S/X and
                    // deletes loaded line S/Y; SqlText keeps a quote in a key from breaking the
                    // filter literal.
                    if (bThisJrn && DBDataset.Tables[Table_JournalList].Select("source ='" + SqlText(dRow2["source"].ToString().Trim()) + "'"
                                                + " and doc_no ='" + SqlText(dRow2["doc_no"].ToString().Trim()) + "'").Length == 0)
                        dRow2.Delete();
                }

                successRun = true;

            }

            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveCBBankChargesItm");
                successRun = false;
            }

            return successRun;

        }


        //Update the tables to dtabase
        private bool UpdateAllTb()
        {
            // Writes the changed tables inside one transaction in a fixed order: GL header, GL
            // items, bank-charges header, bank-charges lines, the source master table and, when
            // loaded, the source auto-number table. The first failure rolls back and returns
            // false; the commit happens only after all succeed.
            bool successRun = false;
            bool bret;

            try
            {
                sqlFinance.BeginTrans();

                // Each adapter is attached to the open transaction before its update and released
                // in the finally block.
                ComSqlUtil.SetTrans(ref GLAdapter.adGLHdr, sqlFinance.GetTransaction, true, true, true);
                ComSqlUtil.SetTrans(ref GLAdapter.adGLItm, sqlFinance.GetTransaction, true, true, true);
                ComSqlUtil.SetTrans(ref CBAdapter.adCBBankChargesHdr, sqlFinance.GetTransaction, true, true, true);
                ComSqlUtil.SetTrans(ref CBAdapter.adCBBankChargesItm, sqlFinance.GetTransaction, true, true, true);
                ComSqlUtil.SetTrans(ref MasterAdapter.adSource, sqlFinance.GetTransaction, false, true, false);
                // The auto-number adapter may not exist, so it is attached and freed only when
                // set.
                if (MasterAdapter.adSourceAutoNo != null) ComSqlUtil.SetTrans(ref MasterAdapter.adSourceAutoNo, sqlFinance.GetTransaction, true, true, false);


                //Post to this table's adapter
                bret = sqlFinance.UpdateTable("GLHdr", ref GLAdapter.adGLHdr, ref DBDataset);
                if (!bret)
                {
                    sqlFinance.RollbackTrans();

                    StdMsgBox.UpdateError("GLHdr", sqlFinance.GetErrorMsg);
                    return successRun;
                }

                //Post to this table's adapter
                bret = sqlFinance.UpdateTable("GLItm", ref GLAdapter.adGLItm, ref DBDataset);
                if (!bret)
                {
                    sqlFinance.RollbackTrans();

                    StdMsgBox.UpdateError("GLItm", sqlFinance.GetErrorMsg);
                    return successRun;
                }

                bret = sqlFinance.UpdateTable("CBBankChargesHdr", ref CBAdapter.adCBBankChargesHdr, ref DBDataset);
                if (!bret)
                {
                    sqlFinance.RollbackTrans();

                    StdMsgBox.UpdateError("CBBankChargesHdr", sqlFinance.GetErrorMsg);
                    return successRun;
                }

                bret = sqlFinance.UpdateTable("CBBankChargesItm", ref CBAdapter.adCBBankChargesItm, ref DBDataset);
                if (!bret)
                {
                    sqlFinance.RollbackTrans();

                    StdMsgBox.UpdateError("CBBankChargesItm", sqlFinance.GetErrorMsg);
                    return successRun;
                }

                //save as normal
                bret = sqlFinance.UpdateTable(MasterTBName.Source, ref MasterAdapter.adSource, ref MasterAdapter.ds);
                if (!bret)
                {
                    sqlFinance.RollbackTrans();

                    StdMsgBox.UpdateError("Source", sqlFinance.GetErrorMsg);
                    return successRun;
                }


                if (MasterAdapter.ds.Tables.Contains(MasterTBName.sourceAutoNo))
                {
                    bret = sqlFinance.UpdateTable(MasterTBName.sourceAutoNo, ref MasterAdapter.adSourceAutoNo, ref MasterAdapter.ds);
                    if (!bret)
                    {
                        sqlFinance.RollbackTrans();

                        StdMsgBox.UpdateError("SourceAutoNo", sqlFinance.GetErrorMsg);
                        return successRun;
                    }
                }

                sqlFinance.CommitTrans();
                successRun = true;


            }
            catch (Exception err)
            {
                // Any exception inside the try, including one from CommitTrans, rolls back before
                // the error is shown.
                sqlFinance.RollbackTrans();
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "UpdateAllTb");
                successRun = false;
                return successRun;
            }
            finally
            {
                //Free up transaction here - make this happen regargless the error happened or not
                ComSqlUtil.FreeTrans(ref GLAdapter.adGLHdr);
                // The finally block runs on every path, including the early returns above, so no
                // adapter keeps the transaction after this method.
                ComSqlUtil.FreeTrans(ref GLAdapter.adGLItm);
                ComSqlUtil.FreeTrans(ref CBAdapter.adCBBankChargesHdr);
                ComSqlUtil.FreeTrans(ref CBAdapter.adCBBankChargesItm);
                ComSqlUtil.FreeTrans(ref MasterAdapter.adSource);
                if (MasterAdapter.adSourceAutoNo != null) ComSqlUtil.FreeTrans(ref MasterAdapter.adSourceAutoNo);
            }


            return successRun;
        }//end updateage

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.gridListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtGridPick = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.SelectButton = new DevExpress.XtraEditors.SimpleButton();
            this.FilterButton = new DevExpress.XtraEditors.SimpleButton();
            this.TxtToDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.TxtFrDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.TxtAcctNoFilter = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtBankFilter = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.RemoveButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridChargesList = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.TxtCtrlAcct = new DevExpress.XtraEditors.TextEdit();
            this.TxtSource = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.TxtBankChrgAcct = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.TxtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.ExitButton = new DevExpress.XtraEditors.SimpleButton();
            this.PostButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.TxtStatmentMnth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.TxtStatementYear = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.TxtAcctNo = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtBank = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGridPick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFrDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFrDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAcctNoFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBankFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChargesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCtrlAcct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBankChrgAcct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatmentMnth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatementYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAcctNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.groupControl4);
            this.groupControl1.Controls.Add(this.groupControl3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(557, 748);
            this.groupControl1.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.gridListing);
            this.groupControl4.Location = new System.Drawing.Point(12, 158);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(539, 578);
            this.groupControl4.TabIndex = 1;
            this.groupControl4.Text = "Listing";
            // 
            // gridListing
            // 
            this.gridListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridListing.Location = new System.Drawing.Point(2, 22);
            this.gridListing.MainView = this.gridView1;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TxtGridPick});
            this.gridListing.Size = new System.Drawing.Size(535, 554);
            this.gridListing.TabIndex = 0;
            this.gridListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView1.GridControl = this.gridListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "SELECT";
            this.gridColumn1.ColumnEdit = this.TxtGridPick;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 57;
            // 
            // TxtGridPick
            // 
            this.TxtGridPick.AutoHeight = false;
            this.TxtGridPick.Name = "TxtGridPick";
            this.TxtGridPick.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Doc No";
            this.gridColumn2.FieldName = "doc_no";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 72;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Source";
            this.gridColumn3.FieldName = "source";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 46;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cheque Date";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "cheque_date";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 77;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Cheque No";
            this.gridColumn5.FieldName = "cheque_no";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 104;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Amount";
            this.gridColumn6.DisplayFormat.FormatString = "f2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "amount";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 66;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Bank Charges";
            this.gridColumn7.DisplayFormat.FormatString = "f2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "bank_chrg";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.SummaryItem.DisplayFormat = "Total : {0:n2}";
            this.gridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 92;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.SelectButton);
            this.groupControl3.Controls.Add(this.FilterButton);
            this.groupControl3.Controls.Add(this.TxtToDate);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.TxtFrDate);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.TxtAcctNoFilter);
            this.groupControl3.Controls.Add(this.TxtBankFilter);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Location = new System.Drawing.Point(6, 26);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(545, 126);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "Filtering";
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.checks;
            this.SelectButton.Location = new System.Drawing.Point(338, 60);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(75, 28);
            this.SelectButton.TabIndex = 9;
            this.SelectButton.Text = "Select";
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // FilterButton
            // 
            this.FilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.document_view;
            this.FilterButton.Location = new System.Drawing.Point(338, 25);
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Size = new System.Drawing.Size(75, 29);
            this.FilterButton.TabIndex = 8;
            this.FilterButton.Text = "Filter";
            this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // TxtToDate
            // 
            this.TxtToDate.EditValue = null;
            this.TxtToDate.Location = new System.Drawing.Point(227, 86);
            this.TxtToDate.Name = "TxtToDate";
            this.TxtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtToDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.TxtToDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TxtToDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.TxtToDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TxtToDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.TxtToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtToDate.Size = new System.Drawing.Size(80, 20);
            this.TxtToDate.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(202, 87);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(19, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "To :";
            // 
            // TxtFrDate
            // 
            this.TxtFrDate.EditValue = null;
            this.TxtFrDate.Location = new System.Drawing.Point(109, 84);
            this.TxtFrDate.Name = "TxtFrDate";
            this.TxtFrDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtFrDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.TxtFrDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TxtFrDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.TxtFrDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TxtFrDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.TxtFrDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtFrDate.Size = new System.Drawing.Size(80, 20);
            this.TxtFrDate.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(78, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "From Doc Date :";
            // 
            // TxtAcctNoFilter
            // 
            this.TxtAcctNoFilter.Location = new System.Drawing.Point(109, 60);
            this.TxtAcctNoFilter.Name = "TxtAcctNoFilter";
            this.TxtAcctNoFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtAcctNoFilter.Properties.NullText = "";
            this.TxtAcctNoFilter.Size = new System.Drawing.Size(198, 20);
            this.TxtAcctNoFilter.TabIndex = 3;
            // 
            // TxtBankFilter
            // 
            this.TxtBankFilter.Location = new System.Drawing.Point(109, 34);
            this.TxtBankFilter.Name = "TxtBankFilter";
            this.TxtBankFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtBankFilter.Properties.NullText = "";
            this.TxtBankFilter.Size = new System.Drawing.Size(198, 20);
            this.TxtBankFilter.TabIndex = 2;
            this.TxtBankFilter.EditValueChanged += new System.EventHandler(this.TxtBankFilter_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(40, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Account No :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(72, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Bank :";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(557, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(8, 748);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.groupControl6);
            this.groupControl2.Controls.Add(this.groupControl5);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(565, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(619, 748);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Preparing Journal Entries";
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl6.Controls.Add(this.RemoveButton);
            this.groupControl6.Controls.Add(this.gridChargesList);
            this.groupControl6.Location = new System.Drawing.Point(6, 255);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(601, 481);
            this.groupControl6.TabIndex = 2;
            this.groupControl6.Text = "Listing";
            // 
            // RemoveButton
            // 
            this.RemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.error;
            this.RemoveButton.Location = new System.Drawing.Point(502, 0);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(92, 30);
            this.RemoveButton.TabIndex = 15;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // gridChargesList
            // 
            this.gridChargesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridChargesList.Location = new System.Drawing.Point(2, 22);
            this.gridChargesList.MainView = this.gridView2;
            this.gridChargesList.Name = "gridChargesList";
            this.gridChargesList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridChargesList.Size = new System.Drawing.Size(597, 457);
            this.gridChargesList.TabIndex = 1;
            this.gridChargesList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.gridView2.GridControl = this.gridChargesList;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowFooter = true;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "SELECT";
            this.gridColumn8.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn8.FieldName = "SELECT";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 57;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Doc No";
            this.gridColumn9.FieldName = "doc_no";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 72;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Source";
            this.gridColumn10.FieldName = "source";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 46;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Cheque Date";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "cheque_date";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            this.gridColumn11.Width = 77;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Cheque No";
            this.gridColumn12.FieldName = "cheque_no";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            this.gridColumn12.Width = 104;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Amount";
            this.gridColumn13.DisplayFormat.FormatString = "f2";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "amount";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 5;
            this.gridColumn13.Width = 66;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Bank Charges";
            this.gridColumn14.DisplayFormat.FormatString = "f2";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "bank_chrg";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.SummaryItem.DisplayFormat = "Total : {0:n2}";
            this.gridColumn14.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 6;
            this.gridColumn14.Width = 92;
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.TxtCtrlAcct);
            this.groupControl5.Controls.Add(this.TxtSource);
            this.groupControl5.Controls.Add(this.TxtDocNo);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.labelControl12);
            this.groupControl5.Controls.Add(this.TxtBankChrgAcct);
            this.groupControl5.Controls.Add(this.labelControl11);
            this.groupControl5.Controls.Add(this.TxtRemark);
            this.groupControl5.Controls.Add(this.labelControl10);
            this.groupControl5.Controls.Add(this.ExitButton);
            this.groupControl5.Controls.Add(this.PostButton);
            this.groupControl5.Controls.Add(this.SaveButton);
            this.groupControl5.Controls.Add(this.TxtStatmentMnth);
            this.groupControl5.Controls.Add(this.labelControl9);
            this.groupControl5.Controls.Add(this.labelControl8);
            this.groupControl5.Controls.Add(this.TxtStatementYear);
            this.groupControl5.Controls.Add(this.labelControl7);
            this.groupControl5.Controls.Add(this.TxtAcctNo);
            this.groupControl5.Controls.Add(this.TxtBank);
            this.groupControl5.Controls.Add(this.labelControl5);
            this.groupControl5.Controls.Add(this.labelControl6);
            this.groupControl5.Location = new System.Drawing.Point(5, 26);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(600, 223);
            this.groupControl5.TabIndex = 0;
            // 
            // TxtCtrlAcct
            // 
            this.TxtCtrlAcct.Location = new System.Drawing.Point(262, 104);
            this.TxtCtrlAcct.Name = "TxtCtrlAcct";
            this.TxtCtrlAcct.Size = new System.Drawing.Size(147, 20);
            this.TxtCtrlAcct.TabIndex = 26;
            this.TxtCtrlAcct.Visible = false;
            // 
            // TxtSource
            // 
            this.TxtSource.Location = new System.Drawing.Point(135, 31);
            this.TxtSource.Name = "TxtSource";
            this.TxtSource.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtSource.Properties.Appearance.Options.UseForeColor = true;
            this.TxtSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtSource.Properties.NullText = "";
            this.TxtSource.Size = new System.Drawing.Size(62, 20);
            this.TxtSource.TabIndex = 25;
            this.TxtSource.EditValueChanged += new System.EventHandler(this.TxtSource_EditValueChanged);
            // 
            // TxtDocNo
            // 
            this.TxtDocNo.Location = new System.Drawing.Point(247, 29);
            this.TxtDocNo.Name = "TxtDocNo";
            this.TxtDocNo.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtDocNo.Properties.Appearance.Options.UseForeColor = true;
            this.TxtDocNo.Size = new System.Drawing.Size(147, 20);
            this.TxtDocNo.TabIndex = 24;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(203, 34);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(41, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Doc No :";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(90, 34);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(40, 13);
            this.labelControl12.TabIndex = 21;
            this.labelControl12.Text = "Source :";
            // 
            // TxtBankChrgAcct
            // 
            this.TxtBankChrgAcct.Enabled = false;
            this.TxtBankChrgAcct.Location = new System.Drawing.Point(135, 104);
            this.TxtBankChrgAcct.Name = "TxtBankChrgAcct";
            this.TxtBankChrgAcct.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtBankChrgAcct.Properties.Appearance.Options.UseForeColor = true;
            this.TxtBankChrgAcct.Size = new System.Drawing.Size(109, 20);
            this.TxtBankChrgAcct.TabIndex = 20;
            this.TxtBankChrgAcct.Leave += new System.EventHandler(this.TxtBankChrgAcct_Leave);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(28, 107);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(101, 13);
            this.labelControl11.TabIndex = 19;
            this.labelControl11.Text = "Bank Charges Code :";
            // 
            // TxtRemark
            // 
            this.TxtRemark.Location = new System.Drawing.Point(135, 153);
            this.TxtRemark.Name = "TxtRemark";
            this.TxtRemark.Size = new System.Drawing.Size(274, 59);
            this.TxtRemark.TabIndex = 18;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(86, 156);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(43, 13);
            this.labelControl10.TabIndex = 17;
            this.labelControl10.Text = "Remark :";
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.exit24x24x;
            this.ExitButton.Location = new System.Drawing.Point(520, 119);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 41);
            this.ExitButton.TabIndex = 16;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // PostButton
            // 
            this.PostButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PostButton.Enabled = false;
            this.PostButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.document_out;
            this.PostButton.Location = new System.Drawing.Point(520, 72);
            this.PostButton.Name = "PostButton";
            this.PostButton.Size = new System.Drawing.Size(75, 41);
            this.PostButton.TabIndex = 15;
            this.PostButton.Text = "Post";
            this.PostButton.Click += new System.EventHandler(this.PostButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Image = global::ra.ce.fin.cbUtilities.Properties.Resources.disk_blue;
            this.SaveButton.Location = new System.Drawing.Point(520, 25);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 41);
            this.SaveButton.TabIndex = 14;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // TxtStatmentMnth
            // 
            this.TxtStatmentMnth.Location = new System.Drawing.Point(232, 127);
            this.TxtStatmentMnth.Name = "TxtStatmentMnth";
            this.TxtStatmentMnth.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtStatmentMnth.Properties.Appearance.Options.UseForeColor = true;
            this.TxtStatmentMnth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtStatmentMnth.Size = new System.Drawing.Size(77, 20);
            this.TxtStatmentMnth.TabIndex = 13;
            this.TxtStatmentMnth.Leave += new System.EventHandler(this.TxtStatmentMnth_Leave);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(315, 130);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(30, 13);
            this.labelControl9.TabIndex = 12;
            this.labelControl9.Text = "Month";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(203, 130);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(22, 13);
            this.labelControl8.TabIndex = 10;
            this.labelControl8.Text = "Year";
            // 
            // TxtStatementYear
            // 
            this.TxtStatementYear.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TxtStatementYear.Location = new System.Drawing.Point(135, 127);
            this.TxtStatementYear.Name = "TxtStatementYear";
            this.TxtStatementYear.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtStatementYear.Properties.Appearance.Options.UseForeColor = true;
            this.TxtStatementYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtStatementYear.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this.TxtStatementYear.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.TxtStatementYear.Size = new System.Drawing.Size(62, 20);
            this.TxtStatementYear.TabIndex = 9;
            this.TxtStatementYear.Leave += new System.EventHandler(this.TxtStatementYear_Leave);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(73, 130);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(57, 13);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "Statement :";
            // 
            // TxtAcctNo
            // 
            this.TxtAcctNo.Location = new System.Drawing.Point(135, 79);
            this.TxtAcctNo.Name = "TxtAcctNo";
            this.TxtAcctNo.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtAcctNo.Properties.Appearance.Options.UseForeColor = true;
            this.TxtAcctNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtAcctNo.Properties.NullText = "";
            this.TxtAcctNo.Size = new System.Drawing.Size(259, 20);
            this.TxtAcctNo.TabIndex = 7;
            this.TxtAcctNo.EditValueChanged += new System.EventHandler(this.TxtAcctNo_EditValueChanged);
            this.TxtAcctNo.Leave += new System.EventHandler(this.TxtAcctNo_Leave);
            // 
            // TxtBank
            // 
            this.TxtBank.Location = new System.Drawing.Point(135, 55);
            this.TxtBank.Name = "TxtBank";
            this.TxtBank.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtBank.Properties.Appearance.Options.UseForeColor = true;
            this.TxtBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtBank.Properties.NullText = "";
            this.TxtBank.Size = new System.Drawing.Size(259, 20);
            this.TxtBank.TabIndex = 6;
            this.TxtBank.EditValueChanged += new System.EventHandler(this.TxtBank_EditValueChanged);
            this.TxtBank.Leave += new System.EventHandler(this.TxtBank_Leave);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(68, 82);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Account No :";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(99, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(30, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Bank :";
            // 
            // BankCharges_JrnEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 748);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "BankCharges_JrnEntries";
            this.Text = "Bank Charges Journal Entries";
            this.Load += new System.EventHandler(this.BankCharges_JrnEntries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGridPick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFrDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFrDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAcctNoFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBankFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridChargesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCtrlAcct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBankChrgAcct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatmentMnth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatementYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAcctNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
