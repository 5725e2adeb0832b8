using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using Valralio.SDM_V2.MediaItems;
using Valralio.SETTINGS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        //
        // EXTENDING CONFIG'S FOR NEW
        // DEVICE TYPES - the following
        // variables hold the maximum
        // allowable counts for various
        // resources
        //
        public ushort DEV_latest_firmware_version = 0xFFFF;
        /// <summary>
        /// An empty string means no USB firmware file is set for this device type.
        /// </summary>
        public string DEV_latest_USB_fw_filename = "";
        //
        // CAN bus message/value counts and
        // data rates
        //
        public int DEV_can_transmit_items_from_pc = 1;
        /// <summary>
        /// Caps the CAN transmit messages per second on each bus for this device type. Derived
        /// device configs can override it.
        /// </summary>
        protected int DEV_max_can_tx_msgs_per_second_per_bus = 600;
        //
        // Channel Functions
        //
        public bool DEV_channel_functions = true;
        //
        // Max label length of channel
        // settings e.g CAN Rx channels
        // recommend SDM164016 be set-at
        // 14 to prevent cut-off 
        // labels
        //
        public int DEV_max_label_length = 14;
        //
        // Maximum rate data supported
        // can be logged at
        //
        public LOG_RATE DEV_max_log_rate = LOG_RATE._NO_LOGGING;
        //
        // Settings with min/max/step functions
        // not supported on SDM001/002
        //
        public bool DEV_settings_with_min_max_step = true;

        /// <summary>
        /// Sets the supported screen/touch
        /// dimensions of the connected device
        /// </summary>
        public System.Drawing.Size DEV_screen_size = new System.Drawing.Size(0, 0);

        /// <summary>
        /// Clears every change marker in the config, typically after a save, so the next save or
        /// compare starts from a clean state. Every collection that holds CHANGED items has to be
        /// listed here, or its items keep showing as modified. Any exception is swallowed and ends
        /// the reset early, so the items after the failing one stay flagged.
        /// </summary>
        public void Reset_Data_Config_Changed_Flags()
        {
            try
            {
                // Clears the config-wide changed marker as well as the per-item ones.
                Notes_Changed = false;

                int index = 0;

                foreach (CAN_Protocol cb in CAN_Buses)
                {
                    foreach (CAN_DataChannel x in cb.rx_list)
                    {
                        x.CHANGED = false;
                    }
                    foreach (CAN_TX_Message x in cb.tx_list)
                    {
                        x.CHANGED = false;
                    }
                    cb.hardware.CHANGED = false;
                }

                foreach (RS232_Protocol x in RS232_Buses)
                {
                    foreach (RS232_Datachannel y in x.rx_list)
                    {
                        y.CHANGED = false;
                    }
                    x.hardware.CHANGED = false;
                }

                foreach (LIN_Protocol x in LIN_Buses)
                {
                    x.hardware.CHANGED = false;
                }

                foreach (ANALOG_Input x in AN_Inputs)
                {
                    x.CHANGED = false;
                }

                foreach (DIGITAL_Input x in DI_Inputs)
                {
                    x.CHANGED = false;
                }

                foreach (FREQUENCY_Input x in FREQ_Inputs)
                {
                    x.CHANGED = false;
                }

                foreach (AUX_Output x in AUX_Outputs)
                {
                    x.CHANGED = false;
                }

                foreach (ACTION_Item x in ACTIONS)
                {
                    x.CHANGED = false;
                }

                foreach (PRESERVED_Channel x in PRESERVED_Channels)
                {
                    x.CHANGED = false;
                }

                foreach (USER_Bitfield x in USER_Bitfields)
                {
                    x.CHANGED = false;
                }

                foreach (USER_Counter x in USER_Counters)
                {
                    x.CHANGED = false;
                }

                foreach (LED_RGB x in LED_Outputs)
                {
                    x.CHANGED = false;
                }

                foreach (INTERN_Channel x in INT_Channels)
                {
                    x.CHANGED = false;
                }

                foreach (MATH_Channel x in MATH_Channels)
                {
                    x.CHANGED = false;
                }

                trigger_setup.CHANGED = false;

                foreach (USER_Flag x in FLAGS_User)
                {
                    x.CHANGED = false;
                }

                foreach (RACE_Track x in TRACKS)
                {
                    x.CHANGED = false;
                }

                // DataBuffer, FlagBuffer and FUNCTION_Settings are cast with "as". An element of
                // another type gives null, which throws, and that stops the reset through the
                // catch below.
                for (index = 0; index < DataBuffer.Count; index++)
                {
                    (DataBuffer[index] as DataChannel).CHANGED = false;
                }
                for (index = 0; index < FlagBuffer.Count; index++)
                {
                    (FlagBuffer[index] as FlagChannel).CHANGED = false;
                }

                //
                // reset function settings changed state
                //
                for (index = 0; index < FUNCTION_Settings.Count; index++)
                {
                    (FUNCTION_Settings[index] as DSet).CHANGED = false;
                }

                //
                // reset page/obj changed states
                //
                foreach (Display_Page_V2 x in Display_Pages)
                {
                    x.CHANGED = false;

                    // Page settings can hold mixed object types. Only page settings and graph
                    // objects carry a CHANGED flag, and anything else is skipped.
                    foreach (object y in x.Settings)
                    {
                        if (y is Display_Page_Setting_V2)
                        {
                            (y as Display_Page_Setting_V2).CHANGED = false;
                        }
                        else if (y is BASE_Graph_Obj)
                        {
                            (y as BASE_Graph_Obj).CHANGED = false;
                        }
                    }
                }

                // The tree's "Changed" column is held separately from the objects, so it has to be
                // cleared as well to keep the settings tree display in step. The tree may not
                // exist yet, hence the null check.
                if (channels_tree != null)
                {
                    for (index = 0; index < channels_tree.Nodes.Count; index++)
                    {
                        channels_tree.Nodes[index].SetValue("Changed", false);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the first free log buffer slot, which is the slot just past the last channel in
        /// DataBuffer. A 32-bit channel takes two slots and any other channel takes one. Example:
        /// if the last channel sits at index 10, the result is 12 when it is 32-bit and 11
        /// otherwise. An empty buffer returns 0. Only the last channel is looked at, so the result
        /// depends on DataBuffer staying ordered by log index.
        /// </summary>
        private int Calculate_Data_Log_Buffer()
        {
            int Count = DataBuffer.Count;
            int index = 0;

            // The loop body always returns on its first pass, so this acts as a check that the
            // buffer is not empty.
            while (Count > index)
            {
                if ((DataBuffer[DataBuffer.Count - 1] as DataChannel).is_32bit)
                {
                    return ((DataBuffer[DataBuffer.Count - 1] as DataChannel).Get_LogBuffer_Index() + 2);
                }
                else
                {
                    return ((DataBuffer[DataBuffer.Count - 1] as DataChannel).Get_LogBuffer_Index() + 1);
                }
            }

            return 0;
        }

        /// <summary>
        /// The status is assigned before the callback is raised, so a handler that reads
        /// CONFIG_STATUS sees the new value. The callback is always passed an empty string.
        /// </summary>
        public void Update_Config_Status(config_status new_status)
        {
            CONFIG_STATUS = new_status;

            if (Status_Change_Callback != null)
            {
                Status_Change_Callback("");
            }
        }

        public BindingList<object> templist = new BindingList<object>();
        /// <summary>
        /// -1 means no ID has been assigned.
        /// </summary>
        long myID = -1;

        public string Icon_Names = "";
        public string Icon_FileNames = "";

        public ValralioDeviceCommsID device_id = new ValralioDeviceCommsID();

        #region Config Lists

        /// <summary>
        /// Holds messages about the config
        /// that are warnings only
        /// </summary>
        public string config_warnings = "";
        /// <summary>
        /// Holds messages about the config
        /// that are regarded as critical
        /// errors
        /// </summary>
        public string config_errors = "";
        /// <summary>
        /// Each note is held as a char array rather than a string.
        /// </summary>
        public List<char[]> Notes = new List<char[]>();

        public List<object> RAW_Realtime_Channels = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// a raw CAN bus
        /// </summary>
        public List<object> CAN_Buses = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// a raw RS232 bus
        /// </summary>
        public List<object> RS232_Buses = new List<object>();
        /// <summary>
        /// Holds definitions relateing to
        /// a LIN bus
        /// </summary>
        public List<object> LIN_Buses = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// each analog input channel
        /// </summary>
        public List<object> AN_Inputs = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// each HS analog input channel
        /// </summary>
        public List<object> HS_AN_Inputs = new List<object>();
        /// <summary>
        /// Holds definitions relating to 
        /// each Digital Input channel
        /// </summary>
        public List<object> DI_Inputs = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// each Frequency input channel
        /// </summary>
        public List<object> FREQ_Inputs = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// each Auxiliary output channel
        /// </summary>
        public List<object> AUX_Outputs = new List<object>();
        /// <summary>
        /// Holds definitions relating to 
        /// each custom LED output
        /// </summary>
        public List<object> LED_Outputs = new List<object>();

        /// <summary>
        /// Holds definitions relating
        /// to internal channels
        /// </summary>
        public List<object> INT_Channels = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to combustion timing channels
        /// </summary>
        public List<object> COMBUSTION_Channels = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to math channels
        /// </summary>
        public List<object> MATH_Channels = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to the operators which math
        /// functions will perform 
        /// (addition, subtraction, etc)
        /// </summary>
        public List<string> Math_Operators = new List<string>();
        /// <summary>
        /// Holds definitions relating
        /// to defined math functions
        /// (such as average)
        /// </summary>
        public List<string> Math_Functions = new List<string>();

        /// <summary>
        /// Holds defintions relating
        /// to 2D lookup tables
        /// </summary>
        public List<object> MATH_2D_Tables = new List<object>();
        /// <summary>
        /// Holds defintions relating
        /// to 3D lookup tables
        /// </summary>
        public List<object> MATH_3D_Tables = new List<object>();

        /// <summary>
        /// Holds definitions relating
        /// to internal flags
        /// </summary>
        public List<object> INT_Flags = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to user flags
        /// </summary>
        public List<object> FLAGS_User = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to user bitfields
        /// </summary>
        public List<object> USER_Bitfields = new List<object>();
        /// <summary>
        /// Holds definitions relating
        /// to user counters
        /// </summary>
        public List<object> USER_Counters = new List<object>();

        /// <summary>
        /// Holds definitions relating
        /// to event actions
        /// </summary>
        public List<object> ACTIONS = new List<object>();
        /// <summary>
        /// Holds the IDs of all ACTION items
        /// in the Actions collection
        /// </summary>
        public List<ushort> ACTION_Ids = new List<ushort>();

        /// <summary>
        /// Holds the names of all ACTIOn items
        /// in the Sctions collection
        /// </summary>
        public List<string> ACTION_Names = new List<string>();

        /// <summary>
        /// Holds definitions relating to
        /// engine log items
        /// </summary>
        public List<object> ENGLOG_Items = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// log log review datasets
        /// </summary>
        public List<object> LOG_REVIEW_Datasets = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// preserved channels
        /// </summary>
        public List<object> PRESERVED_Channels = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// custom strings
        /// </summary>
        public List<object> CUSTOM_Strings = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// overlay messages
        /// </summary>
        public List<object> OVERLAY_Msgs = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// trigger setup for datalog sessions
        /// </summary>
        public TRIGGER_Setup trigger_setup = new TRIGGER_Setup();

        /// <summary>
        /// Holds definitions relating to
        /// track details
        /// </summary>
        public List<object> TRACKS = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// display page selection
        /// </summary>
        public List<object> Pages_Selection = new List<object>();
        /// <summary>
        /// Holds definitions relating to
        /// display pages
        /// </summary>
        public BindingList<object> Display_Pages = new BindingList<object>();
        /// <summary>
        /// Holds definitions relating to
        /// display page color themes
        /// </summary>
        public List<object> COLOR_Themes = new List<object>();

        /// <summary>
        /// Holds definitions relating to
        /// the media item library
        /// </summary>
        public MediaLibrary media_lib = new MediaLibrary();

        /// <summary>
        /// Holds defintions relating to
        /// media items stored in the 
        /// VALRALIO data storage area
        /// </summary>
        public List<MediaItem> media = new List<MediaItem>();
        #endregion

        #region Config lists used in
        #region settings page
        /// <summary>
        /// Backing list for the settings tree nodes.
        /// </summary>
        BindingList<NodeObj> bnd_tree_nodedata = new BindingList<NodeObj>();
        public BindingList<object> FUNCTION_Settings = new BindingList<object>();
        #endregion

        #region Buffers
        /// <summary>
        /// DataBuffer holds DataChannel items and FlagBuffer holds FlagChannel items. The reset and
        /// the buffer-size code cast to these types.
        /// </summary>
        public List<object> DataBuffer = new List<object>();
        public List<object> FlagBuffer = new List<object>();
        #endregion

        #region Function settings text objects
        /// <summary>
        /// These parallel lists hold per-channel values. The same position in each list refers to
        /// the same channel.
        /// </summary>
        protected List<short[]> channel_low_high_color_thresholds = new List<short[]>();
        protected List<short[]> channel_gauge_min_max_values = new List<short[]>();
        protected List<ushort> channel_units = new List<ushort>();
        protected List<ushort> data_fuction_pointers = new List<ushort>();
        protected List<byte> data_log_rates = new List<byte>();
        protected List<byte> display_refresh_filter_rates = new List<byte>();
        protected List<string> channel_names = new List<string>();
        protected List<byte> channel_sources = new List<byte>();

        /// <summary>
        /// These parallel lists hold per-flag values and line up by position in the same way.
        /// </summary>
        protected List<string> flag_names = new List<string>();
        protected List<ushort> flag_ref_sources = new List<ushort>();
        protected List<ushort> flag_masks = new List<ushort>();

        public List<ushort[]> log_review_datasets = new List<ushort[]>();
        public List<short[]> log_graph_fact = new List<short[]>();
        #endregion
        #endregion

        #region Memory Structure Addresses
        /// <summary>
        /// Device memory address of directory file
        /// </summary>
        public int ADDR_FILE_DIRECTORY = -1;
        /// <summary>
        /// Device memory address of performance file
        /// </summary>
        public int ADDR_PERFORMANCE = -1;
        /// <summary>
        /// Device memory address of persisten channel file
        /// </summary>
        public int ADDR_PERSISTENT_CHANNEL_VALUES = -1;
        /// <summary>
        /// Device memory address of engine log file
        /// </summary>
        public int ADDR_ENGINE_LOG = -1;
        /// <summary>
        /// Device memory address of alarms log file
        /// </summary>
        public int ADDR_ALARMS_LOG = -1;
        /// <summary>
        /// Device memory address of the old input cal file
        /// </summary>
        public int ADDR_OLD_INPUTS_CAL_DATA = -1;
        /// <summary>
        /// Device memory address of the new (one) inputs cal file
        /// </summary>
        public int ADDR_INPUTS_CAL_DATA = -1;
        /// <summary>
        /// Device memory address of the reference lap file
        /// </summary>
        public int ADDR_REF_LAP = -1;
        /// <summary>
        /// Device memory address of Wifi Setup file
        /// </summary>
        public int ADDR_WIFI_SETUP = -1;
        /// <summary>
        /// Device memory address of the
        /// locked settings and notes file
        /// </summary>
        public int ADDR_LOCKS_NOTES = -1;
        /// <summary>
        /// Device memory address of the
        /// boot serial options and lockds
        /// file
        /// </summary>
        public int ADDR_BOOT_SERIAL_OPTIONS_LOCKS = -1;
        /// <summary>
        /// Device memory address of the
        /// media library checksum file
        /// </summary>
        public int ADDR_MEDIA_LIBRARY_CHECKSUM = -1;
        /// <summary>
        /// Device memory address of the
        /// custom page drawing scratch
        /// pad file
        /// </summary>
        public int ADDR_CUSTOM_PAGE_SCRATCHPAD = -1;
        #endregion


        public Valralio_Config_V2()
        {

        }

        /// <summary>
        /// The static constructor loads the setting help tips from the embedded resource. Any
        /// exception thrown while parsing surfaces as a TypeInitializationException the first time
        /// the class is touched.
        /// </summary>
        static Valralio_Config_V2()
        {
            LoadOffset();
        }

        #region Load/Save
        /// <summary>
        /// Runs once from the static constructor, before any instance exists or any static member
        /// is used, so the tip tables are filled before the property editors need them. The
        /// resource name is the assembly's simple name plus ".ExternalEffectsMotions". If the
        /// resource is not embedded, no tips are loaded and no error is raised.
        /// </summary>
        private static void LoadOffset()
        {
            System.Reflection.Assembly assembly = Assembly.GetExecutingAssembly();
            Stream resource = assembly.GetManifestResourceStream(assembly.GetName().Name + ".ExternalEffectsMotions");

            string eff = "";

            if (resource != null)
            {
                eff = new StreamReader(resource).ReadToEnd();

                parseEFF(eff);
            }
        }

        /// <summary>
        /// Parses the Effects and Motions File
        /// </summary>
        /// <param name="Text"></param>
        private static void parseEFF(string Text)
        {
            string total = Text;

            while (total != null)
            {
                int length = Text.Length;
                int index = 0;

                while (length > index)
                {
                    string[] lines = Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    {
                        string[] line;
                        if (lines != null)
                            line = lines;
                        else
                            line = new string[0];
                        int index2 = 0;

                        string imageName = "";
                        string previous_idenifier = "";
                        string psfString = "";

                        // Text lines are collected until the next line with a non-empty field 1.
                        // At that point the collected text is stored against the type that was
                        // current before this line, and then the new name takes over. Example: the
                        // lines "ANALOG_Input, Scale, a", then ", , b", then ", Offset, c" store
                        // the tip "a\nb" as ANALOG_Input's "Scale".
                        while (index2 < line.Length)
                        {
                            string[] parts = line[index2].Split(new char[] { '\t' });

                            if (parts.Length == 3)
                            {
                                if (parts[1] != "")
                                {
                                    // An entry is stored only when both a name and some text have
                                    // been collected, so a name line with no text under it adds
                                    // nothing.
                                    if (imageName != "" && psfString != "")
                                    {
                                        //
                                        // remove trailing newline character
                                        //
                                        psfString = psfString.TrimEnd(new char[] { '\n' });
                                        // This switch uses previous_idenifier before it is
                                        // overwritten further down. The text being flushed belongs
                                        // to the type of the earlier lines, not to the type named
                                        // on the current line.
                                        switch (previous_idenifier)
                                        {
                                            case "ACTION_Item":
                                                ACTION_Item.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "ANALOG_Input":
                                                ANALOG_Input.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "AUX_Output":
                                                AUX_Output.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "BASE_Graph_Obj":
                                                BASE_Graph_Obj.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "CAN_DataChannel":
                                                CAN_DataChannel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "DataChannel":
                                                DataChannel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "DATA_FlagChannel":
                                                Valralio.SDM_V2.DataTypes.DATA_FlagChannel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "CAN_Hardware_Setup":
                                                CAN_Hardware_Setup.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "CAN_TX_Message":
                                                CAN_TX_Message.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "CAN_TX_Value":
                                                CAN_TX_Value.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "ColorTheme":
                                                ColorTheme.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "DIGITAL_Input":
                                                DIGITAL_Input.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "ENGINE_LOG_Item":
                                                ENGINE_LOG_Item.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "FREQUENCY_Input":
                                                FREQUENCY_Input.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "HS_ANALOG_Input":
                                                HS_ANALOG_Input.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "INTERN_Channel":
                                                INTERN_Channel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "LED_RGB":
                                                LED_RGB.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "MATH_Channel":
                                                MATH_Channel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "MATH_Table_2D":
                                                MATH_Table_2D.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "OVERLAY_Msg":
                                                OVERLAY_Msg.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "PROTECTION_Setup":
                                                PROTECTION_Setup.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "PRESERVED_Channel":
                                                PRESERVED_Channel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "RACE_Track":
                                                RACE_Track.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "RS232_Datachannel":
                                                RS232_Datachannel.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "RS232_Hardware_Setup":
                                                RS232_Hardware_Setup.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "TRIGGER_Setup":
                                                TRIGGER_Setup.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "USER_Bitfield":
                                                USER_Bitfield.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "USER_Counter":
                                                USER_Counter.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "USER_Flag":
                                                USER_Flag.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "USER_Flag_Condition":
                                                USER_Flag_Condition.Add_Property_Tip(imageName, psfString);
                                                break;
                                            case "WIFI_Setup":
                                                WIFI_Setup.Add_Property_Tip(imageName, psfString);
                                                break;
                                            // An unknown type identifier drops its tip silently. A
                                            // new setting type needs its own case here before its
                                            // tips can load.
                                            default:
                                                break;
                                        }

                                        // Clearing the text keeps it from leaking into the next
                                        // entry. The name is not cleared, because the current line
                                        // replaces it straight after.
                                        psfString = "";

                                    }

                                    //
                                    // update image file name
                                    //
                                    imageName = parts[1];
                                }

                                // An empty field 0 keeps the earlier type, so one identifier line
                                // can cover many entries.
                                if (parts[0] != "")
                                {
                                    previous_idenifier = parts[0];
                                }

                                if (parts[2] != "")
                                {
                                    // Each text line ends with "\n". The last one is trimmed
                                    // before the entry is stored, so a multi-line tip keeps its
                                    // inner line breaks.
                                    psfString = psfString + parts[2] + "\n";
                                }
                            }

                            index2++;
                        }
                    }

                    break;
                }

                break;
            }
        }
        #endregion

        /// <summary>
        /// Adds the functions for this device type, which are currently none. Derived configs can
        /// fill it in.
        /// </summary>
        protected void Add_uSDMVMU_Functions()
        {

        }

        /// <summary>
        /// Adds the functions for this device type, which are currently none. Derived configs can
        /// fill it in.
        /// </summary>
        protected void Add_SDM300500_Functions()
        {

        }
    }
}
