// Stand-in for the DevExpress XtraGrid (not served by any registry here), built on a Windows Forms
// DataGridView: shows the bound table's current rows in the view's visible columns, a check-box
// column that writes into the row at once, and a footer with the columns' sums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// Only None and Sum exist in this stub; DevExpress also offers Count, Min, Max, Average and
    /// Custom summaries.
    /// </summary>
    public enum SummaryItemType { None, Sum }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Label footer = new Label();
        private object dataSource;
        private DataView view;

        public GridControl()
        {
            this.grid.Dock = DockStyle.Fill;
            this.grid.AutoGenerateColumns = false;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.CellClick += this.OnCellClick;
            this.footer.Name = "Footer";
            this.footer.Dock = DockStyle.Bottom;
            this.footer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.footer);
        }

        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; this.Bind(); }
        }

        public void BeginInit() { }
        public void EndInit() { this.Bind(); }

        private GridView View { get { return (GridView)this.MainView; } }

        private void Bind()
        {
            if (this.view != null) this.view.ListChanged -= this.OnListChanged;
            DataTable table = this.dataSource as DataTable;
            this.view = table == null ? null : table.DefaultView;
            this.grid.DataSource = null;
            this.grid.Columns.Clear();
            foreach (GridColumn column in this.View.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn shown = column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption;
                shown.Width = column.Width;
                shown.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                // Every column is read-only, and only check-box cells change, through OnCellClick
                // on a click. A DevExpress GridView lets cells be edited in place unless its
                // options turn that off.
                shown.ReadOnly = true;
                this.grid.Columns.Add(shown);
            }
            this.grid.DataSource = this.view;
            if (this.view != null) this.view.ListChanged += this.OnListChanged;
            this.ShowFooter();
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(this.grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) return;
            DataRow row = ((DataRowView)this.grid.Rows[e.RowIndex].DataBoundItem).Row;
            string field = this.grid.Columns[e.ColumnIndex].DataPropertyName;
            row[field] = !(row[field] is bool && (bool)row[field]);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { this.ShowFooter(); }

        private void ShowFooter()
        {
            this.footer.Visible = this.View.OptionsView.ShowFooter;
            // All sums share one right-aligned line under the grid, whereas DevExpress shows each
            // column's summary under that column.
            this.footer.Text = string.Join("   ", this.View.Columns
                .Where(c => c.SummaryItem.SummaryType == SummaryItemType.Sum)
                .Select(c => string.Format(c.SummaryItem.DisplayFormat, this.Sum(c.FieldName))));
        }

        private decimal Sum(string field)
        {
            if (this.view == null || !this.view.Table.Columns.Contains(field)) return 0;
            return this.view.Cast<DataRowView>().Where(r => !(r[field] is DBNull)).Sum(r => Convert.ToDecimal(r[field]));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
    }

    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
    }

    public class GridColumnSummaryItem
    {
        public string DisplayFormat { get; set; }
        public SummaryItemType SummaryType { get; set; }
    }
}
