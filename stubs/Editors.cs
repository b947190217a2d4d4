// Stand-in for the DevExpress XtraEditors edit controls (not served by any registry here), built on
// System.Windows.Forms. Every editor is a TextEdit: a text box whose EditValue follows what the user
// types or picks and what code sets, raising EditValueChanged whenever that value changes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : Control
    {
        protected readonly TextBox Box = new TextBox();
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool showing;
        private ToolStripDropDown popup;

        public event EventHandler EditValueChanged;

        public TextEdit()
        {
            this.properties = this.CreateProperties();
            this.Box.Dock = DockStyle.Fill;
            this.Box.TextChanged += delegate { if (!this.showing) this.OnTextTyped(this.Box.Text); };
            this.Controls.Add(this.Box);
            this.Size = new Size(100, 20);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return this.properties; } }

        public override string Text
        {
            get { return this.Box.Text; }
            set { if (this.properties != null) this.OnTextSet(value ?? ""); }
        }

        public object EditValue
        {
            get { return this.editValue; }
            set { this.Assign(value, this.FormatValue(value)); }
        }

        // A plain edit's value is its text.
        protected virtual void OnTextSet(string text) { this.Assign(text, text); }
        protected virtual void OnTextTyped(string text) { this.Assign(text, null); }
        protected virtual string FormatValue(object value) { return value == null ? "" : value.ToString(); }
        protected virtual void OnButtonClick() { }

        // Shows the text (null keeps what is there) and takes the value, raising EditValueChanged
        // after the text is in place. Null, DBNull and "" all mean "no value".
        protected void Assign(object value, string text)
        {
            if (text != null)
            {
                this.showing = true;
                this.Box.Text = text;
                this.showing = false;
            }
            bool changed = !(object.Equals(this.editValue, value) || IsBlank(this.editValue) && IsBlank(value));
            this.editValue = value;
            if (changed && this.EditValueChanged != null) this.EditValueChanged(this, EventArgs.Empty);
        }

        private static bool IsBlank(object value) { return value == null || value is DBNull || value.ToString() == ""; }

        // Each drop-down is disposed when the next one opens, and the last with the edit: Mono throws
        // when it finalizes one after the display has closed.
        protected void ShowPopup(Control content)
        {
            if (this.popup != null) this.popup.Dispose();
            this.popup = new ToolStripDropDown();
            this.popup.Items.Add(new ToolStripControlHost(content));
            this.popup.Show(this, new Point(0, this.Height));
        }

        protected void ClosePopup() { this.popup.Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.popup != null) this.popup.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Only the fore color of Appearance is applied here, whereas DevExpress also applies
            // back color, font and the other appearance options that are turned on.
            if (this.properties.Appearance.Options.UseForeColor) this.Box.ForeColor = this.properties.Appearance.ForeColor;
            RepositoryItemButtonEdit buttons = this.properties as RepositoryItemButtonEdit;
            // However many entries Properties.Buttons holds, one arrow button is shown, and its
            // click goes to OnButtonClick. DevExpress draws each button of the collection with its
            // own kind.
            if (buttons != null && buttons.Buttons.Count > 0)
            {
                Button drop = new Button { Text = "\u25BE", Dock = DockStyle.Right, Width = 18, TabStop = false };
                drop.Click += delegate { this.OnButtonClick(); };
                this.Controls.Add(drop);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Box.Focus();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            this.Box.Multiline = true;
            this.Box.ScrollBars = ScrollBars.Vertical;
        }
    }

    public class SpinEdit : TextEdit
    {
        public SpinEdit()
        {
            this.Box.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Up) this.Spin(1);
                if (e.KeyCode == Keys.Down) this.Spin(-1);
            };
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        protected override void OnButtonClick() { this.Spin(1); }

        /// <summary>
        /// Each step moves the value by exactly 1 from the parsed text, or from 0 when the text
        /// doesn't parse, with no limits. DevExpress SpinEdit steps by Properties.Increment and
        /// keeps within MinValue and MaxValue.
        /// </summary>
        private void Spin(int step)
        {
            decimal value;
            decimal.TryParse(this.Text, out value);
            this.EditValue = value + step;
        }
    }

    public class DateEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return this.EditValue is DateTime ? (DateTime)this.EditValue : DateTime.MinValue; }
            set { this.EditValue = value; }
        }

        protected override string FormatValue(object value)
        {
            // A value is always shown in DisplayFormat, while typed text must match EditFormat.
            // DevExpress switches the shown text to EditFormat while the editor has focus.
            return value is DateTime ? ((DateTime)value).ToString(this.Properties.DisplayFormat.FormatString) : base.FormatValue(value);
        }

        protected override void OnTextTyped(string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, this.Properties.EditFormat.FormatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                this.Assign(date, null);
        }

        protected override void OnButtonClick()
        {
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
            {
                this.ClosePopup();
                this.DateTime = e.Start;
            };
            this.ShowPopup(calendar);
        }
    }

    public class ComboBoxEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected override void OnButtonClick()
        {
            ListBox list = new ListBox { Width = Math.Max(this.Width, 60), Height = 160 };
            list.Items.AddRange(this.Properties.Items.ToArray());
            list.MouseClick += delegate
            {
                if (list.SelectedItem == null) return;
                this.ClosePopup();
                this.Assign(list.SelectedItem, list.SelectedItem.ToString());
            };
            this.ShowPopup(list);
        }
    }

    // Picks a row of Properties.DataSource: EditValue is the row's ValueMember, the text its
    // DisplayMember. Typing completes to the first row whose text starts with what is typed.
    public class LookUpEdit : TextEdit
    {
        private bool erasing;

        public LookUpEdit()
        {
            this.Box.KeyDown += delegate(object sender, KeyEventArgs e) { this.erasing = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete; };
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        private IEnumerable<DataRow> Rows
        {
            get
            {
                DataTable table = this.Properties.DataSource as DataTable;
                return table == null ? Enumerable.Empty<DataRow>() : table.Select();
            }
        }

        private string Display(DataRow row) { return Convert.ToString(row[this.Properties.DisplayMember]); }
        private DataRow StartingWith(string text) { return this.Rows.FirstOrDefault(r => this.Display(r).StartsWith(text)); }
        private void Pick(DataRow row) { this.Assign(row[this.Properties.ValueMember], this.Display(row)); }

        protected override void OnTextSet(string text)
        {
            DataRow row = text.Trim() == "" ? null : this.StartingWith(text);
            if (row != null) this.Pick(row);
            else this.Assign(text == "" ? null : text, text);
        }

        protected override void OnTextTyped(string text)
        {
            if (text == "") return;
            DataRow row = this.erasing ? this.Rows.FirstOrDefault(r => this.Display(r) == text) : this.StartingWith(text);
            if (row == null) return;
            this.Pick(row);
            this.Box.Select(text.Length, this.Box.Text.Length - text.Length);
        }

        protected override string FormatValue(object value)
        {
            DataRow row = this.Rows.FirstOrDefault(r => object.Equals(r[this.Properties.ValueMember], value));
            return row != null ? this.Display(row) : base.FormatValue(value);
        }

        protected override void OnButtonClick()
        {
            ListView list = new ListView { View = View.Details, FullRowSelect = true, Height = 160 };
            foreach (LookUpColumnInfo column in this.Properties.Columns)
                list.Columns.Add(column.Caption, column.Width * 7);
            list.Width = Math.Max(this.Width, list.Columns.Cast<ColumnHeader>().Sum(c => c.Width) + 24);
            foreach (DataRow row in this.Rows)
                list.Items.Add(new ListViewItem(this.Properties.Columns.Select(c => Convert.ToString(row[c.FieldName])).ToArray()) { Tag = row });
            list.MouseClick += delegate
            {
                if (list.SelectedItems.Count == 0) return;
                this.ClosePopup();
                this.Pick((DataRow)list.SelectedItems[0].Tag);
            };
            this.ShowPopup(list);
        }
    }
}
