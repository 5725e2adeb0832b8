/*
 * A WinForms control for editing a two-dimensional curve. A list of objects with SRC and Output
 * properties is bound to a DevExpress vertical grid, where each object is a record shown as a
 * column and each property is a row. The same points are drawn as a line chart below the grid. On
 * Load the grid is styled and bound, non-rising SRC entries are overwritten with the last rising
 * point, and a filter limits the view to the first N records, where N is the breakpoint count in
 * the spin editor. Cell edits, typing "#", the Interpolate button, Ctrl+V and the spin editor all
 * write to the bound objects, and most of these paths then refit the grid and host form and redraw
 * the chart. The shared isUpdating flag makes OnCellValueChanged ignore writes the control makes
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using System.Data;

// DevExpress
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraCharts;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Handler;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.Sparkline;

namespace Valralio.Shared.EditHelpers
{
    /// <summary>
    /// Lives inside an XtraForm passed to the constructor, which it turns into a tool window and
    /// resizes to fit the grid. Without a form, it only fills its container.
    /// </summary>
    public class TableEdit2D : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host form. It is null after the parameterless constructor, and then resizing,
        /// repositioning and Escape-to-close do nothing.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm parentForm;
        /// <summary>
        /// Set while the control writes to the grid itself. While it is true, OnCellValueChanged
        /// returns at once, so these writes are not spread over the selection a second time.
        /// </summary>
        private bool isUpdating = false;
        /// <summary>
        /// When true, ResizeParent keeps the form's current top edge instead of re-centering it
        /// vertically.
        /// </summary>
        public bool fix_top_side = false;
        /// <summary>
        /// When true, ResizeParent keeps the form's current left edge instead of re-centering it
        /// horizontally.
        /// </summary>
        public bool fix_left_side = false;
        public bool allow_copy_paste = false;
        /// <summary>
        /// Added to the font size of the grid's value, header and state appearances in
        /// InitializeTable, so it must be set before Load to take effect.
        /// </summary>
        public int font_size_delta = 0;
        public bool can_change_edit_mode = false;
        /// <summary>
        /// Optional captions that replace the SRC and Output row headers. They also become the
        /// chart's axis titles, and must be set before Load.
        /// </summary>
        public string custom_source_caption = null;
        public string custom_output_caption = null;

        private int minimumHeight = 40;
        /// <summary>
        /// Lower and upper limits, in pixels, for the form width that ResizeToContent computes.
        /// </summary>
        private int minimumWidth = 400;
        private int maximumWidth = 1200;
        /// <summary>
        /// Read in the constructor and in ResizeParent. The constructor reads it before any caller
        /// can assign it, so at that point it always has its initial value, true.
        /// </summary>
        public bool start_at_center_screen = true;
        public bool parent_auto_resize = true;
        public bool show_interpolate_button = true;
        public bool show_breakpoints_number = true;
        /// <summary>
        /// Bounds enforced by OnBreakpointsEditValueChanged, which writes the bound back when the
        /// spin value leaves them. The spin editor itself allows values from 1 to 64.
        /// </summary>
        public int minimum_breakpoints = 2;
        public int maximum_breakpoints = 32;
        /// <summary>
        /// When false, OnParentShown hides the breakpoint and interpolate controls and makes the
        /// src row read-only.
        /// </summary>
        public bool allow_changing_breakpoints = true;

        public bool color_alternate_rows = true;
        public bool headers_highlight = true;
        public int header_font_size_delta = 1;
        public System.Drawing.FontStyle header_fontstyle_delta = System.Drawing.FontStyle.Bold;


        /// <summary>
        /// When true, EnforceIncrementingSource rewrites non-rising SRC entries and
        /// OnBreakpointsValueChanged flattens the records past the count. When false, neither
        /// touches the data, and EnforceIncrementingSource returns 0.
        /// </summary>
        public bool only_incrementing_SRC = true;

        /// <summary>
        /// Bound list, not copied. Each item needs SRC and Output properties, which are read and
        /// written by reflection as boxed doubles or null, and the grid filter also refers to an ID
        /// property. Because the grid binds this list, cell edits land directly in these objects.
        /// </summary>
        private System.Collections.Generic.List<object> tableData;
        /// <summary>
        /// Breakpoints currently shown: the count of rising SRC values after Load, and the spin
        /// value after that.
        /// </summary>
        private int breakpointCount = 32;

        /// <summary>
        /// Designer constructor. It leaves tableData and parentForm null.
        /// </summary>
        public TableEdit2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the list. When a host form is given, it becomes a sizable tool
        /// window without a taskbar button, and its key and Shown events are hooked.
        /// </summary>
        public TableEdit2D(System.Collections.Generic.List<object> reflist, DevExpress.XtraEditors.XtraForm _parent)
        {

            InitializeComponent();
            tableData = reflist;
            parentForm = _parent;
            this.Dock = DockStyle.Fill;

            if (parentForm != null)
            {
                if (start_at_center_screen)
                {
                    parentForm.StartPosition = FormStartPosition.CenterParent;
                }
                parentForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                parentForm.ShowInTaskbar = false;
                // KeyPreview lets OnParentKeyDown see keys before the focused grid editor does.
                parentForm.KeyPreview = true;
                parentForm.KeyDown += OnParentKeyDown;
                parentForm.Shown += OnParentShown;
            }
        }

        /// <summary>
        /// Runs when the host form is first shown, after Load has bound the data, so
        /// ResizeToContent measures the bound rows.
        /// </summary>
        private void OnParentShown(object c, EventArgs d)
        {

            if (parentForm != null)
            {
                ResizeToContent();
            }

            if (allow_changing_breakpoints)
            {

                // Places focus and selection on the first cell so the user can type straight away.
                gridTable.Focus();
                gridTable.FocusedRecord = 0;
                gridTable.FocusedRecordCellIndex = 0;
                gridTable.SelectRecord(0);
                gridTable.Select();
            }
            else
            {
                // When breakpoints cannot change, the top strip is hidden and only the non-src
                // rows stay editable.
                labelBreakpoints.Visibility = LayoutVisibility.Never;
                layoutItemBreakpoints.Visibility = LayoutVisibility.Never;
                layoutItemInterpolate.Visibility = LayoutVisibility.Never;
                emptySpaceRight.Visibility = LayoutVisibility.Never;
                emptySpaceLeft.Visibility = LayoutVisibility.Never;

                gridTable.Rows["src"].Properties.AllowEdit = false;

                gridTable.Focus();
                gridTable.FocusedRecord = 0;
                gridTable.FocusedRecordCellIndex = 0;
                gridTable.FocusedRow = gridTable.Rows["src"];
                gridTable.Select();

                // Removing the handler before adding it keeps a single subscription if Shown is
                // raised more than once.
                gridTable.FocusedRowChanged -= OnFocusedRowChanged;
                gridTable.FocusedRowChanged += OnFocusedRowChanged;
            }

            // Gray with alpha 64 shades the src row.
            this.gridTable.Rows["src"].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(64, System.Drawing.Color.Gray);
        }

        /// <summary>
        /// Whenever focus lands on the row named vehicle_speed_kph, it is moved to the row named
        /// mph.
        /// </summary>
        private void OnFocusedRowChanged(object c, FocusedRowChangedEventArgs d)
        {
            if (d.Row == this.gridTable.Rows["vehicle_speed_kph"])
            {
                this.gridTable.FocusedRow = this.gridTable.Rows["mph"];
            }
        }


        /// <summary>
        /// Called from Load. Styles the grid, hooks the edit events, binds tableData, applies the
        /// optional captions and hides helper rows. It then counts the rising breakpoints, filters
        /// the grid to them and draws the chart.
        /// </summary>
        private void InitializeTable()
        {
            gridTable.ForceInitialize();

            // Calculate color styles based on skin
            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            SkinElement skinLabel = skin[DevExpress.Skins.CommonSkins.SkinLabel];
            System.Drawing.Color skinFrame1 = skin.Colors["OldPrinting.NavPane.ControlBack"];
            System.Drawing.Color skinFrame2 = skin.Colors["OldPrinting.NavPane.TabHeader.Hot"];

            // Group Appearance Setup
            this.gridTable.Appearance.DisabledRow.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.ReadOnlyRow.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.ModifiedRow.FontSizeDelta = font_size_delta;


            this.gridTable.Appearance.ModifiedRecordValue.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.ReadOnlyRecordValue.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.DisabledRecordValue.FontSizeDelta = font_size_delta;

            this.gridTable.Appearance.SelectedRow.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.SelectedRecord.FontSizeDelta = font_size_delta;

            this.gridTable.Appearance.RecordValue.FontSizeDelta = font_size_delta;
            this.gridTable.Appearance.RowHeaderPanel.FontSizeDelta = font_size_delta;

            this.gridTable.Appearance.RowHeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridTable.OptionsView.ShowRootLevelIndent = false;

            this.gridTable.Appearance.RowHeaderPanel.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gridTable.Appearance.RowHeaderPanel.Options.UseBackColor = false;


            // Cell-level multi-select is the selection that ApplyValueToSelection,
            // InterpolateSelection and PasteFromClipboard work on.
            this.gridTable.OptionsSelectionAndFocus.MultiSelect = true;
            this.gridTable.OptionsSelectionAndFocus.MultiSelectMode = DevExpress.XtraVerticalGrid.MultiSelectMode.CellSelect;

            this.gridTable.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            gridTable.OptionsFilter.AllowFilter = false;

            // CellValueChanging sees the text as it is typed, which lets OnCellValueChanging react
            // to "#". CellValueChanged then spreads a committed value.
            gridTable.CellValueChanging += OnCellValueChanging;
            gridTable.CellValueChanged += OnCellValueChanged;

            gridTable.DataSource = tableData;
            this.gridTable.RefreshDataSource();

            // A row lookup returns null when the bound type lacks that property, so each caption
            // or hide step below is skipped in that case.
            if (gridTable.Rows["SRC"] != null)
            {
                if (custom_source_caption != null)
                {
                    gridTable.Rows["SRC"].Properties.Caption = custom_source_caption;
                    gridTable.Rows["SRC"].Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                }
            }

            if (gridTable.Rows["Output"] != null)
            {
                if (custom_output_caption != null)
                {
                    gridTable.Rows["Output"].Properties.Caption = custom_output_caption;
                    gridTable.Rows["Output"].Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                }
            }

            if (gridTable.Rows["track"] != null)
            {
                gridTable.Rows["track"].Visible = false;
            }

            if (gridTable.Rows["Span"] != null)
            {
                gridTable.Rows["Span"].Visible = false;
            }

            if (gridTable.Rows["tables_per_group"] != null)
            {
                gridTable.Rows["tables_per_group"].Visible = false;
            }

            gridTable.OptionsBehavior.CopyToClipboardWithRowHeaders = false;


            // The designer starts the spin at 2, and EnforceIncrementingSource treats every record
            // at or past the spin value as excess. Raising it to 32 first prevents truncation to
            // two breakpoints. When the value changes, the spin editor can also raise
            // ValueChanged, which runs OnBreakpointsValueChanged.
            spinBreakpoints.Value = 32;

            this.gridTable.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;


            // Example: SRC 0, 10, 20, 15 gives 3, because record 3 is overwritten with SRC 20 and
            // record 2's Output.
            breakpointCount = EnforceIncrementingSource();
            // With fewer than two breakpoints, including 0 when only_incrementing_SRC is false, no
            // filter is set here.
            if (breakpointCount >= 2)
            {
                this.gridTable.ActiveFilterString = "[SRC] Is not null And [ID] < " + breakpointCount.ToString();
            }
            spinBreakpoints.Value = breakpointCount;
            SetupChartAxes();
            UpdateChart();

        }

        /// <summary>
        /// Counts the incrementing breakpoints. Decrementing inputs and inputs beyond the breakpoint number are replaced by the last valid breakpoint
        /// </summary>
        /// <returns></returns>
        private int EnforceIncrementingSource()
        {
            // Works on tableData directly, in list order. Records with null SRC are skipped and
            // are neither counted nor changed. last_input starts at double.MinValue, so the first
            // non-null SRC normally counts as rising. Example with the spin at 32: SRC 1, 3, 2, 4
            // keeps 1 and 3, overwrites record 2 with SRC 3 and record 1's Output, keeps 4, and
            // returns 3.
            double last_value = double.MinValue;
            double last_input = double.MinValue;
            int breakpoint_nr = 0;
            if (only_incrementing_SRC)
            {
                for (int n = 0; n < this.tableData.Count; n++)
                {
                    var input = tableData[n].GetType().GetProperty("SRC").GetValue(tableData[n], null);
                    var output = tableData[n].GetType().GetProperty("Output").GetValue(tableData[n], null);

                    if (input != null)
                    {
                        // A record is replaced when its SRC does not rise above the last kept
                        // value, or when its position n reaches the spin value. Copying the last
                        // kept SRC and Output keeps the curve flat from there on. If nothing has
                        // been kept yet, both properties receive double.MinValue.
                        if (((double)input <= last_input) || ((decimal)n >= spinBreakpoints.Value))
                        {
                            tableData[n].GetType().GetProperty("SRC").SetValue(tableData[n], last_input, null);
                            tableData[n].GetType().GetProperty("Output").SetValue(tableData[n], last_value, null);
                        }
                        else
                        {
                            last_input = (double)input;
                            last_value = (double)output;
                            breakpoint_nr++;
                        }

                    }
                }
            }

            return breakpoint_nr;
        }

        /// <summary>
        /// Copies the custom captions into the X and Y axis titles. Call it after the captions are
        /// set, as InitializeTable does.
        /// </summary>
        private void SetupChartAxes()
        {



            chartControl.SuspendLayout();

            XYDiagram __diagram = (XYDiagram)chartControl.Diagram;
            __diagram.AxisX.Title.Text = custom_source_caption;
            __diagram.AxisY.Title.Text = custom_output_caption;
            __diagram.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            __diagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;

            chartControl.ResumeLayout();


        }


        /// <summary>
        /// Rebuilds series 0 from scratch, with one point for each record whose SRC and Output are
        /// both non-null. This includes records hidden by the grid filter, which after flattening
        /// repeat the last breakpoint.
        /// </summary>
        private void UpdateChart()
        {
            chartControl.SuspendLayout();


            SeriesPointCollection point_data = this.chartControl.Series[0].Points;


            point_data.Clear();
            for (int i = 0; i < tableData.Count; i++)
            {
                var src = tableData[i].GetType().GetProperty("SRC").GetValue(tableData[i], null);
                var output = tableData[i].GetType().GetProperty("Output").GetValue(tableData[i], null);
                if ((src != null) && (output != null))
                {

                    this.chartControl.Series[0].Points.Add(new SeriesPoint((double)src, new double[] { (double)output }));
                }
            }

            chartControl.ResumeLayout();
        }

        /// <summary>
        /// Typing "#", or the text [vehicle_speed_kph], into a cell runs the same sequence as the
        /// Interpolate button.
        /// </summary>
        private void OnCellValueChanging(object c, CellValueChangedEventArgs d)
        {

            if (((string)d.Value == "#") || ((string)d.Value == "[vehicle_speed_kph]"))
            {
                // isUpdating keeps OnCellValueChanged from spreading the interpolated values over
                // the selection. CloseEditor ends the edit before EndUpdate.
                this.isUpdating = true;
                this.gridTable.BeginUpdate();
                InterpolateSelection();
                EnforceIncrementingSource();
                this.gridTable.CloseEditor();
                this.gridTable.EndUpdate();
                ResizeToContent();

                UpdateChart();
                isUpdating = false;
            }

        }

        /// <summary>
        /// Spreads one committed value over the whole cell selection. The edited cell is first set
        /// back to the editor's old value. ApplyValueToSelection then writes the new value to each
        /// selected cell, the rising-SRC rule is applied again, and the grid, form and chart are
        /// refreshed. Without an active editor, only the flag is toggled.
        /// </summary>
        private void OnCellValueChanged(object c, CellValueChangedEventArgs d)
        {
            // While the flag is set (here, and in the paste, interpolate and spin paths), repeat
            // calls return at once.
            if (this.isUpdating)
            {
                return;
            }

            this.isUpdating = true;
            if (gridTable.ActiveEditor != null)
            {
                object edit_value = this.gridTable.ActiveEditor.OldEditValue;

                object value = d.Value;

                this.gridTable.SetCellValue(d.Row, d.RecordIndex, edit_value);

                this.gridTable.BeginUpdate();

                ApplyValueToSelection(value);
                EnforceIncrementingSource();

                this.gridTable.EndUpdate();

                ResizeToContent();

                UpdateChart();
            }

            isUpdating = false;
        }


        /// <summary>
        /// Writes the same value to each selected cell. An exception ends the loop early and is
        /// discarded. The grid is refitted when more than one cell was selected.
        /// </summary>
        private void ApplyValueToSelection(object value)
        {
            int total = 0;
            try
            {
                RowValueInfo[] selected_cells = this.gridTable.GetSelectedCells();

                total = selected_cells.Length;
                foreach (RowValueInfo cell in selected_cells)
                {
                    this.gridTable.SetCellValue(cell.Row, cell.RecordIndex, value);
                }



            }
            catch (Exception)
            {

            }
            finally
            {
                this.gridTable.EndUpdate();
            }


            if (total > 1)
            {
                ResizeToContent();
            }
        }

        /// <summary>
        /// Linear interpolation across the selection, done separately for the first visible row and
        /// the row after it. In each row, the lowest and highest selected record indexes are the
        /// endpoints, and each cell strictly between them gets first + (step / (selectedCount - 1))
        /// * (last - first). Example: selecting records 0 to 4 of the first row, holding "0" and
        /// "8", writes 2, 4 and 6 into records 1 to 3. A row is left unchanged unless at least
        /// three of its cells are selected and both endpoint texts parse as double.
        /// </summary>
        private void InterpolateSelection()
        {
            int min = 32;
            int max = -1;
            double cnt = 0;
            int min_second = 32;
            int max_second = -1;
            double cnt_second = 0;
            double first_value;
            double last_value;
            double delta_value;
            double cnt2;
            int k;
            double new_value;

            double first_value_0;
            double last_value_0;
            double delta_value_0;
            double cnt2_0;
            int k_0;
            double new_value_0;

            RowValueInfo[] selected_cells = this.gridTable.GetSelectedCells();

            for (int i = 0; i < selected_cells.Length; i++)
            {
                // Rows are chosen by position, not by name: the first visible row, then the one
                // after it.
                if (selected_cells[i].Row == this.gridTable.Rows[this.gridTable.GetFirstVisible().Index])
                {
                    if (selected_cells[i].RecordIndex < min) { min = selected_cells[i].RecordIndex; }
                    if (selected_cells[i].RecordIndex > max) { max = selected_cells[i].RecordIndex; }
                    cnt = cnt + 1;
                }

                if (selected_cells[i].Row == this.gridTable.Rows[this.gridTable.GetFirstVisible().Index + 1])
                {
                    if (selected_cells[i].RecordIndex < min_second) { min_second = selected_cells[i].RecordIndex; }
                    if (selected_cells[i].RecordIndex > max_second) { max_second = selected_cells[i].RecordIndex; }
                    cnt_second = cnt_second + 1;
                }
            }


            if ((min < max) && (cnt > 2) && (double.TryParse((string)this.gridTable.GetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index], min), out first_value)) && (double.TryParse((string)this.gridTable.GetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index], max), out last_value)))
            {
                delta_value = last_value - first_value;
                cnt2 = 0;
                // Only interior records are written, so the endpoints keep their values. Results
                // are stored as text formatted by ToString.
                for (k = (min + 1); k <= (max - 1); k++)
                {
                    cnt2 = cnt2 + 1;
                    new_value = ((cnt2 / (double)(cnt - 1)) * delta_value) + first_value;
                    this.gridTable.SetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index], k, new_value.ToString());
                }


            }


            if ((min_second < max_second) && (cnt_second > 2) && (double.TryParse((string)this.gridTable.GetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index + 1], min_second), out first_value_0)) && (double.TryParse((string)this.gridTable.GetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index + 1], max_second), out last_value_0)))
            {
                delta_value_0 = last_value_0 - first_value_0;
                cnt2_0 = 0;

                for (k_0 = (min_second + 1); k_0 <= (max_second - 1); k_0++)
                {
                    cnt2_0 = cnt2_0 + 1;
                    new_value_0 = ((cnt2_0 / (double)(cnt_second - 1)) * delta_value_0) + first_value_0;
                    this.gridTable.SetCellValue(this.gridTable.Rows[this.gridTable.GetFirstVisible().Index + 1], k_0, new_value_0.ToString());
                }

            }

            if (selected_cells.Length > 3)
            {
                ResizeToContent();
            }
        }


        /// <summary>
        /// Fits the grid and host form to the content. It best-fits the grid, widens the header by
        /// 10 px, sizes every record to the widest text, then sizes the form. Example: a header of
        /// 80 becomes 90; a record width of 50 with 8 records gives 90 + 51 * 8 + 2 = 500 px, which
        /// lies inside the 400 to 1200 clamp.
        /// </summary>
        private void ResizeToContent()
        {
            gridTable.BeginUpdate();

            gridTable.BestFit();

            gridTable.EndUpdate();


            int ClientWidth = gridTable.RowHeaderWidth + 10;

            gridTable.RowHeaderWidth = ClientWidth;


            int ClientWidth2 = CalcBestRecordWidth(gridTable);

            gridTable.RecordWidth = ClientWidth2;

            ClientWidth = Math.Max(ClientWidth + ((ClientWidth2 + 1) * (gridTable.RecordCount)) + 2, minimumWidth);
            ClientWidth = Math.Min(ClientWidth, maximumWidth);

            var viewInfo = gridTable.ViewInfo;


            // With a horizontal scrollbar, the form gets 30 px more height than the layout.
            if (gridTable.ViewInfo.Scroller.CanHorizontalScroll)
            {
                ResizeParent(ClientWidth, layoutControl.Height + 30);
            }
            else
            {
                ResizeParent(ClientWidth, layoutControl.Height);
            }

            // The grid height is set after the form resize, from the row heights in the current
            // view info.
            AdjustGridHeight();

        }

        /// <summary>
        /// Sets the grid's layout height. It adds the client area's top offset doubled, each
        /// visible row's height plus 2 px for its separator (including visible children of visible
        /// rows), and the scrollbar thickness when a horizontal scrollbar is present. Another 6 px
        /// goes on top.
        /// </summary>
        private void AdjustGridHeight()
        {
            // Adjust the edit grid's height
            DevExpress.XtraVerticalGrid.ViewInfo.BaseViewInfo vi = gridTable.ViewInfo;
            int rh = 0; // Vertical Gridcontrol's height
            rh = rh + vi.ViewRects.Client.Location.Y * 2;

            // Loop all rows

            for (int i = 0; i < gridTable.Rows.Count; i++)
            {
                if (gridTable.Rows[i].Visible)
                {
                    // Child rows need separate processing

                    if (gridTable.Rows[i].HasChildren)
                    {
                        for (int j = 0; j < gridTable.Rows[i].ChildRows.Count; j++)
                        {
                            if (gridTable.Rows[i].ChildRows[j].Visible)
                            {
                                rh = rh + vi.GetVisibleRowHeight(gridTable.Rows[i].ChildRows[j]);
                                rh = rh + 2; // The line that separates records
                            }
                        }
                    }

                    // Normal records

                    rh = rh + vi.GetVisibleRowHeight(gridTable.Rows[i]);
                    rh = rh + 2; // The line that separates records
                }
            }

            // Plus the horizontal scrollbar's height if there is one

            if (vi.Scroller.CanHorizontalScroll)
            {
                rh = rh + vi.Scroller.ScrollInfo.VScrollWidth;
            }

            // Set the grid item's height

            layoutItemGrid.Height = rh + 6;
        }


        /// <summary>
        /// Returns the width, in pixels, of the widest display text across all records of every
        /// visible row, and of the visible children of category rows. Each text is measured in its
        /// row's own font. The result is at least 10, plus 4.
        /// </summary>
        public int CalcBestRecordWidth(DevExpress.XtraVerticalGrid.VGridControl vertGrid)
        {
            const int Indent = 10;
            int result = Indent;
            int RecordCount = vertGrid.RecordCount;
            System.Drawing.Graphics graphics = vertGrid.CreateGraphics();

            foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow r in vertGrid.Rows)
            {
                if (r.Visible)
                {
                    System.Drawing.Font font = r.Appearance.Font;
                    for (int i = 0; i < RecordCount; i++)
                    {
                        string s = vertGrid.GetCellDisplayText(r, i);
                        int w = (int)(graphics.MeasureString(s, font).Width);
                        if (w > result)
                        {
                            result = w;
                        }
                    }

                    if (r is DevExpress.XtraVerticalGrid.Rows.CategoryRow)
                    {
                        foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow cr in r.ChildRows)
                        {
                            if (cr.Visible)
                            {
                                System.Drawing.Font crfont = cr.Appearance.Font;
                                for (int i = 0; i < RecordCount; i++)
                                {
                                    string ss = vertGrid.GetCellDisplayText(cr, i);
                                    int w = (int)(graphics.MeasureString(ss, crfont).Width);
                                    if (w > result)
                                    {
                                        result = w;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            return (result + 4);
        }





        /// <summary>
        /// Sets the host's client size, with 8 px added to the width, while keeping the form's
        /// previous center. A form as tall as the screen is cut to half the screen height. Example:
        /// a 400 px wide form at x 100 has its center at 300, so a new width of 600 gives left = 0.
        /// Negative coordinates are raised to 0. When start_at_center_screen is false, the top-left
        /// corner moves to the mouse pointer instead.
        /// </summary>
        private void ResizeParent(int cwidth, int cheight)
        {

            if (parentForm != null)
            {



                // The center is read before ClientSize changes so that the form grows around it.
                System.Drawing.Point orig_loc = parentForm.Location;
                int center_x = orig_loc.X + parentForm.Width / 2;
                int center_y = orig_loc.Y + parentForm.Height / 2;


                parentForm.ClientSize = new System.Drawing.Size(cwidth + 8, cheight);

                System.Drawing.Rectangle currentScreenBounds
                    = Screen.FromControl(parentForm).Bounds;

                if (parentForm.Height >= currentScreenBounds.Height)
                {
                    parentForm.Height = currentScreenBounds.Height / 2;
                }

                if (start_at_center_screen)
                {
                    int left;
                    if (fix_left_side)
                    {
                        left = parentForm.Location.X;
                    }
                    else
                    {
                        left = center_x - parentForm.Width / 2;
                    }

                    int top;
                    if (fix_top_side)
                    {
                        top = parentForm.Location.Y;
                    }
                    else
                    {
                        top = center_y - parentForm.Height / 2;
                    }

                    System.Drawing.Point point = new System.Drawing.Point(left, top);
                    if (point.X < 0)
                    {
                        point.X = 0;
                    }
                    if (point.Y < 0)
                    {
                        point.Y = 0;
                    }
                    parentForm.Location = point;
                }
                else
                {
                    parentForm.Location = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
                }
            }




        }

        /// <summary>
        /// Receives keys on the host form through KeyPreview. Escape closes the form, Return is
        /// marked handled only when HandleReturn returns true, and Ctrl+V pastes only when Control
        /// is the sole modifier.
        /// </summary>
        private void OnParentKeyDown(object c, KeyEventArgs d)
        {
            switch (d.KeyCode)
            {
                case Keys.Escape:
                    OnEscape();
                    break;
                case Keys.Back:
                    HandleBackspace();
                    break;
            }
            if (d.KeyCode == Keys.Return)
            {
                if (HandleReturn())
                {
                    d.Handled = true;
                }
            }
            if (d.KeyCode == Keys.V)
            {
                if (d.Modifiers == Keys.Control)
                {
                    PasteFromClipboard();
                }
            }
        }

        /// <summary>
        /// Closes the host form, if there is one.
        /// </summary>
        public void OnEscape()
        {
            if (parentForm != null)
            {
                parentForm.Close();
            }
        }

        private void HandleBackspace()
        {
        }

        private bool HandleReturn()
        {
            return false;
        }

        /// <summary>
        /// Binding happens here rather than in the constructor, so public fields assigned after
        /// construction (captions, font delta, only_incrementing_SRC) are in effect.
        /// </summary>
        private void OnControlLoad(object c, EventArgs d)
        {
            InitializeTable();
        }

        /// <summary>
        /// Runs the same sequence as typing "#": interpolate, apply the rising-SRC rule again,
        /// close the editor, refit, redraw.
        /// </summary>
        private void OnInterpolateClick(object c, EventArgs d)
        {
            this.isUpdating = true;
            this.gridTable.BeginUpdate();
            InterpolateSelection();
            EnforceIncrementingSource();
            this.gridTable.CloseEditor();
            this.gridTable.EndUpdate();
            ResizeToContent();

            UpdateChart();

            isUpdating = false;
        }

        /// <summary>
        /// Applies a new breakpoint count N. With only_incrementing_SRC, every record from N onward
        /// gets the SRC and Output of record N - 1, and the filter then shows IDs below N. Example:
        /// N = 4 with 32 records copies record 3 into records 4 to 31. When N is 0 or at least the
        /// list length, the data is left unchanged.
        /// </summary>
        private void OnBreakpointsValueChanged(object c, EventArgs d)
        {
            this.isUpdating = true;
            this.breakpointCount = (int)this.spinBreakpoints.Value;

            if (only_incrementing_SRC && (breakpointCount > 0) && (breakpointCount < tableData.Count))
            {
                var last_input = tableData[breakpointCount - 1].GetType().GetProperty("SRC").GetValue(tableData[breakpointCount - 1], null);
                var last_value = tableData[breakpointCount - 1].GetType().GetProperty("Output").GetValue(tableData[breakpointCount - 1], null);
                for (int n = breakpointCount; n < tableData.Count; n++)
                {
                    tableData[n].GetType().GetProperty("SRC").SetValue(tableData[n], last_input, null);
                    tableData[n].GetType().GetProperty("Output").SetValue(tableData[n], last_value, null);
                }

            }

            this.gridTable.BeginUpdate();
            // This filter replaces the one set in InitializeTable, keeping only the ID condition.
            this.gridTable.ActiveFilterString = "[ID] < " + this.spinBreakpoints.Value.ToString();
            this.gridTable.EndUpdate();
            ResizeToContent();

            UpdateChart();

            isUpdating = false;

            this.gridTable.Focus();

            this.gridTable.FocusFirst();
        }


        /// <summary>
        /// Clamps typed or spun values to minimum_breakpoints..maximum_breakpoints by writing the
        /// bound back, which raises this event again with an in-range value. For example, 40
        /// becomes 32. EditValue must hold a boxed decimal for the cast to succeed.
        /// </summary>
        private void OnBreakpointsEditValueChanged(object c, EventArgs d)
        {
            // checking spin edit limits
            int input_val = (int)(decimal)spinBreakpoints.EditValue;
            if (input_val < minimum_breakpoints)
            {
                this.spinBreakpoints.EditValue = minimum_breakpoints;
                return;
            }

            if (input_val > maximum_breakpoints)
            {
                this.spinBreakpoints.EditValue = maximum_breakpoints;
                return;
            }


        }

        /// <summary>
        /// Pastes tab-separated clipboard text into the selection. Lines map to grid rows and tabs
        /// to records, offset from the anchor cell. Example: "1\t2\r\n3\t4", with the selection
        /// starting at record 5 of row 0, puts "2" into record 6 of row 0 and "3" into record 5 of
        /// row 1, when those cells are selected. Values are written as trimmed strings, the
        /// rising-SRC rule and the chart are not run again, and an exception ends the paste without
        /// a message.
        /// </summary>
        private void PasteFromClipboard()
        {
            int total = 0;
            try
            {
                // If the grid raises CellValueChanged for these writes, the flag makes that
                // handler return, so pasted values are not spread over the selection.
                isUpdating = true;
                RowValueInfo[] selected_cells = this.gridTable.GetSelectedCells();
                total = selected_cells.Length;
                if (selected_cells.Length > 0)
                {
                    Dictionary<int, Dictionary<int, string>> data =
                             new Dictionary<int, Dictionary<int, string>>();

                    string[] rows = Clipboard.GetText().Split('\n');

                    for (int i = 0; i <= rows.Length - 1; i++)
                    {
                        data[i] = new Dictionary<int, string>();
                        string[] columns = rows[i].Replace("\r", "").Split('\t');

                        if (columns.Length == 0)
                        {
                            data[i][0] = string.Empty;
                        }
                        else
                        {
                            for (int j = 0; j <= columns.Length - 1; j++)
                            {
                                data[i][j] = columns[j].Trim();
                            }
                        }
                    }

                    // The anchor is the first entry that GetSelectedCells returns. Offsets are
                    // counted in records horizontally and in row index vertically.
                    int iStart_X = selected_cells[0].RecordIndex;
                    int iStart_Y = selected_cells[0].Row.Index;

                    foreach (RowValueInfo cell in selected_cells)
                    {
                        int iX = cell.RecordIndex - iStart_X;
                        int iY = cell.Row.Index - iStart_Y;

                        if ((iY < data.Count) && (iX < data[iY].Count))
                        {
                            this.gridTable.SetCellValue(cell.Row, cell.RecordIndex, data[iY][iX]);
                        }
                    }

                    this.isUpdating = false;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                this.isUpdating = false;
            }

            if (total > 1)
            {
                ResizeToContent();
            }
        }


        /// <summary>
        /// Releases the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A top strip holds the Interpolate button, a spacer, the Breakpoints
        /// label and the spin editor (whole numbers 1 to 64, starting at 2). The vertical grid sits
        /// below it, and a line chart with markers and no legend is at the bottom. It also wires
        /// the button, spin and Load events.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView = new DevExpress.XtraCharts.LineSeriesView();

            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.spinBreakpoints = new DevExpress.XtraEditors.SpinEdit();
            this.buttonInterpolate = new DevExpress.XtraEditors.SimpleButton();
            this.gridTable = new DevExpress.XtraVerticalGrid.VGridControl();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemInterpolate = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelBreakpoints = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemBreakpoints = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinBreakpoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInterpolate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreakpoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBreakpoints)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spinBreakpoints);
            this.layoutControl.Controls.Add(this.buttonInterpolate);
            this.layoutControl.Controls.Add(this.gridTable);
            this.layoutControl.Controls.Add(this.chartControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl1";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(909, 416);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // spinBreakpoints
            // 
            this.spinBreakpoints.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinBreakpoints.Location = new System.Drawing.Point(202, 2);
            this.spinBreakpoints.Name = "fpw";
            this.spinBreakpoints.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.spinBreakpoints.Properties.Appearance.Options.UseFont = true;
            this.spinBreakpoints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinBreakpoints.Properties.IsFloatValue = false;
            this.spinBreakpoints.Properties.Mask.EditMask = "N00";
            this.spinBreakpoints.Properties.MaxValue = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.spinBreakpoints.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBreakpoints.Size = new System.Drawing.Size(50, 22);
            this.spinBreakpoints.StyleController = this.layoutControl;
            this.spinBreakpoints.TabIndex = 7;
            this.spinBreakpoints.ValueChanged += new System.EventHandler(this.OnBreakpointsValueChanged);
            this.spinBreakpoints.EditValueChanged += new System.EventHandler(this.OnBreakpointsEditValueChanged);
            // 
            // buttonInterpolate
            // 
            this.buttonInterpolate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.buttonInterpolate.Appearance.Options.UseFont = true;
            this.buttonInterpolate.Location = new System.Drawing.Point(2, 2);
            this.buttonInterpolate.Name = "fpr";
            this.buttonInterpolate.Size = new System.Drawing.Size(88, 22);
            this.buttonInterpolate.StyleController = this.layoutControl;
            this.buttonInterpolate.TabIndex = 6;
            this.buttonInterpolate.Text = "Interpolate";
            this.buttonInterpolate.Click += new System.EventHandler(this.OnInterpolateClick);
            // 
            // gridTable
            // 
            this.gridTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridTable.Location = new System.Drawing.Point(2, 28);
            this.gridTable.Name = "fpn1";
            this.gridTable.Size = new System.Drawing.Size(905, 248);
            this.gridTable.TabIndex = 5;
            // 
            // xyDiagram
            // 
            xyDiagram.AxisX.GridLines.Visible = true;
            xyDiagram.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl.Diagram = xyDiagram;
            this.chartControl.Legend.Name = "Default Legend";
            this.chartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl.Location = new System.Drawing.Point(2, 280);
            this.chartControl.Name = "chartControl1";
            series.Name = "Series 1";
            lineSeriesView.LineMarkerOptions.Size = 4;
            lineSeriesView.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            series.View = lineSeriesView;
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series};
            this.chartControl.Size = new System.Drawing.Size(905, 134);
            this.chartControl.TabIndex = 4;
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemChart,
            this.layoutItemGrid,
            this.emptySpaceRight,
            this.layoutItemInterpolate,
            this.labelBreakpoints,
            this.emptySpaceLeft,
            this.layoutItemBreakpoints});
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRoot.Size = new System.Drawing.Size(909, 416);
            this.layoutRoot.TextVisible = false;
            // 
            // layoutItemChart
            // 
            this.layoutItemChart.Control = this.chartControl;
            this.layoutItemChart.Location = new System.Drawing.Point(0, 278);
            this.layoutItemChart.MinSize = new System.Drawing.Size(104, 24);
            this.layoutItemChart.Name = "layoutControlItem1";
            this.layoutItemChart.Size = new System.Drawing.Size(909, 138);
            this.layoutItemChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemChart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemChart.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridTable;
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 26);
            this.layoutItemGrid.Name = "layoutControlItem2";
            this.layoutItemGrid.Size = new System.Drawing.Size(909, 252);
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextVisible = false;
            // 
            // emptySpaceRight
            // 
            this.emptySpaceRight.AllowHotTrack = false;
            this.emptySpaceRight.Location = new System.Drawing.Point(254, 0);
            this.emptySpaceRight.Name = "emptySpaceItem1";
            this.emptySpaceRight.Size = new System.Drawing.Size(655, 26);
            this.emptySpaceRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemInterpolate
            // 
            this.layoutItemInterpolate.Control = this.buttonInterpolate;
            this.layoutItemInterpolate.Location = new System.Drawing.Point(0, 0);
            this.layoutItemInterpolate.MaxSize = new System.Drawing.Size(92, 26);
            this.layoutItemInterpolate.MinSize = new System.Drawing.Size(92, 26);
            this.layoutItemInterpolate.Name = "layoutControlItem3";
            this.layoutItemInterpolate.Size = new System.Drawing.Size(92, 26);
            this.layoutItemInterpolate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemInterpolate.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemInterpolate.TextVisible = false;
            // 
            // labelBreakpoints
            // 
            this.labelBreakpoints.AllowHotTrack = false;
            this.labelBreakpoints.AppearanceItemCaption.Options.UseTextOptions = true;
            this.labelBreakpoints.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelBreakpoints.Location = new System.Drawing.Point(125, 0);
            this.labelBreakpoints.MaxSize = new System.Drawing.Size(75, 17);
            this.labelBreakpoints.MinSize = new System.Drawing.Size(75, 17);
            this.labelBreakpoints.Name = "simpleLabelItem1";
            this.labelBreakpoints.Size = new System.Drawing.Size(75, 26);
            this.labelBreakpoints.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.labelBreakpoints.Text = "Breakpoints";
            this.labelBreakpoints.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.labelBreakpoints.TextSize = new System.Drawing.Size(56, 13);
            // 
            // emptySpaceLeft
            // 
            this.emptySpaceLeft.AllowHotTrack = false;
            this.emptySpaceLeft.Location = new System.Drawing.Point(92, 0);
            this.emptySpaceLeft.MaxSize = new System.Drawing.Size(33, 0);
            this.emptySpaceLeft.MinSize = new System.Drawing.Size(33, 10);
            this.emptySpaceLeft.Name = "emptySpaceItem2";
            this.emptySpaceLeft.Size = new System.Drawing.Size(33, 26);
            this.emptySpaceLeft.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemBreakpoints
            // 
            this.layoutItemBreakpoints.Control = this.spinBreakpoints;
            this.layoutItemBreakpoints.Location = new System.Drawing.Point(200, 0);
            this.layoutItemBreakpoints.MaxSize = new System.Drawing.Size(54, 26);
            this.layoutItemBreakpoints.MinSize = new System.Drawing.Size(54, 26);
            this.layoutItemBreakpoints.Name = "layoutControlItem8";
            this.layoutItemBreakpoints.Size = new System.Drawing.Size(54, 26);
            this.layoutItemBreakpoints.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemBreakpoints.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemBreakpoints.TextVisible = false;
            // 
            // TableEdit2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "TableEdit2D";
            this.Size = new System.Drawing.Size(909, 416);
            this.Load += new System.EventHandler(this.OnControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinBreakpoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInterpolate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelBreakpoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBreakpoints)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemChart;
        /// <summary>
        /// Vertical grid: each bound object is a record shown as a column, and each property is a
        /// row.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl gridTable;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraEditors.SimpleButton buttonInterpolate;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemInterpolate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceRight;
        private DevExpress.XtraLayout.SimpleLabelItem labelBreakpoints;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceLeft;
        /// <summary>
        /// Breakpoint count editor. Its Value is also the position cut-off that
        /// EnforceIncrementingSource uses.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinBreakpoints;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBreakpoints;
        private IContainer components;
    }
}
