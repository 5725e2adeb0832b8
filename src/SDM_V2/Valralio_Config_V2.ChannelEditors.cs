/*
 * Opens modal list editors for the configuration's actions, intern and combustion channels, math
 * channels, 2D math tables, user flags and race tracks. Most editors copy the live list into the
 * shared templist field, bind an EditListControl to it, and show the form with ShowDialog. When
 * the dialog closes, they clear the live list and refill it from templist. Intern and combustion
 * channels are bound straight to their live lists instead. The Add_* and Remove_* callbacks act on
 * templist, so they only make sense while the matching editor has just filled it, and every editor
 * except the tracks list then calls Compile_Configuration.
 */
namespace Valralio.SDM_V2
{
    #region USING STATEMENTS

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Valralio.Shared;
    using Valralio.SDM_V2.DataTypes;
    #endregion
    public partial class Valralio_Config_V2
    {
        #region FORM: VALRALIO_CONFIG_V2 - Show_Actions (Tab: ACTIONS)

        /*

        TAB: Actions
        LAYOUT:
        
        |---------------------------------------------------- 001 ACTION_NAME  ----|
        | ENABLED        : FALSE             EXECUTION_METHOD : On Warning         |

        */

        public void Show_Actions()
        {
            // Clear the Temp List
            templist.Clear();

            // Used chosen order for list to make ListEditor display proper order
            templist = new BindingList<Object>();
            
            // Copies the live actions into a fresh BindingList in index order, so the editor
            // starts with the stored order; each element must be an ACTION_Item or the cast
            // throws.
            for (int i = 0; i < ACTIONS.Count ; i++ )
            {
                ACTION_Item A = (ACTION_Item)ACTIONS[i];
                templist.Add(A);
            }

            // Ok, lets start setting up the Form and the Form Container Control...
            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "ACTIONS";

            // templist is passed by ref, so the control receives the field itself rather than a
            // copy of its current reference.
            EditListControl ELC = new EditListControl(ref templist, F);
            
            F.ShowIcon = true;
            F.Icon = Get_Icon_From_Image("Valralio_Notification");
            ELC.allow_add_remove_items = true;
            ELC.Set_Add_Button_Action(Add_Action, "Add Action");
            ELC.Set_Remove_Button_Action(Remove_Action, "Remove Action");
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = false;
            ELC.font_size_delta = 1;
            // With every column hidden first, only the columns added below are shown, in the order
            // they are added.
            ELC.start_with_all_columns_hidden = true;
            // The _idx column and its DarkOrange highlighting are only set up when compare_config
            // is not null.
            if (compare_config != null)
            {
                ELC.Add_Visible_Column("_idx");
                ELC.Add_FontStyle_Column("_idx", System.Drawing.FontStyle.Bold);
                ELC.Add_Center_Aligned_Column("_idx");
                ELC.Add_Colored_Cell("_idx", "_changed" , true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
            }
            ELC.Add_Visible_Column("name");
            ELC.Add_Visible_Column("enabled");
            ELC.Add_Visible_Column("execution_method");
            // Alpha 32 of 255 gives the name column a faint yellow tint rather than solid yellow.
            ELC.Add_Colored_Column("name", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));
            ELC.Add_FontStyle_Column("name", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("name", "enabled", true, System.Drawing.Color.FromArgb(32, System.Drawing.Color.Red), System.Drawing.Color.Empty);
            ELC.Add_Custom_Caption("Actions");
            ELC.fix_top_side = true;
            F.Controls.Add(ELC);
            
            // ShowDialog is modal, so the write-back below runs only after the user closes the
            // form.
            F.ShowDialog();

            // Clear the List
            ACTIONS.Clear();
            
            // Flip the added/edited items over to the real list
            for (int i = 0; i < templist.Count; i++)
            {
                // The live list is rebuilt from templist in templist's order, so any item added or
                // removed through the callbacks lands in ACTIONS here; a non-ACTION_Item in
                // templist would throw on this cast.
                ACTIONS.Add((ACTION_Item)templist[i]);
            }

            // Runs once the edited actions are back in ACTIONS.
            Compile_Configuration();
        }

        /// <summary>
        /// Add callback for the actions editor; both parameters are ignored, and the new item is
        /// appended to templist whatever row is selected.
        /// </summary>
        public void Add_Action(int listidx, int index)
        {
            Int32 i = templist.Count;
            // The loop body ends in return, so this acts as an if: with 5 items and
            // DEV_max_actions of 5, the body is skipped and the warning below is shown.
            while(i < DEV_max_actions)
            {
                ACTION_Item A = new ACTION_Item(this);
                // The item is edited before it joins templist, and it is appended after Edit
                // returns whatever happened there.
                A.Edit();
                templist.Add(A);
                return;
            }
            MBox.WarningMessage("", "The Maximum ACTIONS is currently configured to " + DEV_max_actions.ToString() + 
                                    ".\nIf you need more, please sign in with a developer account.");
        }

        /// <summary>
        /// Remove callback for the actions editor; only index is used, and idx is assigned but
        /// never read.
        /// </summary>
        public void Remove_Action(int listidx, int index)
        {
            Int32 idx = index;
            // A loop that runs once, so that break can leave the block early as a guard.
            for (int i = 0; i < 1; i++)
            {
                // An index of -1, or one at or past Count, removes nothing.
                if (index < 0) break;                       // Bounds check
                if (index >= templist.Count) break;       // Bounds check

                templist.RemoveAt(index);
            }
        }
        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_Intern_Channels (Tab: INTERN CHANNELS & USER CHANNELS)
        /*
        INTERN_CHANNELS:

        |----#----|------CHANNEL NAME-------|                          |    RANGE      |    USER      |
        |    1    | BOOST_PRESSURE_DRIVER    | Boost Pressure Driver    | 0.0000 - 7.000| <set on/off> |
        |    2    | MAN_AIR_PRESSURE         | Manifold Air Pressure    | 0.0000 - 7.000| <set on/off> |

        */

        public void Show_Intern_Channels()
        {
            // Returns before any form is built when there are no intern channels.
            if (this.INT_Channels.Count <= 0) return;

            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "INTERN CHANNELS";
            
            // Bound directly to INT_Channels with no temp copy, so edits act on the live list and
            // no write-back step follows.
            EditListControl ELC = new EditListControl(ref INT_Channels, F);
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = true;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            // Unlike the add/remove editors, intern channels can be toggled with a right-click,
            // and no add or remove buttons are set.
            ELC.toggle_enable_with_rightclick = true;
            ELC.font_size_delta = 1;

            ELC.start_with_all_columns_hidden = true;
            if (compare_config != null)
            {
                ELC.Add_Visible_Column("_idx");
                ELC.Add_FontStyle_Column("_idx", System.Drawing.FontStyle.Bold);
                ELC.Add_Center_Aligned_Column("_idx");
                ELC.Add_Colored_Cell("_idx", "_changed", true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
            }
            ELC.Add_Visible_Column("idx");
            ELC.Add_Visible_Column("CHANNEL_ID");
            ELC.Add_Visible_Column("label");
            ELC.Add_Visible_Column("range");
            
            ELC.Add_Visible_Column("_enabled");
            ELC.Add_Visible_Column("used_in");

            ELC.Add_Colored_Column("label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));
            ELC.Add_FontStyle_Column("label", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("label", "enabled", true, System.Drawing.Color.FromArgb(32, System.Drawing.Color.Red), System.Drawing.Color.Empty);
            ELC.Add_Colored_Cell("CHANNEL_ID", "CHANNEL_ID", true, System.Drawing.Color.FromArgb(64, System.Drawing.Color.LimeGreen), System.Drawing.Color.Empty);

            // Groups rows by CHANNEL_ID and keeps those groups from collapsing.
            ELC.group_column_name = "CHANNEL_ID";
            ELC.group_column_disable_collapse = true;
                
            F.Controls.Add(ELC);

            F.ShowDialog();

            Compile_Configuration();
        }
        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_COMBUSTION_METER Channels

        /*
        COMBUSTION_CHANNELS:

        |----#----|------CHANNEL NAME-------|                          |   RANGE       |    USER      |
        |    1    | BOOST_PRESSURE_DRIVER    | Boost Pressure Driver    | 0.0000 - 7.000| <set on/off> |
        |    2    | MAN_AIR_PRESSURE         | Manifold Air Pressure    | 0.0000 - 7.000| <set on/off> |


        */

        public void Show_COMBUSTION_Channels()
        {
            // The guard looks at INT_Channels; when that list is empty, this editor does not open.
            if (this.INT_Channels.Count <= 0) return;

            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "SPECIAL: COMBUSTION CHANNELS";

            // Edits COMBUSTION_Channels in place; there is no temp list and no add or remove
            // callbacks.
            EditListControl ELC = new EditListControl(ref COMBUSTION_Channels, F);
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = true;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = true;
            ELC.font_size_delta = 1;


            ELC.start_with_all_columns_hidden = true;
            ELC.Add_Visible_Column("code_lvalue");
            ELC.Add_Visible_Column("label");
            ELC.Add_Visible_Column("label_symbol");
            ELC.Add_Visible_Column("range");
            ELC.Add_Visible_Column("enabled");

            ELC.Add_Colored_Column("label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));
            ELC.Add_FontStyle_Column("label", System.Drawing.FontStyle.Bold);
            // This overload takes a string value, "__undefined__", where the other editors pass a
            // bool.
            ELC.Add_Colored_Cell("code_lvalue", "code_lvalue", "__undefined__", System.Drawing.Color.FromArgb(64, System.Drawing.Color.LimeGreen), System.Drawing.Color.Empty);


            F.Controls.Add(ELC);

            F.ShowDialog();

            Compile_Configuration();
        }
        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_Math_Channels

        /*
        MATH CHANNELS:

        |  ID   |  Label     | Channel equation.  # Step              | Range               | U|
        |   1   |BOOST_CMP1  | = (CMP_MAP.value - BARO.pres) * 1000.0 | -420.21 - 4200.42   |s/|
        |   2   |MAN_AIR_PRES| = BOOST.PRESSURE_CMP1 * 0.01990000464    | 0.00  - 42069.421337| |
        */

        public void Show_Math_Channels()
        {
            // Clear the Temp List
            templist.Clear();

            // Used chosen order for list to make ListEditor display proper order
            templist = new BindingList<Object>();
            // Same copy step as the actions editor, with each item cast to MATH_Channel.
            for (int i = 0; i < MATH_Channels.Count; i++)
            {
                MATH_Channel M = (MATH_Channel)MATH_Channels[i];
                templist.Add(M);
            }	    

            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "MATH CHANNELS";

            EditListControl ELC = new EditListControl(ref templist, F);

            F.ShowIcon = true;
            F.Icon = Get_Icon_From_Image("Derivative");
            ELC.allow_add_remove_items = true;
            // These callbacks read and change templist, which at this point holds the math
            // channels.
            ELC.Set_Add_Button_Action(Add_Math_Channel, "Add Math Channel");
            ELC.Set_Remove_Button_Action(Remove_Math_Channel, "Remove Math Channel");
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = false;
            ELC.font_size_delta = 1;

            ELC.start_with_all_columns_hidden = true;
            if (compare_config != null)
            {
                ELC.Add_Visible_Column("_idx");
                ELC.Add_FontStyle_Column("_idx", System.Drawing.FontStyle.Bold);
                ELC.Add_Center_Aligned_Column("_idx");
                ELC.Add_Colored_Cell("_idx", "_changed", true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
            }
            ELC.Add_Visible_Column("idx");
            ELC.Add_Visible_Column("CHANNEL_ID_FORMULA");
            ELC.Add_Visible_Column("label");
            ELC.Add_Visible_Column("range");

            ELC.Add_Colored_Column("label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));
            ELC.Add_FontStyle_Column("label", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("CHANNEL_ID_FORMULA", "CHANNEL_ID_FORMULA", "==", System.Drawing.Color.FromArgb(64, System.Drawing.Color.LimeGreen), System.Drawing.Color.Empty);

            F.Controls.Add(ELC);

            F.ShowDialog();

            // Clear the List
            MATH_Channels.Clear();

            // Flip the added/edited items over to the real list
            for (int i = 0; i < templist.Count; i++)
            {
                // Writes the edited math channels back in templist order, after the dialog has
                // closed.
                MATH_Channels.Add((MATH_Channel)templist[i]);
            }	

            Compile_Configuration();
        }

        /// <summary>
        /// Appends a new math channel when templist holds fewer than DEV_max_math_channels items,
        /// otherwise warns.
        /// </summary>
        public void Add_Math_Channel(int listidx, int index)
        {
            Int32 i = templist.Count;
            while(i < DEV_max_math_channels)
            {
                MATH_Channel M = new MATH_Channel(this);
                // The default label uses the count before the add: with 3 channels the new one is
                // MATH_CHANNEL_4. After a removal the same number can come up again, so with 4
                // channels, removing one and adding one gives MATH_CHANNEL_4 a second time.
                M.Label = "MATH_CHANNEL_" + (templist.Count + 1).ToString();
                M.Edit();
                templist.Add(M);
                return;
            }
            MBox.WarningMessage("", "The Maximum MATH CHANNELS is currently configured to " + DEV_max_math_channels.ToString() +
                                    ".\nIf you need more, please sign in with a developer account.");

        }

        /// <summary>
        /// Removes the math channel at index after the bounds checks, asking first when the
        /// channel's Used_In is not null.
        /// </summary>
        public void Remove_Math_Channel(int listidx, int index)
        {
            Int32 idx = index;
            for (int i = 0; i < 1; i++)
            {
                if (index < 0) break;                       // Bounds check
                if (index >= templist.Count) break;       // Bounds check

                MATH_Channel M = (MATH_Channel)templist[index];

                // A non-null Used_In is shown in the prompt, so the user sees where the channel is
                // referenced before confirming.
                if (M.Used_In != null)
                {
                    // Check if Channel is used in other places...
                    if (MBox.WarningQuestion("Channel is Referenced", "This MathChannel is referenced in this place:\n" + M.Used_In + "\n Do you still wish to delete it?", 0) != System.Windows.Forms.DialogResult.Yes)
                    {
                        // Any answer other than Yes leaves templist unchanged.
                        break;
                    }
                    else
                    {
                        templist.RemoveAt(index);
                        break;
                    }
                }
                else
                {
                    templist.RemoveAt(index);
                }
                break;
            }
        }

                
        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_Math_Tables_2D

        /*
        MATH TABLES_2D:

        |  ID   |  Label         |  Xvalue Label     | Yformula  | Indformula  | X_axis_values    | Yvalue Label       |Y_axis_values| # Step Values    | Tables_Values|
        |   1   |BOOST_MAP Create|= BOOST_CMP1 / 1000| = BARO.pres| = X_VALUE_1| 0.0, 0.005, 0.010 |=Boost / BARO.Pres |0.0,0.1,0.2  | 0.0,0.038,0.07   |  0.0, 1.0, 2.0|
        |   2|               |                               |   =(100*BARO.temp)|(X*100.0)/BARO.Press|  0.0, 0.020, 0.040|                 |0.0,1.2,1.2531   | 0.0,0.01,0.023   |0.1, 2.1, 2.3|

        */

        public void Show_Math_Tables_2D()
        {
            // Clear the Temp List
            templist.Clear();

            // Used chosen order for list to make ListEditor display proper order
            templist = new BindingList<Object>();
            // Copies the 2D tables into templist, each cast to MATH_Table_2D.
            for (int i = 0; i < MATH_2D_Tables.Count; i++)
            {
                MATH_Table_2D M = (MATH_Table_2D)MATH_2D_Tables[i];
                templist.Add(M);
            }	    

            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "MATH TABLES 2D";

            // The add and remove callbacks below work on this same templist.
            EditListControl ELC = new EditListControl(ref templist, F);

            F.ShowIcon = true;
            F.Icon = Get_Icon_From_Image("Table_99");
            ELC.allow_add_remove_items = true;
            ELC.Set_Add_Button_Action(Add_Math_Table_2D, "Add Math Table");
            ELC.Set_Remove_Button_Action(Remove_Math_Table_2D, "Remove Math Table");
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = false;
            ELC.font_size_delta = 1;

            ELC.start_with_all_columns_hidden = true;
            if (compare_config != null)
            {
                ELC.Add_Visible_Column("_idx");
                ELC.Add_FontStyle_Column("_idx", System.Drawing.FontStyle.Bold);
                ELC.Add_Center_Aligned_Column("_idx");
                ELC.Add_Colored_Cell("_idx", "_changed", true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
            }
            ELC.Add_Visible_Column("idx");
            ELC.Add_Visible_Column("label");
            ELC.Add_Visible_Column("X_AXIS_LABEL");
            // X_AXIS_LABEL is shown both as a normal column and as a sparkline column.
            ELC.Add_Sparkline_Column("X_AXIS_LABEL");
            ELC.Add_Visible_Column("Z_AXIS_LABEL");
            ELC.Add_Visible_Column("Z_AXIS_LABEL");


            ELC.Add_Colored_Column("label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));
            ELC.Add_FontStyle_Column("label", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("CHANNEL_ID_FORMULA", "CHANNEL_ID_FORMULA", "__TABLE_2D__", System.Drawing.Color.FromArgb(64, System.Drawing.Color.LimeGreen), System.Drawing.Color.Empty);

            F.Controls.Add(ELC);

            F.ShowDialog();

            // Clear the List
            MATH_2D_Tables.Clear();

            // Flip the added/edited items over to the real list
            for (int i = 0; i < templist.Count; i++)
            {
                // Rebuilds MATH_2D_Tables from templist after the dialog closes;
                // Compile_Configuration follows.
                MATH_2D_Tables.Add((MATH_Table_2D)templist[i]);
            }	

            Compile_Configuration();
        }

        /// <summary>
        /// Same limit pattern as Add_Math_Channel, checked against DEV_max_math_tables_2d.
        /// </summary>
        public void Add_Math_Table_2D(int listidx, int index)
        {
            Int32 i = templist.Count;
            while(i < DEV_max_math_tables_2d)
            {
                MATH_Table_2D M = new MATH_Table_2D(this);
                // With 2 tables already present, the new one is labelled MATH_TABLE_2D_3.
                M.Label = "MATH_TABLE_2D_" + (templist.Count + 1).ToString();
                M.Edit();
                templist.Add(M);
                return;
            }
            MBox.WarningMessage("", "The Maximum MATH TABLES 2D is currently configured to " + DEV_max_math_tables_2d.ToString() +
                                    ".\nIf you need more, please sign in with a developer account.");
        }

        /// <summary>
        /// Same checks as Remove_Math_Channel: a bounds guard, then a Yes/No prompt when Used_In is
        /// not null.
        /// </summary>
        public void Remove_Math_Table_2D(int listidx, int index)
        {
            Int32 idx = index;
            for (int i = 0; i < 1; i++)
            {
                if (index < 0) break;                       // Bounds check
                if (index >= templist.Count) break;       // Bounds check

                MATH_Table_2D M = (MATH_Table_2D)templist[index];

                // A table with a null Used_In is removed without asking.
                if (M.Used_In != null)
                {
                    // Check if Table is used in other places...
                    if (MBox.WarningQuestion("Table is Referenced", "This Math Table 2D is referenced in this place:\n" + M.Used_In + "\n Do you still wish to delete it?", 0) != System.Windows.Forms.DialogResult.Yes)
                    {
                        break;
                    }
                    else
                    {
                        templist.RemoveAt(index);
                        break;
                    }
                }
                else
                {
                    templist.RemoveAt(index);
                }
                break;
            }
        }

        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_Math_Tables_3D

        public void Show_Math_Tables_3D()
        {
            // Only reads the count; no form is shown and nothing is compiled.
            Int32 n = MATH_3D_Tables.Count;

        }
        #endregion

        #region FORM: VALRALIO_CONFIG_V2 - Show_User_Flags

        /*
        USER_FLAGS:
        
        LAYOUT:
        
        #---|---LABEL NAME-------| #---| Toggles control when this Flag is Active/On |
        15  | OVERSPEED_INDICATOR| 15  | 0x4000 @ E4  o(0x1000)RED  o(0x8000) AMBER   |
        16  | ENGAGE_BROWNOUT    | 16  | 0x8000 @ E5  o(0x1000) AMBER  o(0x8000) RED  |
        */

        public void Show_User_Flags()
        {
            // Clear the Temp List
            templist.Clear();

            // Used chosen order for list to make ListEditor display proper order
            templist = new BindingList<Object>();

            // Copies the user flags into templist, each cast to USER_Flag.
            for (int i = 0; i < FLAGS_User.Count; i++)
            {
                USER_Flag F = (USER_Flag)FLAGS_User[i];
                templist.Add(F);
            }	    

            ValralioXtraForm Form = new ValralioXtraForm();
            Form.Text = "USER FLAGS";

            // The form is named Form here because F is used for flags in this method's loop.
            EditListControl ELC = new EditListControl(ref templist, Form);
            
            Form.ShowIcon = true;
            Form.Icon = Get_Icon_From_Image("Flag_1");
            ELC.allow_add_remove_items = true;
            ELC.Set_Add_Button_Action(Add_User_Flag, "Add User Flag");
            ELC.Set_Remove_Button_Action(Remove_User_Flag, "Remove User Flag");
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = false;
            ELC.font_size_delta = 1;
            ELC.start_with_all_columns_hidden = true;
            if (compare_config != null)
            {
                ELC.Add_Visible_Column("_idx");
                ELC.Add_FontStyle_Column("_idx", System.Drawing.FontStyle.Bold);
                ELC.Add_Center_Aligned_Column("_idx");
                ELC.Add_Colored_Cell("_idx", "_changed", true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
            }
            ELC.Add_Visible_Column("idx");
            ELC.Add_Visible_Column("label");
            ELC.Add_Visible_Column("hint_label");
            ELC.Add_Colored_Column("label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Green));
            ELC.Add_FontStyle_Column("label", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("label", "enabled", true, System.Drawing.Color.FromArgb(128, System.Drawing.Color.Yellow), System.Drawing.Color.Black);
            // Two colored-cell rules on hint_label use different columns and bool values,
            // cbox_red_is_active with false and cbox_amber_is_active with true.
            ELC.Add_Colored_Cell("hint_label", "cbox_red_is_active", false, System.Drawing.Color.FromArgb(64, System.Drawing.Color.IndianRed), System.Drawing.Color.Empty);
            ELC.Add_Colored_Cell("hint_label", "cbox_amber_is_active", true, System.Drawing.Color.FromArgb(64, System.Drawing.Color.DodgerBlue), System.Drawing.Color.Empty);
            ELC.allow_copy_paste = true;
            ELC.allow_move_items_up_down = true;
            // Set again after the false assignment above; the later value, true, is the one the
            // control holds when the form is shown.
            ELC.allow_direct_type_filtering = true;
            
            Form.Controls.Add(ELC);

            Form.ShowDialog();

            // Clear the List
            FLAGS_User.Clear();

            // Flip the added/edited items over to the real list
            for (int i = 0; i < templist.Count; i++)
            {
                // Rebuilds FLAGS_User from templist, so the order left after copy, paste or moves
                // is kept here.
                FLAGS_User.Add((USER_Flag)templist[i]);
            }	

            Compile_Configuration();
        }

        /// <summary>
        /// Adds a user flag, picking which uflags group to pass to the new USER_Flag from how many
        /// flags templist already holds.
        /// </summary>
        public void Add_User_Flag(int listidx, int index)
        {
            Int32 i = templist.Count;
            while(i < DEV_max_user_flags)
            {
                // Get first 16 into flags 1
                USER_Flag F = new USER_Flag(null);
                // A count of 0 to 15 uses uflags1, 16 to 31 uses uflags2, and 32 to 47 uses
                // uflags3; a null group keeps the USER_Flag(null) built above.
                if (templist.Count < 16)
                {
                    if (uflags1 != null)
                    {                            
                        F = new USER_Flag(uflags1);
                    }
                    // Get 17-32 into flags 2
                }
                else if (templist.Count < 32)
                {
                    if (uflags2 != null)
                    {
                        F = new USER_Flag(uflags2);
                    }
                    // Get 33-48 into flags 3
                } 
                else
                {
                    // From 48 flags on, no group applies and the flag keeps the null-constructed
                    // instance.
                    if (templist.Count < 48)                        
                    {
                        if (uflags3 != null)
                        {
                            F = new USER_Flag(uflags3);
                        }
                    }
                }                
                
                // Example: with 20 flags, the new flag gets uflags2 and the label USER_FLAG_21.
                F.Label = "USER_FLAG_" + (templist.Count + 1).ToString();
                F.Edit();
                templist.Add(F);
                return;
            }
            MBox.WarningMessage("", "The Maximum USER FLAGS is currently configured to " + DEV_max_user_flags.ToString() +
                                    ".\nIf you need more, please sign in with a developer account.");
        }

        /// <summary>
        /// Removes the flag at index, asking for confirmation first when Used_In is not null.
        /// </summary>
        public void Remove_User_Flag(int listidx, int index)
        {
            Int32 idx = index;
            for (int i = 0; i < 1; i++)
            {
                if (index < 0) break;                       // Bounds check
                if (index >= templist.Count) break;       // Bounds check

                USER_Flag F = (USER_Flag)templist[index];

                // The prompt title says Action although the item is a flag.
                if (F.Used_In != null)
                {
                    // Check if Flag is used in other places...
                    if (MBox.WarningQuestion("Action is Referenced", "This Flag is referenced in this place:\n" + F.Used_In + "\n Do you still wish to delete it?", 0) != System.Windows.Forms.DialogResult.Yes)
                    {
                        break;
                    }
                    else
                    {
                        templist.RemoveAt(index);
                        break;
                    }
                }
                // Reached only when Used_In is null, since both branches of the prompt break
                // first.
                templist.RemoveAt(index);
                break;
            }
        }
        #endregion

        #region FORM VALRALIO_CONFIG_V2 - Show_Tracks_List

        

        /*

        TRACKS List:
                    

        #  |  Track Name      |  File Stem     | Enable State | Selected State |
        1 | GS_Drag_Times     | GS_Drag_Times  |    BOOL_ON   |   BOOL_OFF     |
        2 | Quarter Mile      |Quarter_mile    |    BOOL_ON   |   BOOL_ON      |

        */

        public void Show_Tracks_List()
        {
            // Builds the form before filling templist, which differs from the other editors; the
            // result is the same.
            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "TRACKS List";

            // Clear the Temp List
            templist.Clear();

            // Used chosen order for list to make ListEditor display proper order
            templist = new BindingList<Object>();
            // Adds the tracks without casting; the cast to RACE_Track happens at write-back.
            for (int i = 0; i < TRACKS.Count; i++)
            {
                templist.Add(TRACKS[i]);
            }

            // Ok, lets start setting up the Form and the Form Container Control...
            EditListControl ELC = new EditListControl(ref templist, F);

            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.allow_sorting = true;
            ELC.allow_grouping = false;
            ELC.allow_direct_type_filtering = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.toggle_enable_with_rightclick = false;
            ELC.font_size_delta = 1;
            ELC.start_with_all_columns_hidden = true;
            ELC.Add_Visible_Column("track_name");
            ELC.Add_Visible_Column("file_stem");
            ELC.Add_Visible_Column("enable_state");
            ELC.Add_Visible_Column("selected_state");
            ELC.Add_FontStyle_Column("track_name", System.Drawing.FontStyle.Bold);
            ELC.Add_Colored_Cell("track_name", "selected_state", true, System.Drawing.Color.FromArgb(32, System.Drawing.Color.Red), System.Drawing.Color.Empty);

         

            // Add and remove are enabled after the columns, together with the delete-verification
            // flag.
            ELC.allow_add_remove_items = true;
            ELC.require_verification_for_item_delete = true;

            ELC.Set_Add_Button_Action(Add_Track, "Add Track");
            ELC.Set_Remove_Button_Action(Remove_Track, "Remove Track");

            F.Controls.Add(ELC);

            F.ShowDialog();

            // Clear the List
            TRACKS.Clear();

            // Flip the added/edited items over to the real list
            for (Int32 i = 0; i < templist.Count; i++)
            {
                // Unlike the other editors, no Compile_Configuration call follows the write-back.
                TRACKS.Add((RACE_Track)templist[i]);
            }
        }


        /// <summary>
        /// Uses a plain if/else for the same limit check against DEV_max_number_of_tracks; a new
        /// track is edited, then appended.
        /// </summary>
        private void Add_Track(int listidx, int index)
        {
            if (templist.Count < DEV_max_number_of_tracks)
            {
                RACE_Track A = new RACE_Track();
                A.Edit();
                templist.Add(A);
            }
            else
            {
                MBox.WarningMessage("", "The Maximum TRACKS Allowed is currently configured to " + DEV_max_number_of_tracks.ToString() +
                                        ".\nIf you need more, please sign in with a developer account.");
            }
        }

        /// <summary>
        /// Removes a track after the bounds checks, with no Used_In prompt.
        /// </summary>
        private void Remove_Track(int listidx, int index)
        {
            Int32 idx = index;
            for (Int32 i = 0; i < 1; i++)
            {
                if (index < 0) break;                       // Bounds check
                if (index >= templist.Count) break;       // Bounds check

                templist.RemoveAt(index);
                break;
            }
        }




        #endregion
    }
}
