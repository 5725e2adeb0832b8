/*
 * Builds a DevExpress grid with a toolbar row above it and binds it to a caller's list of objects.
 * Callers register column settings by property name, and apply_columns resolves those names
 * against the grid's columns through Get_Column. Keyboard input arrives through the parent form's
 * key events, and grid clicks and double clicks go to button columns, enable toggling or row
 * edits; cell colours are worked out at draw time from stored rules. When the parent form is first
 * shown, it is sized to the row count, placed, and the first row gets focus. Row edits, toggles
 * and list picks refresh the grid and then report through the after-edit action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Valralio.Shared
{
    /// <summary>
    /// A grid showing a list of objects, one row per object and one column per property. In cell
    /// mode the cells are edited in place; in row mode Enter or a double click edits the focused
    /// object (the edit action, or the object's own edit method) and typed text filters the rows
    /// on filter_column_header. Add/remove and move up/down act on the list itself, so the
    /// caller's list follows every change.
    /// </summary>
    public partial class EditListControl
    {
        // options
        public ITEM_EDIT_MODE edit_mode = ITEM_EDIT_MODE.cell;
        public bool can_change_edit_mode = true;
        public bool allow_sorting = true;
        public bool allow_grouping = false;
        /// <summary>
        /// Read by the key handlers: typed characters build filter_text and Backspace removes from
        /// it, but only in row mode.
        /// </summary>
        public bool allow_direct_type_filtering = false;
        public bool use_caption_for_filter = false;
        public string filter_column_header = "Label";
        public bool edit_on_enter = true;
        public bool edit_on_double_click = true;
        public bool edit_cell_on_single_click = false;
        public bool select_and_exit_on_enter = false;
        /// <summary>
        /// Lets a right click on a cell, or a click on the Enabled column, flip the row item's
        /// enable flag through toggle_enable instead of running the usual click handling.
        /// </summary>
        public bool toggle_enable_with_rightclick = false;
        public bool allow_add_remove_items = false;
        public bool allow_move_items_up_down = false;
        public bool allow_multi_select = false;
        public bool allow_copy_paste = false;
        public bool allow_maximise_form = false;
        public bool require_verification_for_item_delete = true;
        public bool close_parent_form_on_escape = true;
        public bool show_autofilter_row = false;
        public bool show_column_headers = true;
        public bool show_nested_lists = false;
        public bool nested_lists_hide_headers = false;
        public bool nested_lists_hide_tab_header = false;
        public bool selection_indicator_visible = true;
        /// <summary>
        /// When set, apply_columns hides every column and shows only those named in
        /// visible_columns, in the order they were added.
        /// </summary>
        public bool start_with_all_columns_hidden = false;
        public bool start_at_center_screen = true;
        /// <summary>
        /// When set, the parent form's size is fitted to the row count the first time the form is
        /// shown.
        /// </summary>
        public bool parent_auto_resize = true;
        public bool fix_top_side = false;
        public int font_size_delta = 0;
        public int header_font_size_delta = 0;
        public FontStyle header_fontstyle_delta = FontStyle.Regular;
        public string group_column_name = null;
        public bool group_column_disable_collapse = false;
        /// <summary>
        /// The parentheses are stripped before the method is looked up, so "Edit()" and "Edit" name
        /// the same method.
        /// </summary>
        public string Item_Edit_Method_Name = "Edit()";

        /// <summary>Passed as the first argument of the add, remove and edit actions.</summary>
        public int add_remove_list_index = 0;

        /// <summary>The data source index picked with Enter when select_and_exit_on_enter is set; -1 before.</summary>
        public int selected_item_idx = -1;

        // state
        string filter_text = "";               // typed filter text
        /// <summary>
        /// Reset to -1 whenever the grid's columns are cleared, since a stored index would no
        /// longer point at the same column.
        /// </summary>
        int filter_column_index = -1;          // index of the filter column, -1 until resolved
        IList<object> data_list;               // the edited list
        Form parent_form;                      // the parent form
        Action<int, int> remove_action;        // remove action
        Action<object, string> after_edit_action; // after edit action
        object stored_cell_value;              // stored cell value copied to the selected cells
        Action<int, int> add_action;
        Action<int, int> edit_action;
        Action<int> row_selection_changed_action;
        /// <summary>
        /// 0 means no limit; a positive value caps the height worked out in handle_parent_shown.
        /// </summary>
        int max_height = 0;
        /// <summary>
        /// Any positive value makes the parent's Shown handler best-fit the columns; the number
        /// itself is not read here.
        /// </summary>
        int column_min_width = 0;
        /// <summary>
        /// -1 until Save_Current_Focused_Position stores a row handle.
        /// </summary>
        int saved_focused_row = -1;
        string custom_caption = null;

        // column settings, by the names the callers give
        readonly List<string> visible_columns = new List<string>();
        readonly List<string> readonly_columns = new List<string>();
        readonly Dictionary<string, FontStyle> fontstyle_columns = new Dictionary<string, FontStyle>();
        readonly Dictionary<string, Color> colored_columns = new Dictionary<string, Color>();
        readonly Dictionary<string, List<object>> combo_columns = new Dictionary<string, List<object>>();
        readonly Dictionary<string, Action<int, string>> button_columns = new Dictionary<string, Action<int, string>>();
        readonly List<Colored_Cell> colored_cells = new List<Colored_Cell>();

        /// <summary>
        /// One colouring rule: the cell in column is coloured on rows where condition_field's
        /// value, as text, equals condition_value as text. An empty colour leaves that part of the
        /// appearance as it is.
        /// </summary>
        class Colored_Cell
        {
            public string column;
            public string condition_field;
            public object condition_value;
            public Color back_color;
            public Color fore_color;
        }

        // controls
        LayoutControl layout_control;
        LayoutControlGroup layout_root;
        GridControl grid_control;
        GridView grid_view;
        LabelControl filter_label;
        CheckButton cell_mode_button;          // cell edit mode
        CheckButton row_mode_button;           // row edit mode
        SimpleButton add_button;               // add
        SimpleButton remove_button;            // remove
        SimpleButton move_up_button;           // move up
        SimpleButton move_down_button;         // move down
        FlowLayoutPanel custom_buttons;                   // custom buttons
        LayoutControl toolbar;                     // the toolbar
        LayoutControlGroup toolbar_root;
        LayoutControlItem toolbar_item;        // toolbar row
        LayoutControlItem grid_item;                 // grid
        LayoutControlItem cell_mode_item;      // cell mode switch
        LayoutControlItem row_mode_item;       // row mode switch
        EmptySpaceItem grouping_space;         // grouping space
        LayoutControlItem filter_label_item;   // filter label
        EmptySpaceItem filter_space;           // space after the filter
        LayoutControlItem custom_buttons_item;                // custom buttons
        LayoutControlItem add_item;            // add
        LayoutControlItem remove_item;         // remove
        LayoutControlItem move_up_item;        // move up
        LayoutControlItem move_down_item;      // move down
        ToolTip tooltips;

        public EditListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is held by reference, so items added, removed or moved through this control
        /// change the caller's list itself.
        /// </summary>
        public EditListControl(ref List<object> list, Form parent)
        {
            InitializeComponent();
            data_list = list;
            Set_Parent_Form(parent);
            Bind_Data(true);
        }

        public EditListControl(ref BindingList<object> list, Form parent)
        {
            InitializeComponent();
            data_list = list;
            Set_Parent_Form(parent);
            Bind_Data(true);
        }

        /// <summary>
        /// Builds the controls by hand: a toolbar layout of fixed 30-pixel-high items placed left
        /// to right, nested as the top item of an outer layout whose second item is the grid. The
        /// two mode buttons share GroupIndex 1, so checking one unchecks the other, and the
        /// custom-button area stays hidden until a custom button is added.
        /// </summary>
        void InitializeComponent()
        {
            layout_control = new LayoutControl();
            layout_root = new LayoutControlGroup();
            grid_control = new GridControl();
            grid_view = new GridView();
            filter_label = new LabelControl();
            cell_mode_button = new CheckButton();
            row_mode_button = new CheckButton();
            add_button = new SimpleButton();
            remove_button = new SimpleButton();
            move_up_button = new SimpleButton();
            move_down_button = new SimpleButton();
            custom_buttons = new FlowLayoutPanel();
            toolbar = new LayoutControl();
            toolbar_root = new LayoutControlGroup();
            toolbar_item = new LayoutControlItem();
            grid_item = new LayoutControlItem();
            cell_mode_item = new LayoutControlItem();
            row_mode_item = new LayoutControlItem();
            grouping_space = new EmptySpaceItem();
            filter_label_item = new LayoutControlItem();
            filter_space = new EmptySpaceItem();
            custom_buttons_item = new LayoutControlItem();
            add_item = new LayoutControlItem();
            remove_item = new LayoutControlItem();
            move_up_item = new LayoutControlItem();
            move_down_item = new LayoutControlItem();
            tooltips = new ToolTip();

            SuspendLayout();

            grid_control.MainView = grid_view;
            grid_control.ViewCollection.Add(grid_view);
            grid_view.OptionsView.ShowGroupPanel = false;

            cell_mode_button.Text = "Cell";
            cell_mode_button.GroupIndex = 1;
            cell_mode_button.CheckedChanged += handle_edit_mode_switch;
            row_mode_button.Text = "Row";
            row_mode_button.GroupIndex = 1;
            row_mode_button.CheckedChanged += handle_edit_mode_switch;
            filter_label.Text = "Filter: ALL";
            add_button.Text = "+";
            remove_button.Text = "-";
            move_up_button.Text = "\u25b2";
            move_down_button.Text = "\u25bc";
            tooltips.SetToolTip(move_up_button, "Move up");
            tooltips.SetToolTip(move_down_button, "Move down");
            custom_buttons.WrapContents = false;

            // toolbar: a row of items, each taking its neighbour's space when hidden
            cell_mode_item.Control = cell_mode_button; cell_mode_item.TextVisible = false; cell_mode_item.Location = new Point(0, 0); cell_mode_item.Size = new Size(60, 30);
            row_mode_item.Control = row_mode_button; row_mode_item.TextVisible = false; row_mode_item.Location = new Point(60, 0); row_mode_item.Size = new Size(60, 30);
            grouping_space.Location = new Point(120, 0); grouping_space.Size = new Size(60, 30);
            filter_label_item.Control = filter_label; filter_label_item.TextVisible = false; filter_label_item.Location = new Point(180, 0); filter_label_item.Size = new Size(180, 30);
            filter_space.Location = new Point(360, 0); filter_space.Size = new Size(20, 30);
            custom_buttons_item.Control = custom_buttons; custom_buttons_item.TextVisible = false; custom_buttons_item.Location = new Point(380, 0); custom_buttons_item.Size = new Size(60, 30);
            add_item.Control = add_button; add_item.TextVisible = false; add_item.Location = new Point(440, 0); add_item.Size = new Size(40, 30);
            remove_item.Control = remove_button; remove_item.TextVisible = false; remove_item.Location = new Point(480, 0); remove_item.Size = new Size(40, 30);
            move_up_item.Control = move_up_button; move_up_item.TextVisible = false; move_up_item.Location = new Point(520, 0); move_up_item.Size = new Size(40, 30);
            move_down_item.Control = move_down_button; move_down_item.TextVisible = false; move_down_item.Location = new Point(560, 0); move_down_item.Size = new Size(40, 30);
            custom_buttons_item.Visibility = LayoutVisibility.Never;
            toolbar_root.Size = new Size(600, 30);
            toolbar_root.Items.AddRange(new BaseLayoutItem[] { cell_mode_item, row_mode_item, grouping_space, filter_label_item, filter_space, custom_buttons_item, add_item, remove_item, move_up_item, move_down_item });
            toolbar.Root = toolbar_root;

            // the control: the toolbar above the grid
            toolbar_item.Control = toolbar; toolbar_item.TextVisible = false; toolbar_item.Location = new Point(0, 0); toolbar_item.Size = new Size(600, 30);
            grid_item.Control = grid_control; grid_item.TextVisible = false; grid_item.Location = new Point(0, 30); grid_item.Size = new Size(600, 370);
            layout_root.Size = new Size(600, 400);
            layout_root.Items.AddRange(new BaseLayoutItem[] { toolbar_item, grid_item });
            layout_control.Controls.Add(toolbar);
            layout_control.Controls.Add(grid_control);
            toolbar.Controls.AddRange(new Control[] { cell_mode_button, row_mode_button, filter_label, custom_buttons, add_button, remove_button, move_up_button, move_down_button });
            layout_control.Root = layout_root;
            layout_control.Dock = DockStyle.Fill;

            grid_view.DoubleClick += handle_double_click;
            grid_view.Click += handle_click;
            grid_view.RowCellStyle += handle_row_cell_style;

            Controls.Add(layout_control);
            Size = new Size(600, 400);
            Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

        /// <summary>
        /// Joins the control to its form: the form's keys reach the list (filter typing, Enter,
        /// Delete, Escape) and, when shown, the form fits the list.
        /// </summary>
        public void Set_Parent_Form(Form parent)
        {
            // Handlers come off the previous form first, so calling this again never leaves a
            // second set of handlers on the old form or doubled handlers on the new one.
            if (parent_form != null)
            {
                parent_form.KeyDown -= handle_key_down;
                parent_form.KeyPress -= handle_key_press;
                parent_form.Shown -= handle_parent_shown;
            }

            parent_form = parent;

            if (parent_form != null)
            {
                // KeyPreview makes the form see key presses before the focused grid does, which is
                // how filter typing and Enter, Delete and Escape reach this control.
                parent_form.KeyPreview = true;
                parent_form.KeyDown += handle_key_down;
                parent_form.KeyPress += handle_key_press;
                parent_form.Shown += handle_parent_shown;
            }
        }

        public void Set_DataList(ref List<object> list, bool reload_from_datasource = false)
        {
            data_list = list;
            // By default the grid's existing columns and their settings stay; passing true clears
            // them so they are rebuilt for the new objects.
            Bind_Data(reload_from_datasource);
        }

        public void Set_DataList(ref BindingList<object> list)
        {
            data_list = list;
            Bind_Data(true);
        }

        /// <summary>Detaches the list; the grid shows nothing until Set_DataList.</summary>
        public void Null_DataList()
        {
            data_list = null;
            // The data source is cleared as well as the field, so the grid drops rows that point
            // at the old list.
            grid_control.DataSource = null;
        }

        void Bind_Data(bool reload_columns)
        {
            if (reload_columns)
            {
                // Clearing the columns also makes the stored filter column index stale, so it is
                // reset in the same step.
                grid_view.Columns.Clear();
                filter_column_index = -1;
            }

            grid_control.DataSource = data_list;
            apply_columns();
            grid_view.RefreshData();
        }

        /// <summary>Reads the list again (after the objects changed) and redraws.</summary>
        public void RefreshData()
        {
            // RefreshDataSource picks up items added to or removed from the list, then the column
            // settings are applied again and the row count in the filter tooltip is updated.
            grid_control.RefreshDataSource();
            apply_columns();
            grid_view.RefreshData();
            update_mapping_labels();
        }

        public void Refresh_Data()
        {
            RefreshData();
        }

        public void Best_Fit_Columns()
        {
            grid_view.BestFitColumns();
        }

        /// <summary>Forgets every column setting made so far.</summary>
        public void Clear_All_Lists()
        {
            // Every stored per-column rule is dropped along with the grid's columns, so only
            // settings made after this call apply.
            visible_columns.Clear();
            readonly_columns.Clear();
            fontstyle_columns.Clear();
            colored_columns.Clear();
            combo_columns.Clear();
            button_columns.Clear();
            colored_cells.Clear();
            custom_caption = null;
            grid_view.Columns.Clear();
            filter_column_index = -1;
        }

        #region columns

        public void Add_Visible_Column(string name)
        {
            // A name already listed is not added again, so it keeps its first position in the
            // visible order.
            if (!visible_columns.Contains(name))
            {
                visible_columns.Add(name);
            }
            apply_columns();
        }

        public void Add_Detail_Visible_Column(string name)
        {
        }

        public void Add_Detail_Image_Column(string name)
        {
        }

        public void Add_Detail_ComboBox_Column(string name, List<object> options)
        {
        }

        public void Add_ReadOnly_Column(string name)
        {
            readonly_columns.Add(name);
            apply_columns();
        }

        // Cell alignment, cell images, sparklines and nested (detail) lists need grid members the
        // DevExpress stand-in lacks (README): these settings are taken and not shown.
        public void Add_Center_Aligned_Column(string name)
        {
        }

        public void Add_Right_Aligned_Column(string name)
        {
        }

        public void Add_FontStyle_Column(string name, FontStyle style)
        {
            fontstyle_columns[name] = style;
            apply_columns();
        }

        public void Add_Colored_Column(string name, Color back_color)
        {
            // Not applied here: colours are read by the RowCellStyle handler each time a cell is
            // drawn, so the rule shows at the next redraw.
            colored_columns[name] = back_color;
        }

        /// <summary>
        /// Colours the cell of column name on the rows whose condition_field equals condition_value.
        /// </summary>
        public void Add_Colored_Cell(string name, string condition_field, bool condition_value, Color back_color, Color fore_color)
        {
            // The condition is stored as a bool, and the cell handler compares it as text ("True"
            // or "False") with the ToString of the condition field's value.
            colored_cells.Add(new Colored_Cell { column = name, condition_field = condition_field, condition_value = condition_value, back_color = back_color, fore_color = fore_color });
        }

        /// <summary>
        /// Colours the cell of column name where its own text equals cell_value; rule_name only names
        /// the rule.
        /// </summary>
        public void Add_Colored_Cell(string name, string rule_name, string cell_value, Color back_color, Color fore_color)
        {
            // The condition field is the coloured column itself, so the rule matches when the
            // cell's own value, as text, equals cell_value.
            colored_cells.Add(new Colored_Cell { column = name, condition_field = name, condition_value = cell_value, back_color = back_color, fore_color = fore_color });
        }

        public void Add_Image_Column(string name)
        {
        }

        public void Add_Sparkline_Column(string name)
        {
        }

        /// <summary>The column's values are picked from options.</summary>
        public void Add_ComboBox_Column(string name, List<object> options)
        {
            combo_columns[name] = options;
            apply_columns();
        }

        /// <summary>The column's values are picked from a list each object gives for it (property name + "_items").</summary>
        public void Add_Dynamic_ComboBox_Column(string name)
        {
            // A null option list gives a combo box with no preset items.
            combo_columns[name] = null;
            apply_columns();
        }

        /// <summary>Clicking a cell of the column picks its value from a SelectFromList of options.</summary>
        public void Add_SelectFromList_Column(string name, List<object> options)
        {
            combo_columns[name] = options;
            // The column is also registered as a combo column and as a button column. A click
            // therefore opens the pick list instead of the cell editor, and apply_columns makes
            // the cell read-only.
            button_columns[name] = (row, column) => select_from_list_cell(row, column, options);
            apply_columns();
        }

        /// <summary>Clicking a cell of the column runs action(row index, column name).</summary>
        public void Add_Button_Column(string name, Action<int, string> action, Image image)
        {
            button_columns[name] = action;
            apply_columns();
        }

        // Column header tooltips need a grid member the DevExpress stand-in lacks (README).
        public void Add_Column_ToolTip(string name, string tooltip)
        {
        }

        /// <summary>A title shown above the grid.</summary>
        public void Add_Custom_Caption(string caption)
        {
            custom_caption = caption;
            // When the caption is used for the filter display, it is stored but not put on the
            // view caption.
            if (!use_caption_for_filter)
            {
                grid_view.ViewCaption = caption;
            }
        }

        public void Set_Column_Min_Width(int width)
        {
            column_min_width = width;
        }

        /// <summary>
        /// Adds a button to the toolbar: pressing it (or Ctrl + shortcut) runs action(this, caption,
        /// tooltip, list index, focused row index).
        /// </summary>
        public void Add_Custom_Button(string caption, string tooltip, Image image, CUSTOM_BUTTON_POS position, Keys shortcut, Action<object, string, string, int, int> action)
        {
            SimpleButton button = new SimpleButton();
            button.Text = caption;
            button.AutoSize = true;
            if (image != null)
            {
                button.ImageOptions.Image = image;
            }
            tooltips.SetToolTip(button, tooltip);
            // The focused row is turned into its data source index when the button is clicked, so
            // sorting and filtering don't change which item the action receives.
            button.Click += (s, e) => action(this, caption, tooltip, add_remove_list_index, grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle));
            // The shortcut travels in Tag; handle_key_down reads it back to press the button on
            // Ctrl + key.
            button.Tag = shortcut;
            custom_buttons.Controls.Add(button);
            if (position == CUSTOM_BUTTON_POS.before_empty)
            {
                // A button placed before the empty space moves to the front of the flow panel;
                // other positions keep adding buttons at the end.
                custom_buttons.Controls.SetChildIndex(button, 0);
            }
            custom_buttons_item.Visibility = LayoutVisibility.Always;
        }

        /// <summary>
        /// The grid column that shows the property called name (by property name or display
        /// name, spaces and underscores alike, any case); null when the objects have none.
        /// </summary>
        GridColumn Get_Column(string name)
        {
            // The indexer matches the exact field name first; the loop below runs only when that
            // fails.
            GridColumn column = grid_view.Columns[name];
            if (column != null)
            {
                return column;
            }

            string wanted = Normalise(name);
            // Display names come from the first object's properties, so with an empty list only
            // field names can match.
            object first = data_list != null && data_list.Count > 0 ? data_list[0] : null;
            PropertyDescriptorCollection props = first != null ? TypeDescriptor.GetProperties(first) : null;

            foreach (GridColumn c in grid_view.Columns)
            {
                // Both sides are normalised, so "Channel_Name", "channel name" and " CHANNEL NAME
                // " all find the field Channel_Name, and a display name "Channel Name" also
                // matches.
                if (Normalise(c.FieldName) == wanted)
                {
                    return c;
                }
                PropertyDescriptor p = props?.Find(c.FieldName, true);
                if (p != null && Normalise(p.DisplayName) == wanted)
                {
                    return c;
                }
            }
            return null;
        }

        static string Normalise(string name)
        {
            return name.Replace('_', ' ').Trim().ToLowerInvariant();
        }

        /// <summary>Puts the column settings on the grid's columns.</summary>
        void apply_columns()
        {
            // With no columns yet (nothing bound, or columns just cleared) there is nothing to
            // apply the settings to.
            if (grid_view.Columns.Count == 0)
            {
                return;
            }

            // BeginUpdate and EndUpdate bracket the changes so the grid redraws once instead of
            // after each column change.
            grid_view.BeginUpdate();

            if (start_with_all_columns_hidden)
            {
                foreach (GridColumn c in grid_view.Columns)
                {
                    c.Visible = false;
                }
                int index = 0;
                foreach (string name in visible_columns)
                {
                    GridColumn c = Get_Column(name);
                    // A name that resolves to a column already placed, such as a repeat or a
                    // second spelling of the same field, takes no second slot; placed columns get
                    // indexes 0, 1, 2 in the order of visible_columns.
                    if (c != null && !c.Visible)
                    {
                        c.VisibleIndex = index++;
                    }
                }
            }

            foreach (KeyValuePair<string, FontStyle> kv in fontstyle_columns)
            {
                GridColumn c = Get_Column(kv.Key);
                if (c != null)
                {
                    c.AppearanceHeader.FontStyleDelta = kv.Value;
                }
            }

            foreach (GridColumn c in grid_view.Columns)
            {
                c.AppearanceHeader.FontSizeDelta = header_font_size_delta;
                // The header style is ORed into any per-column style set above, so Bold from
                // fontstyle_columns and Italic from header_fontstyle_delta both apply; repeating
                // the OR leaves the result unchanged.
                c.AppearanceHeader.FontStyleDelta |= header_fontstyle_delta;
                c.OptionsColumn.AllowSort = allow_sorting ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            }

            foreach (KeyValuePair<string, List<object>> kv in combo_columns)
            {
                GridColumn c = Get_Column(kv.Key);
                // A column that already has a combo box editor keeps it, so running apply_columns
                // again neither replaces the editor nor adds its items twice.
                if (c != null && !(c.ColumnEdit is RepositoryItemComboBox))
                {
                    RepositoryItemComboBox combo = new RepositoryItemComboBox();
                    if (kv.Value != null)
                    {
                        combo.Items.AddRange(kv.Value.ToArray());
                    }
                    c.ColumnEdit = combo;
                }
            }

            // Button columns are made read-only together with the read-only columns, so a click
            // runs the button action instead of typing into the cell.
            foreach (string name in readonly_columns.Concat(button_columns.Keys))
            {
                GridColumn c = Get_Column(name);
                if (c != null)
                {
                    if (c.ColumnEdit == null)
                    {
                        c.ColumnEdit = new RepositoryItem();
                    }
                    c.ColumnEdit.ReadOnly = true;
                }
            }

            grid_view.EndUpdate();
        }

        #endregion

        #region options

        public void Set_Max_Height(int height)
        {
            max_height = height;
        }

        /// <summary>After every edit: action(this, column name or "").</summary>
        public void Set_After_Edit_Action(Action<object, string> action)
        {
            after_edit_action = action;
        }

        /// <summary>Row edits run action(list index, row index) instead of the object's own edit method.</summary>
        public void Set_Edit_Action(Action<int, int> action)
        {
            edit_action = action;
        }

        public void Set_Add_Button_Action(Action<int, int> action, string tooltip)
        {
            add_action = action;
            tooltips.SetToolTip(add_button, tooltip);
        }

        public void Set_Remove_Button_Action(Action<int, int> action, string tooltip)
        {
            remove_action = action;
            tooltips.SetToolTip(remove_button, tooltip);
        }

        public void Set_Row_Selection_Changed_Action(Action<int> action)
        {
            row_selection_changed_action = action;
        }

        #endregion

        #region focus and selection

        public object Get_Focused_Item()
        {
            // The focused row handle is turned into a data source index and range checked, so an
            // invalid or out-of-range row gives null instead of an exception.
            int idx = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);
            return data_list != null && idx >= 0 && idx < data_list.Count ? data_list[idx] : null;
        }

        public int Get_Focused_Row_Handle()
        {
            return grid_view.FocusedRowHandle;
        }

        public void Set_Focused_Row_Handle(int handle)
        {
            grid_view.FocusedRowHandle = handle;
            grid_view.SelectRow(handle);
        }

        public int[] Get_Selected_Rows()
        {
            return grid_view.GetSelectedRows();
        }

        /// <summary>
        /// The rows selected in the focused row's nested list; none here, as nested lists are not
        /// shown (index -1, rows null: callers take null for "no child selection").
        /// </summary>
        public void Get_Selected_Child_Rows(out int index, out int[] rows)
        {
            index = -1;
            rows = null;
        }

        public void Save_Current_Focused_Position()
        {
            saved_focused_row = grid_view.FocusedRowHandle;
        }

        public void Restore_Focused_Position()
        {
            // The saved handle is used only while it is still within the current rows. A saved row
            // 5 with only 3 rows left changes nothing.
            if (saved_focused_row >= 0 && saved_focused_row < grid_view.RowCount)
            {
                Set_Focused_Row_Handle(saved_focused_row);
            }
        }

        public void Expand_Current_Row()
        {
        }

        public void Toggle_Detail_Views()
        {
        }

        #endregion

        #region handlers

        void handle_parent_shown(object sender, EventArgs e)
        {
            // Settings and the filter text are applied only once the form is shown, after the
            // caller has finished setting options.
            set_item_settings();
            display_filter_string();

            if (column_min_width > 0)
            {
                grid_view.BestFitColumns();
            }

            if (parent_auto_resize && parent_form != null)
            {
                int rows = data_list != null ? data_list.Count : 0;
                // The height allows 30 pixels for each of two bars plus 24 per row, counting one
                // extra row. For example, 10 rows give 60 + 11 × 24 = 324, cut to 250 by a
                // max_height of 250.
                int height = 30 + 30 + (rows + 1) * 24;
                if (max_height > 0)
                {
                    height = Math.Min(height, max_height);
                }
                int top = parent_form.Top;
                // The client width is at least 600. The height is at least 200 and at most the
                // screen's working area, so 0 rows (84 pixels) still give a 200-pixel form.
                parent_form.ClientSize = new Size(Math.Max(parent_form.ClientSize.Width, 600), Math.Min(Math.Max(height, 200), Screen.FromControl(parent_form).WorkingArea.Height));
                // Resizing can move the form, so the top edge saved before it is restored here.
                // Otherwise, when start_at_center_screen is set, the form is centred in the
                // working area.
                if (fix_top_side)
                {
                    parent_form.Top = top;
                }
                else if (start_at_center_screen)
                {
                    Rectangle area = Screen.FromControl(parent_form).WorkingArea;
                    parent_form.Location = new Point(area.X + (area.Width - parent_form.Width) / 2, area.Y + (area.Height - parent_form.Height) / 2);
                }
            }

            if (allow_maximise_form == false && parent_form != null)
            {
                parent_form.MaximizeBox = false;
            }

            // The first row is focused and the grid takes keyboard focus, so the keys typed next
            // go to the list.
            grid_view.FocusedRowHandle = 0;
            grid_control.Focus();
        }

        void handle_edit_mode_switch(object sender, EventArgs e)
        {
            // Each toggle raises CheckedChanged on both buttons; the button being unchecked
            // returns here, so the mode is set once.
            if (!(sender as CheckButton).Checked)
            {
                return;
            }
            ITEM_EDIT_MODE mode = sender == cell_mode_button ? ITEM_EDIT_MODE.cell : ITEM_EDIT_MODE.row;
            if (mode != edit_mode)
            {
                edit_mode = mode;
                set_item_settings();
            }
        }

        void handle_key_down(object sender, KeyEventArgs e)
        {
            // While a cell editor is open, only Enter and Escape are handled here; other keys go
            // to the editor.
            if (grid_view.ActiveEditor != null && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
            {
                return;
            }

            foreach (Control c in custom_buttons.Controls)
            {
                // Custom button shortcuts need Ctrl held, and the first button whose stored key
                // matches is pressed.
                if (e.Control && c.Tag is Keys k && k == e.KeyCode)
                {
                    ((SimpleButton)c).PerformClick();
                    e.Handled = true;
                    return;
                }
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (edit_on_enter_strike())
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.Delete:
                    // Delete removes items only outside cell mode, so in cell mode the key stays
                    // with the cell.
                    if (allow_add_remove_items && edit_mode != ITEM_EDIT_MODE.cell)
                    {
                        handle_delete_item();
                        e.Handled = true;
                    }
                    break;

                case Keys.Back:
                    if (edit_mode == ITEM_EDIT_MODE.row && allow_direct_type_filtering)
                    {
                        remove_char_filter_string();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.Escape:
                    // With an editor open, Escape is left to the grid to cancel the edit, and the
                    // key is not marked handled.
                    if (grid_view.ActiveEditor != null)
                    {
                        break;
                    }
                    // The first Escape clears a typed filter and every column filter; only an
                    // Escape with no filter closes the form, when that is allowed.
                    if (filter_text.Length > 0)
                    {
                        filter_text = "";
                        foreach (GridColumn c in grid_view.Columns)
                        {
                            c.FilterInfo = null;
                        }
                        display_filter_string();
                    }
                    else if (close_parent_form_on_escape && parent_form != null)
                    {
                        parent_form.Close();
                    }
                    e.Handled = true;
                    break;
            }
        }

        void handle_key_press(object sender, KeyPressEventArgs e)
        {
            if (edit_mode != ITEM_EDIT_MODE.row || !allow_direct_type_filtering || grid_view.ActiveEditor != null)
            {
                return;
            }
            // Control characters such as Backspace and Enter are left to handle_key_down.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            filter_text += e.KeyChar;
            display_filter_string();
            e.Handled = true;
        }

        void handle_click(object sender, EventArgs e)
        {
            MouseEventArgs mouse = e as MouseEventArgs;
            // When the event carries no mouse data, the cursor's current position is turned into
            // grid coordinates for the hit test instead.
            GridHitInfo hit = grid_view.CalcHitInfo(mouse != null ? mouse.Location : grid_control.PointToClient(Control.MousePosition));
            if (!hit.InRowCell)
            {
                return;
            }

            // A right click, or a click on the Enabled check box (the grid is read-only in row
            // mode), turns the row's item on or off where the list allows it.
            if (toggle_enable_with_rightclick && (mouse?.Button == MouseButtons.Right || (mouse != null && grid_view.FocusedColumn != null && grid_view.FocusedColumn == Get_Column("Enabled"))))
            {
                // The row handle under the mouse is turned into a data source index, so the toggle
                // reaches the right item when the rows are sorted or filtered.
                toggle_enable(grid_view.GetDataSourceRowIndex(hit.RowHandle));
                return;
            }

            // The action receives the focused row handle, not the data source index.
            row_selection_changed_action?.Invoke(grid_view.FocusedRowHandle);

            GridColumn column = grid_view.FocusedColumn;
            if (column == null)
            {
                return;
            }
            foreach (KeyValuePair<string, Action<int, string>> kv in button_columns)
            {
                // The first button column that resolves to the clicked column runs, with the row's
                // data source index and the name it was registered under.
                if (Get_Column(kv.Key) == column)
                {
                    kv.Value(grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle), kv.Key);
                    return;
                }
            }

            if (edit_mode == ITEM_EDIT_MODE.cell && edit_cell_on_single_click)
            {
                grid_view.ShowEditor();
            }
        }

        void handle_double_click(object sender, EventArgs e)
        {
            if (edit_mode != ITEM_EDIT_MODE.row || !edit_on_double_click)
            {
                return;
            }

            // The double click carries no position, so the hit test uses the cursor's current
            // position.
            GridHitInfo hit = grid_view.CalcHitInfo(grid_control.PointToClient(Control.MousePosition));
            if (!hit.InRow)
            {
                return;
            }

            refresh_data_one_edit_mode_row_mode(grid_view.GetDataSourceRowIndex(hit.RowHandle));
        }

        void handle_row_cell_style(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == null || data_list == null)
            {
                return;
            }

            // Whole-column colours are set before the row check, so they apply to any row the grid
            // draws, including ones that map to no list item.
            foreach (KeyValuePair<string, Color> kv in colored_columns)
            {
                if (Get_Column(kv.Key) == e.Column)
                {
                    e.Appearance.BackColor = kv.Value;
                }
            }

            int idx = grid_view.GetDataSourceRowIndex(e.RowHandle);
            // Rows that map outside the list, such as the new-item or group rows, get no per-cell
            // colour rules.
            if (idx < 0 || idx >= data_list.Count)
            {
                return;
            }
            foreach (Colored_Cell cc in colored_cells)
            {
                if (Get_Column(cc.column) != e.Column)
                {
                    continue;
                }
                GridColumn condition = Get_Column(cc.condition_field);
                object value = condition != null ? grid_view.GetRowCellValue(e.RowHandle, condition) : null;
                // Values are compared as text; a row whose condition value is null never matches.
                if (value != null && value.ToString() == cc.condition_value.ToString())
                {
                    // An empty colour means "leave as is", so a rule can set only the fore colour
                    // or only the back colour.
                    if (!cc.back_color.IsEmpty)
                    {
                        e.Appearance.BackColor = cc.back_color;
                    }
                    if (!cc.fore_color.IsEmpty)
                    {
                        e.Appearance.ForeColor = cc.fore_color;
                    }
                }
            }
        }

        void handle_add_item(object sender, EventArgs e)
        {
            if (add_action == null)
            {
                return;
            }

            int target_row = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);
            int count_before = data_list != null ? data_list.Count : 0;

            // The action receives the list index and the focused row's data source index; it is
            // expected to change data_list itself.
            add_action(add_remove_list_index, target_row);

            // Setting the source to null and back makes the grid bind the list again, so it sees
            // items added to a plain List, which raises no change events.
            grid_control.DataSource = null;
            grid_control.DataSource = data_list;
            apply_columns();
            grid_view.RefreshData();

            // focus goes to the new item, at the end of the list
            if (data_list != null && data_list.Count > count_before)
            {
                // Focus moves to the last grid row only when the list grew; when nothing was
                // added, the focus stays where it was.
                grid_view.FocusedRowHandle = grid_view.RowCount - 1;
            }
            grid_view.Focus();
            update_mapping_labels();
        }

        void handle_remove_item(object sender, EventArgs e)
        {
            handle_delete_item();
        }

        void handle_move_up_down_select(object sender, EventArgs e)
        {
            handle_move_up();
        }

        void handle_move_down_down_select(object sender, EventArgs e)
        {
            handle_move_down();
        }

        /// <summary>
        /// Edits one object in row mode: the edit action when one is set, otherwise the object's
        /// own edit method (Item_Edit_Method_Name, or Edit); then redraws and reports the edit.
        /// </summary>
        void refresh_data_one_edit_mode_row_mode(int row_idx, int nested_row_idx = -1)
        {
            // An index outside the list does nothing, including the -1 given for an invalid row
            // handle.
            if (data_list == null || row_idx < 0 || row_idx >= data_list.Count)
            {
                return;
            }

            if (edit_action != null)
            {
                edit_action(add_remove_list_index, row_idx);
            }
            else
            {
                object item = data_list[row_idx];
                string name = Item_Edit_Method_Name.Replace("()", "").Trim();
                // Only public parameterless methods are found. When the named method is missing, a
                // method called Edit is tried; when neither exists, the item is left unchanged.
                MethodInfo method = item.GetType().GetMethod(name, Type.EmptyTypes) ?? item.GetType().GetMethod("Edit", Type.EmptyTypes);
                method?.Invoke(item, null);
            }

            // The list is read again and the grid redrawn, because the edit may have changed the
            // item's values.
            grid_control.RefreshDataSource();
            grid_view.RefreshData();

            if (after_edit_action != null)
            {
                // An empty column name tells the after-edit action that the whole row was edited,
                // not one cell.
                after_edit_action(this, "");
            }
        }

        /// <summary>
        /// Turns the item's enable flag over (its Enabled property, else its channel_enabled or
        /// enabled field) and marks it CHANGED, as an edit does.
        /// </summary>
        void toggle_enable(int row_idx)
        {
            if (data_list == null || row_idx < 0 || row_idx >= data_list.Count)
            {
                return;
            }
            object item = data_list[row_idx];
            PropertyInfo p = item.GetType().GetProperty("Enabled");
            // A writable bool Enabled property is used first, then a bool or byte channel_enabled
            // or enabled field; an item with none of these is left unchanged and nothing is
            // reported.
            FieldInfo f = item.GetType().GetField("channel_enabled") ?? item.GetType().GetField("enabled");
            if (p != null && p.PropertyType == typeof(bool) && p.CanWrite)
                p.SetValue(item, !(bool)p.GetValue(item));
            else if (f != null && f.FieldType == typeof(bool))
                f.SetValue(item, !(bool)f.GetValue(item));
            else if (f != null && f.FieldType == typeof(byte))
                f.SetValue(item, (byte)((byte)f.GetValue(item) == 0 ? 1 : 0));
            else
                return;
            // A byte flag of 0 becomes 1 and any other value becomes 0. The item's CHANGED field,
            // when it has one, is then set to true.
            item.GetType().GetField("CHANGED")?.SetValue(item, true);

            grid_control.RefreshDataSource();
            grid_view.RefreshData();
            // The after-edit action is told the Enabled column changed, as if the cell had been
            // edited.
            after_edit_action?.Invoke(this, "Enabled");
        }

        void select_from_list_cell(int row_idx, string column_name, List<object> options)
        {
            SelectFromList sfl = new SelectFromList();
            sfl.Set_Title(column_name);
            foreach (object o in options)
            {
                // Options are listed by their ToString text, and the picked index maps back to the
                // same position in options.
                sfl.Add(o.ToString());
            }
            sfl.filtering_enabled = true;
            sfl.position_center_screen = true;
            sfl.ShowDialog();

            // A negative result index means nothing was picked, so the cell keeps its value.
            if (sfl.result_index >= 0)
            {
                // The picked object itself, not its text, is written into the focused row's cell.
                grid_view.SetRowCellValue(grid_view.FocusedRowHandle, Get_Column(column_name), options[sfl.result_index]);
                after_edit_action?.Invoke(this, column_name);
            }
        }

        /// <summary>Shows the row count (and the filter) in the filter label.</summary>
        void update_mapping_labels()
        {
            if (data_list == null)
            {
                return;
            }
            // RowCount counts only the rows still shown, so a filtered grid reads, for example, "3
            // of 12 items shown".
            tooltips.SetToolTip(filter_label, grid_view.RowCount.ToString() + " of " + data_list.Count.ToString() + " items shown");
        }

        #endregion
    }
}
