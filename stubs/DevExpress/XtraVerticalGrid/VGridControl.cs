// Stand-in for DevExpress (not served by any registry here): a transposed grid: each field of the
// data source (a list of objects or a DataTable) is a row, each item a record shown as a column.
// Drawn by a DataGridView in virtual mode; edits are written back to the items.
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// A vertical grid drawn by a virtual-mode DataGridView. RefreshDataSource reads the list and
    /// adds one row per item field only while the grid has no rows. ApplyFilter keeps, in records,
    /// the list indexes of the items that pass ActiveFilterString, and LayoutRows gives each kept
    /// item one column. Every cell read or write maps a column through records back to its list
    /// item. BeginUpdate and BeginDataUpdate raise the same updateLock counter, so layout waits
    /// until the last End call, and EndDataUpdate then also reloads the data.
    /// </summary>
    public class VGridControl : UserControl, ISupportInitialize
    {
        readonly DataGridView table = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, ColumnHeadersVisible = false, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect,
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing
        };
        object dataSource;
        IList list = new object[0];
        int[] records = new int[0];
        string activeFilterString;
        int updateLock;
        int recordWidth = 100;
        BaseRow lastFocusedRow;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            Controls.Add(table);
            table.CellValueNeeded += (s, e) => e.Value = GetCellValue(RowAt(e.RowIndex), e.ColumnIndex);
            table.CellBeginEdit += (s, e) => ActiveEditor = new CellEditor { OldEditValue = GetCellValue(RowAt(e.RowIndex), e.ColumnIndex) };
            table.EditingControlShowing += (s, e) => { e.Control.TextChanged -= OnEditorTextChanged; e.Control.TextChanged += OnEditorTextChanged; };
            table.CellValuePushed += OnCellValuePushed;
            table.CellEndEdit += (s, e) => ActiveEditor = null;
            table.CurrentCellChanged += OnCurrentCellChanged;
            table.DataError += (s, e) => e.ThrowException = false;
            OptionsSelectionAndFocus.Changed += (s, e) => table.MultiSelect = OptionsSelectionAndFocus.MultiSelect;
            Appearance.RecordValue.Changed += (s, e) => table.DefaultCellStyle.Font = Appearance.RecordValue.GetFont(Font);
            Appearance.RowHeaderPanel.Changed += (s, e) => table.RowHeadersDefaultCellStyle.Font = Appearance.RowHeaderPanel.GetFont(Font);
        }

        public VGridRows Rows { get; }
        public VGridAppearances Appearance { get; } = new VGridAppearances();
        public VGridOptionsSelectionAndFocus OptionsSelectionAndFocus { get; } = new VGridOptionsSelectionAndFocus();
        /// <summary>
        /// This control never reads these four option objects, so setting them has no effect here,
        /// while in DevExpress they control the find panel, the view, the editing behavior and
        /// filtering.
        /// </summary>
        public VGridOptionsFind OptionsFind { get; } = new VGridOptionsFind();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsFilter OptionsFilter { get; } = new VGridOptionsFilter();
        /// <summary>
        /// Only stored here; nothing reads it, whereas in DevExpress it sets when editor buttons
        /// are shown in cells.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public BaseViewInfo ViewInfo => new BaseViewInfo(table);

        /// <summary>The cell being edited, or null.</summary>
        public CellEditor ActiveEditor { get; private set; }

        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; RefreshDataSource(); }
        }

        /// <summary>Reads the data source again; rows are made from the item fields the first time.</summary>
        public void RefreshDataSource()
        {
            list = ListData.GetList(dataSource);
            if (Rows.Count == 0)
            {
                updateLock++;
                foreach (string field in ListData.GetFieldNames(list))
                    Rows.Add(new BaseRow { Properties = { FieldName = field }, Appearance = { Font = table.Font } });
                updateLock--;
            }
            ApplyFilter();
        }

        public void ForceInitialize() => RefreshDataSource();

        public string ActiveFilterString
        {
            get => activeFilterString;
            set { activeFilterString = value; ApplyFilter(); }
        }

        void ApplyFilter()
        {
            CriteriaFilter filter = CriteriaFilter.Parse(activeFilterString);
            records = Enumerable.Range(0, list.Count).Where(i => filter == null || filter.Fits(f => ListData.GetValue(list[i], f))).ToArray();
            LayoutRows();
        }

        /// <summary>Puts rows and records on the DataGridView; the cells are rebuilt only when their
        /// number changes, so focus and selection stay.</summary>
        internal void LayoutRows()
        {
            if (updateLock > 0) return;
            if (table.ColumnCount != records.Length || table.RowCount != (records.Length == 0 ? 0 : Rows.Count))
            {
                table.RowCount = 0;
                table.Columns.Clear();
                for (int i = 0; i < records.Length; i++)
                    table.Columns.Add(new DataGridViewTextBoxColumn { Width = recordWidth, SortMode = DataGridViewColumnSortMode.NotSortable });
                if (records.Length > 0) table.RowCount = Rows.Count;
            }
            if (records.Length > 0)
                foreach (BaseRow row in Rows)
                {
                    DataGridViewRow r = table.Rows[row.Index];
                    r.HeaderCell.Value = row.Properties.Caption;
                    r.Visible = row.Visible;
                    r.ReadOnly = !row.Properties.AllowEdit;
                    if (!row.AppearanceCell.BackColor.IsEmpty) r.DefaultCellStyle.BackColor = Opaque(row.AppearanceCell.BackColor);
                    if (row.Appearance.TextOptions.HAlignment == HorzAlignment.Center) r.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            table.Invalidate();
        }

        // The cell editor takes no translucent colour: blend it over the white cell background.
        static Color Opaque(Color c) => Color.FromArgb(255 - c.A * (255 - c.R) / 255, 255 - c.A * (255 - c.G) / 255, 255 - c.A * (255 - c.B) / 255);

        BaseRow RowAt(int index) => index >= 0 && index < Rows.Count ? Rows[index] : null;

        public int RecordCount => records.Length;

        public object GetCellValue(BaseRow row, int recordIndex) =>
            row == null || recordIndex < 0 || recordIndex >= records.Length ? null : ListData.GetValue(list[records[recordIndex]], row.Properties.FieldName);

        public string GetCellDisplayText(BaseRow row, int recordIndex) => Convert.ToString(GetCellValue(row, recordIndex)) ?? "";

        /// <summary>Writes the value (converted to the field's type) and raises CellValueChanged.</summary>
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (row == null || recordIndex < 0 || recordIndex >= records.Length) return;
            ListData.SetValue(list[records[recordIndex]], row.Properties.FieldName, value);
            if (row.Index >= 0 && recordIndex < table.ColumnCount) table.InvalidateCell(recordIndex, row.Index);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, recordIndex, value));
        }

        void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (table.CurrentCell == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(RowAt(table.CurrentCell.RowIndex), table.CurrentCell.ColumnIndex, ((Control)sender).Text));
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            try { ListData.SetValue(list[records[e.ColumnIndex]], row.Properties.FieldName, e.Value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException || ex is NotSupportedException) { return; }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, e.ColumnIndex, e.Value));
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            BaseRow row = FocusedRow;
            if (row == lastFocusedRow) return;
            lastFocusedRow = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(row));
        }

        public RowValueInfo[] GetSelectedCells() =>
            table.SelectedCells.Cast<DataGridViewCell>().OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex)
                .Select(c => new RowValueInfo(RowAt(c.RowIndex), c.ColumnIndex)).ToArray();

        public BaseRow FocusedRow
        {
            get => table.CurrentCell != null ? RowAt(table.CurrentCell.RowIndex) : null;
            set { if (value != null) Focus(value.Index, FocusedRecord); }
        }

        public int FocusedRecord
        {
            get => table.CurrentCell?.ColumnIndex ?? 0;
            set => Focus(table.CurrentCell?.RowIndex ?? GetFirstVisible()?.Index ?? 0, value);
        }

        /// <summary>Kept for the callers; a record shows one cell per row.</summary>
        public int FocusedRecordCellIndex { get; set; }

        void Focus(int rowIndex, int recordIndex)
        {
            if (rowIndex < 0 || rowIndex >= table.RowCount || recordIndex < 0 || recordIndex >= table.ColumnCount || !table.Rows[rowIndex].Visible) return;
            table.CurrentCell = table[recordIndex, rowIndex];
        }

        public void SelectRecord(int recordIndex)
        {
            if (recordIndex < 0 || recordIndex >= table.ColumnCount) return;
            foreach (DataGridViewRow r in table.Rows)
                if (r.Visible) r.Cells[recordIndex].Selected = true;
        }

        public BaseRow GetFirstVisible() => Rows.FirstOrDefault(r => r.Visible);

        public void FocusFirst()
        {
            Focus();
            Focus(GetFirstVisible()?.Index ?? -1, 0);
        }

        public int RecordWidth
        {
            get => recordWidth;
            set { recordWidth = value; foreach (DataGridViewColumn c in table.Columns) c.Width = Math.Max(2, value); }
        }

        public int RowHeaderWidth
        {
            get => table.RowHeadersWidth;
            set => table.RowHeadersWidth = Math.Max(4, value);
        }

        /// <summary>Fits the row header to the captions and the records to their values.</summary>
        public void BestFit()
        {
            table.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
            table.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public void CloseEditor() => table.EndEdit();

        public void BeginUpdate() => updateLock++;

        public void EndUpdate()
        {
            if (updateLock > 0) updateLock--;
            if (updateLock == 0) LayoutRows();
        }

        public void BeginDataUpdate() => updateLock++;

        public void EndDataUpdate()
        {
            if (updateLock > 0) updateLock--;
            if (updateLock == 0) RefreshDataSource();
        }

        /// <summary>
        /// Both do nothing in this stub; in DevExpress they bracket initialization so that layout
        /// and data binding wait until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The editor of the cell being edited.</summary>
        public class CellEditor
        {
            /// <summary>The cell's value before the edit began.</summary>
            public object OldEditValue { get; internal set; }
        }
    }
}
