/*
 * Implements keyboard and toolbar behaviour for a DevExpress grid that edits a bound list. It
 * covers typed-text filtering on one column, Enter-key handling that depends on edit mode,
 * deletion through an external callback, moving items up and down within data_list, mode-dependent
 * layout and grid options, and copying one value into every selected cell. The methods share
 * filter_text, the cached filter_column_index, edit_mode, data_list and stored_cell_value.
 * display_filter_string must be rerun whenever filter_text changes, as remove_char_filter_string
 * does, and it always ends in manage_caption, which colours the label by whether any rows remain
 * visible. set_item_settings has to be called again after edit_mode or any allow_/show_ flag
 * changes, because those options take effect only there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.Data.Filtering;
using DevExpress.XtraCharts;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Base;
using System.Linq.Expressions;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using System.Management;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraEditors.Customization;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils.Design;
using System.Net.NetworkInformation;
namespace Valralio.Shared
{
    partial class EditListControl
    {
        /// <summary>
        /// Rebuilds the filter label or caption text and the column filter from filter_text. Each
        /// space-separated word becomes a LIKE condition on the filter column, and the conditions
        /// are joined with OR. With four or more words no branch matches, so the column keeps
        /// whatever FilterInfo it already had. An empty filter_text splits into one empty part,
        /// which gives like '%%'.
        /// </summary>
        void display_filter_string()
        {
            //the filter is only shown in row mode with direct type filtering enabled
            if (edit_mode == ITEM_EDIT_MODE.row &&
                allow_direct_type_filtering == true)
            {
                if (filter_text.Length == 0)
                {
                    filter_label.Text = "Filter: ALL";

                    if (use_caption_for_filter)
                    {
                        grid_view.ViewCaption = "Filter: ALL";
                    }
                }
                else {
                    filter_label.Text = "Filter : '" + filter_text + "'";

                    if (use_caption_for_filter)
                    {
                        grid_view.ViewCaption = "Filter : '" + filter_text + "'";
                    }
                }

                // The filter column index is resolved once by a case-insensitive field name match
                // and cached in filter_column_index; when no column matches it stays -1 and no filter is applied.
                if (filter_column_index == -1)
                {
                    for (int c = 0; c < grid_view.Columns.Count; c++)
                    {
                        if (grid_view.Columns[c].FieldName.Equals(filter_column_header, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            filter_column_index = c;

                            break;
                        }
                    }
                }

                //define filter for columns - all rows with column containing such keyword should be retained (multi-part search supported)
                if (filter_column_index != -1 &&
                    filter_column_index < grid_view.Columns.Count)
                {
                    // Split on single spaces: "red  box", with two spaces, gives three parts, the
                    // middle one empty.
                    string[] parts = filter_text.Trim().Split(' ');
                    if (parts.Length == 1)
                    {
                        // Single quotes are doubled to escape them inside the criteria string
                        // literal. Example: filter_text "o'brien" on field Name gives [Name] like
                        // '%o''brien%'.
                        string the_filter = $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        // The column is looked up by its field name, which is the same column as
                        // filter_column_index.
                        grid_view.Columns[grid_view.Columns[filter_column_index].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                    else if (parts.Length == 2)
                    {
                        // Example: "red box" gives [Name] like '%red%' OR [Name] like '%box%', so
                        // rows matching either word are kept.
                        string the_filter = $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[1].Replace("'", "''") + "%'";

                        grid_view.Columns[grid_view.Columns[filter_column_index].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                    else if (parts.Length == 3)
                    {
                        string the_filter = $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[1].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{grid_view.Columns[filter_column_index].FieldName}] like '%" + parts[2].Replace("'", "''") + "%'";

                        grid_view.Columns[grid_view.Columns[filter_column_index].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                }

                // Redraws the grid so the new filter and label take effect straight away.
                grid_control.Refresh();

                // Mapping labels are refreshed only when the control is hosted in a parent form.
                if (parent_form != null)
                {
                    update_mapping_labels();
                }
            }

            //extreme type - flip through label color
            manage_caption();
        }

        /// <summary>
        /// Drops the last typed character, as a backspace would, and reapplies the filter. Example:
        /// "abc" becomes "ab", which widens the match. It does nothing when filter_text is already
        /// empty.
        /// </summary>
        void remove_char_filter_string()
        {
            if (filter_text.Length > 0)
            {
                filter_text = filter_text.Remove(filter_text.Length - 1, 1);

                display_filter_string();
            }
        }

        /// <summary>
        /// Handles Enter according to edit_mode. It returns true when the keystroke was acted on
        /// here: an editor was opened or toggled, or an item was selected. It returns false when
        /// nothing was done, and also after a row-mode edit, which still runs its refresh and
        /// after_edit_action.
        /// </summary>
        bool edit_on_enter_strike()
        {
            if (edit_on_enter == true &&
                edit_mode == ITEM_EDIT_MODE.row)
            {
                // With nested lists, the focused master row may have an expanded detail view.
                // GetDetailView gives null when it has none, and then the master row is edited.
                if (show_nested_lists)
                {
                    ColumnView the_focused_detail_view = (ColumnView)grid_view.GetDetailView(grid_view.FocusedRowHandle, 0);
                    if (the_focused_detail_view == null)
                    {
                        Int32 row_idx = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

                        refresh_data_one_edit_mode_row_mode(row_idx);
                    }
                    else
                    {
                        Int32 master_row_idx = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);
                        // This is a row handle within the detail view, not a data-source index.
                        Int32 nested_row_sel_idx = the_focused_detail_view.FocusedRowHandle;

                        // The nested row is edited only when the detail view itself holds focus.
                        // Otherwise Enter edits the master row.
                        if (the_focused_detail_view.IsFocusedView == true)
                        {
                            refresh_data_one_edit_mode_row_mode(master_row_idx, nested_row_sel_idx);
                        }
                        else
                        {
                            refresh_data_one_edit_mode_row_mode(master_row_idx);
                        }
                    }
                }
                else
                {
                    Int32 row_idx = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

                    refresh_data_one_edit_mode_row_mode(row_idx);
                }

                // Subscribers are notified after every row-mode edit, with an empty string as the
                // second argument.
                if (after_edit_action != null)
                {
                    after_edit_action(this, "");
                }

                return false;
            }

            if (edit_mode == ITEM_EDIT_MODE.cell)
            {
                // The first Enter opens the in-place editor. A combo box also gets its dropdown
                // opened at once, so the next Enter can pick from it.
                if (grid_view.ActiveEditor == null)
                {
                    grid_view.ShowEditor();

                    DevExpress.XtraEditors.ComboBoxEdit cbox = grid_view.ActiveEditor as DevExpress.XtraEditors.ComboBoxEdit;
                    if (cbox != null)
                    {
                        cbox.ShowPopup();
                    }

                    return true;
                }

                // For a combo box, Enter toggles: when the popup is open it is closed and the
                // value is committed with CloseEditor; otherwise the editor is shown again.
                if (grid_view.ActiveEditor is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    DevExpress.XtraEditors.ComboBoxEdit cbox = grid_view.ActiveEditor as DevExpress.XtraEditors.ComboBoxEdit;
                    if (cbox == null)
                    {
                        return false;
                    }

                    if (cbox.IsPopupOpen == true)
                    {
                        cbox.ClosePopup();
                        grid_view.CloseEditor();
                    }
                    else
                    {
                        grid_view.ShowEditor();
                    }

                    return true;
                }

                // Editors other than combo boxes and text edits are left to other handling.
                if (!(grid_view.ActiveEditor is DevExpress.XtraEditors.TextEdit))
                {
                    return false;
                }

                DevExpress.XtraEditors.TextEdit tb = grid_view.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                if (tb == null)
                {
                    return false;
                }

                // An active text editor is committed by Enter. Otherwise its text is selected so
                // typing replaces it.
                if (tb.IsEditorActive == true)
                {
                    grid_view.CloseEditor();
                }
                else
                {
                    tb.SelectAll();
                }

                return true;
            }

            //selection of item (index) of the list - the single selected item
            if (select_and_exit_on_enter == false)
            {
                return false;
            }

            // Records the focused item's data-source index as the selection result before closing
            // the hosting form.
            selected_item_idx = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

            if (parent_form != null)
            {
                parent_form.Close();
            }

            return true;
        }

        /// <summary>
        /// Deletes the focused item through the external remove_action and does nothing when no
        /// action is set. It asks for confirmation only when require_verification_for_item_delete
        /// is set. It then rebinds the grid and keeps focus near the same position.
        /// </summary>
        void handle_delete_item()
        {
            if (remove_action != null)
            {
                bool confirm = true;

                if (require_verification_for_item_delete == true)
                {
                    if (MBox.WarningQuestion("Do you want to delete the selected item(s) ?", "Delete Confirmation") == DialogResult.No)
                    {
                        confirm = false;
                    }
                }

                if (confirm == true)
                {
                    // The data-source index, not the visible row handle, is passed on, so sorting
                    // or filtering does not change which item is removed.
                    int target_row = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

                    //the external method manages deletion of list item of tagged list with the passed key:
                    remove_action(add_remove_list_index, target_row);

                    //the data source will have changed by now
                    grid_control.DataSource = null;

                    // Assigning the same list again after null makes the grid rebind to data_list
                    // after the external change.
                    grid_control.DataSource = data_list;

                    grid_control.RefreshDataSource();

                    this.grid_view.RefreshData();

                    //update the focused row index
                    // After deleting the last item the old index is past the end, so focus moves to
                    // the new last item. Example: with 5 items and item 4 deleted, 4 is
                    // clamped to 3.
                    if (target_row >= data_list.Count)
                    {
                        // When the list has become empty, target_row becomes -1.
                        target_row = data_list.Count - 1;
                    }

                    grid_view.FocusedRowHandle = grid_view.GetRowHandle(target_row);

                    grid_view.SelectRow(grid_view.FocusedRowHandle);

                    grid_view.Focus();

                    if (parent_form != null)
                    {
                        update_mapping_labels();
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the focused item with the one before it in data_list and moves focus along with
        /// it. Example: the item at index 3 is removed and reinserted at 2, then row 2 is focused.
        /// </summary>
        void handle_move_up()
        {
            int target_row = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

            // Excludes the first item, which cannot move up, and a -1 index from an invalid
            // focused handle.
            if (target_row >= 1 &&
                target_row < data_list.Count)
            {
                object moved_item = data_list[target_row];

                data_list.Remove(moved_item);

                data_list.Insert(target_row - 1, moved_item);

                grid_control.RefreshDataSource();

                grid_view.RefreshData();

                grid_view.Focus();

                // Focus follows the moved item to its new position.
                grid_view.FocusedRowHandle = grid_view.GetRowHandle(target_row - 1);
            }
        }

        /// <summary>
        /// Swaps the focused item with the one after it. Example: with 5 items, index 2 moves to 3,
        /// while index 4, the last, is not moved.
        /// </summary>
        void handle_move_down()
        {
            int target_row = grid_view.GetDataSourceRowIndex(grid_view.FocusedRowHandle);

            if (target_row >= 0 &&
                target_row < data_list.Count - 1)
            {
                object moved_item = data_list[target_row];

                data_list.Remove(moved_item);

                data_list.Insert(target_row + 1, moved_item);

                grid_control.RefreshDataSource();

                grid_view.RefreshData();

                grid_view.Focus();

                grid_view.FocusedRowHandle = grid_view.GetRowHandle(target_row + 1);
            }
        }

        /// <summary>
        /// Reapplies layout visibility and grid options for the current edit_mode and flags, then
        /// restores the row handle captured on entry. Click handlers are detached before being
        /// attached, so repeated calls leave exactly one subscription each.
        /// </summary>
        void set_item_settings()
        {
            int active_handle = grid_view.FocusedRowHandle;

            switch (edit_mode)
            {
                // Disabled mode hides the mode switch, filter and grouping areas and makes the
                // grid read-only with single row selection.
                case ITEM_EDIT_MODE.disabled:
                    {
                        cell_mode_item.Visibility = LayoutVisibility.Never;
                        row_mode_item.Visibility = LayoutVisibility.Never;
                        filter_label_item.Visibility = LayoutVisibility.Never;
                        grouping_space.Visibility = LayoutVisibility.Never;

                        this.grid_view.OptionsSelection.MultiSelect = false;
                        this.grid_view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                        //no rows should be editable
                        this.grid_view.OptionsBehavior.Editable = false;
                    }

                    break;

                // Cell mode allows in-place cell editing with cell selection, multi-select when
                // allowed, an optional auto filter row, sorting and a group panel. The mode
                // buttons show only when can_change_edit_mode is set.
                case ITEM_EDIT_MODE.cell:
                    {
                        if (can_change_edit_mode == true)
                        {
                            cell_mode_item.Visibility = LayoutVisibility.Always;
                            row_mode_item.Visibility = LayoutVisibility.Always;

                            if (allow_grouping == true)
                            {
                                grouping_space.Visibility = LayoutVisibility.Always;
                            }
                            else
                            {
                                grouping_space.Visibility = LayoutVisibility.Never;
                            }

                            cell_mode_button.Checked = true;

                            row_mode_button.Checked = false;
                        }
                        else
                        {
                            cell_mode_item.Visibility = LayoutVisibility.Never;
                            row_mode_item.Visibility = LayoutVisibility.Never;

                            if(allow_grouping == true)
                            {
                                grouping_space.Visibility = LayoutVisibility.Always;
                            }
                            else
                            {
                                grouping_space.Visibility = LayoutVisibility.Never;
                            }

                        }

                        filter_label_item.Visibility = LayoutVisibility.Never;

                        filter_space.Visibility = LayoutVisibility.Never;

                        if (allow_multi_select == true)
                        {
                            this.grid_view.OptionsSelection.MultiSelect = true;
                        }
                        else
                        {
                            this.grid_view.OptionsSelection.MultiSelect = false;
                        }

                        this.grid_view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;

                        //set editable individual cells
                        this.grid_view.OptionsBehavior.Editable = true;
                        this.grid_view.OptionsBehavior.EditingMode = GridEditingMode.Inplace;

                        this.grid_view.FocusRectStyle = DrawFocusRectStyle.RowFocus;

                        if (show_autofilter_row == true)
                        {
                            this.grid_view.OptionsCustomization.AllowFilter = true;
                            this.grid_view.OptionsView.ShowAutoFilterRow = true;
                        }
                        else
                        {
                            this.grid_view.OptionsCustomization.AllowFilter = false;
                            this.grid_view.OptionsView.ShowAutoFilterRow = false;
                        }

                        if (allow_sorting == true)
                        {
                            this.grid_view.OptionsCustomization.AllowSort = true;
                        }
                        else
                        {
                            this.grid_view.OptionsCustomization.AllowSort = false;
                        }

                        if (allow_grouping == true)
                        {
                            this.grid_view.OptionsView.ShowGroupPanel = true;
                        }
                        else
                        {
                            this.grid_view.OptionsView.ShowGroupPanel = false;
                        }

                    }

                    break;

                // Row mode is read-only with single row selection. Typed-text filtering shows in
                // filter_label unless use_caption_for_filter is set.
                case ITEM_EDIT_MODE.row:
                    {
                        if (can_change_edit_mode == true)
                        {
                            cell_mode_item.Visibility = LayoutVisibility.Always;
                            row_mode_item.Visibility = LayoutVisibility.Always;

                            grouping_space.Visibility = LayoutVisibility.Never;

                            cell_mode_button.Checked = false;

                            row_mode_button.Checked = true;
                        }
                        else
                        {
                            cell_mode_item.Visibility = LayoutVisibility.Never;
                            row_mode_item.Visibility = LayoutVisibility.Never;

                            grouping_space.Visibility = LayoutVisibility.Never;
                        }

                        //no multi-select
                        this.grid_view.OptionsSelection.MultiSelect = false;
                        this.grid_view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                        //no rows should be editable
                        this.grid_view.OptionsBehavior.Editable = false;

                        //always render whole row as active on mouse click
                        this.grid_view.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;

                        if (show_autofilter_row == true)
                        {
                            this.grid_view.OptionsCustomization.AllowFilter = true;
                            this.grid_view.OptionsView.ShowAutoFilterRow = true;
                        }
                        else
                        {
                            this.grid_view.OptionsCustomization.AllowFilter = false;
                            this.grid_view.OptionsView.ShowAutoFilterRow = false;
                        }

                        if (allow_direct_type_filtering == true)
                        {
                            // When the caption is used for the filter, the label items are not
                            // changed here, and display_filter_string writes the text to
                            // ViewCaption instead.
                            if (use_caption_for_filter == false)
                            {
                                filter_label_item.Visibility = LayoutVisibility.Always;

                                filter_label.Appearance.FontSizeDelta = font_size_delta;

                                filter_space.Visibility = LayoutVisibility.Always;
                            }
                        }
                        else
                        {
                            filter_label_item.Visibility = LayoutVisibility.Never;

                            filter_space.Visibility = LayoutVisibility.Never;
                        }

                        // These assignments override the earlier ones: row mode hides the auto
                        // filter row whatever show_autofilter_row says, and only AllowFilter
                        // follows that flag.
                        this.grid_view.OptionsView.ShowGroupPanel = false;
                        this.grid_view.OptionsView.ShowAutoFilterRow = false;

                        if (allow_sorting == true)
                        {
                            this.grid_view.OptionsCustomization.AllowSort = true;
                        }
                        else
                        {
                            this.grid_view.OptionsCustomization.AllowSort = false;
                        }

                        // The group panel, turned off just above, is shown again when grouping is
                        // allowed.
                        if (allow_grouping == true)
                        {
                            this.grid_view.OptionsView.ShowGroupPanel = true;
                        }

                        // The toolbar is hidden only when it would offer nothing: no mode switch,
                        // no auto filter and no add/remove. Other modes leave its visibility as it
                        // is.
                        if (can_change_edit_mode == false &&
                            show_autofilter_row == false &&
                            allow_add_remove_items == false)
                        {
                            toolbar_item.Visibility = LayoutVisibility.Never;
                        }
                    }

                    break;
            }

            //show add/remove actions only when allowed
            if (allow_add_remove_items == true)
            {
                add_item.Visibility = LayoutVisibility.Always;
                remove_item.Visibility = LayoutVisibility.Always;

                // Removing the handlers before adding them stops repeated calls from attaching
                // them twice.
                add_button.Click -= handle_add_item;
                remove_button.Click -= handle_remove_item;

                add_button.Click += handle_add_item;
                remove_button.Click += handle_remove_item;
            }
            else
            {
                add_item.Visibility = LayoutVisibility.Never;
                remove_item.Visibility = LayoutVisibility.Never;
            }

            if (allow_move_items_up_down == true)
            {
                move_up_item.Visibility = LayoutVisibility.Always;
                move_down_item.Visibility = LayoutVisibility.Always;

                move_up_button.Click -= handle_move_up_down_select;
                move_up_button.Click += handle_move_up_down_select;

                move_down_button.Click -= handle_move_down_down_select;
                move_down_button.Click += handle_move_down_down_select;
            }
            else
            {
                move_up_item.Visibility = LayoutVisibility.Never;
                move_down_item.Visibility = LayoutVisibility.Never;
            }

            // Restores the row focus captured at the start of the method.
            grid_view.FocusedRowHandle = active_handle;

            grid_view.Focus();

            update_mapping_labels();
        }

        /// <summary>
        /// Writes a value into every selected cell inside a BeginUpdate/EndUpdate pair, and finally
        /// keeps that pair matched even when an exception occurs. An exception ends the loop
        /// silently, leaving stored_cell_value set.
        /// </summary>
        void copy_value_to_all_selected(Object val_to_set)
        {
            try
            {
                grid_view.BeginUpdate();

                // With a stored_cell_value, that value is copied instead of the passed one
                // and the focused row is skipped, since it already holds the value; without one,
                // every selected cell receives val_to_set.
                GridCell[] the_cells = grid_view.GetSelectedCells();
                // Example with a stored value: after cells in rows 1, 2 and 3 of column Qty are
                // selected with row 1 focused, only rows 2 and 3 are written.
                for (int c = 0; c < the_cells.Length; c++)
                {
                    if (stored_cell_value == null)
                    {
                        //Standard updates
                        grid_view.SetRowCellValue(the_cells[c].RowHandle, the_cells[c].Column, val_to_set);
                    }
                    else if (grid_view.FocusedRowHandle != the_cells[c].RowHandle)
                    {
                        //the stored cell value goes to all selected cells except those of the focused row
                        grid_view.SetRowCellValue(the_cells[c].RowHandle, the_cells[c].Column, stored_cell_value);
                    }
                }

                //clear the stored cell value
                stored_cell_value = null;
            }
            catch (Exception)
            {

            }
            finally
            {
                // Data is refreshed before EndUpdate, so a single repaint shows all the written
                // values.
                grid_view.RefreshData();

                grid_view.EndUpdate();
            }
        }

        /// <summary>
        /// Colours the filter label and view caption to show the filter result: red when the filter
        /// leaves no visible rows, green otherwise. With an empty filter the colours are reset by
        /// turning UseForeColor off.
        /// </summary>
        void manage_caption()
        {
            if (filter_text.Length == 0)
            {
                filter_label.Appearance.Options.UseForeColor = false;

                grid_view.Appearance.ViewCaption.Options.UseForeColor = false;

                return;
            }

            //extreme type - if no results, show red
            if (grid_view.RowCount == 0)
            {
                filter_label.Appearance.ForeColor = Color.Red;

                filter_label.Appearance.Options.UseForeColor = true;

                grid_view.Appearance.ViewCaption.ForeColor = Color.Red;
            }
            else
            {
                filter_label.Appearance.ForeColor = Color.Green;

                filter_label.Appearance.Options.UseForeColor = true;

                grid_view.Appearance.ViewCaption.ForeColor = Color.Green;
            }

            // The caption colour set above takes effect only once UseForeColor is enabled.
            grid_view.Appearance.ViewCaption.Options.UseForeColor = true;
        }
    }
}
