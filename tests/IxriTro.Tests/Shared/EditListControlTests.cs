/*
 * Runs EditListControl in a real modal form on an STA thread through the Sta helpers. It checks
 * that a cell edit writes into the list objects, that the add, move and remove buttons change the
 * very list passed in, and that typed text filters the rows. Every assertion runs after Sta.Run
 * returns, once the act callback has closed the form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class EditListControlTests
    {
        /// <summary>
        /// The grid columns are looked up by property name, as in "Rate".
        /// </summary>
        public class Channel
        {
            public string Label { get; set; }
            public int Rate { get; set; }
        }

        /// <summary>
        /// Every item starts with Rate 10, so a Rate of 50 can only come from the edit.
        /// </summary>
        static List<object> Channels(params string[] labels) => labels.Select(l => (object)new Channel { Label = l, Rate = 10 }).ToList();

        static string Labels(List<object> list) => string.Join(",", list.Select(o => ((Channel)o).Label));

        /// <summary>Shows the list in a form titled "List" and runs act once the form is shown.</summary>
        static void Show(List<object> list, System.Action<EditListControl> setup, System.Action<Form, EditListControl> act)
        {
            Sta.Run(() =>
            {
                ValralioXtraForm form = new ValralioXtraForm { Text = "List" };
                EditListControl control = new EditListControl(ref list, form);
                // setup runs before the control is added and the list is bound, so the edit mode
                // and button settings are in place before the rows appear.
                setup(control);
                form.Controls.Add(control);
                control.Set_DataList(ref list, true);
                // The answer must be registered before ShowDialog, which blocks this thread. The
                // act callback then closes the form; otherwise Sta.Run gives up after 30 seconds.
                Sta.When_Shown("List", f => { act(f, control); f.Close(); });
                form.ShowDialog();
            });
        }

        [Fact]
        public void A_cell_edit_reaches_the_object()
        {
            List<object> list = Channels("Oil", "Water");
            Show(list, c => c.edit_mode = EditListControl.ITEM_EDIT_MODE.cell, (f, c) =>
            {
                DataGridView grid = Sta.Find<DataGridView>(f);
                grid.CurrentCell = grid.Rows[1].Cells["Rate"];
                grid.BeginEdit(true);
                // The text goes into the editing control and is committed by EndEdit. The string
                // "50" must be converted into the int property.
                grid.EditingControl.Text = "50";
                grid.EndEdit();
            });
            Assert.Equal(50, ((Channel)list[1]).Rate);
        }

        [Fact]
        public void Add_move_up_and_remove_change_the_list_in_place()
        {
            List<object> list = Channels("A", "B");
            List<string> steps = new List<string>();
            Show(list, c =>
            {
                c.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                c.allow_add_remove_items = true;
                c.allow_move_items_up_down = true;
                c.require_verification_for_item_delete = false;
                // Both actions change the captured list directly. Add ignores its arguments, and
                // Remove deletes the item at the index it is given.
                c.Set_Add_Button_Action((l, i) => list.Add(new Channel { Label = "N" }), "Add");
                c.Set_Remove_Button_Action((l, i) => list.RemoveAt(i), "Remove");
            }, (f, c) =>
            {
                // Trace: "+" appends N, giving A,B,N with focus on row 2. "▲" moves N up to A,N,B
                // with focus on row 1. "▼" moves it back to A,B,N.
                Sta.Click(f, "+");
                steps.Add(Labels(list) + "@" + c.Get_Focused_Row_Handle());
                Sta.Click(f, "\u25b2");
                steps.Add(Labels(list) + "@" + c.Get_Focused_Row_Handle());
                Sta.Click(f, "\u25bc");
                // With focus put on row 0, "-" removes A and leaves B,N.
                c.Set_Focused_Row_Handle(0);
                Sta.Click(f, "-");
                steps.Add(Labels(list));
            });
            Assert.Equal(new[] { "A,B,N@2", "A,N,B@1", "B,N" }, steps);
        }

        [Fact]
        public void Typed_text_filters_the_rows_on_the_filter_column()
        {
            List<object> list = Channels("Oil Temp", "Speed", "Oil Press");
            int rows = -1;
            string label = null;
            Show(list, c =>
            {
                c.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                c.allow_direct_type_filtering = true;
                // The filter column is named "label" in lower case while the property is Label.
                c.filter_column_header = "label";
            }, (f, c) =>
            {
                // The typed "oil" reaches the form one character at a time, as key presses.
                Sta.Type(f, "oil");
                rows = Sta.Find<DataGridView>(f).RowCount;
                label = Sta.Find<LabelControl>(f, l => l.Text.StartsWith("Filter")).Text;
            });
            // "oil" matches "Oil Temp" and "Oil Press" whatever the case, leaving two rows. The
            // label shows the filter text in quotes.
            Assert.Equal(2, rows);
            Assert.Equal("Filter : 'oil'", label);
        }
    }
}
