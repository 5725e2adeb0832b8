/*
 * Opens modal grid editors for the device's input, output and user-defined channel lists, and
 * recompiles the configuration after each one closes. Each Show_ method builds a ValralioXtraForm,
 * binds an EditListControl to a list and sets up editing, sorting and column display. It then
 * blocks in ShowDialog and calls Compile_Configuration. The four fixed lists (digital, frequency,
 * auxiliary and LED) are handed to the control directly, and each is skipped entirely when empty.
 * Preserved channels, bitfields and counters are instead copied into the shared templist field,
 * edited there through the paired Add_ and Remove_ handlers, and copied back once the dialog
 * closes, so those handlers only act on the right list while the matching Show_ method has filled
 * templist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Valralio.Shared;
using Valralio.SDM_V2.DataTypes;

#pragma warning disable 0017, 0169, 0219, 0414, 1591
#pragma warning disable 1574, 1573

namespace Valralio.SDM_V2 {
    public partial class Valralio_Config_V2 {

        /// <summary>
        /// Shows the digital input table in row edit mode with copy and paste. When DI_Inputs is
        /// empty, no window opens and Compile_Configuration is not called either.
        /// </summary>
        public void Show_Digital_Inputs() {
            if (DI_Inputs.Count > 0) {

                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "Digital Inputs";

                // The control receives DI_Inputs itself, by reference. No copy-back follows the
                // dialog, unlike the templist editors, so whatever the control changes is changed
                // on DI_Inputs.
                EditListControl ctrl = new EditListControl(ref DI_Inputs, form);
                form.ShowIcon = true;
                form.Icon = Get_Icon_From_Image("digital_input_icon");

                ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                ctrl.can_change_edit_mode = false;

                ctrl.allow_sorting = true;
                ctrl.allow_grouping = false;

                ctrl.edit_on_enter = true;
                ctrl.edit_on_double_click = true;
                ctrl.toggle_enable_with_rightclick = true;
                ctrl.font_size_delta = 1;
                // Every editor sets this flag and then names the columns it wants with
                // Add_Visible_Column.
                ctrl.start_with_all_columns_hidden = true;

                /*
                 * Comparison columns
                 */
                if (compare_config != null) {
                    // The Enabled column is added only when compare_config is non-null. It is bold
                    // and centred, with a DIFF rule paired with Color.Empty and Color.DarkOrange.
                    ctrl.Add_Visible_Column("Enabled");
                    ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                    ctrl.Add_Center_Aligned_Column("Enabled");
                    ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
                }
                ctrl.Add_Visible_Column("Label");
                ctrl.Add_Visible_Column("Polarity");
                ctrl.Add_Visible_Column("Is Blinker");
                ctrl.Add_Visible_Column("Deglitch");
                ctrl.Add_Visible_Column("Blink On");
                ctrl.Add_Visible_Column("Blink Off");
                ctrl.Add_Visible_Column("Pulse Output");
                ctrl.Add_Visible_Column("Pulse Width");
                // Is Blinker gets a faint yellow tint (alpha 32 of 255) and bold text, and a DELAY
                // rule adds a faint red. Label gets a stronger green at alpha 64.
                ctrl.Add_Colored_Column("Is Blinker", Color.FromArgb(32, Color.Yellow));
                ctrl.Add_FontStyle_Column("Is Blinker", FontStyle.Bold);
                ctrl.Add_Colored_Cell("Is Blinker", "DELAY", true, Color.FromArgb(32, Color.Red), Color.Empty);
                ctrl.Add_Colored_Cell("Label", "Label", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);

                ctrl.allow_copy_paste = true;

                form.Controls.Add(ctrl);
                // ShowDialog blocks until the window closes, and its result is not checked.
                // Compile_Configuration therefore runs after every edit session, however the
                // dialog was closed.
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Same layout and settings as the digital input editor, but bound to FREQ_Inputs, with
        /// frequency, bandpass, debounce, delta, polarity and actuation columns. It is skipped
        /// entirely when the list is empty.
        /// </summary>
        public void Show_Frequency_Inputs() {
            if (FREQ_Inputs.Count > 0) {

                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "Frequency Inputs";

                EditListControl ctrl = new EditListControl(ref FREQ_Inputs, form);
                form.ShowIcon = true;
                form.Icon = Get_Icon_From_Image("frequency_input_icon");

                ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                ctrl.can_change_edit_mode = false;

                ctrl.allow_sorting = true;
                ctrl.allow_grouping = false;

                ctrl.edit_on_enter = true;
                ctrl.edit_on_double_click = true;
                ctrl.toggle_enable_with_rightclick = true;
                ctrl.font_size_delta = 1;
                ctrl.start_with_all_columns_hidden = true;

                /*
                 * Comparison columns
                 */
                if (compare_config != null) {
                    ctrl.Add_Visible_Column("Enabled");
                    ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                    ctrl.Add_Center_Aligned_Column("Enabled");
                    ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
                }
                ctrl.Add_Visible_Column("Label");
                ctrl.Add_Visible_Column("Frequency");
                ctrl.Add_Visible_Column("Is Bandpass");
                ctrl.Add_Visible_Column("Debounce");
                ctrl.Add_Visible_Column("Min Delta");
                ctrl.Add_Visible_Column("Polarity");
                ctrl.Add_Visible_Column("Actuation");
                ctrl.Add_Colored_Column("Is Bandpass", Color.FromArgb(32, Color.Yellow));
                ctrl.Add_FontStyle_Column("Is Bandpass", FontStyle.Bold);
                // The bandpass column is highlighted like the blinker column, with a RECOMMENDED
                // rule in place of DELAY.
                ctrl.Add_Colored_Cell("Is Bandpass", "RECOMMENDED", true, Color.FromArgb(32, Color.Red), Color.Empty);
                ctrl.Add_Colored_Cell("Label", "Label", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);

                ctrl.allow_copy_paste = true;

                form.Controls.Add(ctrl);
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Differs from the other fixed-list editors: it uses cell edit mode instead of row mode,
        /// zero form padding and no icon, and it leaves copy and paste unset.
        /// </summary>
        public void Show_Aux_Outputs() {
            if (AUX_Outputs.Count > 0) {

                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "Auxiliary Outputs";
                form.Padding = new Padding(0);

                EditListControl ctrl = new EditListControl(ref AUX_Outputs, form);
                ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.cell;
                ctrl.can_change_edit_mode = false;
                ctrl.allow_sorting = true;
                ctrl.allow_grouping = false;
                ctrl.allow_direct_type_filtering = false;

                ctrl.edit_on_enter = true;
                ctrl.edit_on_double_click = true;
                ctrl.toggle_enable_with_rightclick = true;
                ctrl.font_size_delta = 1;
                ctrl.start_with_all_columns_hidden = true;

                /*
                 * Comparison columns
                 */
                if (compare_config != null) {
                    ctrl.Add_Visible_Column("Enabled");
                    ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                    ctrl.Add_Center_Aligned_Column("Enabled");
                    ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
                }
                ctrl.Add_Visible_Column("Label");
                ctrl.Add_Visible_Column("Polarity");
                ctrl.Add_Visible_Column("Default");
                ctrl.Add_Visible_Column("Default Color");
                // Here Polarity, not a flag column, carries the yellow tint and bold text.
                ctrl.Add_Colored_Column("Polarity", Color.FromArgb(32, Color.Yellow));
                ctrl.Add_FontStyle_Column("Polarity", FontStyle.Bold);
                ctrl.Add_Colored_Cell("Label", "Label", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);

                form.Controls.Add(ctrl);
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// LED editor whose column set is chosen from the first LED in the list. Like the other
        /// fixed lists, it is skipped when empty.
        /// </summary>
        public void Show_LED_Outputs() {
            if (LED_Outputs.Count > 0) {

                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "LED Outputs";

                EditListControl ctrl = new EditListControl(ref LED_Outputs, form);
                form.ShowIcon = true;
                form.Icon = Get_Icon_From_Image("led_icon");

                ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                ctrl.can_change_edit_mode = false;

                ctrl.allow_sorting = true;
                ctrl.allow_grouping = false;
                ctrl.allow_direct_type_filtering = false;

                ctrl.edit_on_enter = true;
                ctrl.edit_on_double_click = true;
                ctrl.toggle_enable_with_rightclick = true;
                ctrl.font_size_delta = 1;
                ctrl.start_with_all_columns_hidden = true;

                /*
                 * Comparison columns
                 */
                if (compare_config != null) {
                    ctrl.Add_Visible_Column("Enabled");
                    ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                    ctrl.Add_Center_Aligned_Column("Enabled");
                    ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
                }
                // Only LED_Outputs[0] is checked, so its dual_function_available decides the
                // columns for every row. That element must be an LED_RGB, or the cast throws
                // InvalidCastException. Dual-function LEDs show secondary and tertiary colours;
                // otherwise the Use Primary On Input Match flag is shown in their place.
                if (LED_Outputs.Count > 0 && ((LED_RGB)LED_Outputs[0]).dual_function_available) {
                    ctrl.Add_Visible_Column("Label");
                    ctrl.Add_Visible_Column("Mode");
                    ctrl.Add_Visible_Column("Primary Color");
                    ctrl.Add_Visible_Column("Secondary Color");
                    ctrl.Add_Visible_Column("Tertiary Color");
                    ctrl.Add_Colored_Cell("Primary Color", "Primary Color", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);
                    ctrl.Add_Colored_Cell("Secondary Color", "Secondary Color", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);
                }
                else {
                    ctrl.Add_Visible_Column("Use Primary On Input Match");
                    ctrl.Add_Visible_Column("Label");
                    ctrl.Add_Visible_Column("Mode");
                    ctrl.Add_Visible_Column("Primary Color");
                    ctrl.Add_Colored_Cell("Use Primary On Input Match", "Use Primary On Input Match", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);
                }
                // In both branches Label is tinted yellow and bold.
                ctrl.Add_Colored_Column("Label", Color.FromArgb(32, Color.Yellow));
                ctrl.Add_FontStyle_Column("Label", FontStyle.Bold);
                // Each rule ties a colour name to its own colour and a second colour for contrast.
                // Blue, Green and Red get white, the other names get black, and Dark Red is given
                // the white and black pair.
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Dark Red", Color.White, Color.Black);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Violet", Color.Violet, Color.Black);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Blue", Color.Blue, Color.White);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Cyan", Color.Cyan, Color.Black);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Green", Color.Green, Color.White);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Yellow", Color.Yellow, Color.Black);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Orange", Color.Orange, Color.Black);
                ctrl.Add_Colored_Cell("Primary Color", "DARK RED", "Red", Color.Red, Color.White);
                // The tertiary rules are registered in both branches, even though the
                // single-function branch makes no Tertiary Color column visible.
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Dark Red", Color.White, Color.Black);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Violet", Color.Violet, Color.Black);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Blue", Color.Blue, Color.White);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Cyan", Color.Cyan, Color.Black);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Green", Color.Green, Color.White);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Yellow", Color.Yellow, Color.Black);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Orange", Color.Orange, Color.Black);
                ctrl.Add_Colored_Cell("Tertiary Color", "TERTIARY", "Red", Color.Red, Color.White);

                ctrl.allow_copy_paste = true;

                form.Controls.Add(ctrl);
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Unlike the fixed lists, this editor works on a copy in templist so that items can be
        /// added and removed, and then replaces PRESERVED_Channels with the result. It opens even
        /// when there are no channels.
        /// </summary>
        public void Show_Preserved_Channels() {
            // The earlier templist is emptied and then replaced by a new list. templist must
            // therefore already be non-null, because Clear is called on it before the
            // reassignment.
            templist.Clear();
            templist = new BindingList<object>();

            /*
             * Populate the list
             */
            foreach (PRESERVED_Channel c in PRESERVED_Channels) {
                templist.Add(c);
            }

            ValralioXtraForm form = new ValralioXtraForm();
            form.Text = "User Preserved Channels";

            EditListControl ctrl = new EditListControl(ref templist, form);
            ctrl.allow_add_remove_items = true;
            // The add and remove buttons call the handlers below with a list index and a row
            // index. Each caption is split over three lines by the embedded newlines.
            ctrl.Set_Add_Button_Action(Add_Preserved_Channel, "ADD\nPRESERVED\nCHANNEL");
            ctrl.Set_Remove_Button_Action(Remove_Preserved_Channel, "REMOVE\nPRESERVED\nCHANNEL");
            ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ctrl.can_change_edit_mode = false;

            ctrl.allow_sorting = true;
            ctrl.allow_grouping = false;
            ctrl.allow_direct_type_filtering = false;

            ctrl.edit_on_enter = true;
            ctrl.edit_on_double_click = true;
            ctrl.toggle_enable_with_rightclick = true;
            ctrl.font_size_delta = 1;
            ctrl.start_with_all_columns_hidden = true;

            /*
             * Comparison columns
             */
            if (compare_config != null) {
                ctrl.Add_Visible_Column("Enabled");
                ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                ctrl.Add_Center_Aligned_Column("Enabled");
                ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
            }
            // Two columns are made visible here, plus Enabled in comparison mode. A REMOVE rule
            // tints Primary Channel red and an Enabled rule tints it green.
            ctrl.Add_Visible_Column("Primary Channel");
            ctrl.Add_Visible_Column("Name");
            ctrl.Add_Custom_Caption("");
            ctrl.Add_Colored_Cell("Primary Channel", "REMOVE", true, Color.FromArgb(32, Color.Red), Color.Empty);
            ctrl.Add_Colored_Cell("Enabled", "Enabled", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);

            ctrl.fix_top_side = true;

            form.Controls.Add(ctrl);
            form.ShowDialog();

            // The whole collection is rebuilt from templist once the dialog closes. Each item is
            // cast to PRESERVED_Channel, which holds because the list was filled from
            // PRESERVED_Channels and Add_Preserved_Channel adds only that type.
            PRESERVED_Channels.Clear();
            foreach (PRESERVED_Channel c in templist) {
                PRESERVED_Channels.Add(c);
            }
            Compile_Configuration();
        }

        /// <summary>
        /// Adds a channel only while the count is below DEV_max_preserved_channels. With a limit of
        /// 8, a list of 7 grows to 8, while a list of 8 only produces the warning.
        /// </summary>
        public void Add_Preserved_Channel(int listidx, int index) {
            int count = templist.Count;
            if (count < DEV_max_preserved_channels) {
                PRESERVED_Channel c = new PRESERVED_Channel(this);
                // Edit runs before the item joins templist. The code shown adds the item whatever
                // Edit does.
                c.Edit();
                templist.Add(c);
            }
            else {
                MBox.WarningMessage("", "Maximum preserved channels is " + DEV_max_preserved_channels.ToString() + ".");
            }
        }

        /// <summary>
        /// Negative or too-large indexes are ignored. Removal asks for no confirmation here, unlike
        /// bitfields and counters.
        /// </summary>
        public void Remove_Preserved_Channel(int listidx, int index) {
            if (index >= 0 && index < templist.Count) {
                PRESERVED_Channel c = (PRESERVED_Channel)templist[index];
                templist.RemoveAt(index);
            }
        }

        /// <summary>
        /// Same copy, edit and copy-back cycle as the preserved channel editor, applied to
        /// USER_Bitfields. Sorting is turned off for this list.
        /// </summary>
        public void Show_USER_Bitfields_Channels() {
            templist.Clear();
            templist = new BindingList<object>();

            /*
             * Populate the list
             */
            foreach (USER_Bitfield b in USER_Bitfields) {
                templist.Add(b);
            }

            ValralioXtraForm form = new ValralioXtraForm();
            form.Text = "User Bitfields";

            EditListControl ctrl = new EditListControl(ref templist, form);
            form.ShowIcon = true;
            form.Icon = Get_Icon_From_Image("bitfield_icon");
            ctrl.allow_add_remove_items = true;
            ctrl.Set_Add_Button_Action(Add_User_Bitfield, "ADD\nBITFIELD");
            ctrl.Set_Remove_Button_Action(Remove_User_Bitfield, "REMOVE\nBITFIELD");

            /*
             * Comparison columns
             */
            if (compare_config != null) {
                ctrl.Add_Visible_Column("Enabled");
                ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                ctrl.Add_Center_Aligned_Column("Enabled");
                ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
            }
            ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ctrl.can_change_edit_mode = false;

            ctrl.allow_sorting = false;
            ctrl.allow_grouping = false;
            ctrl.allow_direct_type_filtering = false;

            ctrl.edit_on_enter = true;
            ctrl.edit_on_double_click = true;
            ctrl.toggle_enable_with_rightclick = true;
            ctrl.font_size_delta = 1;
            ctrl.start_with_all_columns_hidden = true;

            ctrl.Add_Visible_Column("Label");
            ctrl.Add_Visible_Column("Map");
            // The Enabled rule is registered even when the comparison column is not shown.
            ctrl.Add_Colored_Cell("Enabled", "Enabled", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);
            ctrl.Add_Colored_Column("Label", Color.FromArgb(32, Color.Yellow));
            ctrl.Add_FontStyle_Column("Label", FontStyle.Bold);
            // Label is tinted yellow and bold, with a red REMOVE rule layered on it.
            ctrl.Add_Colored_Cell("Label", "REMOVE", true, Color.FromArgb(32, Color.Red), Color.Empty);

            ctrl.fix_top_side = true;

            form.Controls.Add(ctrl);
            form.ShowDialog();

            // USER_Bitfields is rebuilt from templist after the dialog. Each item is cast to
            // USER_Bitfield, so templist must hold only bitfields at this point.
            USER_Bitfields.Clear();
            foreach (USER_Bitfield b in templist) {
                USER_Bitfields.Add(b);
            }
            Compile_Configuration();
        }

        /// <summary>
        /// Caps the list at DEV_max_bitfields, proposes a label from the current count, and then
        /// opens the item's editor before adding it.
        /// </summary>
        public void Add_User_Bitfield(int listidx, int index) {
            int count = templist.Count;
            if (count < DEV_max_bitfields) {
                USER_Bitfield b = new USER_Bitfield(this);
                // With three bitfields already in the list, the new one starts as BITFIELD4.
                b.Label = "BITFIELD" + (templist.Count + 1).ToString();
                b.Edit();
                templist.Add(b);
            }
            else {
                MBox.WarningMessage("", "Maximum bitfields is " + DEV_max_bitfields.ToString() + ".");
            }
        }

        /// <summary>
        /// An out-of-range index does nothing. A bitfield whose Used_In is set needs a Yes before
        /// it is removed, and any other answer leaves templist unchanged.
        /// </summary>
        public void Remove_User_Bitfield(int listidx, int index) {
            if (index >= 0 && index < templist.Count) {
                USER_Bitfield b = (USER_Bitfield)templist[index];
                if (b.Used_In != null) {
                    // The question names the Used_In value in quotes, so the user sees which item
                    // maps the bitfield.
                    if (MBox.WarningQuestion("Question", "Bitfield is mapped as input for \"" + b.Used_In + "\". Remove bitfield?", 0) == DialogResult.Yes) {
                        templist.RemoveAt(index);
                    }
                }
                else {
                    templist.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Same cycle as the bitfield editor, applied to USER_Counters with a Filter Setting
        /// column. Sorting is off here too.
        /// </summary>
        public void Show_USER_Counters_Channels() {
            templist.Clear();
            templist = new BindingList<object>();

            /*
             * Populate the list
             */
            foreach (USER_Counter c in USER_Counters) {
                templist.Add(c);
            }

            ValralioXtraForm form = new ValralioXtraForm();
            form.Text = "User Counters";

            EditListControl ctrl = new EditListControl(ref templist, form);
            form.ShowIcon = true;
            form.Icon = Get_Icon_From_Image("counter_icon");
            ctrl.allow_add_remove_items = true;
            ctrl.Set_Add_Button_Action(Add_User_Counter, "ADD\nCOUNTER");
            ctrl.Set_Remove_Button_Action(Remove_User_Counter, "REMOVE\nCOUNTER");

            /* 
             * Comparison columns
             */
            if (compare_config != null) {
                ctrl.Add_Visible_Column("Enabled");
                ctrl.Add_FontStyle_Column("Enabled", FontStyle.Bold);
                ctrl.Add_Center_Aligned_Column("Enabled");
                ctrl.Add_Colored_Cell("Enabled", "DIFF", true, Color.Empty, Color.DarkOrange);
            }
            ctrl.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ctrl.can_change_edit_mode = false;

            ctrl.allow_sorting = false;
            ctrl.allow_grouping = false;
            ctrl.allow_direct_type_filtering = false;

            ctrl.edit_on_enter = true;
            ctrl.edit_on_double_click = true;
            ctrl.toggle_enable_with_rightclick = true;
            ctrl.font_size_delta = 1;
            ctrl.start_with_all_columns_hidden = true;

            ctrl.Add_Visible_Column("Label");
            ctrl.Add_Visible_Column("Filter Setting");
            ctrl.Add_Colored_Column("Label", Color.FromArgb(32, Color.Yellow));
            ctrl.Add_FontStyle_Column("Label", FontStyle.Bold);
            ctrl.Add_Colored_Cell("Label", "REMOVE", true, Color.FromArgb(32, Color.Red), Color.Empty);

            ctrl.fix_top_side = true;

            form.Controls.Add(ctrl);
            form.ShowDialog();

            // USER_Counters is rebuilt from templist, with each item cast to USER_Counter.
            USER_Counters.Clear();
            foreach (USER_Counter c in templist) {
                USER_Counters.Add(c);
            }
            Compile_Configuration();
        }

        /// <summary>
        /// Same limit check and default naming as bitfields, using DEV_max_user_counters and the
        /// COUNTER prefix. For example, an empty list gives COUNTER1.
        /// </summary>
        public void Add_User_Counter(int listidx, int index) {
            int count = templist.Count;
            if (count < DEV_max_user_counters) {
                USER_Counter c = new USER_Counter(this);
                c.Label = "COUNTER" + (templist.Count + 1).ToString();
                c.Edit();
                templist.Add(c);
            }
            else {
                MBox.WarningMessage("", "Maximum counters is " + DEV_max_user_counters.ToString() + ".");
            }
        }

        /// <summary>
        /// Mirrors Remove_User_Bitfield: an in-range counter with Used_In set is removed only on
        /// Yes, and one without it is removed at once.
        /// </summary>
        public void Remove_User_Counter(int listidx, int index) {
            if (index >= 0 && index < templist.Count) {
                USER_Counter c = (USER_Counter)templist[index];
                if (c.Used_In != null) {
                    if (MBox.WarningQuestion("Question", "Counter is mapped as input for \"" + c.Used_In + "\". Remove counter?", 0) == DialogResult.Yes) {
                        templist.RemoveAt(index);
                    }
                }
                else {
                    templist.RemoveAt(index);
                }
            }
        }


    }

}
