/*
 * Wraps a DevExpress TreeList under a title label and a text box that filters it. Each change of
 * the box text runs Apply_Filter, which puts the unfiltered data source aside, builds a list of
 * the matching items plus their ancestors (found through the tree's parent and key fields) and
 * binds that list in its place; emptying the box binds the kept source back. Clicks and F1 presses
 * on the tree's TreeView children map the node back to its data item by key, then pass the item to
 * the final child callback or show its help text as a tooltip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Valralio.Shared.EditHelpers
{
    /// <summary>
    /// A tree list with a title and a filter box above it. Typing in the filter box keeps the nodes
    /// whose filter column holds the text (and their parents); a click on a node without children
    /// hands its item to the final child callback; F1 shows the node's help text.
    /// </summary>
    public class ValralioTreeList : UserControl
    {
        /// <summary>
        /// Public so callers can set the data source, key and parent fields directly; every helper
        /// below reads those settings from this instance.
        /// </summary>
        public TreeList tree = new TreeList();
        public string filter_column = "";
        public string help_tip_column_name = "";
        public bool show_help_tip_with_F1;
        public bool hide_column_separators;

        readonly Label title = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        readonly TextBox filter = new TextBox { Dock = DockStyle.Top };
        readonly ToolTip help_tip = new ToolTip();
        Action<object> final_child_callback;
        Form parent_form;
        /// <summary>
        /// Holds the data source as it was before filtering began; null means no filter is in
        /// force, so it doubles as the "filtering" flag.
        /// </summary>
        object unfiltered_source;

        public ValralioTreeList()
        {
            tree.Dock = DockStyle.Fill;
            // Added in this order so that the two top-docked controls stack with the title above
            // the filter box, and the tree fills what is left.
            Controls.Add(tree);
            Controls.Add(filter);
            Controls.Add(title);
            filter.TextChanged += (s, e) => Apply_Filter();
            // The key and click handlers go on any TreeView among the tree's child controls; when
            // there is none, clicks and F1 do nothing.
            foreach (Control c in tree.Controls)
            {
                if (c is TreeView view)
                {
                    view.NodeMouseClick += Tree_NodeMouseClick;
                    view.KeyDown += Tree_KeyDown;
                }
            }
        }

        public string treeTitle
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public void Set_Parent_Form(Form form)
        {
            parent_form = form;
        }

        public void Set_Final_Child_Callback(Action<object> callback)
        {
            final_child_callback = callback;
        }

        public void Set_FontSizeDelta(int delta)
        {
            // The new size is the control's own font size plus delta, so a delta of 2 on an 8.25
            // pt font gives 10.25 pt; a negative delta shrinks the font.
            tree.Font = new Font(Font.FontFamily, Font.Size + delta);
        }

        public void Focus_Tree()
        {
            tree.Focus();
        }

        public void Show_Headers()
        {
            tree.OptionsView.ShowColumns = true;
        }

        public void Hide_Headers()
        {
            tree.OptionsView.ShowColumns = false;
        }

        /// <summary>Shows only the named columns (field names separated by commas).</summary>
        public void Set_Visible_Columns(string columns)
        {
            List<string> names = new List<string>(columns.Split(','));
            foreach (TreeListColumn col in tree.Columns)
            {
                // Each name is trimmed and compared without regard to case, so "Name, value" shows
                // the Name and Value columns and hides every other column.
                col.Visible = names.Exists(n => string.Equals(n.Trim(), col.FieldName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>Gives the column found by its field name or present caption a new caption.</summary>
        public void Custom_Column_Caption(string column, string caption)
        {
            foreach (TreeListColumn col in tree.Columns)
            {
                // A column matches on its field name in any case or on its exact present caption,
                // so a column renamed earlier can still be found by that caption.
                if (string.Equals(col.FieldName, column, StringComparison.OrdinalIgnoreCase) || col.Caption == column)
                {
                    col.Caption = caption;
                }
            }
        }

        public void Set_Columns_Read_Only()
        {
            foreach (TreeListColumn col in tree.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
                col.OptionsColumn.ReadOnly = true;
            }
        }

        public void Set_Column_Fixed_Width(string column, int width)
        {
            // The lookup uses the collection's string indexer; when it finds no column, nothing
            // changes.
            TreeListColumn col = tree.Columns[column];
            if (col != null)
            {
                col.Width = width;
            }
        }

        public void Clear_Filter()
        {
            // Setting the text raises TextChanged, so Apply_Filter runs and binds the unfiltered
            // source back.
            filter.Text = "";
        }

        void Apply_Filter()
        {
            // An empty box ends filtering: the kept source goes back on the tree and the flag is
            // cleared. When no filter was active, nothing happens.
            if (filter.Text == "")
            {
                if (unfiltered_source != null)
                {
                    tree.DataSource = unfiltered_source;
                    unfiltered_source = null;
                }
                return;
            }
            // The source is captured only on the first keystroke, so later keystrokes filter the
            // full list again rather than the already narrowed one.
            if (unfiltered_source == null)
            {
                unfiltered_source = tree.DataSource;
            }
            // A source that is not an IList stays bound unfiltered, although it is still held as
            // the unfiltered source.
            IList all = unfiltered_source as IList;
            if (all == null)
            {
                return;
            }

            // A matching node keeps its parents, so it stays reachable in the tree.
            List<object> kept = new List<object>();
            foreach (object item in all)
            {
                // An item without the filter property gives an empty string, which never contains
                // the non-empty filter text, so such items are dropped.
                string text = Convert.ToString(Value_Of(item, filter_column)) ?? "";
                if (text.IndexOf(filter.Text, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                // The walk climbs from the matching item through its parents and stops at the
                // first node already kept. Shared ancestors are therefore added once, and a parent
                // chain that loops back ends there.
                for (object node = item; node != null && !kept.Contains(node); node = Parent_Of(all, node))
                {
                    kept.Add(node);
                }
            }
            // Ancestors are added after their children, so the kept list is put back into source
            // order. For example, source [A, B] with B a child of A and only B matching gives kept
            // [B, A], which sorts to [A, B].
            kept.Sort((a, b) => all.IndexOf(a).CompareTo(all.IndexOf(b)));
            tree.DataSource = kept;
        }

        static object Value_Of(object item, string field)
        {
            // The property is looked up by name without regard to case; a missing property gives
            // null rather than an exception.
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(field, true);
            return p?.GetValue(item);
        }

        object Parent_Of(IList all, object item)
        {
            // Keys are compared as strings, and the first other item whose key equals this item's
            // parent value counts as its parent. Skipping the item itself stops a self-parented
            // item from counting as its own parent.
            string parent = Convert.ToString(Value_Of(item, tree.ParentFieldName));
            foreach (object other in all)
            {
                if (other != item && Convert.ToString(Value_Of(other, tree.KeyFieldName)) == parent)
                {
                    return other;
                }
            }
            return null;
        }

        object Item_Of(TreeNode view_node)
        {
            // The view node's Tag carries the TreeListNode; its key value is matched as a string
            // against the items of the current data source, which is the filtered list while a
            // filter is in force.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = view_node.Tag as DevExpress.XtraTreeList.Nodes.TreeListNode;
            IList all = tree.DataSource as IList;
            if (node == null || all == null)
            {
                return null;
            }
            string key = Convert.ToString(node.GetValue(tree.KeyFieldName));
            foreach (object item in all)
            {
                if (Convert.ToString(Value_Of(item, tree.KeyFieldName)) == key)
                {
                    return item;
                }
            }
            return null;
        }

        void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left click on a node with no child nodes reaches the callback, and only when
            // a callback has been set.
            if (e.Button != MouseButtons.Left || e.Node.Nodes.Count > 0 || final_child_callback == null)
            {
                return;
            }
            object item = Item_Of(e.Node);
            if (item != null)
            {
                final_child_callback(item);
            }
        }

        void Tree_KeyDown(object sender, KeyEventArgs e)
        {
            TreeView view = (TreeView)sender;
            // F1 is handled only when the option is on and a node is selected; other keys pass
            // through untouched.
            if (e.KeyCode != Keys.F1 || !show_help_tip_with_F1 || view.SelectedNode == null)
            {
                return;
            }
            object item = Item_Of(view.SelectedNode);
            string help = item == null ? null : Convert.ToString(Value_Of(item, help_tip_column_name));
            if (!string.IsNullOrEmpty(help))
            {
                // The tip appears at the bottom-left corner of the selected node and stays for
                // 5000 ms.
                help_tip.Show(help, view, view.SelectedNode.Bounds.Left, view.SelectedNode.Bounds.Bottom, 5000);
            }
            // F1 is marked handled even when the item has no help text.
            e.Handled = true;
        }
    }
}
