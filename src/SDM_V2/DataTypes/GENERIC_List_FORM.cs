/*
 * Shows a caller-supplied list of objects in a read-only grid popup and lets the user edit, toggle
 * or filter the items through keyboard and mouse. The constructor keeps the caller's list and
 * copies it into a separate view list, and the view list is what the grid binds to. The caller
 * sets the public fields before the form loads, and FormLoad_Event reads them to build columns,
 * styles and the title. Every later change (edit, toggle, filter) follows the same path: change an
 * item or rebuild the view, then renumber rows, reapply colors with SetHighlights and resize and
 * reposition the window with SetPlacementOnScreen. Items are handled through dynamic calls, so
 * editing, toggling and click handling only work for item types that provide the matching methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Valralio.Shared;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Generic list popup in grid style
    /// </summary>
    public class GENERIC_List_FORM : ValralioXtraForm
    {
        /// <summary>
        /// When true, a mouse click on a cell hands the clicked column's property name to the
        /// item's Handle_Field_Click method (see Cell_Click).
        /// </summary>
        public bool single_click_editing = false;

        /// <summary>
        /// Each entry is both the bound property name and, with underscores shown as "#", the
        /// header text; the grid shows these columns in this order.
        /// </summary>
        public System.Collections.Generic.List<string> column_headers = new List<string>();
        /// <summary>
        /// Column positions in the grid, counted after the optional row number column, so with
        /// row_header_indexes_visible set, the first data column is index 1.
        /// </summary>
        public List<int> bold_columns = new List<int>();
        /// <summary>
        /// Row positions refer to rows in the current grid view, not to positions in the full
        /// source list, so after filtering they mark whatever rows now sit at those positions.
        /// </summary>
        public List<int> attention_red_rows = new List<int>();
        public List<int> attention_yellow_rows = new List<int>();
        public List<int> attention_green_rows = new List<int>();
        public List<int> group_header_blue_rows = new List<int>();
        public bool line_highlighting = true;
        /// <summary>
        /// Each entry is a pair {row index, percent}; Cell_PostPaint draws a yellow bar under that
        /// row whose length is the percent of the row width.
        /// </summary>
        public List<int[]> bargraph_over_row = new List<int[]>();
        public bool row_header_indexes_visible = false;
        public bool wrap_column_header_text = false;
        public bool wrap_data_cells = false;
        public bool highlight_enabled_items = true;
        public bool highlight_enabled_column_only = false; // may not work with filter
        public bool mark_undefined_items = false;
        public bool dim_disabled_items = true;
        public bool alignement_middle = true;
        public bool selection_rectangle = true;
        public bool start_at_center_screen = true;
        public string title = "";
        public int font_size = 9;
        /// <summary>
        /// When true, a successful edit in Update_ThisRow closes the form right away and sets
        /// parameter_changed_force_to_recompile.
        /// </summary>
        public bool channel_can_use_other_channels_from_the_list = false;
        /// <summary>
        /// Set only by Update_ThisRow just before it closes the form, so it can be read after the
        /// form has closed.
        /// </summary>
        public bool parameter_changed_force_to_recompile = false;
        public bool draw_bargraphs = false;
        public bool filtering_enabled = false; // workflow type in filter
        string before_form_filter_text = ""; // form title before start filter changing
        public string filter_column_header = "Label";
        string filter_text = "";
        /// <summary>
        /// Starts at -1 and is filled in by ProcessFilteringRows with the first grid column whose
        /// header text equals filter_column_header.
        /// </summary>
        int filter_column_index = -1;
        /// <summary>
        /// The caller's own list, held by reference; filtering always searches this full list, and
        /// edits change its items in place.
        /// </summary>
        private List<object> object_list;
        /// <summary>
        /// The list the grid is bound to; filtering clears it and refills it with the matching
        /// items from object_list.
        /// </summary>
        private List<object> object_list_view;
        private System.ComponentModel.IContainer components = null;
        public DataGridView generic_grid;

        /// <summary>
        /// Keeps the caller's list and copies its item references into the view list, so filtering
        /// can drop items from the view without removing them from the caller's list.
        /// </summary>
        public GENERIC_List_FORM(ref List<object> reflist)
            : base()
        {
            InitializeComponent();

            // Only the reference is stored, so later additions to or removals from the caller's
            // list show up the next time the filter is applied.
            object_list = reflist;

            // Local list to work on
            object_list_view = new List<object>();

            for (int c= 0; c < object_list.Count; c++)
            {
                object_list_view.Add(object_list[c]);
            }
        }

        /// <summary>
        /// Window loads
        /// </summary>
        private void FormLoad_Event(object sender, System.EventArgs e)
        {
            // With auto generation off, only the row number column and the columns in
            // column_headers appear, whatever other properties the items have.
            generic_grid.AutoGenerateColumns = false;

            // Set Row Header Indexes settings
            if (row_header_indexes_visible == true)
            {
                // This column is added first so that it is index 0, which is the index
                // Update_RowIndexes writes the row numbers into.
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = "ROW_INDEXES";
                col.HeaderText = "  #";
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                generic_grid.Columns.Add(col);
            }

            // Generating columns
            foreach (string column_header in column_headers)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = column_header;
                // Underscores turn into "#" for display, so "Max_Value" is headed "Max#Value";
                // ProcessFilteringRows compares headers against filter_column_header, so that
                // value must use the displayed form.
                string temp_text = column_header.Replace("_", "#");
                col.HeaderText = temp_text;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                generic_grid.Columns.Add(col);
            }

            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            // The header style uses the caller's font_size and replaces the designer's header
            // style set in InitializeComponent.
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", font_size, FontStyle.Regular);
            dataGridViewCellStyle2.BackColor = Color.DimGray;
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (wrap_column_header_text == true)
            {
                dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            }
            else
            {
                dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            }
            generic_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Headers stay hidden and auto sizing stays off while the data source is bound and
            // styled; both are switched back on afterwards so the columns are measured once
            // against the final content.
            generic_grid.ColumnHeadersVisible = false;

            // Update from source
            generic_grid.DataSource = object_list_view;

            // Update RowIndexes
            Update_RowIndexes();

            // Runs after binding and numbering because it styles the cells of rows that exist only
            // once the data source is set.
            SetHighlights();

            // Auto Size PopUp window and place on Mouse position or Screen or Parent Window
            generic_grid.CurrentCell = null;
            // Clearing the current cell leaves no row selected when the popup opens, so no red
            // selection rectangle is drawn at first.
            generic_grid.ColumnHeadersVisible = true;
            generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Measures the populated grid and resizes the window around it; this needs the
            // AllCells column widths set just above.
            SetPlacementOnScreen();

            this.Text = this.title;

            // The plain title is kept in before_form_filter_text so ProcessFilteringRows can
            // append the current filter text to it on every keystroke.
            if (filtering_enabled == true)
            {
                // design for text
                before_form_filter_text = this.Text;
                this.Text = before_form_filter_text + " filtering...";
            }

            generic_grid.Focus();

            this.ActiveControl = this.generic_grid;
        }

        /// <summary>
        /// Applies the cell styles in a fixed order, so later passes overwrite earlier ones: even
        /// and odd row backgrounds, then red, green, yellow and blue rows, then the IsEnabled
        /// coloring, then bold columns, and last the selection colors. Each pass builds its own
        /// style from font_size and alignement_middle. Called after every rebind or item change,
        /// because the grid creates new row objects that carry no styles.
        /// </summary>
        private void SetHighlights()
        {
            // Set background colors

            if (line_highlighting == true)
            {
                // The grid's default style applies to even rows and the alternating style to odd
                // rows (counting from 0), which gives the striped look; the IsEnabled pass below
                // reads these two styles back.
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle2.BackColor = Color.WhiteSmoke;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle1.BackColor = Color.LightGray;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                generic_grid.DefaultCellStyle = dataGridViewCellStyle2;
                generic_grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            }


            // Each listed index is compared with every grid row, so indexes outside the grid's row
            // range have no effect and duplicate entries only apply the same style again.
            if (attention_red_rows.Count > 0)
            {
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle2.BackColor = Color.LightSalmon;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    for (int a = 0; a < attention_red_rows.Count; a++)
                    {
                        if (r == attention_red_rows[a])
                        {
                            for (int c = 0; c < generic_grid.Columns.Count; c++)
                            {
                                if (generic_grid.Rows[r].Cells[c].Style != dataGridViewCellStyle2)
                                {
                                    generic_grid.Rows[r].Cells[c].Style = dataGridViewCellStyle2;
                                }

                            }
                        }
                    }
                }
            }

            // Green rows are styled after red ones, so a row listed in both lists ends up green.
            if (attention_green_rows.Count > 0)
            {
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle2.BackColor = Color.LightGreen;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                // set color green on for all active channels, now mimic to red rows
                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    for (int a = 0; a < attention_green_rows.Count; a++)
                    {
                        if (r == attention_green_rows[a])
                        {
                            for (int c = 0; c < generic_grid.Columns.Count; c++)
                            {
                                if (generic_grid.Rows[r].Cells[c].Style != dataGridViewCellStyle2)
                                {
                                    generic_grid.Rows[r].Cells[c].Style = dataGridViewCellStyle2;
                                }

                            }
                        }
                    }
                }
            }

            if (attention_yellow_rows.Count > 0)
            {
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle2.BackColor = Color.LightYellow;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    for (int a = 0; a < attention_yellow_rows.Count; a++)
                    {
                        if (r == attention_yellow_rows[a])
                        {
                            for (int c = 0; c < generic_grid.Columns.Count; c++)
                            {
                                if (generic_grid.Rows[r].Cells[c].Style != dataGridViewCellStyle2)
                                {
                                    generic_grid.Rows[r].Cells[c].Style = dataGridViewCellStyle2;
                                }

                            }
                        }
                    }
                }
            }

            // Group header rows get a bold font as well as blue; the bold column pass below skips
            // cells that are already bold, so these rows keep their blue style.
            if (group_header_blue_rows.Count > 0)
            {
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Bold);
                dataGridViewCellStyle2.BackColor = Color.LightBlue;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    for (int a = 0; a < group_header_blue_rows.Count; a++)
                    {
                        if (r == group_header_blue_rows[a])
                        {
                            for (int c = 0; c < generic_grid.Columns.Count; c++)
                            {
                                if (generic_grid.Rows[r].Cells[c].Style != dataGridViewCellStyle2)
                                {
                                    generic_grid.Rows[r].Cells[c].Style = dataGridViewCellStyle2;
                                }

                            }
                        }
                    }
                }
            }


            // Rows are colored by the item's IsEnabled column: rows with the text "TRUE" turn
            // light green, and other rows are reset to the even or odd default style, which
            // replaces any red, green, yellow or blue style set above on those rows.
            if (highlight_enabled_items == true)
            {
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Regular);
                dataGridViewCellStyle2.BackColor = Color.LightGreen;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                // locate enabled channel column index

                int column_number_to_search = 100;
                // The search runs through the grid columns by bound property name, so the
                // IsEnabled column must be listed in column_headers to take part.
                for (int c = 0; c < generic_grid.Columns.Count; c++)
                {
                    if (generic_grid.Columns[c].DataPropertyName.Equals("IsEnabled"))
                    {
                        column_number_to_search = c;
                        break;
                    }
                }

                if (column_number_to_search < 100)
                {
                    // set color green on for all active channels
                    for (int r = 0; r < generic_grid.Rows.Count; r++)
                    {
                        // The cell value is turned into text and compared case-sensitively with
                        // "TRUE", so a bool value whose text is "True" does not match.
                        if (generic_grid.Rows[r].Cells[column_number_to_search].Value.ToString().Equals("TRUE"))
                        {
                            if (highlight_enabled_column_only == true)
                            {
                                generic_grid.Rows[r].Cells[column_number_to_search].Style = dataGridViewCellStyle2;
                            }
                            else
                            {
                                for (int c = 0; c < generic_grid.Columns.Count; c++)
                                {
                                    if (generic_grid.Rows[r].Cells[c].Style.Equals(dataGridViewCellStyle2) != true)
                                    {
                                        generic_grid.Rows[r].Cells[c].Style = dataGridViewCellStyle2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (highlight_enabled_column_only == true)
                            {
                                // repaint enabled cell correctly
                                if ((r % 2) == 0)
                                {
                                    if (generic_grid.Rows[r].Cells[column_number_to_search].Style.Equals(generic_grid.DefaultCellStyle) != true)
                                    {
                                        generic_grid.Rows[r].Cells[column_number_to_search].Style = generic_grid.DefaultCellStyle;
                                    }
                                }
                                else
                                {
                                    if (generic_grid.Rows[r].Cells[column_number_to_search].Style.Equals(generic_grid.AlternatingRowsDefaultCellStyle) != true)
                                    {
                                        generic_grid.Rows[r].Cells[column_number_to_search].Style = generic_grid.AlternatingRowsDefaultCellStyle;
                                    }
                                }
                            }
                            else
                            {
                                // Row parity picks the style the row would have without
                                // highlighting: for example row 4 gets DefaultCellStyle and row 5
                                // gets AlternatingRowsDefaultCellStyle, the same striping set at
                                // the top of this method.
                                if ((r % 2) == 0)
                                {
                                    for (int c = 0; c < generic_grid.Columns.Count; c++)
                                    {
                                        if (generic_grid.Rows[r].Cells[c].Style.Equals(generic_grid.DefaultCellStyle) != true)
                                        {
                                            generic_grid.Rows[r].Cells[c].Style = generic_grid.DefaultCellStyle;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int c = 0; c < generic_grid.Columns.Count; c++)
                                    {
                                        if (generic_grid.Rows[r].Cells[c].Style.Equals(generic_grid.AlternatingRowsDefaultCellStyle) != true)
                                        {
                                            generic_grid.Rows[r].Cells[c].Style = generic_grid.AlternatingRowsDefaultCellStyle;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }


            // Emphasize Bold Font

            if (bold_columns.Count > 0)
            {

                // Bold columns get a pale yellow bold style on every row, except on cells whose
                // effective font is already bold.
                DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", (float)font_size, FontStyle.Bold);
                dataGridViewCellStyle3.BackColor = Color.LemonChiffon;
                if (alignement_middle == true)
                {
                    dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }


                // set color for one or more columns
                foreach (int bold_column in bold_columns)
                {
                    for (int r = 0; r < generic_grid.Rows.Count; r++)
                    {
                        // InheritedStyle is the style actually in effect for the cell, merged from
                        // cell, row, column and grid styles, so blue group header cells, which are
                        // already bold, keep their own style.
                        if (generic_grid.Rows[r].Cells[bold_column].InheritedStyle.Font.Bold == false)
                        {
                            generic_grid.Rows[r].Cells[bold_column].Style = dataGridViewCellStyle3;
                        }
                    }
                }
            }

            // Emphasize selected row
            if (selection_rectangle == true)
            {
                // Each cell's selection color is set to its own background color, so a selected
                // row keeps its highlight colors and is shown only by the red frame that
                // Cell_PostPaint draws.
                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    for (int c = 0; c < generic_grid.Columns.Count; c++)
                    {
                        // An empty BackColor means the cell has no color of its own, so the
                        // inherited color (the even or odd row color) is used instead.
                        if (generic_grid.Rows[r].Cells[c].Style.BackColor != Color.Empty)
                        {
                            generic_grid.Rows[r].Cells[c].Style.SelectionBackColor = generic_grid.Rows[r].Cells[c].Style.BackColor;
                        }
                        else
                        {
                            generic_grid.Rows[r].Cells[c].Style.SelectionBackColor = generic_grid.Rows[r].Cells[c].InheritedStyle.BackColor;
                        }
                        // Selected text keeps the grid's normal text color.
                        generic_grid.Rows[r].Cells[c].Style.SelectionForeColor = generic_grid.DefaultCellStyle.ForeColor;
                    }

                }
            }
        }

        /// <summary>
        /// Writes 1-based row numbers into the first column; needed after every rebind or refresh,
        /// because the numbers are written straight into cells and are not taken from the items.
        /// </summary>
        private void Update_RowIndexes()
        {
            if (row_header_indexes_visible == true)
            {
                for (int r = 0; r < generic_grid.Rows.Count; r++)
                {
                    // For example, with three rows the first column reads "1", "2", "3", counted
                    // over the currently filtered rows.
                    generic_grid.Rows[r].Cells[0].Value = (r + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Edit as Needed
        /// </summary>
        private void Set_Resorted_ByList(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Double Click Event
        /// </summary>
        private void DoubleClick_Event(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells have row or column index -1 and are ignored; the row actually
            // used is the grid's current cell, which full row selection has moved to the clicked
            // row.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex >= 0)
                {
                    if (generic_grid.CurrentCell.RowIndex >= 0)
                    {
                        if (generic_grid.CurrentCell.RowIndex < object_list_view.Count)
                        {
                            if (object_list_view.Count > 0)
                            {
                                int get_row = generic_grid.CurrentCell.RowIndex;
                                Update_ThisRow(get_row);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update This Row
        /// </summary>
        private void Update_ThisRow(int row_number)
        {
            // Works only for items whose runtime type has a public method named
            // Edit_RowItems_ForList; for other items nothing happens, and the grid is not
            // refreshed.
            if (row_number < 0)
            {
                return;
            }
            if (row_number >= object_list_view.Count)
            {
                return;
            }
            if (object_list_view.Count > 0)
            {
                // The item is handled as dynamic so that any item type with the matching method
                // can be edited without a shared base type.
                var source_record_row = (dynamic)object_list_view[row_number];

                // edit only items which provide their own editing
                if (source_record_row.GetType().GetMethod("Edit_RowItems_ForList") != null)
                {
                    // The dimming overlay is created before the edit call runs and closed after
                    // the grid has been refreshed.
                    FormDim form_dim = new FormDim(this, 0.6);
                    form_dim.Shadow();

                    source_record_row.Edit_RowItems_ForList();

                    // After the edit the grid is redrawn, the columns are refitted and the window
                    // is resized, then row numbers and colors are reapplied, because changed
                    // values can change widths and the IsEnabled coloring.
                    generic_grid.Refresh();
                    generic_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    SetPlacementOnScreen();
                    Update_RowIndexes();
                    SetHighlights();

                    this.BringToFront();
                    form_dim.Close();
                    generic_grid.Focus();

                    // With this option the popup ends right after any successful edit and leaves
                    // the flag set for the code that showed the form.
                    if (channel_can_use_other_channels_from_the_list == true)
                    {
                        parameter_changed_force_to_recompile = true;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Calls the current item's own Toggle_Enable method, then rebuilds numbering, colors,
        /// column widths and window size; any exception, including an item type that has no such
        /// method, is caught and ignored.
        /// </summary>
        private void Toggle_Enable()
        {
            // Only the current row is toggled, since the grid allows only one selected row.
            int get_row = generic_grid.CurrentCell.RowIndex;   // enable/disable, only current row

            if (get_row < 0)
            {
                return;
            }
            if (generic_grid.CurrentCell.RowIndex >= object_list_view.Count)
            {
                return;
            }
            if (object_list_view.Count > 0)
            {
                try
                {
                    // Headers are hidden and auto sizing is switched off during the change, then
                    // switched back on so the columns are measured once against the new values.
                    generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    generic_grid.ColumnHeadersVisible = false;
                    var source_record_row = (dynamic)object_list_view[generic_grid.CurrentCell.RowIndex];

                    // The row's IsEnabled value can change here, which is why SetHighlights runs
                    // again right after.
                    source_record_row.Toggle_Enable();

                    Update_RowIndexes(); // else last row index is missin

                    SetHighlights();

                    generic_grid.ColumnHeadersVisible = true;
                    generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    generic_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    SetPlacementOnScreen();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Works out the pixel size the grid needs to show every column and row without scrolling.
        /// Docking and AutoSize are switched off while measuring and then restored. Width is the
        /// sum of column widths, plus the row header width when shown, plus 3 for borders; height
        /// is the sum of row heights, plus 3, plus the header height when shown. For example, three
        /// columns of 100 pixels and ten rows of 22 pixels with a 25 pixel header give 303 by 248.
        /// </summary>
        protected System.Drawing.Size GetDataGridViewContentsSize()
        {
            DockStyle old_dock_style = generic_grid.Dock;
            // Undocking stops the grid from taking its size from the form while it is measured;
            // the old dock style is put back before returning.
            generic_grid.Dock = DockStyle.None;

            DataGridView grid = generic_grid;
            bool s = generic_grid.AutoSize;
            generic_grid.AutoSize = false;
            System.Drawing.Size new_size = generic_grid.Size;
            new_size.Height = 0;
            new_size.Width = 0;

            new_size.Width += (from DataGridViewColumn c in generic_grid.Columns select c.Width).Sum();
            new_size.Width += grid.RowHeadersVisible ? grid.RowHeadersWidth : 0;

            // handling borders because of window size not accounting borders
            // and borders makes less wide and tall window manual resizing work (but size takes to much space)

            new_size.Width += 3;
            // Heights are summed row by row because AutoSizeRowsMode is AllCells, so rows can have
            // different heights.
            for (int c = 0; c < generic_grid.RowCount; c++)
            {
                new_size.Height += generic_grid.Rows[c].Height;
            }
            new_size.Height += 3;

            new_size.Height += grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;

            // Past 600 pixels the window is limited in height and shows a vertical scrollbar, so
            // the scrollbar width is added to the width to keep the columns from being cut off.
            if (new_size.Height > 600)
            {
                new_size.Width += SystemInformation.VerticalScrollBarWidth; // not nice as additional variable, but shorter code here
            }

            generic_grid.AutoSize = s;
            generic_grid.Dock = old_dock_style;
            return new_size;
        }

        /// <summary>
        /// Sizes the window's client area to the grid content and either keeps the window's center
        /// point where it was or moves the window to the cursor. Nothing is resized or moved unless
        /// the needed width differs from the current client width, so a change in height alone
        /// leaves the window as it is.
        /// </summary>
        private void SetPlacementOnScreen()
        {
            Point location = this.Location;

            // The center is taken before resizing so the window grows or shrinks around the same
            // point; for example a 400 by 300 window at (200,100) has its center at (400,250).
            Point center = new Point(location.X + (this.Width / 2), location.Y + (this.Height / 2));
            // Height is limited to 600 pixels; the grid then scrolls vertically and the width
            // already includes room for the scrollbar.
            Size size = DataGrid_Functions.GetDataGridViewContentsSize(generic_grid);
            if (size.Height > 600)
            {
                size.Height = 600;
            }

            // For example, with the center at (400,250) and a new window size of 600 by 400, the
            // window moves to (100,50); results below 0 are set to 0 so the title bar stays on
            // screen.
            if (this.ClientSize.Width != size.Width)
            {
                // set size for the window
                this.ClientSize = size;

                // check if need to fix screen height
                Rectangle working_area_rectangle = Screen.FromControl(this).Bounds;
                // The check uses the full bounds of the screen the form is on; a window this tall
                // is cut to half the screen height and the grid gets a vertical scrollbar.
                if (this.Height >= working_area_rectangle.Height)
                {
                    this.Height = working_area_rectangle.Height / 2;
                    this.generic_grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                }

                if (start_at_center_screen == true)
                {
                    // Set correct location for window to make it appear in the middle
                    Point Location = new Point(center.X - (this.Width / 2), center.Y - (this.Height / 2));
                    if (Location.X < 0)
                    {
                        Location.X = 0;
                    }
                    if (Location.Y < 0)
                    {
                        Location.Y = 0;
                    }

                    // Adjust actual location

                    this.Location = Location;
                }
                else
                {
                    // With centering off, the window's top-left corner is placed at the mouse
                    // pointer.
                    this.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                }
            }
        }

        /// <summary>
        /// Right mouse button: first moves the current cell to the clicked cell, so that
        /// Toggle_Enable acts on the clicked row rather than on the row selected before.
        /// </summary>
        private void Cell_MouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int rowCount = generic_grid.Rows.Count;

                if (rowCount > 0)
                {
                    if (e.RowIndex >= 0 && e.RowIndex < generic_grid.Rows.Count)
                    {
                        if (e.ColumnIndex < generic_grid.Columns.Count)
                        {
                            // Setting CurrentCell also selects that row, since the grid uses full
                            // row selection.
                            generic_grid.CurrentCell = generic_grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                            Toggle_Enable();
                        }
                    }
                }
            }
        }

        private void KeyPress_Event(object sender, KeyPressEventArgs e)
        {
        }

        // Single click to edit

        private void Cell_Click(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Bound to CellMouseClick, so it also runs for right clicks, after Cell_MouseDown has
            // already toggled the row. The item's Handle_Field_Click gets the clicked column's
            // property name and decides what changes; items without that method raise an
            // exception, which is ignored.
            if (single_click_editing == true)
            {
                if (generic_grid.CurrentCell == null)
                {
                    return;
                }
                if (generic_grid.CurrentCell.RowIndex < 0)
                {
                    return;
                }
                if (generic_grid.CurrentCell.RowIndex >= object_list_view.Count)
                {
                    return;
                }

                if (object_list_view.Count > 0)
                {
                    try
                    {
                        // reflect - obtain the item from the list
                        var source_record_row = (dynamic)object_list_view[generic_grid.CurrentCell.RowIndex];

                        // Property name exists, set correc value by clicked
                        source_record_row.Handle_Field_Click((string)generic_grid.CurrentCell.OwningColumn.DataPropertyName); // use column name tomap where it was clicked

                        // Refresh grid
                        generic_grid.Refresh();
                        generic_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                        SetPlacementOnScreen();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The key handler on the grid: Backspace shortens the filter text, Escape closes the form,
        /// Enter edits the current row and Space toggles it; typed characters arrive through
        /// KeyPress_InsertFilterText instead.
        /// </summary>
        private void KeyPress_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace always returns here, so it never reaches the other keys below, even when
            // the filter text is already empty.
            if (e.KeyCode == Keys.Back)
            {
                if (filter_text.Length > 0)
                {
                    // remove one character
                    string to_remove = filter_text.Remove(filter_text.Length - 1, 1);
                    filter_text = to_remove;

                    ProcessFilteringRows();
                }
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                if (generic_grid.CurrentCell != null && generic_grid.CurrentCell.RowIndex >= 0)
                {
                    if (generic_grid.CurrentCell.ColumnIndex >= 0)
                    {
                        // Handled stops the grid's default Enter behavior of moving to the next
                        // row, so the row that gets edited is the one that was selected.
                        e.Handled = true;
                        Update_ThisRow(generic_grid.CurrentCell.RowIndex);
                        return;
                    }
                }
            }


            if (e.KeyCode == Keys.Space)
            {
                // Suppressing the key press keeps the space character (code 32) from reaching
                // KeyPress_InsertFilterText, which would otherwise add it to the filter text.
                e.SuppressKeyPress = true;
                try
                {
                    Toggle_Enable();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Adds printable ASCII characters, codes 32 to 126, to the filter text; for example typing
        /// "v", "o" gives "vo". Text is collected even when filtering is off, but
        /// ProcessFilteringRows then changes nothing.
        /// </summary>
        private void KeyPress_InsertFilterText(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 32)
            {
                if (e.KeyChar <= 126) // max valid character
                {
                    filter_text += e.KeyChar.ToString();
                    ProcessFilteringRows();
                }
            }
        }

        /// <summary>
        /// Rebuilds the view list from the full source list using the current filter text and
        /// rebinds the grid. DataChannel items are matched on their Label; other items are matched
        /// on the string property named filter_column_header and are left out when they have no
        /// such property. Matching is a case-insensitive substring search, so "vo" matches
        /// "Voltage".
        /// </summary>
        private void ProcessFilteringRows()
        {
            if (filtering_enabled == true)
            {
                int text_length = filter_text.Length;

                if (text_length == 0)
                {
                    this.Text = before_form_filter_text + " filtering...";
                }
                else
                {

                    this.Text = before_form_filter_text + " filter: " + filter_text + "";
                }

                // search and apply text filter, when text found
                if (filter_column_index == -1)
                {
                    // Searched only while the index is still -1, so the first matching column
                    // found is kept for later calls.
                    for (int c = 0; c < generic_grid.Columns.Count; c++)
                    {
                        if (generic_grid.Columns[c].HeaderText.Equals(filter_column_header))
                        {
                            filter_column_index = c;
                            break;
                        }
                    }
                }

                // The grid is unbound before the view list is cleared, because the list being
                // cleared is the grid's own data source.
                generic_grid.CurrentCell = null;
                generic_grid.DataSource = null;
                object_list_view.Clear();

                // The search always runs over the full source list, so deleting characters brings
                // back items that an earlier, longer filter had removed.
                for (int c = 0; c < object_list.Count; c++)
                {
                    // DataChannel items are always filtered on Label, whatever
                    // filter_column_header is set to.
                    if (object_list[c] is DataChannel)
                    {
                        if (((DataChannel)object_list[c]).Label.IndexOf(filter_text, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            object_list_view.Add(object_list[c]);
                        }
                    }
                    else
                    {
                        // The property value is cast to string, so the filter property of items
                        // other than DataChannel must be a string property.
                        if (object_list[c].GetType().GetProperty(filter_column_header) != null)  // no exists check
                        {
                            if (((string)object_list[c].GetType().GetProperty(filter_column_header).GetValue(object_list[c], null)).IndexOf(filter_text, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                object_list_view.Add(object_list[c]);
                            }
                        }
                    }
                }

                // Rebinding repeats the load sequence: headers hidden and auto sizing off while
                // binding, then row numbers and colors, then headers on, columns measured and the
                // window resized.
                generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                generic_grid.ColumnHeadersVisible = false;
                generic_grid.DataSource = object_list_view;

                Update_RowIndexes();
                SetHighlights();
                generic_grid.CurrentCell = null;
                generic_grid.ColumnHeadersVisible = true;
                generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                SetPlacementOnScreen();

                // After filtering the first remaining row becomes current, so Enter or Space act
                // on it right away; with no matches no cell is current.
                if (generic_grid.Rows.Count > 0)
                {
                    generic_grid.CurrentCell = generic_grid.Rows[0].Cells[0];
                }
            }
        }

        /// <summary>
        /// Runs first on the form, because KeyPreview is on; marking every key as an input key
        /// stops keys such as Tab and the arrow keys from being used to move focus between controls
        /// first.
        /// </summary>
        private void KeyPress_InsertFilter(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
        }

        /// <summary>
        /// Runs after each row is painted and draws over it: a red frame around the selected row,
        /// and the yellow bars listed in bargraph_over_row.
        /// </summary>
        private void Cell_PostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (selection_rectangle == true)
            {
                // The frame is drawn only for selected rows, and stands in for the selection color
                // that SetHighlights sets to match each cell's background.
                bool row_selected = generic_grid.Rows[e.RowIndex].Selected;

                if (row_selected == true)
                {
                    using (Pen p = new Pen(Color.Red))
                    {
                        // The frame is inset by half the pen width so the 2 pixel line stays
                        // inside the row; for row bounds (0,40,300,22) the rectangle is
                        // (1,41,298,20).
                        int te = 2;
                        p.Width = te;
                        var rect = e.RowBounds;
                        int l = rect.Left + te / 2;
                        rect = e.RowBounds;
                        int t = rect.Top + te / 2;
                        rect = e.RowBounds;
                        int w = rect.Width - te;
                        rect = e.RowBounds;
                        int h = rect.Height - te;
                        e.Graphics.DrawRectangle(p, l, t, w, h);
                    }
                }
            }

            if (draw_bargraphs == true)
            {
                // Need to draw bargraph always under the current row graph
                int[] test = new int[2];
                // Every entry is checked for every painted row, so several entries for the same
                // row draw over one another.
                for (int a = 0; a < bargraph_over_row.Count; a++)
                {
                    test = bargraph_over_row[a];
                    if (e.RowIndex == test[0])
                    {
                        using (Pen p = new Pen(Color.Yellow))
                        {
                            int te = 4;
                            p.Width = te;
                            var rect = e.RowBounds;
                            int l = rect.Left + te / 2;
                            rect = e.RowBounds;
                            int t = rect.Top + te / 2;
                            rect = e.RowBounds;
                            int w = rect.Width - te;
                            rect = e.RowBounds;
                            int h = rect.Height - te;

                            // The bar spans the percentage of the inset width: with a row 300
                            // pixels wide, w is 296 and 50 percent gives 148 pixels. Values of 100
                            // or more draw the full width, and 0 or less draws nothing.
                            if (test[1] < 100)
                            {
                                w = test[1] * w / 100;
                            }

                            // The bar is a line at the row's bottom inner edge (t + h), which
                            // keeps it under the row's text.
                            if (test[1] > 0)
                            {
                                Point[] points = new Point[2];
                                points[0] = new Point(l, t + h);
                                points[1] = new Point(l + w, t + h);
                                e.Graphics.DrawLines(p, points);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Frees the designer component container when disposing, then lets the base form release
        /// the grid and the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid as a read-only, single-row, full-row-select list that cannot be edited
        /// by the user, with vertical scrolling and no row headers. The mouse, paint and key
        /// handlers above are attached here, and KeyPreview lets the form see keys before the grid.
        /// The form's MaximumSize of 1022 by 629 also limits the sizes SetPlacementOnScreen can
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.generic_grid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.generic_grid)).BeginInit();
            this.SuspendLayout();
            //
            // generic_grid
            //
            this.generic_grid.AllowUserToAddRows = false;
            this.generic_grid.AllowUserToDeleteRows = false;
            this.generic_grid.AllowUserToOrderColumns = true;
            this.generic_grid.AllowUserToResizeColumns = false;
            this.generic_grid.AllowUserToResizeRows = false;
            this.generic_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.generic_grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.generic_grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.generic_grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.generic_grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.generic_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.generic_grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.generic_grid.Dock = DockStyle.Fill;
            this.generic_grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.generic_grid.EnableHeadersVisualStyles = false;
            this.generic_grid.Location = new System.Drawing.Point(0, 0);
            this.generic_grid.MultiSelect = false;
            this.generic_grid.Name = "generic_grid";
            this.generic_grid.ReadOnly = true;
            this.generic_grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.generic_grid.RowHeadersVisible = false;
            this.generic_grid.RowHeadersWidth = 25;
            this.generic_grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.generic_grid.RowTemplate.ReadOnly = true;
            this.generic_grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.generic_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.generic_grid.ShowCellErrors = false;
            this.generic_grid.ShowCellToolTips = false;
            this.generic_grid.ShowEditingIcon = false;
            this.generic_grid.ShowRowErrors = false;
            this.generic_grid.Size = new System.Drawing.Size(693, 220);
            this.generic_grid.TabIndex = 15;
            this.generic_grid.TabStop = false;
            this.generic_grid.CellContentDoubleClick += new DataGridViewCellEventHandler(this.Set_Resorted_ByList);
            this.generic_grid.CellDoubleClick += new DataGridViewCellEventHandler(this.DoubleClick_Event);
            this.generic_grid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.Cell_Click);
            this.generic_grid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.Cell_MouseDown);
            this.generic_grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.Cell_PostPaint);
            this.generic_grid.KeyDown += new KeyEventHandler(this.KeyPress_KeyDown);
            this.generic_grid.KeyPress += new KeyPressEventHandler(this.KeyPress_InsertFilterText);
            //
            // GENERIC_List_FORM
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 220);
            this.Controls.Add(this.generic_grid);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximumSize = new System.Drawing.Size(1022, 629);
            this.Name = "GENERIC_List_FORM";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GENERIC_List_FORM";
            this.Load += new System.EventHandler(this.FormLoad_Event);
            this.KeyPress += new KeyPressEventHandler(this.KeyPress_Event);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.KeyPress_InsertFilter);
            ((System.ComponentModel.ISupportInitialize)(this.generic_grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
