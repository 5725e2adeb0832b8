/*
 * Edits the receive channel list of one CAN or RS232 protocol in a grid of channel rows, with
 * nested flag-mask rows under each channel. A constructor picks the protocol and sets
 * can_rs232_mode, and most operations then switch on that mode, with the CAN branch doing most of
 * the work. Adds, deletes and imports change the protocol's rx_list first.
 * Manually_Align_Neighboring_Item then reorders or shifts channels, and Load_Data_Source copies
 * rx_list into local_datalist and rebinds the grid, so row indexes match list positions again.
 * Buttons and Ctrl/Alt shortcuts lead to add, copy, next-slot, flag, delete, import, export and
 * mass-change helpers, several of which dim the form behind their dialogs.
 */
using Valralio.Domain;
using Valralio.SDM_V2.Properties;
using Valralio.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Valralio.SDM_V2.DataTypes
{


    public partial class CAN_RS232_RX_Setup_FORM : ValralioXtraForm
    {
        private static string myThreadLockVariables = "thread_lock_var";

        /// <summary>
        /// Load_Data_Source rebuilds this from rx_list and hands it to the grid by ref, so the grid
        /// holds a separate list rather than rx_list itself. Because it is recopied after each
        /// change, a grid row index equals that channel's position in rx_list, and the focus and
        /// delete code relies on that.
        /// </summary>
        private List<object> local_datalist;  // for local updating and viewing of the list values
        /// <summary>
        /// Set once by whichever constructor ran. Any value other than 1 or 2 would send each mode
        /// switch to its empty default branch.
        /// </summary>
        private int can_rs232_mode; //1=CAN Rx, 2=RS232 Rx

        /// <summary>
        /// Only the field matching the constructor used is assigned. The other keeps its default of
        /// null.
        /// </summary>
        public CAN_Protocol mycanprotocol;
        public RS232_Protocol myrs232protocol;

        /// <summary>
        /// InitializeComponent only wires the Load handler. The handler runs later, by which time
        /// the protocol and mode below are set.
        /// </summary>
        public CAN_RS232_RX_Setup_FORM(CAN_Protocol refprot)
        {
            InitializeComponent();

            mycanprotocol = refprot;
            can_rs232_mode = 1;
        }

        public CAN_RS232_RX_Setup_FORM(RS232_Protocol refprot)
        {
            InitializeComponent();

            myrs232protocol = refprot;
            can_rs232_mode = 2;
        }

        /// <summary>
        /// Runs when the form loads. The header step registers the form with the list control
        /// before Load_Edit_List_Values configures and fills it.
        /// </summary>
        private void CAN_RX_Setup_FORM_Load(object sender, EventArgs e)
        {
            this.Initialize_Form_Header();

            this.Load_Edit_List_Values();
        }

        /// <summary>
        /// In CAN mode, titles the form from the port number and hardware info and fills the
        /// summary label with the compiled channel text. RS232 mode keeps the designer title and
        /// only makes the border sizable.
        /// </summary>
        private void Initialize_Form_Header()
        {
            this.Load += new System.EventHandler(this.CAN_RX_Setup_FORM_Load);
            this.chnl_list_control.Set_Parent_Form(this); //set the value of my parent form before manipulating antying.

            switch (can_rs232_mode)
            {
                case 1: //Foot CAN
                    Text = "CAN Port [" + mycanprotocol.hardware.CAN_Port + "] " + mycanprotocol.hardware.INFO;
                    layoutControlItem4.Text = mycanprotocol.Compile_Channels();
                    // An empty CAN bus is forced editable by clearing the read-only flag, so
                    // EnableDisableButtons later enables the add and edit buttons on a fresh bus.
                    if (mycanprotocol.rx_list.Count == 0)
                        mycanprotocol.hardware.CAN_Read_Only = 0;
                    break;

                default:
                    break;
            }
            this.FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// Configures the grid's behaviour, then defines columns, detail columns and button states,
        /// and binds data last with a full reload. It runs again when the first channel is added to
        /// an empty CAN list, which rebuilds the column set from scratch.
        /// </summary>
        private void Load_Edit_List_Values()
        {
            chnl_list_control.parent_auto_resize = false;
            chnl_list_control.allow_maximise_form = true;
            chnl_list_control.start_at_center_screen = true;
            chnl_list_control.allow_sorting = true;
            chnl_list_control.allow_grouping = false;
            chnl_list_control.show_autofilter_row = true;
            chnl_list_control.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            chnl_list_control.allow_multi_select = true;
            chnl_list_control.can_change_edit_mode = true;
            chnl_list_control.edit_on_enter = true;
            chnl_list_control.edit_on_double_click = true;
            chnl_list_control.header_font_size_delta = 0;
            chnl_list_control.header_fontstyle_delta = System.Drawing.FontStyle.Regular;
            chnl_list_control.start_with_all_columns_hidden = true;
            chnl_list_control.use_caption_for_filter = false;
            chnl_list_control.allow_direct_type_filtering = true;
            chnl_list_control.show_nested_lists = true;
            chnl_list_control.nested_lists_hide_headers = true;
            chnl_list_control.nested_lists_hide_tab_header = true;
            this.SetupDetailViewDetails();
            this.Add_Detail_Visible_Columns();
            this.EnableDisableButtons();
            this.Load_Data_Source(true);
        }

        /// <summary>
        /// Chooses the main grid's column set. In CAN mode the hardware's CAN_Details_Hidden flag
        /// picks the full list when it is 0 and the reduced name, byte and mask list otherwise.
        /// RS232 mode shows only two columns.
        /// </summary>
        private void SetupDetailViewDetails()
        {
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        if (mycanprotocol.hardware.CAN_Details_Hidden == 0)
                            this.Add_ShowDetails_Columns();
                        else
                            this.Add_EditFilterable_Columns();
                        break;
                    }
                case 2:
                    {
                        chnl_list_control.Clear_All_Lists();
                        chnl_list_control.Add_Visible_Column("Label");
                        chnl_list_control.Add_Visible_Column("Display_Units");
                        break;
                    }
                default:
                    {
                        break;
                    }
            }


        }
        /// <summary>
        /// Defines the columns shown for nested flag rows, in CAN mode only.
        /// </summary>
        private void Add_Detail_Visible_Columns()
        {
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        this.chnl_list_control.Add_Detail_Visible_Column("Item Name");
                        this.chnl_list_control.Add_Detail_Visible_Column("Start Byte");
                        this.chnl_list_control.Add_Detail_Visible_Column("Byte Length");
                        this.chnl_list_control.Add_Detail_Visible_Column("Add Flag Mask Layer");
                        this.chnl_list_control.Add_Detail_Image_Column("Add Flag Mask Layer");
                        // The example datum combo takes its choices from the comma-separated
                        // FlagChannel.display_options string, split into one entry per
                        // comma-delimited part.
                        this.chnl_list_control.Add_Detail_ComboBox_Column("Example Datum Type", FlagChannel.display_options.Split(',').ToList<object>());
                        break;
                    }
                default:
                    {
                        break;
                    }


            }

        }

        /// <summary>
        /// Rebinds the grid to a fresh copy of the active rx_list while keeping the user's place.
        /// Focus is saved, the list is copied and handed over with reloadfromdatasource passed
        /// straight through, columns are best-fitted, and then focus is restored. Callers use it
        /// after adding, deleting or importing channels or flags.
        /// </summary>
        private void Load_Data_Source(bool reloadfromdatasource)
        {
            this.chnl_list_control.Save_Current_Focused_Position();
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        local_datalist = mycanprotocol.rx_list.ToList<object>(); //creates a new list so we dont bind the litew clsas to the datasource
                        this.chnl_list_control.Set_DataList(ref local_datalist, reloadfromdatasource);
                        break;
                    }
                case 2:
                    {
                        this.local_datalist = myrs232protocol.rx_list.ToList<object>();
                        this.chnl_list_control.Set_DataList(ref local_datalist, reloadfromdatasource);
                        break;
                    }
                default:
                    {

                        break;
                    }


            }
            this.chnl_list_control.Best_Fit_Columns();

            this.chnl_list_control.Restore_Focused_Position();
        }

        /// <summary>
        /// Reorders the active rx_list after a change. CAN mode delegates to
        /// CAN_Protocol.Sort_Rx_List and refreshes the summary label. RS232 mode sorts and then
        /// pushes overlapping channels forward. Neither mode does anything when its list count is
        /// zero.
        /// </summary>
        private void Manually_Align_Neighboring_Item()
        {
            switch (can_rs232_mode)
            {

                case 1:
                    {
                        if (mycanprotocol.rx_list.Count > 0)
                        {
                            // The sorting rule lives in CAN_Protocol.Sort_Rx_List. The summary
                            // label is refreshed because the channel layout it describes may have
                            // changed.
                            CAN_Protocol.Sort_Rx_List(mycanprotocol);
                            layoutControlItem4.Text = mycanprotocol.Compile_Channels();
                        }
                        break;
                    }
                case 2:
                    {
                        // This tests the count of local_datalist from the last reload, not rx_list
                        // itself.
                        if (this.local_datalist.Count > 0)
                        {
                            // The two OrderBy passes act as a stable sort, so the result is
                            // ordered by start_byte with ties kept in internal_units order.
                            myrs232protocol.rx_list = myrs232protocol.rx_list.OrderBy(c => c.internal_units).ToList();
                            myrs232protocol.rx_list = myrs232protocol.rx_list.OrderBy(c => c.start_byte).ToList();
                            if (myrs232protocol.rx_list.Count >= 2)
                            {
                                int newstart = 0;
                                for (int i = 1; i < myrs232protocol.rx_list.Count; i++)
                                {
                                    // Each channel must start at or after the previous one's end.
                                    // For channels at (start 0, length 2), (1, 1) and (5, 1), the
                                    // second moves to byte 2. The third then compares against 2 +
                                    // 1 = 3 and stays at 5. Each check uses the already-shifted
                                    // previous channel.
                                    newstart = myrs232protocol.rx_list[i - 1].start_byte + myrs232protocol.rx_list[i - 1].length;

                                    if (myrs232protocol.rx_list[i].start_byte < (byte)newstart)
                                        myrs232protocol.rx_list[i].start_byte = (byte)newstart;
                                }
                            }

                        }
                        break;
                    }
                default:
                    {
                        break;
                    }


            }




        }

        /// <summary>
        /// Creates a new channel, optionally modeled on the focused channel, and adds it to the list
        /// </summary>
        private void Insert_Item_Into_DataSource(bool insert, bool mask, bool obd_type)
        {
            // insert copies the focused channel into the same slot under the label copy. mask
            // places the copy in the next free byte slot with an incremented label. obd_type marks
            // a fresh channel as OBD. With neither insert nor mask set, nothing is copied from the
            // focused row.
            byte fr_stat;
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        fr_stat = mycanprotocol.hardware.CAN_Read_Only;
                        // A read-only CAN bus leaves the method without creating, editing or
                        // adding anything.
                        if (fr_stat != 0)
                            break;
                        CAN_DataChannel newitem = new CAN_DataChannel(mycanprotocol);
                        if (obd_type)
                            newitem.channel_type = CAN_DataChannel.CHANNEL_TYPE.OBD;
                        //is it possible that we have an item to model this after?
                        if (mycanprotocol.rx_list.Count > 0)
                        {
                            // The focused row serves as a model only when it is a CAN_DataChannel.
                            // No focus, or a focused object of any other type, gives a blank new
                            // channel.
                            object o = chnl_list_control.Get_Focused_Item();
                            if (o != null)
                            {
                                //make sure the focused item is a CAN_DataChannel
                                if (o is CAN_DataChannel)
                                {
                                    CAN_DataChannel focuseditem = (CAN_DataChannel)o;

                                    if (insert || mask)
                                    {
                                        // Only lengths 1 and 2 get a computed slot. Any other
                                        // length keeps the new channel's constructor values for id
                                        // and start byte, while the label and device source are
                                        // still taken from the model.
                                        if (mask)
                                        {
                                            // One-byte channel: the next slot is the following
                                            // byte in the same frame, so start 3 gives start 4
                                            // with the same id. From byte 7, the last of an 8-byte
                                            // frame, it moves to byte 0 of id + 1, so id 256 start
                                            // 7 becomes id 257 start 0. With compound ids on, id
                                            // and start stay the same and compound_id rises by one
                                            // instead.
                                            if (focuseditem.length == 1)
                                            {
                                                if (focuseditem.start_byte < 7) //if the frame is 8 bytes long (max)
                                                {
                                                    newitem.id = focuseditem.id;  //ID unchanged if before 7
                                                    newitem.start_byte = (byte)(focuseditem.start_byte + 1); //start byte is + 1
                                                }
                                                else if (focuseditem.compound_id_mode == 0)
                                                {
                                                    newitem.id = focuseditem.id + 1;   //ID + 1 if past 7
                                                    newitem.start_byte = (byte)0; //start byte = 0
                                                }
                                                else
                                                {
                                                    newitem.id = focuseditem.id;
                                                    newitem.start_byte = focuseditem.start_byte;
                                                    newitem.compound_id_mode = 1;
                                                    newitem.compound_id = (byte)(focuseditem.compound_id + 1);
                                                }

                                            }
                                            else if (focuseditem.length == 2)
                                            {
                                                // Two-byte channel: the same pattern in steps of 2,
                                                // so start 4 gives start 6. From start 6 or above,
                                                // it moves to byte 0 of the next id, or to the next
                                                // compound_id when compound mode is on.
                                                if (focuseditem.start_byte < 6) //if there are two bytes left
                                                {
                                                    newitem.id = focuseditem.id;  //ID unchanged if before 6
                                                    newitem.length = 2;
                                                    newitem.start_byte = (byte)(focuseditem.start_byte + 2); //start byte is +2
                                                }
                                                else if (focuseditem.compound_id_mode == 0)
                                                {
                                                    newitem.id = focuseditem.id + 1;   //ID + 1 if 6 and above
                                                    newitem.length = 2;
                                                    newitem.start_byte = (byte)0; //start byte = 0
                                                }
                                                else
                                                {
                                                    newitem.id = focuseditem.id;
                                                    newitem.start_byte = focuseditem.start_byte;
                                                    newitem.length = 2;
                                                    newitem.compound_id_mode = 1;
                                                    newitem.compound_id = (byte)(focuseditem.compound_id + 1);
                                                }

                                            }

                                            newitem.label = IncrementLabel(focuseditem.label);
                                            newitem.can_device_source = focuseditem.can_device_source;

                                        }
                                        else
                                        {
                                            // Copy mode reproduces the focused channel's position
                                            // exactly: same id, start byte, length and compound
                                            // id, under the label copy.
                                            newitem.id = focuseditem.id;
                                            newitem.start_byte = focuseditem.start_byte;
                                            newitem.length = focuseditem.length;
                                            newitem.label = "copy";
                                            newitem.compound_id_mode = focuseditem.compound_id_mode;
                                            newitem.compound_id = focuseditem.compound_id;

                                        }
                                        // These settings are shared by both modes. Scaling, units,
                                        // limits, display and logging settings all come from the
                                        // focused channel, so the new channel differs from its
                                        // model only in position and label.
                                        newitem.little_endian = focuseditem.little_endian;
                                        newitem.signed = focuseditem.signed;
                                        newitem.sign_mode = focuseditem.sign_mode;
                                        newitem.maskhex = focuseditem.maskhex;
                                        newitem.internal_units = focuseditem.internal_units;
                                        newitem.display_units = focuseditem.display_units;
                                        newitem.multiplier = focuseditem.multiplier;
                                        newitem.divisor = focuseditem.divisor;
                                        newitem.offset = focuseditem.offset;
                                        newitem.channel_type = focuseditem.channel_type;
                                        newitem.default_value = focuseditem.default_value;
                                        newitem.timeout_value = focuseditem.timeout_value;
                                        newitem.can_device_source = focuseditem.can_device_source;
                                        newitem.CAN_Item_ReadOnly = focuseditem.CAN_Item_ReadOnly;
                                        newitem.CAN_Item_Details_Hidden = focuseditem.CAN_Item_Details_Hidden;
                                        newitem.limit_low = focuseditem.limit_low;
                                        newitem.limit_high = focuseditem.limit_high;
                                        newitem.gauge_min = focuseditem.gauge_min;
                                        newitem.gauge_max = focuseditem.gauge_max;
                                        newitem.review_min = focuseditem.review_min;
                                        newitem.review_max = focuseditem.review_max;
                                        newitem.display_refresh = focuseditem.display_refresh;
                                        newitem.display_filter = focuseditem.display_filter;
                                        newitem.log_rate = focuseditem.log_rate;

                                    }
                                }
                            }
                        }

                        // The data type follows the bus port. Ports other than 1 or 2 leave the
                        // channel's default dtype.
                        if (mycanprotocol.hardware.CAN_Port == 1)
                            newitem.dtype = DTYPE.CAN1;
                        else if (mycanprotocol.hardware.CAN_Port == 2)
                            newitem.dtype = DTYPE.CAN2;



                        // Dims the form behind the channel editor. BringToFront and fd.Close at
                        // the end of this case undo the dimming once the item is placed.
                        FormDim fd = new FormDim(this, .6);
                        fd.Shadow();

                        newitem.Edit();

                        newitem.CHANGED = true;
                        //so we can sense of we are adding an item into an empty list, and then refresh the edit columns
                        bool addingtozero = false; ;
                        // The empty-list test must come before Add. Adding the first channel
                        // rebuilds the whole grid setup through Load_Edit_List_Values, while later
                        // adds only realign and rebind.
                        if (mycanprotocol.rx_list.Count == 0) addingtozero = true;
                        mycanprotocol.rx_list.Add(newitem);
                        if (addingtozero)
                            this.Load_Edit_List_Values();
                        else
                        {
                            this.Manually_Align_Neighboring_Item();
                            this.Load_Data_Source(false);
                        }
                        // The index is looked up after realignment because sorting may have moved
                        // the new channel away from the end. It also equals the grid row, since
                        // the grid list was just copied from rx_list.
                        int foundindex = mycanprotocol.rx_list.IndexOf(newitem);
                        chnl_list_control.Set_Focused_Row_Handle(foundindex);

                        this.BringToFront();
                        fd.Close();
                        break;
                    }

                case 2:
                    {
                        // RS232 channels are never modeled on the focused row, and the read-only
                        // flag is not consulted. A blank channel is edited, added, aligned,
                        // rebound and focused.
                        RS232_Datachannel newrs232item = new RS232_Datachannel();
                        newrs232item.Edit();
                        newrs232item.CHANGED = true;
                        myrs232protocol.rx_list.Add(newrs232item);
                        this.Manually_Align_Neighboring_Item();
                        this.Load_Data_Source(false);
                        chnl_list_control.Set_Focused_Row_Handle(myrs232protocol.rx_list.IndexOf(newrs232item));
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds a blank OBD-type CAN channel and is called from additem_btn_Click. Ctrl+O makes the
        /// same Insert_Item_Into_DataSource call directly.
        /// </summary>
        private void AddItemToDataSource()
        {
            this.Insert_Item_Into_DataSource(false, false, true);
        }

        /// <summary>
        /// Adds a flag mask layer under the focused CAN channel. Nothing happens on a read-only
        /// bus, with no focused channel, or in RS232 mode. A channel whose internal units are
        /// neither 0 nor one of the listed flag-like units gets a warning instead.
        /// </summary>
        private void AddToMaskToDataSource()
        {
            switch (can_rs232_mode)
            {

                case 1:
                    {

                        if (mycanprotocol.hardware.CAN_Read_Only == 0)
                        {
                            object o = chnl_list_control.Get_Focused_Item();
                            if (o != null)
                            {
                                if (o is CAN_DataChannel)
                                {
                                    {
                                        CAN_DataChannel myCAN_Datachannel = (CAN_DataChannel)o;
                                        //Assume at this time that flags are 1 2 4 8 or F 7 17, ensure that list is in correct order
                                        //then make a comparison between last 2

                                        if (myCAN_Datachannel.internal_units == 0 || myCAN_Datachannel.internal_units == (byte)(UNIT_D.flag_in) ||
                                            myCAN_Datachannel.internal_units == (byte)(UNIT_D.toggle_up) || myCAN_Datachannel.internal_units == (byte)(UNIT_D.flag_out)
                                            || myCAN_Datachannel.internal_units == (byte)(UNIT_D.low_voltage))
                                        {
                                            DATA_FlagChannel fc = new DATA_FlagChannel((CAN_DataChannel)o);
                                            // The first flag of a channel starts at mask 1.
                                            if (myCAN_Datachannel.FLAGS.Count == 0)
                                            {
                                                fc.maskhex = 1;
                                            }

                                            else
                                            {
                                                // Later masks continue from the last entry in FLAGS.
                                                // Bit flags shift left, so 0x04 becomes 0x08, while
                                                // enumerations count up, so 3 becomes 4. The new
                                                // flag keeps the previous flag's Enumeration setting
                                                // and an incremented label.
                                                DATA_FlagChannel previous_mask = myCAN_Datachannel.FLAGS[myCAN_Datachannel.FLAGS.Count - 1];
                                                if (previous_mask.Enumeration == false)
                                                {
                                                    fc.maskhex = (ushort)(previous_mask.maskhex << 1);
                                                    fc.Enumeration = false;
                                                }
                                                else
                                                {
                                                    fc.maskhex = (ushort)(previous_mask.maskhex + 1);
                                                    fc.Enumeration = true;
                                                }
                                                fc.label = IncrementLabel(previous_mask.label);
                                            }


                                            fc.Edit();
                                            fc.CHANGED = true;

                                            myCAN_Datachannel.Add_Flag(fc);
                                            // Flags are sorted after each add, so the model used
                                            // next time is the last entry in sorted order, not
                                            // necessarily the last one added.
                                            myCAN_Datachannel.Sort_Flags();

                                            this.Manually_Align_Neighboring_Item();
                                            this.Load_Data_Source(false);
                                            // Expanding the current row reveals the new flag,
                                            // which appears only as a nested row under its
                                            // channel.
                                            chnl_list_control.Expand_Current_Row();
                                        }
                                        else
                                        {
                                            // The warning uses the same dim-and-restore pattern as
                                            // the editors, then hands focus back to the grid.
                                            FormDim fd = new FormDim(this, .6);
                                            fd.Shadow();
                                            MBox.WarningMessage("Cannot add new flags to this type", "To add new flags to use existing data. Double click the existing value types in the table");
                                            chnl_list_control.Focus();
                                            this.BringToFront();
                                            fd.Close();
                                        }

                                    }


                                }


                            }
                        }
                        break;
                    }
                case 2:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }

            }


        }

        private void CopyItem()
        {

        }
        private void PasteItem()
        {

        }

        /// <summary>
        /// Deletes either selected flag rows under one channel or whole selected channel rows,
        /// never both in one call. A non-null child selection takes the flag path.
        /// </summary>
        private void DeleteItem()
        {
            int[] selectedrows = chnl_list_control.Get_Selected_Rows();
            int parentfocused = -1; //no focus to start, move this to a valid item later
            int index;

            int[] options = new int[0];
            // index receives the parent channel of the selected child rows, and options receives
            // their flag positions. The empty array assigned above is replaced by this out call.
            chnl_list_control.Get_Selected_Child_Rows(out index, out options);
            if (selectedrows != null && selectedrows.Length > 0)
                parentfocused = selectedrows[0];

            if (options != null)
            {
                System.Collections.Generic.List<int> childindexes = options.ToList();
                childindexes.Sort(); //sorting from smallest to largest

                if (Confirm_Delete_Masks(index, childindexes))
                {
                    // Flags are removed from the highest position down so that earlier removals do
                    // not shift the ones still to go. A selection of [3,1] sorts to [1,3] and
                    // removes 3 and then 1, so A,B,C,D becomes A,C.
                    for (int i = childindexes.Count - 1; i >= 0; i--)
                    {
                        Delete_Mask(index, childindexes[i]);

                        mycanprotocol.hardware.CHANGED = true;

                    }
                    this.Manually_Align_Neighboring_Item();

                    this.Load_Data_Source(false);

                }
            }
            else if (selectedrows != null && selectedrows.Length > 0)
            {
                // For channel rows, CAN mode asks for confirmation and deletes through
                // Delete_Items. RS232 mode removes the rows directly, also from the highest index
                // down, without a prompt.
                switch (can_rs232_mode)
                {
                    case 1:
                        {
                            System.Collections.Generic.List<int> parentindexes = selectedrows.ToList();
                            if (Confirm_Delete_Items(parentindexes))
                            {
                                Delete_Items(parentindexes);
                                mycanprotocol.hardware.CHANGED = true;
                                this.Manually_Align_Neighboring_Item();
                                this.Load_Data_Source(false);
                            }
                            break;
                        }
                    case 2:
                        {
                            System.Collections.Generic.List<int> rs232indexes = selectedrows.ToList();
                            rs232indexes.Sort();
                            for (int i = rs232indexes.Count - 1; i >= 0; i--)
                                myrs232protocol.rx_list.RemoveAt(rs232indexes[i]);
                            myrs232protocol.hardware.CHANGED = true;
                            this.Manually_Align_Neighboring_Item();
                            this.Load_Data_Source(false);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            // Focus returns to the first selected parent row if that row still exists, otherwise
            // to the last row. With five channels and rows 3 and 4 deleted, the first selected row
            // 3 is gone, so row 2 is focused. An empty list gives -1.
            if (parentfocused != -1 && parentfocused < local_datalist.Count)
                chnl_list_control.Set_Focused_Row_Handle(parentfocused);
            else
                chnl_list_control.Set_Focused_Row_Handle(local_datalist.Count - 1);
        }

        /// <summary>
        /// Empties the CAN channel list after one confirmation, then resets the read-only and
        /// hidden-details flags to 0 and rebuilds the column set and button states to match. RS232
        /// mode only dims and restores the form.
        /// </summary>
        private void Delete_All_Items()
        {
            FormDim fd = new FormDim(this, .6);
            fd.Shadow();
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        System.Collections.Generic.List<int> allindexes = new System.Collections.Generic.List<int>();
                        for (int i = 0; i < mycanprotocol.rx_list.Count; i++)
                            allindexes.Add(i);

                        // Confirm_Delete_Items returns false for an empty list, so clearing an
                        // already empty bus leaves the flags and columns as they were.
                        if (Confirm_Delete_Items(allindexes))
                        {
                            Delete_Items(allindexes);
                            mycanprotocol.hardware.CHANGED = true;
                            this.Load_Data_Source(false);
                            // The flags are reset after the reload but before the column rebuild,
                            // so SetupDetailViewDetails picks the full column set.
                            mycanprotocol.hardware.CAN_Read_Only = 0;
                            mycanprotocol.hardware.CAN_Details_Hidden = 0;
                            this.SetupDetailViewDetails();
                            this.EnableDisableButtons();
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            this.BringToFront();
            fd.Close();
        }

        /// <summary>
        /// Collects a start and an end byte position from two numeric prompts and passes them, with
        /// the CAN rx_list, to ModifyItem.Mass_Change. The grid is not rebound in this method.
        /// </summary>
        private void MassChange()
        {
            // These defaults apply when a prompt does not report valid input.
            uint arm_start = 1536;

            uint arm_end = 1568;

            Valralio.Shared.EditNumeric editnumericstart = new EditNumeric("Starting byte position to force", 0, true);

            editnumericstart.position_center_screen = true; //overriding the default setting here in this instant

            Valralio.Shared.FormDim fd = new FormDim(this, .6);
            fd.Shadow();
            editnumericstart.ShowDialog();
            this.BringToFront();

            fd.Close();

            // When valid_input is false the default stays. Otherwise the entered number is cast to
            // uint.
            if (editnumericstart.valid_input)
                arm_start = (uint)editnumericstart.result;

            Valralio.Shared.EditNumeric editnumericend = new EditNumeric("End byte position - use only if adding OR or ADD funtion to the channels", 1, true);
            editnumericend.position_center_screen = true;
            Valralio.Shared.FormDim fd2 = new FormDim(this, .6);
            fd2.Shadow();
            editnumericend.ShowDialog();
            this.BringToFront();
            fd2.Close();
            this.Focus();


            if (editnumericend.valid_input)
                arm_end = (uint)editnumericend.result;


            ModifyItem.Mass_Change(arm_start, arm_end, mycanprotocol.rx_list);
        }

        /// <summary>
        /// Saves a separate copy of the CAN bus as an encrypted configuration. A new empty config
        /// is created, and its first bus receives a clone of this bus's hardware settings and a
        /// clone of each channel. With hidedetails, the copy's bus and every copied channel are
        /// flagged as details-hidden before saving. RS232 mode does nothing.
        /// </summary>
        private void Export_Encrypted_Configuration(bool hidedetails)
        {
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        //First create an empty. create a new returned structure and mimic the hardware setting so as to 
                        //prevent any changes in the hardware setting after importing the channels
                        CAN_RX_Config_V2 newcanrxconfig = new CAN_RX_Config_V2(); //create an empty config

                        // The export bus takes its hardware settings from this bus through Clone,
                        // so the exported setup matches the one being edited.
                        CAN_Hardware_Setup current_hw = (newcanrxconfig.CAN_Buses[0] as CAN_Protocol).hardware;
                        CAN_Hardware_Setup referencehw = mycanprotocol.hardware;
                        current_hw.Clone(referencehw); //reset current hardware to reference hardware

                        string failreason;

                        for (int i = 0; i < mycanprotocol.rx_list.Count; i++)
                        {
                            // Each channel is created with the export bus as its parent before
                            // Clone fills it from the live channel. newitem2 refers to the same
                            // object as newitem.
                            CAN_DataChannel newitem = new CAN_DataChannel((newcanrxconfig.CAN_Buses[0] as CAN_Protocol));
                            CAN_DataChannel newitem2 = newitem;
                            CAN_DataChannel referenceitem = mycanprotocol.rx_list[i];

                            newitem2.Clone(referenceitem);
                            (newcanrxconfig.CAN_Buses[0] as CAN_Protocol).rx_list.Add(newitem);
                        }

                        if (hidedetails)
                        {
                            CAN_Protocol exportprotocol = (newcanrxconfig.CAN_Buses[0] as CAN_Protocol);
                            exportprotocol.hardware.CAN_Details_Hidden = 1;
                            for (int i = 0; i < exportprotocol.rx_list.Count; i++)
                                exportprotocol.rx_list[i].CAN_Item_Details_Hidden = 1;
                        }

                        // The whole new config is passed, but only its first CAN bus was filled
                        // above.
                        Valralio_Config_V2.Save_Encrypted_Configuration_To_File(newcanrxconfig, null, out failreason);


                        break;
                    }
                case 2:
                    {
                        break;
                    }
                default:
                    { break; }
            }
        }

        /// <summary>
        /// Sets button availability by mode. A read-only CAN bus disables the details, add, insert,
        /// delete and mass-change buttons. Import, export, save, positioning and external-CSV
        /// buttons are left as they are in CAN mode.
        /// </summary>
        private void EnableDisableButtons()
        {
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        if (mycanprotocol.hardware.CAN_Read_Only == 0)
                        {
                            btnToggleDetails.Enabled = true;
                            btnAdd.Enabled = true;
                            btnInsert.Enabled = true;
                            btnDelete.Enabled = true;
                            btnChange.Enabled = true;

                        }
                        else
                        {
                            btnToggleDetails.Enabled = false;
                            btnAdd.Enabled = false;
                            btnInsert.Enabled = false;
                            btnDelete.Enabled = false;
                            btnChange.Enabled = false;

                        }
                        break;
                    }
                case 2:
                    {
                        // Mass change and flag layers work on CAN frames only.
                        btnChange.Enabled = false;
                        btnImportExternCsv.Enabled = false;
                        btnInsert.Enabled = false;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

        }

        /// <summary>
        /// The raw protocol doesnt help with edit control naming other than the attributes, so do a custom naming scheme
        /// </summary>
        private void Add_ShowDetails_Columns()
        {
            // This is the full column set for a detailed CAN list. Visible columns are added in
            // display order, with captions opening the conditional-formatting and
            // advanced-settings groups. Styling and combo editors are attached afterwards by
            // column name.
            chnl_list_control.Clear_All_Lists();
            Valralio_Config_V2 compare_config = mycanprotocol.parent_config.compare_config;

            // A comparison config, when present, adds the item name column with bold, centred and
            // coloured styling.
            if (compare_config != null)
            {
                chnl_list_control.Add_Visible_Column("Item Name");
                chnl_list_control.Add_FontStyle_Column("Item Name", FontStyle.Bold);
                chnl_list_control.Add_Center_Aligned_Column("Item Name");
                chnl_list_control.Add_Colored_Cell("Item Name", "CAN1 PRIMARY (YELLOW)", true, Color.Empty, Color.DarkOrange);
            }

            // Start Byte appears only when the parent config's DEV_max_can_devices_list is above
            // 0.
            if (mycanprotocol.parent_config.DEV_max_can_devices_list > 0)
                chnl_list_control.Add_Visible_Column("Start Byte");
            chnl_list_control.Add_Visible_Column("Byte Length");
            chnl_list_control.Add_Visible_Column("Add Flag Mask Layer");
            chnl_list_control.Add_Visible_Column("Action");
            chnl_list_control.Add_Visible_Column("Filter");
            chnl_list_control.Add_Visible_Column("Display Format");
            chnl_list_control.Add_Visible_Column("Display Units");
            chnl_list_control.Add_Visible_Column("Conversion Multiplier");
            chnl_list_control.Add_Visible_Column("Conversion Divisor");
            chnl_list_control.Add_Visible_Column("Conversion Offset");
            chnl_list_control.Add_Visible_Column("Little Endian");

            chnl_list_control.Add_Custom_Caption("Conditional Formatting");
            chnl_list_control.Add_Visible_Column("Threshold Alarm Actions");

            chnl_list_control.Add_Custom_Caption("Advanced Settings");
            chnl_list_control.Add_Visible_Column("Internal Units");
            // The default value and timeout columns appear only when the hardware's data-timeout
            // option is on.
            if (mycanprotocol.hardware.OPTION_Can_Data_Timeout)
            {
                chnl_list_control.Add_Visible_Column("Default Value");
                chnl_list_control.Add_Visible_Column("Timeout (sec)");
            }

            //add some special coloring and bolding to item name
            chnl_list_control.Add_Colored_Column("Item Name", Color.FromArgb(32, Color.Green));
            chnl_list_control.Add_FontStyle_Column("Item Name", FontStyle.Bold);
            chnl_list_control.Add_Image_Column("Add Flag Mask Layer");
            chnl_list_control.Add_Image_Column("Internal Units");
            chnl_list_control.Add_Colored_Cell("Item Name", "Internal Units", true, Color.FromArgb(32, Color.Red), Color.Empty);

            // For the combo editors, device sources come from this bus, and the fixed lists supply
            // the display formats and Yes/No for byte order.
            chnl_list_control.Add_ComboBox_Column("Can Device Source", mycanprotocol.can_devices.ToList<object>());

            chnl_list_control.Add_ComboBox_Column("Display Format", new List<object> { "Decimal", "Floating Point", "Hexadecimal", "Binary", "Unsigned", "Integer", "Scientific", "Date (mm/dd/yyyy)", "Date (dd/mm/yyyy)" });
            chnl_list_control.Add_ComboBox_Column("Little Endian", new List<object> { "Yes", "No" });
            chnl_list_control.Add_ComboBox_Column("Threshold Alarm Actions", DataChannel.Get_All_Functions().ToList<object>());
            chnl_list_control.Add_Dynamic_ComboBox_Column("Internal Units");
            chnl_list_control.Add_ComboBox_Column("Display Units", DataChannel.display_format_strings.ToList<object>());
        }

        /// <summary>
        /// This reduced column set is used when CAN details are hidden. Only the name, start byte,
        /// length and mask columns are visible, while Internal Units still gets combo editors.
        /// </summary>
        private void Add_EditFilterable_Columns()
        {
            chnl_list_control.Clear_All_Lists();
            chnl_list_control.Add_Visible_Column("Item Name");
            chnl_list_control.Add_Visible_Column("Start Byte");
            chnl_list_control.Add_Visible_Column("Byte Length");
            chnl_list_control.Add_Visible_Column("Add Flag Mask Layer");

            //add some special coloring and bolding to item name
            chnl_list_control.Add_Colored_Column("Item Name", Color.FromArgb(32, Color.Green));
            chnl_list_control.Add_FontStyle_Column("Item Name", FontStyle.Bold);
            chnl_list_control.Add_Colored_Cell("Item Name", "Internal Units", true, Color.FromArgb(32, Color.Red), Color.Empty);
            chnl_list_control.Add_Image_Column("Add Flag Mask Layer");

            chnl_list_control.Add_ComboBox_Column("Internal Units", DataChannel.Get_All_Functions().ToList<object>());

            chnl_list_control.Add_Dynamic_ComboBox_Column("Internal Units");
        }

        #region "Event Handlers"

        /// <summary>
        /// Ctrl-click adds a channel in the byte slot after the focused one, Alt-click adds a copy
        /// in the same slot, and a plain click adds a blank channel. Ctrl is tested first, so
        /// Ctrl+Alt acts as Ctrl.
        /// </summary>
        private void additem_modifiers_btn_Click(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                this.Insert_Item_Into_DataSource(false, true, false);
                return;
            }
            else if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                this.Insert_Item_Into_DataSource(true, false, false);
                return;
            }
            this.Insert_Item_Into_DataSource(false, false, false);
        }

        /// <summary>
        /// The Insert button adds a flag mask layer to the focused channel, the same action as
        /// Ctrl+F.
        /// </summary>
        private void insert_btn_Click(object sender, EventArgs e)
        {

            this.AddToMaskToDataSource();
        }

        /// <summary>
        /// Form-level shortcuts reach this handler before the focused control because KeyPreview is
        /// set on the form. The modifier tests are exact, so Ctrl+Shift+D or Ctrl+Alt+D match
        /// neither branch.
        /// </summary>
        private void keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys modkeys = e.Modifiers;

            if (modkeys == Keys.Control)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.D)
                {
                    this.Insert_Item_Into_DataSource(false, true, false);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.O)
                {
                    this.Insert_Item_Into_DataSource(false, false, true);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.F)
                {
                    this.AddToMaskToDataSource();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    // Ctrl+Delete follows the Delete button's enabled state, which in CAN mode
                    // tracks the read-only flag, matching a click on the button itself.
                    if (btnDelete.Enabled)
                        this.DeleteItem();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    this.CopyItem();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    this.PasteItem();
                }

            }
            else if (e.Modifiers == System.Windows.Forms.Keys.Alt)
            {
                // Alt+D adds a copy of the focused channel, as Alt-click on Add does.
                if (e.KeyCode == System.Windows.Forms.Keys.D)
                {
                    this.Insert_Item_Into_DataSource(true, false, false);
                }
            }
        }



        private void delete_btn_Click(object sender, EventArgs e)
        {

            this.DeleteItem();
        }

        private void deleteall_btn_Click(object sender, EventArgs e)
        {
            this.Delete_All_Items();
        }

        private void showdetails_btn_Click(object sender, EventArgs e)
        {
            chnl_list_control.Toggle_Detail_Views();
        }

        private void masschange_btn_Click(object sender, EventArgs e)
        {
            MassChange();
        }

        private void additem_btn_Click(object sender, EventArgs e)
        {
            AddItemToDataSource();
        }

        /// <summary>
        /// Import dispatches by mode, and only the CAN path reads a file here.
        /// </summary>
        private void importcanmsg_Click(object sender, EventArgs e)
        {
            switch (can_rs232_mode)
            {
                case 1:
                    {
                        this.Import_CAN_List();
                        break;
                    }
                case 2:
                    {
                        this.Import_RS232_List();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Both the save and export buttons route here and write a copy with the details flags left
        /// as they are.
        /// </summary>
        private void export_btn_Click(object sender, EventArgs e)
        {
            this.Export_Encrypted_Configuration(false);
        }

        /// <summary>
        /// The positioning button routes here and exports with the bus and every channel marked
        /// details-hidden.
        /// </summary>
        private void exporthidden_btn_Click(object sender, EventArgs e)
        {
            this.Export_Encrypted_Configuration(true);
        }
        #endregion

        #region "Helpers"

        /// <summary>
        /// Imports CAN channels from a file and appends the chosen ones to rx_list. The user first
        /// picks the last used folder or the recommended folder, and the file dialog opens there.
        /// After the dialog returns OK, the folder is remembered unless it matches the recommended
        /// path string.
        /// </summary>
        private void Import_CAN_List()
        {
            FormDim fd = new FormDim(this, .6);
            fd.Shadow();

            //Capture User Input on whether user likes system or last locations
            SelectFromList my_sfl = new SelectFromList();
            my_sfl.Set_Title("CAN Import and Save Locations");
            my_sfl.Add("User last locations for Imports and Exports");
            my_sfl.Add("System Recommended");
            my_sfl.initial_selected_index = 0;
            my_sfl.return_initial_index_on_escape = false;
            my_sfl.filtering_enabled = false;
            my_sfl.position_center_screen = true;
            my_sfl.fontsizedelta = 2;
            my_sfl.ShowDialog();

            OpenFileDialog vidloadfiledialog = new OpenFileDialog();
            vidloadfiledialog.RestoreDirectory = false;
            string pendDownLoad = AppDomain.CurrentDomain.BaseDirectory + "Gauged_Files\\";

            // Index 0 uses the saved folder only if it still exists, otherwise the dialog's
            // default folder. The other choice falls back to the Personal folder when Gauged_Files
            // is absent.
            if (my_sfl.result_index == 0)
            {
                if (Directory.Exists(Valralio.SDM_V2.Properties.Settings.Default.can_templates_user_last_locations))
                    vidloadfiledialog.InitialDirectory = Valralio.SDM_V2.Properties.Settings.Default.can_templates_user_last_locations;
            }
            else //system recommended
            {
                if (Directory.Exists(pendDownLoad))
                    vidloadfiledialog.InitialDirectory = pendDownLoad;
                else
                    vidloadfiledialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // The .plxrx format is listed first. The other two formats go through a channel
            // selection step after import.
            vidloadfiledialog.Filter = "Valralio Monitoring Format (*.plxrx)|*.plxrx|" +
                "Vector CANalyser 3.2 (*.asc)|*.asc|PEAK (*.trc)|*.trc";
            vidloadfiledialog.FilterIndex = 0;
            vidloadfiledialog.Title = "Import CAN channels";

            // Cancelling the file dialog skips import and folder saving, but the form is still
            // restored.
            if (vidloadfiledialog.ShowDialog() == DialogResult.OK)
            {
                List<CAN_DataChannel> replace_rxlist;
                CAN_Hardware_Setup replacehw;
                CAN_Protocol.Import_Channels_from_File(vidloadfiledialog.FileName, out replace_rxlist, out replacehw);

                // An import that yields no channels leaves the list and grid untouched, though the
                // folder is still remembered.
                if (replace_rxlist.Count > 0)
                {
                    // Any file whose name does not end in .plxrx goes through the selection step.
                    // The test looks only at the ending of the file name.
                    if (!vidloadfiledialog.FileName.EndsWith(".plxrx"))
                    {
                        CAN_Protocol.Select_Channels_to_be_Imported(replace_rxlist);
                    }

                    foreach (CAN_DataChannel dc in replace_rxlist)
                    {
                        // Only channels with Import set are reparented to this bus and config and
                        // appended. The rest are dropped.
                        if (dc.Import == true)
                        {
                            dc.Set_Parent_Protocol(mycanprotocol);
                            dc.Set_Parent_Config(mycanprotocol.parent_config);
                            mycanprotocol.rx_list.Add(dc);
                        }
                    }
                    this.Manually_Align_Neighboring_Item();
                    this.Load_Data_Source(true);
                }

                if (Path.GetDirectoryName(vidloadfiledialog.FileName) != pendDownLoad) //if the directory name is not the recommended directory, ie user changed it on the openfiledialog
                {
                    Valralio.SDM_V2.Properties.Settings.Default.can_templates_user_last_locations = Path.GetDirectoryName(vidloadfiledialog.FileName);
                    Valralio.SDM_V2.Properties.Settings.Default.Save();
                }
            }

            this.BringToFront();
            fd.Close();
        }

        private void Import_RS232_List()
        {
        }

        /// <summary>
        /// Function to help with manually hunting down labels for flags
        /// </summary>
        /// <param name="label"></param>
        private string IncrementLabel(string label)
        {
            // Strips everything but the digits before checking the number's length. The original
            // label is still used below to find where the number sits and what remains around it.
            string current = Regex.Replace(label, @"\D+", "");
            // Only labels whose number is one or two digits long are renumbered.
            // Anything else, including an empty string, returns "CopyOf".
            if (current.Length >= 1 && current.Length <= 2)
            {
                // For "Flag 3", the digits are "3" at index 5 and the remainder is "Flag ", so the
                // result is "Flag 04".
                int index = label.IndexOf(current);
                // Replace removes every occurrence of the digit string, so the number is cut out
                // and re-inserted at its first position.
                string remainder = label.Replace(current, "");
                int number;
                // A label that is only a number, such as "7", has an empty remainder and falls
                // through to CopyOf.
                if (remainder.Length > 0 && Int32.TryParse(current, out number))
                {
                    number++;
                    // One-digit numbers are widened to two digits and two-digit numbers to three,
                    // so "Bit12" becomes "Bit013". A further call on "Flag 04" gives "Flag 005",
                    // and a call on that returns CopyOf because its number has three digits.
                    if (current.Length == 1)
                        return remainder.Insert(index, number.ToString("D2"));
                    return remainder.Insert(index, number.ToString("D3"));
                }
            }
            return "CopyOf";
        }

        /// <summary>
        /// Deletes a flag mask on a given data channel
        /// </summary>
        /// <param name="indexrxlist"></param>
        /// <param name="indexmask"></param>
        private void Delete_Mask(int indexrxlist, int indexmask)
        {
            // Out-of-range channel or flag positions are ignored, not thrown on.
            if ((indexrxlist < mycanprotocol.rx_list.Count) && (indexrxlist >= 0))
            {
                if ((indexmask >= 0) && (indexmask < mycanprotocol.rx_list[indexrxlist].FLAGS.Count))
                {
                    mycanprotocol.rx_list[indexrxlist].FLAGS.RemoveAt(indexmask);
                }
            }
        }

        /// <summary>
        /// Deletes the data channels at the given positions, starting with the last one
        /// </summary>
        /// <param name="indexes"></param>
        private void Delete_Items(System.Collections.Generic.List<int> indexes)
        {
            // Sorts the caller's list in place, then removes from the highest index down. Deleting
            // [4,1] from six channels removes 4 and then 1, so both hit the channels originally at
            // those positions. Indexes are not range-checked here.
            indexes.Sort();
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                mycanprotocol.rx_list.RemoveAt(indexes[i]);
            }
        }

        /// <summary>
        /// Decides whether the selected flags may be deleted. Flags listed in any report are
        /// collected into a warning with their report names and need an explicit Yes. Without such
        /// usage, one flag passes without asking, several need a Yes, and an empty selection
        /// returns false.
        /// </summary>
        private bool Confirm_Delete_Masks(int indexrxlist, System.Collections.Generic.List<int> indexmasks)
        {
            string pend = "";
            if (indexrxlist >= 0 && indexrxlist < mycanprotocol.rx_list.Count)
            {
                for (int j = 0; j < indexmasks.Count; j++)
                {
                    if ((indexmasks[j] >= 0) && (indexmasks[j] < mycanprotocol.rx_list[indexrxlist].FLAGS.Count))
                    {
                        FlagChannel myitem = mycanprotocol.rx_list[indexrxlist].FLAGS[indexmasks[j]];
                        if (myitem.usage_report != null)
                        {
                            // usage_report holds one report name per line, and blank lines are
                            // dropped by the split.
                            string[] files = myitem.usage_report.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                            if (files != null)
                            {
                                if (files.Length > 0)
                                {
                                    pend = pend + "[" + myitem.Label + "] is currently used in the following report(s): " + System.Environment.NewLine;
                                    string filelist = "";
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        filelist = filelist + files[i] + ", ";
                                    }

                                    filelist = filelist.TrimEnd(',');

                                    // Each flag's report list is cut to its first 80 characters
                                    // plus "..." to keep the warning short.
                                    if (filelist.Length < 80)
                                        pend += filelist;
                                    else
                                        pend = pend + filelist.Substring(0, 80) + "...";
                                }

                            }
                        }
                    }
                }
            }

            // The usage warning takes precedence over the count-based prompt.
            if (pend.Length > 0)
            {
                if (MBox.WarningQuestion("Do You Wish to Continue", "The following channels will be deleted: " + System.Environment.NewLine + pend + System.Environment.NewLine + "Would you still like to delete them?", 1) == DialogResult.Yes)
                    return true;//we have confirmed the user wanted to delte anyway
                else return false;
            }
            else
            {
                if (indexmasks.Count > 1)
                {
                    if (MBox.WarningQuestion("Do You Wish to Continue", "You are about to delete several field sets, do you wish to proceed?", 1) == DialogResult.Yes)
                        return true;
                    else return false;

                }
                else if (indexmasks.Count == 1)
                    return true;
            }

            // Only an empty selection reaches this line, so no delete happens.
            return false;

        }

        /// <summary>
        /// Applies the same rules as Confirm_Delete_Masks to whole channels. Channels used in
        /// reports need a Yes, several unused channels need a Yes, a single unused channel passes
        /// silently, and an empty list returns false. Out-of-range positions add nothing to the
        /// warning but still count toward the number of channels.
        /// </summary>
        private bool Confirm_Delete_Items(System.Collections.Generic.List<int> indexes)
        {
            string pend = "";
            for (int j = 0; j < indexes.Count; j++)
            {
                if ((indexes[j] >= 0) && (indexes[j] < mycanprotocol.rx_list.Count))
                {
                    CAN_DataChannel myitem = mycanprotocol.rx_list[indexes[j]];
                    if (myitem.usage_report != null)
                    {
                        string[] files = myitem.usage_report.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        if (files != null)
                        {
                            if (files.Length > 0)
                            {
                                pend = pend + "[" + myitem.Label + "] is currently used in the following report(s): " + System.Environment.NewLine;
                                string filelist = "";
                                for (int i = 0; i < files.Length; i++)
                                {
                                    filelist = filelist + files[i] + ", ";
                                }

                                filelist = filelist.TrimEnd(',');

                                if (filelist.Length < 80)
                                    pend += filelist;
                                else
                                    pend = pend + filelist.Substring(0, 80) + "...";
                            }

                        }
                    }
                }
            }

            if (pend.Length > 0)
            {
                if (MBox.WarningQuestion("Do You Wish to Continue", "The following channels will be deleted: " + System.Environment.NewLine + pend + System.Environment.NewLine + "Would you still like to delete them?", 1) == DialogResult.Yes)
                    return true;
                else return false;
            }
            else
            {
                if (indexes.Count > 1)
                {
                    if (MBox.WarningQuestion("Do You Wish to Continue", "You are about to delete several channels, do you wish to proceed?", 1) == DialogResult.Yes)
                        return true;
                    else return false;

                }
                else if (indexes.Count == 1)
                    return true;
            }

            return false;
        }


        #endregion

    }


}
