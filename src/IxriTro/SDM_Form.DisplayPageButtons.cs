/*
 * Drives the display-page editor of the form: an edit list is bound to the configuration's
 * Display_Pages collection, and its focused row becomes the shared selected_page_index that the
 * preview, the custom-page panel and the object editor read. edit_update is the usual refresh
 * path: it renumbers custom page reference indices, re-reads the focus, shows or hides the custom
 * panel, reloads the preview and then redraws the 24 thumbnails. Thumbnails are redrawn only for
 * pages whose requires_visual_update flag is set, and update_thumbnails clears that flag
 * afterwards, so anything that changes a page must set the flag again. Twenty-four grid buttons
 * map to page indices 0–23 and add a page when they point past the end of the list. The rest of
 * the file sets up the data settings tree and its tooltips and state icons, opens the firmware and
 * GPS updater dialogs, handles the update checker's events and loads the support form HTML.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Language;
using Valralio.Shared;
using Valralio.Shared.EditHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxriTro
{
    public partial class SDM_Form : DevExpress.XtraEditors.XtraForm
    {
        #region Edit Object Helpers

        /// <summary>Edits a property within the currently selected display object</summary>
        private void Edit_Object(int page)
        {
            // The page argument is an index into the selected page's Settings list of display
            // objects, not a page index; the page itself comes from the focused row of the edit
            // list.
            Valralio.SDM_V2.Valralio_Config_V2 cfg = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;

            //determine which object is currently selected
            int focused = edit_list.Get_Focused_Row_Handle();

            //focused is not valid - return
            if (focused < 0 || focused >= cfg.Display_Pages.Count)
            {
                // An out-of-range focus returns here before selected_page_index is touched, so the
                // previous selection stays in place.
                return;
            }
            // Assigned only after the range check, so update_page_viewer below always indexes an
            // existing page.
            selected_page_index = focused;

            //get the current page and ignore it unless it is a custom page
            Valralio.SDM_V2.Display_Pages.Display_Page_V2 disp = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[selected_page_index];
            // Only custom pages hold editable display objects; standard pages return without any
            // change.
            if (!disp.is_custom)
            {
                return;
            }
            // An object index past the end returns without editing; for example, with 3 objects in
            // Settings a page value of 3 returns here.
            if (page >= disp.Settings.Count)
            {
                return;
            }

            //edit the selected object
            Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj bObj = (Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj)disp.Settings[page];
            // SDM_Form_load has the Action<string> shape, so it can be handed to the property
            // editor as the after-change callback; it only refreshes the preview.
            Action<System.String> after_change = SDM_Form_load;
            // SELECTED is set before the preview refresh and cleared only after
            // Edit_Object_Properties returns, so the flag is raised just while the property editor
            // is open.
            bObj.SELECTED = true;
            update_page_viewer();
            bObj.Edit_Object_Properties(after_change, null);
            bObj.SELECTED = false;
            // Flags the page so the next update_thumbnails redraws its thumbnail; without this,
            // the edit would not show on the main display thumbnails.
            disp.requires_visual_update = true;
        }

        #region Page Management Button Events
        private void add_page_button_Click(object sender, EventArgs e)
        {
            // Passes false, while select_index passes true when a click lands on an empty
            // thumbnail slot.
            Add_Page(false);
        }

        private void delete_page_button_Click(object sender, EventArgs e)
        {
            Delete_Page();
        }

        private void move_page_up_button_Click(object sender, EventArgs e)
        {
            Move_Page_Up();
        }

        private void move_page_down_button_Click(object sender, EventArgs e)
        {
            Move_Page_Down();
        }

        private void copy_page_button_Click(object sender, EventArgs e)
        {
            Copy_Page();
        }

        private void edit_page_button_Click(object sender, EventArgs e)
        {
            Edit_Custom_Page();
        }

        private void page_preview_MouseClick(object sender, MouseEventArgs e)
        {
            // The whole mouse event, including the click position on the zoomed preview, is passed
            // on unchanged.
            Preview_Object_Select(e);
        }
        #endregion

        #region Button Click Events [Two Columns]
        /// <summary>
        /// Buttons are named by row and column of a two-column grid, and the index is (row - 1) * 2
        /// + (column - 1); for example, edit_page_3_2 gives (3 - 1) * 2 + 1 = 5.
        /// </summary>
        private void edit_page_1_1_button_Click(object sender, EventArgs e)
        {
            select_index(0);
        }

        private void edit_page_1_2_button_Click(object sender, EventArgs e)
        {
            select_index(1);
        }

        private void edit_page_2_1_button_Click(object sender, EventArgs e)
        {
            select_index(2);
        }

        private void edit_page_2_2_button_Click(object sender, EventArgs e)
        {
            select_index(3);
        }

        private void edit_page_3_1_button_Click(object sender, EventArgs e)
        {
            select_index(4);
        }

        private void edit_page_3_2_button_Click(object sender, EventArgs e)
        {
            select_index(5);
        }

        private void edit_page_4_1_button_Click(object sender, EventArgs e)
        {
            select_index(6);
        }

        private void edit_page_4_2_button_Click(object sender, EventArgs e)
        {
            select_index(7);
        }

        private void edit_page_5_1_button_Click(object sender, EventArgs e)
        {
            select_index(8);
        }

        private void edit_page_5_2_button_Click(object sender, EventArgs e)
        {
            select_index(9);
        }

        private void edit_page_6_1_button_Click(object sender, EventArgs e)
        {
            select_index(10);
        }

        private void edit_page_6_2_button_Click(object sender, EventArgs e)
        {
            select_index(11);
        }

        private void edit_page_7_1_button_Click(object sender, EventArgs e)
        {
            select_index(12);
        }

        private void edit_page_7_2_button_Click(object sender, EventArgs e)
        {
            select_index(13);
        }

        private void edit_page_8_1_button_Click(object sender, EventArgs e)
        {
            select_index(14);
        }

        private void edit_page_8_2_button_Click(object sender, EventArgs e)
        {
            select_index(15);
        }

        private void edit_page_9_1_button_Click(object sender, EventArgs e)
        {
            select_index(16);
        }

        private void edit_page_9_2_button_Click(object sender, EventArgs e)
        {
            select_index(17);
        }

        private void edit_page_10_1_button_Click(object sender, EventArgs e)
        {
            select_index(18);
        }

        private void edit_page_10_2_button_Click(object sender, EventArgs e)
        {
            select_index(19);
        }

        private void edit_page_11_1_button_Click(object sender, EventArgs e)
        {
            select_index(20);
        }

        private void edit_page_11_2_button_Click(object sender, EventArgs e)
        {
            select_index(21);
        }

        private void edit_page_12_1_button_Click(object sender, EventArgs e)
        {
            select_index(22);
        }

        private void edit_page_12_2_button_Click(object sender, EventArgs e)
        {
            // Button 12_2 gives index 23, the last of the 24 thumbnail slots that
            // update_thumbnails fills.
            select_index(23);
        }
        #endregion
        #endregion




        #region Device Pages Helpers

        /// <summary>Stores the focused row as the selected page and refreshes the edit features</summary>
        private void select_focused_page()
        {
            // The handle may be negative when no row is focused; edit_update reads it again and
            // range-checks it before using it.
            selected_page_index = edit_list.Get_Focused_Row_Handle();
            edit_update();
        }

        /// <summary>Updates the Edit Pages list with the pages within the display pages collection</summary>
        private void update_editlist()
        {
            // The refresh runs before the list is cleared and rebound, so it works from the focus
            // that existed before this rebuild.
            edit_update();
            update_page_count_text();
            // Escape in the list does not close the parent form.
            edit_list.close_parent_form_on_escape = false;

            //------------------ control declaration and user interface behavior settings
            edit_list.edit_on_double_click = true;
            // Together with start_with_all_columns_hidden, only the columns added below by key are
            // shown.
            edit_list.font_size_delta = 2;
            edit_list.start_with_all_columns_hidden = true;
            edit_list.selection_indicator_visible = false;

            //NOTE:the list must first be cleared before the columns are set as otherwise a defect manifests!
            edit_list.Clear_All_Lists();

            // Columns are addressed by key, and the same key appears in several calls to stack
            // options on one column: visibility plus centring here, and visibility, bold font and
            // a yellow background at alpha 32 for the next key.
            edit_list.Add_Visible_Column("^CTRL-VAR26/1");
            edit_list.Add_Center_Aligned_Column("^CTRL-VAR26/1");

            edit_list.Add_Visible_Column("^VAR26/10");
            edit_list.Add_FontStyle_Column("^VAR26/10", System.Drawing.FontStyle.Bold);
            edit_list.Add_Colored_Column("^VAR26/10", Color.FromArgb(32, Color.Yellow));
            edit_list.Add_Visible_Column("^CTRL-VAR26/3");
            // Further keys are made visible without extra styling.
            edit_list.Add_Visible_Column("^CTRL-VAR26/2");

            // Adds a translucent red (alpha 32) cell colour on the bold column, tied to a second
            // key; the true flag and Color.Empty are passed as given.
            edit_list.Add_Colored_Cell("^VAR26/10", "^COLORLIST-VAR26/4", true, Color.FromArgb(32, Color.Red), Color.Empty);

            // Bound by reference to the configuration's own Display_Pages, so a row handle is used
            // directly as an index into that collection throughout this file.
            edit_list.Set_DataList(ref ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages);

            //setup the action to be taken when the selection changes
            edit_list.Set_Row_Selection_Changed_Action(Page_Config_Row_Selection_Changed);

            //setup the action to be taken when editing
            edit_list.Set_After_Edit_Action(Page_Config_Edit);

            //------------------ behaviour exception overrides
            edit_list.Set_Parent_Form(this);
            // Stops the list from resizing the parent form after Set_Parent_Form has linked it.
            edit_list.parent_auto_resize = false;

            //auto adjust column widths for edit list
            edit_list.Best_Fit_Columns();
        }



        /// <summary>Updates widgets based on the currently selected page view in the display pages collection</summary>
        private void edit_update()
        {
            // Reference indices are renumbered first, so they follow the current page order after
            // adds, deletes or moves and before anything is redrawn.
            update_custom_page_ref_indices();

            // With no pages, the panel and preview keep their state; update_thumbnails below also
            // does nothing on an empty collection.
            if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count > 0)
            {
                //pre-process - set the visibility of the edit buttons
                Valralio.SDM_V2.Valralio_Config_V2 cfg = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;

                // Overwrites selected_page_index even with a negative or out-of-range handle; the
                // check below keeps such a value from reaching update_page_viewer.
                selected_page_index = edit_list.Get_Focused_Row_Handle();
                if (selected_page_index >= 0 && selected_page_index < cfg.Display_Pages.Count)
                {
                    if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[selected_page_index]).is_custom)
                    {
                        // The extra edit panel is shown only while the focused page is custom.
                        this.edit_page_panel3.Visible = true;
                    }
                    else
                    {
                        this.edit_page_panel3.Visible = false;
                    }
                    // Reached only with a valid index, which update_page_viewer needs because it
                    // does no range check of its own.
                    update_page_viewer();
                }
            }
            // Runs whenever pages exist, even when the focus is invalid, so flagged thumbnails
            // still update.
            update_thumbnails();
        }


        /// <summary>Updates left side page viewer with the selected page</summary>
        private void update_page_viewer()
        {
            // Indexes Display_Pages with selected_page_index without a check; callers such as
            // edit_update and Edit_Object validate it first, while SDM_Form_load uses whatever
            // value is already stored. The hotspots of the page are kept alongside its image.
            Valralio.SDM_V2.Valralio_Config_V2 cfg = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;

            //keep the hotspots of the selected page
            this.page_hotspots = ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[selected_page_index]).Hotspots;

            //update the picture
            this.page_preview.Image = ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[selected_page_index]).Page_View;
            // Zoom scales the page image to fit the picture box while keeping its aspect ratio.
            this.page_preview.SizeMode = PictureBoxSizeMode.Zoom;
        }



        /// <summary>Updates the main display thumbnails with list view bitmaps to show the current pages configuration</summary>
        private void update_thumbnails()
        {
            // With zero pages the loop is skipped entirely, so the thumbnail images keep whatever
            // they last showed.
            if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count > 0)
            {
                Valralio.SDM_V2.Valralio_Config_V2 cfg = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;

                //update all 24 thumbnails
                for (int i = 0; i < 24; i++)
                {
                    // pv stays null unless a flagged page supplies its Page_View; found decides
                    // whether this slot is touched at all.
                    System.Drawing.Bitmap pv = null;
                    //set local visual updates
                    bool found = false;
                    // For an existing page, only a flagged page gives an image. Every slot at or
                    // past the page count is cleared, and both branches below do the same; for
                    // example, with 5 pages, slots 0–4 update only if flagged and slots 5–23 are
                    // always set to null.
                    if (i < cfg.Display_Pages.Count)
                    {
                        //only update what requires it
                        if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[i]).requires_visual_update == true)
                        {
                            pv = ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[i]).Page_View;
                            found = true;
                        }
                    }
                    else
                    {
                        //the rest of the pages should be cleared
                        if (i == cfg.Display_Pages.Count)
                        {
                            found = true;
                            pv = null;
                        }
                        else
                        {
                            found = true;
                            pv = null;
                        }
                    }
                    // found is false only for an existing page without the flag, whose thumbnail
                    // is then left unchanged.
                    if (found == true)
                    {
                        //update the respective bitmap
                        switch (i)
                        {
                            // Slot i is shown by the control page_(i + 1), so index 0 goes to
                            // page_1 and index 23 to page_24.
                            case 0:
                                this.page_1.Image = pv;
                                break;

                            case 1:
                                this.page_2.Image = pv;
                                break;

                            case 2:
                                this.page_3.Image = pv;
                                break;

                            case 3:
                                this.page_4.Image = pv;
                                break;

                            case 4:
                                this.page_5.Image = pv;
                                break;

                            case 5:
                                this.page_6.Image = pv;
                                break;

                            case 6:
                                this.page_7.Image = pv;
                                break;

                            case 7:
                                this.page_8.Image = pv;
                                break;

                            case 8:
                                this.page_9.Image = pv;
                                break;

                            case 9:
                                this.page_10.Image = pv;
                                break;

                            case 10:
                                this.page_11.Image = pv;
                                break;

                            case 11:
                                this.page_12.Image = pv;
                                break;

                            case 12:
                                this.page_13.Image = pv;
                                break;

                            case 13:
                                this.page_14.Image = pv;
                                break;

                            case 14:
                                this.page_15.Image = pv;
                                break;

                            case 15:
                                this.page_16.Image = pv;
                                break;

                            case 16:
                                this.page_17.Image = pv;
                                break;

                            case 17:
                                this.page_18.Image = pv;
                                break;

                            case 18:
                                this.page_19.Image = pv;
                                break;

                            case 19:
                                this.page_20.Image = pv;
                                break;

                            case 20:
                                this.page_21.Image = pv;
                                break;

                            case 21:
                                this.page_22.Image = pv;
                                break;

                            case 22:
                                this.page_23.Image = pv;
                                break;

                            case 23:
                                this.page_24.Image = pv;
                                break;
                        }
                    }

                    //set the visual update to false
                    if (i < cfg.Display_Pages.Count)
                    {
                        ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[i]).requires_visual_update = false;
                    }
                }
            }
        }

        /// <summary>Checks whether the current list of Customs has reached the Device Memory limit</summary>
        private bool Mem_Compliance_Check()
        {
            //count number of Customs within the display directory struc
            int customs = 0;

            // Counts the is_custom pages and returns true when that count has reached
            // DEV_max_custom_pages, so true means no room is left; for example, with a maximum of
            // 4 and 4 custom pages the result is true.
            for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count; i++)
            {
                if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages[i]).is_custom)
                {
                    customs++;
                }
            }


            //check whether the customs have reached the max allowed
            if (customs >= ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DEV_max_custom_pages)
            {
                return true;
            }
            return false;
        }

        /// <summary>Checks whether a page with the same layout already exists within the display pages structure</summary>
        private bool Dupe_Page_Check(Valralio.SDM_V2.Display_Pages.Display_Page_V2 test_page)
        {
            //count the number of matching layouts within the display directory struc

            int dupes = 0;
            // Compares layout_description strings with Equals, which is ordinal and
            // case-sensitive; a page already in the collection matches itself, and any single
            // match makes the result true.
            for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count; i++)
            {
                if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages[i]).layout_description.Equals(test_page.layout_description))
                {
                    dupes++;
                }
            }

            if (dupes >= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>Returns the focused display page and the number of custom pages placed before it</summary>
        private Valralio.SDM_V2.Display_Pages.Display_Page_V2 Get_Custom_Page_At_Index(out int idx)
        {
            // Both values are reset to 0 first, so an empty collection returns null with idx 0 and
            // selected_page_index 0.
            selected_page_index = 0;
            idx = 0;

            Valralio.SDM_V2.Valralio_Config_V2 cfg = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;
            if (cfg.Display_Pages.Count <= 0)
            {
                // No pages means no focused page to return.
                return null;
            }

            //grab the focused index from the edit list (sorted so this needs to be recalled)
            int focused = edit_list.Get_Focused_Row_Handle();
            // Counting below uses the focused index only when it is valid; otherwise
            // selected_page_index stays 0 and the loop counts nothing.
            if (focused >= 0 && focused < cfg.Display_Pages.Count)
            {
                selected_page_index = focused;
            }

            //count the custom pages before the selected page
            for (int k = 0; k < selected_page_index; k++)
            {
                if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[k]).is_custom)
                {
                    // idx counts custom pages strictly before the focused one; for example, with
                    // [custom, standard, custom, custom] and focus on index 3, idx becomes 2.
                    idx++;
                }
            }

            if (focused < 0 || focused >= cfg.Display_Pages.Count)
            {
                // Returns null for an invalid focus, with idx at 0.
                return null;
            }

            //send back the page at the focused index
            selected_page_index = focused;
            // The same page that the count was made against is returned.
            return (Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[selected_page_index];
        }

        /// <summary>Updates the saved pages count text with the maximum pages allowed</summary>
        private void update_page_count_text()
        {
            // Builds the label as resource prefix + page count + middle resource + maximum; for
            // example, 7 saved pages with a maximum of 24 give prefix, "7", middle, "24".
            int max_pages = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DEV_max_display_pages;

            //compose the strings
            int saved_count = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count;
            this.edit_allowed.Text = resx.st_part_1_saved1 + saved_count.ToString() + resx.st_part_1_saved2 + max_pages.ToString();
        }

        /// <summary>Updates the Custom Page Reference Index</summary>
        private void update_custom_page_ref_indices()
        {
            // Each page is offered the running counter and returns whether it took it, and the
            // counter advances only on true, so accepting pages get consecutive indices in list
            // order; for example, if only the second and fourth pages accept, they get 0 and 1.
            // The counter is cast to ushort.
            int total_custom_page_ref_counter = 0;

            for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count; i++)
            {
                //check for confirmation before updating the indices otherwise things get out of sync
                if (((Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages[i]).Set_Custom_Page_Ref_Index((ushort)total_custom_page_ref_counter))
                {
                    total_custom_page_ref_counter++;
                }
            }
        }

        /// <summary>Updates all page visuals to refresh on main display</summary>
        private void update_all_pages()
        {
            // Only sets flags; the images change on the next update_thumbnails, which then clears
            // the flags again.
            for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count; i++)
            {
                //flag all pages for a visual update
                Valralio.SDM_V2.Display_Pages.Display_Page_V2 pg = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages[i];
                pg.requires_visual_update = true;
            }
        }
        #endregion





        #region Row management within the Config Edit Control

        /// <summary>
        /// The string argument is ignored; the method exists to match the Action&lt;string&gt;
        /// callback that Edit_Object passes to the property editor.
        /// </summary>
        void SDM_Form_load(String s)
        {
            //update the left display page preview
            update_page_viewer();
        }

        /// <summary>Selects the structure from the control based on specified index</summary>
        private void select_index(int idx)
        {
            //head off accessing wrong elements within the collection
            int collected_pages_count = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count;
            // An index at or beyond the page count adds a page instead of selecting one; for
            // example, with 5 pages, clicking edit_page_3_2 (index 5) calls Add_Page(true) and
            // returns.
            if (collected_pages_count <= idx)
            {
                Add_Page(true);
                return;
            }

            //select the element in the list control
            this.edit_list.Set_Focused_Row_Handle(idx);
            // The focused row must be set before select_focused_page, because that method reads
            // the focus back from the list.
            this.edit_list.Focus();

            //update the GUI display to preview
            select_focused_page();
        }
        #endregion




        #region Edit Helper Handlers

        /// <summary>Row selection event</summary>
        private void Page_Config_Row_Selection_Changed(int c)
        {
            //update the edit features
            select_focused_page();
        }

        /// <summary>Event for any Edit Action within the list of Pages Objects</summary>
        void Page_Config_Edit(object sender, string s)
        {
            // Edited values can change the content of cells, so the columns are fitted again after
            // the refresh.
            edit_update();
            // Keeps column widths in step with the new cell content.
            this.edit_list.Best_Fit_Columns();
        }

        #endregion


        #region Gallery Support
        ///<summary>Shows a style gallery selection form with all supported options available for a device</summary>
        private int Style_Gallery_Show()
        {
            //prime the gallery level
            List<Image> imgs = new List<Image>();
            // The three lists run in parallel, so entry i of each describes Pages_Selection[i] in
            // the gallery.
            List<string> style_names = new List<string>();
            List<string> style_conf = new List<string>();

            // The device type decides how styles are labelled: this branch marks them as native or
            // unsupported, and the other marks every style as a custom add-on.
            bool sdm_49_101 = Valralio.SDM_V2.Valralio_Config_V2.isSDM100102(((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type);
            if (sdm_49_101)
            {
                //compose the standard pages
                for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Pages_Selection.Count; i++)
                {
                    Valralio.SDM_V2.Display_Pages.Display_Page_V2 pg = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Pages_Selection[i];
                    imgs.Add(pg.Page_View);
                    style_names.Add(pg.layout_description);

                    // A layout whose description contains the native marker string is labelled as
                    // working; all others are labelled as not supported on this device.
                    if (pg.layout_description.Contains(resx.device_native_str))
                    {
                        style_conf.Add(resx.device_native_working);
                    }
                    else
                    {
                        style_conf.Add(resx.device_non_supported);
                    }
                }
            }
            else
            {
                //compose the pages as custom graphics add-ons
                for (int i = 0; i < ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Pages_Selection.Count; i++)
                {
                    Valralio.SDM_V2.Display_Pages.Display_Page_V2 pg = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Pages_Selection[i];
                    imgs.Add(pg.Page_View);
                    style_names.Add(pg.layout_description);
                    // On these devices every style gets the same add-on label, whatever its
                    // description.
                    style_conf.Add(resx.add_on_custom);
                }
            }

            // Gallery images are sized to half the device screen; for example, a 480×272 screen
            // gives 240×136. The gallery's int result is returned unchanged.
            return Valralio.Shared.GallerySelectionForm.Show_Fixed_Gallery(resx.gallery_title, imgs, style_names, style_conf, ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DEV_screen_size.Width / 2, ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DEV_screen_size.Height / 2, 1);
        }


        #endregion





        #region Data Settings Tree Support

        /// <summary>Binds the tree list to the system configuration settings which must first be populated / loaded before this operation executes</summary>
        private void Data_Settings_Tree_List_Show_Valralio_Config()
        {
            //nothing to show without a configuration
            if (Valralio_Config == null)
            {
                // Nothing is bound and no handlers are attached without a configuration.
                return;
            }

            // The icon index is looked up by name once here and reused by tree_AfterExpand and
            // TreeList1_GetStateImage when they set node state images.
            this.normal_icon_index = Valralio.Shared.IconHelper.Get_Icon_Index_From_Name(this.st_tree_imglist, "ff_tquarter_32");


            this.Visual_Configuration.treeTitle = resx.tree_title;
            this.Visual_Configuration.Clear_Filter();
            ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Initialise_DataConfigTree(this.Visual_Configuration.tree, this.st_tree_imglist);
            // The configuration supplies both the tree content, in the line above, and the
            // callback for final child nodes.
            this.Visual_Configuration.Set_Final_Child_Callback(((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DataConfig_Tree_Callback);
            // The state and select images share one image list, so normal_icon_index is valid for
            // both.
            this.Visual_Configuration.tree.StateImageList = this.st_tree_imglist;
            this.Visual_Configuration.tree.SelectImageList = this.st_tree_imglist;
            // Single row selection, with the full focused row highlighted in white on DodgerBlue
            // and no separate focused cell.
            this.Visual_Configuration.tree.OptionsSelection.MultiSelect = false;
            this.Visual_Configuration.tree.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.RowSelect;
            this.Visual_Configuration.tree.OptionsView.ShowIndicator = false;
            this.Visual_Configuration.tree.OptionsView.ShowColumns = false;
            this.Visual_Configuration.tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.Visual_Configuration.tree.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.Visual_Configuration.tree.Appearance.FocusedRow.BackColor = Color.DodgerBlue;
            this.Visual_Configuration.tree.Appearance.FocusedRow.ForeColor = Color.White;
            this.Visual_Configuration.tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;

            // Matches the font size delta of 2 used for the edit list.
            this.Visual_Configuration.Set_FontSizeDelta(2);
            this.Visual_Configuration.Set_Parent_Form(this);
            this.Visual_Configuration.hide_column_separators = true;
            this.Visual_Configuration.filter_column = resx.tree_filter;
            // The tree is read-only, and only the columns named by the resource are visible; one
            // of them gets a fixed width of 100.
            this.Visual_Configuration.Set_Columns_Read_Only();
            this.Visual_Configuration.Set_Visible_Columns(resx.tree_visibility);
            this.Visual_Configuration.Set_Column_Fixed_Width(resx.tree_column_fixed_width, 100);

            //enable tooltips
            this.Visual_Configuration.show_help_tip_with_F1 = true;
            // The help column named here is the same one that
            // DefaultTooltipController_GetActiveObjectInfo reads for its hover text.
            this.Visual_Configuration.help_tip_column_name = resx.tree_help; //this is the column that contains the tooltip text strings for this tree

            //resize the tree width to give more space/importance to the value names
            this.Visual_Configuration.tree.Columns[0].BestFit();

            //resize the ExpandState to look like a correct expandable node
            this.Visual_Configuration.tree.Columns[resx.tree_filter].BestFit();

            //handle tree Expand events to set icon status correctly
            this.Visual_Configuration.tree.AfterExpand -= tree_AfterExpand;
            // Removing the handler before adding it means repeated calls of this method leave
            // exactly one subscription; removing a handler that was never added does nothing in
            // C#.
            this.Visual_Configuration.tree.AfterExpand += this.tree_AfterExpand;

            // The tooltip handler compares the tree name with the tooltip target resource, so
            // hover tooltips appear only when these two names match.
            this.Visual_Configuration.tree.Name = resx.tree_name;

            //hide the tree headers
            this.Visual_Configuration.Hide_Headers();

            //tooltip handling for the tree
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo -= DefaultTooltipController_GetActiveObjectInfo;
            // The same remove-then-add pattern keeps the tooltip handlers from being attached
            // twice.
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo += DefaultTooltipController_GetActiveObjectInfo;
            this.defaultToolTipController1.DefaultController.BeforeShow -= DefaultTooltipController_BeforeShow;
            // Both controller events are rewired in the same way.
            this.defaultToolTipController1.DefaultController.BeforeShow += DefaultTooltipController_BeforeShow;
        }

        //TOOL TIP HANDLING FOR THE DATA SETTINGS TREE LIST VIEW
        void DefaultTooltipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // The controller serves every control, so anything that is not a TreeList is ignored
            // here.
            TreeList tl = e.SelectedControl as TreeList;
            if (tl != null)
            {
                TreeList tree = (TreeList)e.SelectedControl;
                TreeListHitInfo hi = tree.CalcHitInfo(e.ControlMousePosition);
                // Every tree except the named target gets a null Info, which suppresses its
                // tooltip.
                bool nodynamictooltip = tree.Name != resx.tree_tooltip_target; //disable for all but a specific tree
                if (nodynamictooltip)
                {
                    e.Info = null;
                }
                else
                {
                    // Only hits on a cell produce a tooltip; when the help value is null, e.Info
                    // is left as it was.
                    if (hi.HitInfoType == HitInfoType.Cell)
                    {
                        object info = new TreeListCellToolTipInfo(hi.Node, hi.Column, null);
                        if (hi.Node[resx.tree_help] != null)
                        {
                            // The delimiter resource in the help text is turned into line breaks,
                            // giving a multi-line tooltip.
                            e.Info = new ToolTipControlInfo(info, hi.Node[resx.tree_help].ToString().Replace(resx.tree_help_delim, Environment.NewLine));
                        }
                    }
                }
            }
        }

        void tree_AfterExpand(object sender, NodeEventArgs e)
        {
            // Only the direct children of the node just expanded are updated; deeper levels get
            // their icons when they are expanded in turn.
            foreach (TreeListNode node in e.Node.Nodes)
            {
                //always load the normal icon from memory if its a Form based filter tree options
                object cont_with_sets_obj = node.GetValue(resx.tree_normal_icon);
                // The column value must be a boxed bool; null or false gives -1, which shows no
                // state image.
                if (((cont_with_sets_obj != null) && (bool)cont_with_sets_obj))
                {
                    node.StateImageIndex = this.normal_icon_index;
                }
                else
                {
                    // -1 clears any state image on the node.
                    node.StateImageIndex = -1;
                }

                //repaint the node for icon painting correctly
                this.Visual_Configuration.tree.InvalidateNode(node);
            }
        }

        private void TreeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Reads a different column from tree_AfterExpand but applies the same rule: true gives
            // the normal icon and null or false gives none.
            object cont_with_sets_obj = e.Node.GetValue(resx.tree_hidden_normal);

            if (((cont_with_sets_obj != null) && (bool)cont_with_sets_obj))
            {
                e.Node.StateImageIndex = this.normal_icon_index;
            }
            else
            {
                // Nodes without the flag show no state image.
                e.Node.StateImageIndex = -1;
            }
        }
        #endregion



        #region Firm Ware Updates
        void P_Firmware_Click(object sender, EventArgs e)
        {
            Firmware_Upgrade();
        }

        private void Firmware_Upgrade()
        {
            // The form is dimmed to 0.6 before the modal updater opens and is restored by Close
            // after ShowDialog returns.
            Valralio.Shared.FormDim formDim = new Valralio.Shared.FormDim(this, 0.6); //dims the background to level 0.6
            formDim.Shadow();

            //select the proper firmware updater type
            if (Valralio_Config != null && Valralio_Config is Valralio.SDM_V2.PBC_Pro_Config_V2)
            {
                // A PBC_Pro configuration gets an updater for that device type with the true flag;
                // every other configuration, including null, gets UNKNOWN with false. Both use
                // USB.
                Valralio.SDM_V2.FirmwareUpdater OHman = new Valralio.SDM_V2.FirmwareUpdater(Valralio.SDM_V2.COMMS.DEVICE_Comms.COM_INTERFACE.USB, Valralio.SDM_V2.Valralio_Config_V2.DEVICE_TYPE.PBC_Pro, true);
                OHman.ShowDialog();
            }
            else
            {
                Valralio.SDM_V2.FirmwareUpdater OHman = new Valralio.SDM_V2.FirmwareUpdater(Valralio.SDM_V2.COMMS.DEVICE_Comms.COM_INTERFACE.USB, Valralio.SDM_V2.Valralio_Config_V2.DEVICE_TYPE.UNKNOWN, false);
                OHman.ShowDialog();
            }
            // Brings the form back to the front after the modal dialog closes, before the dimming
            // is removed.
            this.BringToFront();

            formDim.Close();
        }

        void P_Rib_Check_Ver_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Switches to the progress tab before the update check starts, so the updater shows on
            // that page.
            this.dataTabControl.SelectedTabPage = this.progress;

            autoUpdate.ForceCheckForUpdate();
            autoUpdate.Show();
        }

        /// <summary>
        /// Reads autoUpdate.Version and discards it; any exception from the read is caught so it
        /// does not escape the event.
        /// </summary>
        void autoUpdate_NoUpdatesFound(object sender, EventArgs e)
        {
            //version update
            try
            {
                string s = autoUpdate.Version;
            }
            catch (Exception ex)
            {
                var not_used = ex.Message;
            }
        }

        /// <summary>
        /// Same pattern: Version is read and any exception is swallowed.
        /// </summary>
        void autoUpdate_IsUpdateRequired(object sender, wyDay.Controls.SuccessArgs e)
        {
            try
            {
                string s = autoUpdate.Version;
            }
            catch (Exception ex)
            {
                var not_used = ex.Message;
            }
        } //successful network connection to the patching server

        /// <summary>
        /// Same pattern on failure: Version is read and any exception is swallowed.
        /// </summary>
        void autoUpdate_OperationFailed(object sender, wyDay.Controls.FailArgs e)
        {
            try
            {
                string s = autoUpdate.Version;
            }
            catch (Exception ex)
            {
                var not_used = ex.Message;
            }
        } //un-successful network connection to patch server 

        void autoUpdate_DebugText(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the message box is rethrown unchanged with its stack trace.
                MessageBox.Show(resx.debug_message, resx.debug_text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch (Exception)
            {
                throw;
            }
        }

        void autoUpdaterWin_updateStepOn(object sender, wyDay.Controls.FailArgs e)
        {
            //data not required at the moment
        }

        void Set_Support_Form_Contents()
        {
            // The file is looked for in the application base directory and read whole; the literal
            // font path is replaced by a space before the text is set as HTML.
            string support_fpath = AppDomain.CurrentDomain.BaseDirectory + "external_support_form.html";
            if (System.IO.File.Exists(support_fpath))
            {
                this.rtf_support_form.HtmlText = File.ReadAllText(support_fpath).Replace("/c/WINDOWS/Fonts/ARIALN.TTF", " ");

                //stylise
                DevExpress.XtraRichEdit.API.Native.CharacterProperties txt = this.rtf_support_form.Document.BeginUpdateCharacters(this.rtf_support_form.Document.Range);
                txt.FontName = "Arial";
                txt.FontSize = 9;
                this.rtf_support_form.Document.EndUpdateCharacters(txt);
            }
            else
            {
                // Without the file, a short fixed HTML notice is shown instead.
                this.rtf_support_form.HtmlText = "<font face=\"arial\">Service Help Not Available at the Moment</font>";
            }
        }

        #endregion

        #region Help Handlers

        private void Help_Action(object sender, EventArgs e)
        {
            // The handler only forwards to Show_Help.
            this.Show_Help();
        }
        #endregion





        #region Software Updates Handling




        private void Show_Help()
        {
            //dvc specific comms mode
            Valralio.SDM_V2.COMMS.DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());
            ToggleActivity(true);
        }


        #endregion


        #region GPS Firmware Update
        void P_GPSFirmware_Click(object sender, EventArgs e)
        {
            //Show the GPS Firmware Update Form
            Valralio.SDM_V2.GPSFirmwareUpdater frm = new Valralio.SDM_V2.GPSFirmwareUpdater(Valralio.SDM_V2.COMMS.DEVICE_Comms.COM_INTERFACE.USB)
            {
                Enabled = true
            };

            //show the GPS firmware update form
            frm.ShowDialog();
        }
        #endregion
    }
}
