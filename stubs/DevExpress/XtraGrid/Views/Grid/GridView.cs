// Stand-in for DevExpress (not served by any registry here): the table view of a GridControl,
// drawn by the control's DataGridView in virtual mode. Row handles are positions as shown (after
// the column filters and sort); GetDataSourceRowIndex turns them into list indices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        IList list = new object[0];
        List<int> rows = new List<int>();
        int updateLock;
        bool layingOut;
        GridColumn sortColumn;
        bool sortDescending;
        string viewCaption;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection.Changed += (s, e) => ApplyOptions();
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsView.Changed += (s, e) => ApplyOptions();
            OptionsCustomization.Changed += (s, e) => LayoutColumns();
            Appearance.ViewCaption.Changed += (s, e) => ApplyOptions();
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// Only stored: the focus rectangle that is drawn does not change with this setting, while
        /// in DevExpress it does.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;

        public string ViewCaption { get => viewCaption; set { viewCaption = value; ApplyOptions(); } }

        public int RowCount => rows.Count;

        DataGridView Table => GridControl?.Table;

        internal override void Attach(GridControl grid)
        {
            DataGridView t = grid.Table;
            t.CellValueNeeded += (s, e) => e.Value = GetRowCellValue(e.RowIndex, ColumnOf(e.ColumnIndex));
            t.CellValuePushed += (s, e) => SetRowCellValue(e.RowIndex, ColumnOf(e.ColumnIndex), e.Value);
            t.CellFormatting += OnCellFormatting;
            t.ColumnHeaderMouseClick += OnHeaderClick;
            t.MouseClick += (s, e) => RaiseClick(ToGrid(e));
            t.MouseDoubleClick += (s, e) => RaiseDoubleClick(ToGrid(e));
            // Setting ThrowException to false keeps a DataError from being thrown, such as a cell
            // value missing from a combo column's items; DevExpress's combo editor shows such a
            // value as text instead.
            t.DataError += (s, e) => e.ThrowException = false;
            ApplyOptions();
            OnDataSourceChanged();
        }

        /// <summary>Mouse arguments in the grid control's coordinates, as CalcHitInfo takes them.</summary>
        DXMouseEventArgs ToGrid(MouseEventArgs e) => new DXMouseEventArgs(e.Button, e.Clicks, e.X + Table.Left, e.Y + Table.Top, e.Delta);

        internal override void OnDataSourceChanged()
        {
            list = ListData.GetList(GridControl?.DataSource);
            if (Columns.Count == 0) PopulateColumns();
            RefreshData();
        }

        /// <summary>Makes one visible column per field of the data source.</summary>
        public void PopulateColumns()
        {
            BeginUpdate();
            Columns.Clear();
            foreach (string field in ListData.GetFieldNames(list))
                Columns.Add(new GridColumn { FieldName = field });
            EndUpdate();
        }

        public void BeginUpdate() => updateLock++;

        public void EndUpdate()
        {
            if (updateLock > 0) updateLock--;
            if (updateLock == 0) { LayoutColumns(); RefreshData(); }
        }

        /// <summary>Reads the data source again, applying column filters and the sort.</summary>
        public void RefreshData()
        {
            if (updateLock > 0 || Table == null) return;
            // Filters come only from FilterInfo set in code; no filter button appears in the
            // headers here, while DevExpress shows one where AllowFilter is true.
            var filters = Columns.Where(c => c.FilterInfo.Criteria != null).Select(c => c.FilterInfo.Criteria).ToList();
            rows = Enumerable.Range(0, list.Count)
                .Where(i => filters.TrueForAll(f => f.Fits(field => ListData.GetValue(list[i], field))))
                .ToList();
            if (sortColumn != null)
            {
                var keyed = rows.Select(i => new { i, key = ListData.GetValue(list[i], sortColumn.FieldName) as IComparable }).ToList();
                keyed.Sort((a, b) => Comparer.Default.Compare(a.key, b.key) * (sortDescending ? -1 : 1));
                rows = keyed.Select(k => k.i).ToList();
            }
            ShowRows();
        }

        void ShowRows()
        {
            int focused = FocusedRowHandle;
            Table.RowCount = 0;
            if (Table.ColumnCount > 0) Table.RowCount = rows.Count;
            if (focused >= 0 && focused < rows.Count) FocusedRowHandle = focused;
            Table.Invalidate();
        }

        /// <summary>Builds the DataGridView columns from the visible grid columns.</summary>
        internal void LayoutColumns()
        {
            if (updateLock > 0 || Table == null || layingOut) return;
            layingOut = true;
            Table.Columns.Clear();
            var shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
            foreach (GridColumn c in shown)
            {
                // The column kind comes from the first item, so an empty list gives text columns
                // even for bool fields; DevExpress reads the field types from the data source
                // itself.
                Type type = list.Count > 0 ? ListData.GetFieldType(list[0], c.FieldName) : null;
                DataGridViewColumn dc;
                if (c.ColumnEdit is RepositoryItemComboBox combo)
                {
                    var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    cc.Items.AddRange(combo.Items.ToArray());
                    dc = cc;
                }
                else if (type == typeof(bool) || c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
                else dc = new DataGridViewTextBoxColumn();
                dc.Name = c.FieldName;
                dc.HeaderText = c.Caption;
                dc.Tag = c;
                dc.ReadOnly = c.ColumnEdit?.ReadOnly ?? false;
                dc.SortMode = SortAllowed(c) ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                // Only the header font comes from AppearanceHeader; its colors and alignment are
                // not applied here, while DevExpress applies them.
                dc.HeaderCell.Style.Font = c.AppearanceHeader.GetFont(Table.Font);
                if (c.ColumnEdit is RepositoryItemMemoEdit) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                Table.Columns.Add(dc);
            }
            layingOut = false;
            ShowRows();
        }

        bool SortAllowed(GridColumn c) =>
            c.OptionsColumn.AllowSort == DefaultBoolean.True || (c.OptionsColumn.AllowSort == DefaultBoolean.Default && OptionsCustomization.AllowSort);

        void ApplyOptions()
        {
            if (Table == null) return;
            Table.ReadOnly = !OptionsBehavior.Editable;
            Table.MultiSelect = OptionsSelection.MultiSelect;
            Table.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            Table.RowHeadersVisible = OptionsView.ShowIndicator;
            Label caption = GridControl.Caption;
            caption.Text = viewCaption;
            // Shown whenever the text is not empty; DevExpress shows the view caption only when
            // OptionsView.ShowViewCaption is true.
            caption.Visible = !string.IsNullOrEmpty(viewCaption);
            caption.ForeColor = Appearance.ViewCaption.Options.UseForeColor ? Appearance.ViewCaption.ForeColor : SystemColors.ControlText;
        }

        GridColumn ColumnOf(int columnIndex) => columnIndex >= 0 && Table != null ? Table.Columns[columnIndex].Tag as GridColumn : null;

        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1;

        /// <summary>The handle of the row showing list item dataSourceIndex, or -1 when none shows it.</summary>
        public int GetRowHandle(int dataSourceIndex) => rows.IndexOf(dataSourceIndex);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            return index < 0 || column == null ? null : ListData.GetValue(list[index], column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            if (index < 0 || column == null) return;
            ListData.SetValue(list[index], column.FieldName, value);
            Table?.InvalidateRow(rowHandle);
        }

        public override int FocusedRowHandle
        {
            get => Table?.CurrentCell != null ? Table.CurrentCell.RowIndex : base.FocusedRowHandle;
            set
            {
                base.FocusedRowHandle = value;
                if (Table == null || value < 0 || value >= Table.RowCount || Table.ColumnCount == 0) return;
                int column = Table.CurrentCell != null ? Table.CurrentCell.ColumnIndex : Table.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? 0;
                Table.CurrentCell = Table.Rows[value].Cells[column];
            }
        }

        /// <summary>The column of the focused cell, or null when no cell is focused.</summary>
        public GridColumn FocusedColumn => Table?.CurrentCell != null ? ColumnOf(Table.CurrentCell.ColumnIndex) : null;

        /// <summary>The control editing the focused cell, or null when no cell is being edited.</summary>
        public Control ActiveEditor => Table?.EditingControl;

        public void ShowEditor() => Table?.BeginEdit(true);

        public void CloseEditor() => Table?.EndEdit();

        public void SelectRow(int rowHandle)
        {
            if (Table == null || rowHandle < 0 || rowHandle >= Table.RowCount) return;
            if (Table.SelectionMode == DataGridViewSelectionMode.FullRowSelect) Table.Rows[rowHandle].Selected = true;
            else foreach (DataGridViewCell cell in Table.Rows[rowHandle].Cells) cell.Selected = true;
        }

        public GridCell[] GetSelectedCells()
        {
            if (Table == null) return new GridCell[0];
            return Table.SelectedCells.Cast<DataGridViewCell>()
                .OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex)
                .Select(c => new GridCell(c.RowIndex, ColumnOf(c.ColumnIndex))).ToArray();
        }

        public int[] GetSelectedRows() =>
            Table == null ? new int[0] : Table.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(r => r).ToArray();

        /// <summary>Detail (nested) views are not shown by this stand-in.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;

        public void BestFitColumns() => Table?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        /// <summary>pt is in the control's client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            if (Table == null) return new GridHitInfo(-1, false);
            Point p = Table.PointToClient(GridControl.PointToScreen(pt));
            DataGridView.HitTestInfo hit = Table.HitTest(p.X, p.Y);
            bool cell = hit.Type == DataGridViewHitTestType.Cell;
            return new GridHitInfo(cell || hit.Type == DataGridViewHitTestType.RowHeader ? hit.RowIndex : -1, cell);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (RowCellStyle == null || e.RowIndex < 0) return;
            var args = new RowCellStyleEventArgs(e.RowIndex, ColumnOf(e.ColumnIndex));
            RowCellStyle(this, args);
            // Only the back and fore colors of the handler's appearance reach the cell; DevExpress
            // also applies its font and alignment.
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null || !SortAllowed(column)) return;
            sortDescending = sortColumn == column && !sortDescending;
            sortColumn = column;
            RefreshData();
            Table.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortDescending ? SortOrder.Descending : SortOrder.Ascending;
        }
    }
}
