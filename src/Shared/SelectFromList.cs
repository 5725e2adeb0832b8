using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Valralio.Shared
{
    /// <summary>
    /// A dialog listing strings to pick one from. Enter or a double click picks the focused item,
    /// Escape leaves without a pick; with filtering enabled, typed text keeps only the items that
    /// contain it. result_index is the item's position in the order the items were added.
    /// </summary>
    public class SelectFromList : ValralioXtraForm
    {
        public string result_string = null;
        public int result_index = -1;

        public bool position_center_screen = false;
        public int position_at_cursor_x_offset = 0;
        public int position_at_cursor_y_offset = 0;
        public bool fix_top_side = false;

        public bool filtering_enabled = true;
        public int initial_selected_index = -1;
        public bool return_initial_index_on_escape = true;
        public int fontsizedelta = 0;
        public bool monospaced_font = false;

        readonly List<string> items = new List<string>();
        /// <summary>
        /// For each list row, this holds the item's index in items. Fill_List keeps it in step with
        /// list_box.Items.
        /// </summary>
        readonly List<int> shown = new List<int>();
        readonly TextBox filter_box;
        readonly ListBox list_box;

        public SelectFromList()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;

            filter_box = new TextBox();
            filter_box.Dock = DockStyle.Top;
            filter_box.TextChanged += (s, e) => Fill_List();

            list_box = new ListBox();
            list_box.Dock = DockStyle.Fill;
            list_box.IntegralHeight = false;
            list_box.DoubleClick += (s, e) => Pick();

            // The Fill control is added before the Top one, so the filter box is docked first and
            // the list fills only the space below it.
            Controls.Add(list_box);
            Controls.Add(filter_box);

            KeyDown += Handle_KeyDown;
        }

        public void Set_Title(string title)
        {
            Text = title;
        }

        public void Add(string item)
        {
            items.Add(item);
        }

        public void Add(IEnumerable<string> new_items)
        {
            items.AddRange(new_items);
        }

        /// <summary>
        /// Starts with the first item equal to option selected; an unknown option changes nothing.
        /// </summary>
        public void Preselect_Option(string option)
        {
            // Items must already be added; before that no option is found.
            int idx = items.IndexOf(option);
            if (idx >= 0)
            {
                initial_selected_index = idx;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Font font = monospaced_font ? new Font(FontFamily.GenericMonospace, Font.Size) : Font;
            list_box.Font = new Font(font.FontFamily, font.Size + fontsizedelta);
            filter_box.Font = list_box.Font;
            filter_box.Visible = filtering_enabled;

            Fill_List();

            // The window fits the items: as wide as the longest, up to 20 rows high.
            int width = 200;
            foreach (string item in items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(item, list_box.Font).Width + 40);
            }
            // An empty list still gets one row of height; 35 items give 20 rows and a scroll bar.
            int rows = Math.Max(1, Math.Min(items.Count, 20));
            int height = rows * list_box.ItemHeight + 8 + (filtering_enabled ? filter_box.Height : 0);
            Point top_left = Location;
            // The width is capped at 900 px.
            ClientSize = new Size(Math.Min(width, 900), height);

            // fix_top_side keeps the position set before showing, and neither centering nor cursor
            // placement applies.
            if (fix_top_side)
            {
                Location = new Point(Location.X, top_left.Y);
            }
            else if (position_center_screen)
            {
                CenterToScreen();
            }
            else
            {
                // The offsets move the window relative to the mouse pointer.
                Location = new Point(Cursor.Position.X + position_at_cursor_x_offset, Cursor.Position.Y + position_at_cursor_y_offset);
            }

            if (filtering_enabled)
            {
                ActiveControl = filter_box;
            }
            else
            {
                ActiveControl = list_box;
            }
        }

        void Fill_List()
        {
            string filter = filter_box.Text.Trim();

            list_box.BeginUpdate();
            list_box.Items.Clear();
            shown.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                if (filter.Length == 0 || items[i].IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    shown.Add(i);
                    list_box.Items.Add(items[i]);
                }
            }
            list_box.EndUpdate();

            // The initial item stays selected while it passes the filter; otherwise the first row
            // is selected. With no rows the index is -1, which clears the selection.
            int pos = shown.IndexOf(initial_selected_index);
            if (pos < 0 && shown.Count > 0)
            {
                pos = 0;
            }
            list_box.SelectedIndex = pos;
        }

        void Pick()
        {
            // When the filter matches nothing, Enter and double click pick nothing and the dialog
            // stays open.
            if (list_box.SelectedIndex < 0)
            {
                return;
            }

            result_index = shown[list_box.SelectedIndex];
            result_string = items[result_index];
            DialogResult = DialogResult.OK;
            Close();
        }

        void Handle_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    Pick();
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    // Escape can fill result_index with the initial item while DialogResult is
                    // Cancel. To tell a pick from an escape, check DialogResult rather than
                    // result_index.
                    if (return_initial_index_on_escape &&
                        initial_selected_index >= 0 &&
                        initial_selected_index < items.Count)
                    {
                        result_index = initial_selected_index;
                        result_string = items[initial_selected_index];
                    }
                    DialogResult = DialogResult.Cancel;
                    Close();
                    e.Handled = true;
                    break;

                case Keys.Up:
                case Keys.Down:
                    // While typing in the filter, Up and Down move the list selection, clamped at
                    // the first and last rows, without leaving the filter box.
                    if (ActiveControl == filter_box && list_box.Items.Count > 0)
                    {
                        int sel = list_box.SelectedIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                        list_box.SelectedIndex = Math.Max(0, Math.Min(list_box.Items.Count - 1, sel));
                        e.Handled = true;
                    }
                    break;
            }
        }
    }
}
