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
        void display_filter_string()
        {
            //the filter is only shown in row mode with direct type filtering enabled
            if (edit_mode == ITEM_EDIT_MODE.row &&
                allow_direct_type_filtering == true)
            {
                // An empty filter string reads as "ALL" rather than an empty pair of quotes.
                if (fem.Length == 0)
                {
                    ffk.Text = "Filter: ALL";

                    if (use_caption_for_filter)
                    {
                        ffc.ViewCaption = "Filter: ALL";
                    }
                }
                else {
                    ffk.Text = "Filter : '" + fem + "'";

                    if (use_caption_for_filter)
                    {
                        ffc.ViewCaption = "Filter : '" + fem + "'";
                    }
                }

                // The filter column index is resolved once by a case-insensitive field name match
                // and cached in fee; when no column matches it stays -1 and no filter is applied.
                if (fee == -1)
                {
                    for (int c = 0; c < ffc.Columns.Count; c++)
                    {
                        if (ffc.Columns[c].FieldName.Equals(filter_column_header, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            fee = c;

                            break;
                        }
                    }
                }

                //define filter for columns - all rows with column containing such keyword should be retained (multi-part search supported)
                if (fee != -1 &&
                    fee < ffc.Columns.Count)
                {
                    // Only one to three words are turned into a filter; with four or more words
                    // none of the branches below matches and the filter from the previous
                    // keystroke stays applied. Repeated spaces produce empty parts, which count
                    // toward the total and match every row.
                    string[] parts = fem.Trim().Split(' ');
                    if (parts.Length == 1)
                    {
                        // A single word keeps rows whose column contains it anywhere; doubling
                        // each quote keeps the user's text inside the string literal of the
                        // criteria expression. Example: typing O'Hara yields like '%O''Hara%'.
                        string the_filter = $"[{ffc.Columns[fee].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        ffc.Columns[ffc.Columns[fee].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                    else if (parts.Length == 2)
                    {
                        // Two words are combined with OR, so a row is kept when the column
                        // contains either word, not both.
                        string the_filter = $"[{ffc.Columns[fee].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{ffc.Columns[fee].FieldName}] like '%" + parts[1].Replace("'", "''") + "%'";

                        ffc.Columns[ffc.Columns[fee].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                    else if (parts.Length == 3)
                    {
                        string the_filter = $"[{ffc.Columns[fee].FieldName}] like '%" + parts[0].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{ffc.Columns[fee].FieldName}] like '%" + parts[1].Replace("'", "''") + "%'";

                        the_filter += " OR ";

                        the_filter += $"[{ffc.Columns[fee].FieldName}] like '%" + parts[2].Replace("'", "''") + "%'";

                        ffc.Columns[ffc.Columns[fee].FieldName].FilterInfo = new ColumnFilterInfo(the_filter);
                    }
                }

                // The grid is refreshed so that the new column filter and label text are shown
                // before the row count is read below.
                ffb.Refresh();

                if (feh != null)
                {
                    update_mapping_labels();
                }
            }

            //extreme type - flip through label color
            manage_caption();
        }

        void remove_char_filter_string()
        {
            if (fem.Length > 0)
            {
                // Removes only the last typed character, as a backspace does, then rebuilds the
                // filter from the shorter text.
                fem = fem.Remove(fem.Length - 1, 1);

                display_filter_string();
            }
        }

        /// <summary>
        /// Returns true when the Enter key has been consumed here, false when it should be handled
        /// elsewhere.
        /// </summary>
        bool edit_on_enter_strike()
        {
            if (edit_on_enter == true &&
                edit_mode == ITEM_EDIT_MODE.row)
            {
                // With nested lists, the detail view of the focused master row decides the target:
                // a nested row is passed only when that detail view itself holds focus, otherwise
                // the master row alone is refreshed.
                if (show_nested_lists)
                {
                    ColumnView the_focused_detail_view = (ColumnView)ffc.GetDetailView(ffc.FocusedRowHandle, 0);
                    if (the_focused_detail_view == null)
                    {
                        Int32 row_idx = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

                        refresh_data_one_edit_mode_row_mode(row_idx);
                    }
                    else
                    {
                        Int32 master_row_idx = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);
                        // This is the row handle within the detail view, not a data source index.
                        Int32 nested_row_sel_idx = the_focused_detail_view.FocusedRowHandle;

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
                    Int32 row_idx = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

                    refresh_data_one_edit_mode_row_mode(row_idx);
                }

                if (fdn != null)
                {
                    fdn(this, "");
                }

                // Row mode reports the key as unhandled even after refreshing and notifying.
                return false;
            }

            if (edit_mode == ITEM_EDIT_MODE.cell)
            {
                // The first Enter on a cell opens its editor; for a combo box the list is dropped
                // down at once so a second Enter can pick a value.
                if (ffc.ActiveEditor == null)
                {
                    ffc.ShowEditor();

                    DevExpress.XtraEditors.ComboBoxEdit cbox = ffc.ActiveEditor as DevExpress.XtraEditors.ComboBoxEdit;
                    if (cbox != null)
                    {
                        cbox.ShowPopup();
                    }

                    return true;
                }

                if (ffc.ActiveEditor is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    DevExpress.XtraEditors.ComboBoxEdit cbox = ffc.ActiveEditor as DevExpress.XtraEditors.ComboBoxEdit;
                    if (cbox == null)
                    {
                        return false;
                    }

                    // Enter on an open combo list closes it and commits the value; on a closed
                    // list it reopens the editor instead.
                    if (cbox.IsPopupOpen == true)
                    {
                        cbox.ClosePopup();
                        ffc.CloseEditor();
                    }
                    else
                    {
                        ffc.ShowEditor();
                    }

                    return true;
                }

                if (!(ffc.ActiveEditor is DevExpress.XtraEditors.TextEdit))
                {
                    return false;
                }

                DevExpress.XtraEditors.TextEdit tb = ffc.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                if (tb == null)
                {
                    return false;
                }

                // Enter on an active text editor commits it; otherwise the text is selected so
                // typing replaces it.
                if (tb.IsEditorActive == true)
                {
                    ffc.CloseEditor();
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

            // The data source index is stored rather than the row handle, so the chosen item
            // survives sorting or filtering of the grid.
            selected_item_idx = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

            if (feh != null)
            {
                feh.Close();
            }

            return true;
        }

        void handle_delete_item()
        {
            if (fej != null)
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
                    // The index is taken before deletion so focus can return to the same position
                    // afterwards.
                    int target_row = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

                    //the external method manages deletion of list item of tagged list with the passed key:
                    fej(add_remove_list_index, target_row);

                    //the data source will have changed by now
                    ffb.DataSource = null;

                    ffb.DataSource = fef;

                    ffb.RefreshDataSource();

                    this.ffc.RefreshData();

                    //update the focused row index
                    // After deleting the last item the old index is past the end, so focus moves to
                    // the new last item. Example: with 5 items and item 4 deleted, 4 is
                    // clamped to 3.
                    if (target_row >= fef.Count)
                    {
                        target_row = fef.Count - 1;
                    }

                    ffc.FocusedRowHandle = ffc.GetRowHandle(target_row);

                    ffc.SelectRow(ffc.FocusedRowHandle);

                    ffc.Focus();

                    if (feh != null)
                    {
                        update_mapping_labels();
                    }
                }
            }
        }

        void handle_move_up()
        {
            int target_row = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

            // Row 0 cannot move up; an index outside the list is ignored.
            if (target_row >= 1 &&
                target_row < fef.Count)
            {
                object az = fef[target_row];

                // Remove takes the first equal element, so with duplicate items an earlier copy
                // may be the one moved.
                fef.Remove(az);

                fef.Insert(target_row - 1, az);

                ffb.RefreshDataSource();

                ffc.RefreshData();

                ffc.Focus();

                // Focus follows the item to its new position, one row higher.
                ffc.FocusedRowHandle = ffc.GetRowHandle(target_row - 1);
            }
        }

        void handle_move_down()
        {
            int target_row = ffc.GetDataSourceRowIndex(ffc.FocusedRowHandle);

            // The last row cannot move down, hence the bound of Count - 1.
            if (target_row >= 0 &&
                target_row < fef.Count - 1)
            {
                object az = fef[target_row];

                fef.Remove(az);

                fef.Insert(target_row + 1, az);

                ffb.RefreshDataSource();

                ffc.RefreshData();

                ffc.Focus();

                ffc.FocusedRowHandle = ffc.GetRowHandle(target_row + 1);
            }
        }

        void set_item_settings()
        {
            // The focused row is saved because switching selection and edit options can move
            // focus; it is restored at the end.
            int active_handle = ffc.FocusedRowHandle;

            switch (edit_mode)
            {
                case ITEM_EDIT_MODE.disabled:
                    {
                        // Disabled mode hides the mode switches and filter label and makes the
                        // grid read-only.
                        ffj.Visibility = LayoutVisibility.Never;
                        ffi.Visibility = LayoutVisibility.Never;
                        ffl.Visibility = LayoutVisibility.Never;
                        ffn.Visibility = LayoutVisibility.Never;

                        this.ffc.OptionsSelection.MultiSelect = false;
                        this.ffc.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                        //no rows should be editable
                        this.ffc.OptionsBehavior.Editable = false;
                    }

                    break;

                case ITEM_EDIT_MODE.cell:
                    {
                        if (can_change_edit_mode == true)
                        {
                            ffj.Visibility = LayoutVisibility.Always;
                            ffi.Visibility = LayoutVisibility.Always;

                            if (allow_grouping == true)
                            {
                                ffn.Visibility = LayoutVisibility.Always;
                            }
                            else
                            {
                                ffn.Visibility = LayoutVisibility.Never;
                            }

                            ffg.Checked = true;

                            ffh.Checked = false;
                        }
                        else
                        {
                            ffj.Visibility = LayoutVisibility.Never;
                            ffi.Visibility = LayoutVisibility.Never;

                            if(allow_grouping == true)
                            {
                                ffn.Visibility = LayoutVisibility.Always;
                            }
                            else
                            {
                                ffn.Visibility = LayoutVisibility.Never;
                            }

                        }

                        ffl.Visibility = LayoutVisibility.Never;

                        ffy.Visibility = LayoutVisibility.Never;

                        if (allow_multi_select == true)
                        {
                            this.ffc.OptionsSelection.MultiSelect = true;
                        }
                        else
                        {
                            this.ffc.OptionsSelection.MultiSelect = false;
                        }

                        // Cell mode selects individual cells so that values can be copied across a
                        // block of selected cells.
                        this.ffc.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;

                        //set editable individual cells
                        this.ffc.OptionsBehavior.Editable = true;
                        this.ffc.OptionsBehavior.EditingMode = GridEditingMode.Inplace;

                        this.ffc.FocusRectStyle = DrawFocusRectStyle.RowFocus;

                        if (show_autofilter_row == true)
                        {
                            this.ffc.OptionsCustomization.AllowFilter = true;
                            this.ffc.OptionsView.ShowAutoFilterRow = true;
                        }
                        else
                        {
                            this.ffc.OptionsCustomization.AllowFilter = false;
                            this.ffc.OptionsView.ShowAutoFilterRow = false;
                        }

                        if (allow_sorting == true)
                        {
                            this.ffc.OptionsCustomization.AllowSort = true;
                        }
                        else
                        {
                            this.ffc.OptionsCustomization.AllowSort = false;
                        }

                        if (allow_grouping == true)
                        {
                            this.ffc.OptionsView.ShowGroupPanel = true;
                        }
                        else
                        {
                            this.ffc.OptionsView.ShowGroupPanel = false;
                        }

                    }

                    break;

                case ITEM_EDIT_MODE.row:
                    {
                        if (can_change_edit_mode == true)
                        {
                            ffj.Visibility = LayoutVisibility.Always;
                            ffi.Visibility = LayoutVisibility.Always;

                            ffn.Visibility = LayoutVisibility.Never;

                            ffg.Checked = false;

                            ffh.Checked = true;
                        }
                        else
                        {
                            ffj.Visibility = LayoutVisibility.Never;
                            ffi.Visibility = LayoutVisibility.Never;

                            ffn.Visibility = LayoutVisibility.Never;
                        }

                        //no multi-select
                        this.ffc.OptionsSelection.MultiSelect = false;
                        this.ffc.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                        //no rows should be editable
                        this.ffc.OptionsBehavior.Editable = false;

                        //always render whole row as active on mouse click
                        this.ffc.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;

                        // These settings are overridden a few lines below, where row mode always
                        // hides the auto filter row.
                        if (show_autofilter_row == true)
                        {
                            this.ffc.OptionsCustomization.AllowFilter = true;
                            this.ffc.OptionsView.ShowAutoFilterRow = true;
                        }
                        else
                        {
                            this.ffc.OptionsCustomization.AllowFilter = false;
                            this.ffc.OptionsView.ShowAutoFilterRow = false;
                        }

                        if (allow_direct_type_filtering == true)
                        {
                            // When the caption carries the filter text, the separate filter label
                            // is not shown.
                            if (use_caption_for_filter == false)
                            {
                                ffl.Visibility = LayoutVisibility.Always;

                                ffk.Appearance.FontSizeDelta = font_size_delta;

                                ffy.Visibility = LayoutVisibility.Always;
                            }
                        }
                        else
                        {
                            ffl.Visibility = LayoutVisibility.Never;

                            ffy.Visibility = LayoutVisibility.Never;
                        }

                        this.ffc.OptionsView.ShowGroupPanel = false;
                        this.ffc.OptionsView.ShowAutoFilterRow = false;

                        if (allow_sorting == true)
                        {
                            this.ffc.OptionsCustomization.AllowSort = true;
                        }
                        else
                        {
                            this.ffc.OptionsCustomization.AllowSort = false;
                        }

                        if (allow_grouping == true)
                        {
                            this.ffc.OptionsView.ShowGroupPanel = true;
                        }

                        // The toolbar row is hidden only when it would hold no visible action at
                        // all.
                        if (can_change_edit_mode == false &&
                            show_autofilter_row == false &&
                            allow_add_remove_items == false)
                        {
                            ffs.Visibility = LayoutVisibility.Never;
                        }
                    }

                    break;
            }

            //show add/remove actions only when allowed
            if (allow_add_remove_items == true)
            {
                ffp.Visibility = LayoutVisibility.Always;
                ffr.Visibility = LayoutVisibility.Always;

                // Each handler is detached before being attached so that repeated calls to this
                // method never register it twice and one click never runs it more than once.
                ffo.Click -= handle_add_item;
                ffq.Click -= handle_remove_item;

                ffo.Click += handle_add_item;
                ffq.Click += handle_remove_item;
            }
            else
            {
                ffp.Visibility = LayoutVisibility.Never;
                ffr.Visibility = LayoutVisibility.Never;
            }

            if (allow_move_items_up_down == true)
            {
                ffu.Visibility = LayoutVisibility.Always;
                ffw.Visibility = LayoutVisibility.Always;

                fft.Click -= handle_move_up_down_select;
                fft.Click += handle_move_up_down_select;

                ffv.Click -= handle_move_down_down_select;
                ffv.Click += handle_move_down_down_select;
            }
            else
            {
                ffu.Visibility = LayoutVisibility.Never;
                ffw.Visibility = LayoutVisibility.Never;
            }

            // Restoring the handle saved at the start keeps the user on the same row after the
            // mode change.
            ffc.FocusedRowHandle = active_handle;

            ffc.Focus();

            update_mapping_labels();
        }

        void copy_value_to_all_selected(Object val_to_set)
        {
            try
            {
                ffc.BeginUpdate();

                // With a stored cell value in fez, that value is copied instead of the passed one
                // and the focused row is skipped, since it already holds the value; without one,
                // every selected cell receives val_to_set.
                GridCell[] the_cells = ffc.GetSelectedCells();
                for (int c = 0; c < the_cells.Length; c++)
                {
                    if (fez == null)
                    {
                        //Standard updates
                        ffc.SetRowCellValue(the_cells[c].RowHandle, the_cells[c].Column, val_to_set);
                    }
                    else if (ffc.FocusedRowHandle != the_cells[c].RowHandle)
                    {
                        //the stored cell value goes to all selected cells except those of the focused row
                        ffc.SetRowCellValue(the_cells[c].RowHandle, the_cells[c].Column, fez);
                    }
                }

                //clear the stored cell value
                fez = null;
            }
            catch (Exception)
            {

            }
            finally
            {
                // Refreshing and ending the update run even after a failure, so the grid is never
                // left locked in BeginUpdate.
                ffc.RefreshData();

                ffc.EndUpdate();
            }
        }

        void manage_caption()
        {
            // An empty filter resets both label and caption to their default colours.
            if (fem.Length == 0)
            {
                ffk.Appearance.Options.UseForeColor = false;

                ffc.Appearance.ViewCaption.Options.UseForeColor = false;

                return;
            }

            //extreme type - if no results, show red
            if (ffc.RowCount == 0)
            {
                ffk.Appearance.ForeColor = Color.Red;

                ffk.Appearance.Options.UseForeColor = true;

                ffc.Appearance.ViewCaption.ForeColor = Color.Red;
            }
            else
            {
                ffk.Appearance.ForeColor = Color.Green;

                ffk.Appearance.Options.UseForeColor = true;

                ffc.Appearance.ViewCaption.ForeColor = Color.Green;
            }

            ffc.Appearance.ViewCaption.Options.UseForeColor = true;
        }
    }
}
