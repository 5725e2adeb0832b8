/*
 * Builds the complete default configuration for the SDM 300/500 device inside one constructor. It
 * fills inherited collections in a fixed sequence: device identity and functions, note buffers and
 * colour options, one CAN bus and one RS232 bus with their receive protocol templates, internal
 * channels, flags and math channels, a long ordered list of device settings, and a catalogue of
 * selectable display pages. It then seeds the active page list from the first catalogue entry and
 * calls Initialise_Display_Pages. Last, it sets the memory map start addresses and the device
 * capacity figures. Several steps index a list by position right after adding to it, so they rely
 * on that list being empty when the constructor reaches it.
 */
using System;
using System.Drawing;
using Valralio.DataTypes_v1;
using Valralio.Domain;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// Apart from the bit index constants, every field and collection touched here is inherited
    /// from Valralio_Config. The class declares no methods of its own, so all device-specific
    /// content comes from what the constructor writes into base state.
    /// </summary>
    public class SDM_300_Config : Valralio_Config
    {
        /// <summary>
        /// Bit positions inside an extra status word, counted from 0. They are static and not
        /// readonly, so a write anywhere changes the value that every instance and every later
        /// constructor run sees. The constructor casts them to UInt16 and passes them as the
        /// numeric value of many Settings entries.
        /// </summary>
        static byte SDM300500_Bit_Extra_Status_RPM_Limit_NITRO_ACTIVE = 0, SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE = 1, SDM300500_Bit_Extra_Status_RPM_Limit_LSHIFT_ACTIVE = 2, SDM300500_Bit_Extra_Status_RPM_Limit_IDLE_ACTIVE = 3;
        /// <summary>
        /// Positions 4 to 7 continue the sequence. LIMIT_ON (6) is the most used value in the
        /// settings list: ten entries take it, 055 and 059 through 067.
        /// </summary>
        static byte SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE = 4, SDM300500_Bit_Extra_Status_RPM_Limit_REV_IND = 5, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON = 6, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_PARK = 7;
        /// <summary>
        /// Positions 8 to 11. Each one feeds a single setting or a pair. For example,
        /// LIMIT_FIN_LAST (9) gives the value of both Device_Setting_071 and 072.
        /// </summary>
        static byte SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_FIN = 8, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_FIN_LAST = 9, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_BURNOUT = 10, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_CLUTCH = 11;
        /// <summary>
        /// Positions 12 to 15 complete a 16-bit range. As a mask, position 15 would be 1 &lt;&lt;
        /// 15 = 32768, the highest single bit a UInt16 can hold.
        /// </summary>
        static byte SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_RPMTRIM = 12, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_IDLE = 13, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_REVERSE = 14, SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_NITRO = 15;
        /// <summary>
        /// The spare positions 16 to 18 lie past bit 15. Cast to UInt16 as plain numbers, the way
        /// the settings use them, they fit without loss; as single-bit masks they would need more
        /// than 16 bits.
        /// </summary>
        static byte SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_16 = 16, SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_17 = 17, SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_18 = 18;

        /// <summary>
        /// Runs after the Valralio_Config base constructor, so every collection used here must
        /// already exist; the body only appends to collections and assigns fields. The sections run
        /// top to bottom and some later steps read entries that earlier ones added, so reordering
        /// whole blocks changes what those steps see.
        /// </summary>
        public SDM_300_Config()
        {
            // Identifies the device kind with the inherited DEVICE_TYPE_SDM300 constant. The
            // display string set next is a separate label and is not derived from this value.
            device_type = DEVICE_TYPE_SDM300;
            device_type_str = "SDM 300/500";            

            // Called before any bus, channel or setting is added, so anything it registers in a
            // list it shares with those steps comes ahead of the entries appended below.
            Add_SDM300500_Functions();
            // First of two note buffers of 64 characters each. A new char[64] starts filled with
            // '\0', so both notes begin empty.
            Notes.Add((char[])new char[64]);
            Notes.Add((char[])new char[64]);
            Add_CustomColors_Options(true);

            // Builds the single CAN bus. Its hardware options are set before the bus is added and
            // its templates after, through CAN_Buses[0]. That index reaches this bus only if
            // CAN_Buses was empty on entry.
            CAN_Protocol CAN1 = new CAN_Protocol();
            // Ports are numbered from 1 here. RS232_1 also uses port 1, but on its own bus list,
            // so the two numbers do not collide.
            CAN1.hardware.CAN_Port = 1;
            // Turns on the choice between 11-bit and 29-bit transmit identifiers, the two CAN
            // identifier lengths.
            CAN1.hardware.OPTION_11_or_29_bit_tx_mode = true;            
            CAN1.hardware.OPTION_MSG_Filter = true;
            CAN1.hardware.OPTION_Decoding_Modes = true;
            // Termination is not placed under software control for this device. The three hardware
            // options before it are all switched on.
            CAN1.hardware.OPTION_software_controlled_termination = false;
            // Marks the bus as OBD capable. This goes with the OBD2 template registered next with
            // id 0xFF.
            CAN1.supports_obd = true;   
            // The 26 templates that follow each pair a display name with a numeric id. Ids 6 and
            // 19 are never used, so list position and id only partly agree. Haltech1 sits at
            // position 2 with id 1, Link through BG_PDM match (positions and ids 7 to 18), and
            // from CANAM_Mx on the id is one ahead: position 19 has id 20.
            CAN_Buses.Add(CAN1);            
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("User", 0));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("OBD2", 0xFF));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech1", 1));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech2", 2));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech3", 3));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM_EMS", 4));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM_Dash", 5));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Link", 7));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MoTeC1", 8));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("MoTeC2", 9));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Link_ECU_JB", 10));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECUMaster", 11));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("FiTech", 12));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("HaltechPDM3", 13));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("HaltechPDM4", 14));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("LakeySat", 15));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("BG", 16));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("BG_New", 17));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("BG_PDM", 18));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CANAM_Mx", 20));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CANAM_BRP", 21));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CANAM2", 22));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CANAM_CLU", 23));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GRYPHON_Hub", 24));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECUanalyscan", 25));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECUanalyscan_PID_LOGGER", 26));

            // Builds the single RS232 bus in the same order: configure, add, then attach templates
            // through RS232_Buses[0], which relies on that list being empty beforehand.
            RS232_Protocol RS232_1 = new RS232_Protocol();
            // Only the port number is set for this bus; no other hardware option is changed.
            RS232_1.hardware.RS232_Port = 1;                  
            // The thirteen templates after this Add are not in id order. Ids 0 to 11 each appear
            // once, plus 0xFF for OBD2. For example, MoTeC1 is added third with id 2, and
            // MicroSquirt is added last with id 3, so a template's position in the list does not
            // give its id.
            RS232_Buses.Add(RS232_1);
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("User", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("OBD2", 0xFF));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("MoTeC1", 2));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("BG_DLP1", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("GPS_NMEA", 7));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Dash_BRP", 10));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("EC310", 6));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("BG_iLap", 4));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM_EMS", 5));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Johnson", 8));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("ScopeCar", 9));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Spintax", 11));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("MicroSquirt", 3));
            
            // Running index for internal channels. Each int_index++ passes the current value and
            // then increments it, so the first counted channel gets 0.
            UInt16 int_index = 0;

            // The engine channels get indices 0 and 1. The three trailing numbers are passed to
            // INTERN_Channel as written; this file does not interpret them.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Eng:RPM", "Engine Speed", 0, 24, 0));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Eng:Load", "Engine Throttle Load", 0, 0, 0));
            
            // IAT gets 2 and Air_Temp gets 3, and both pass the same trailing values, 119 and 2.
            // Bat_V gets 4 and passes 118 with the same final 2.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Env:IAT", "Intake Air Temp", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Env:Air_Temp", "Ambient Air Temp", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Env:Bat_V", "Battery Voltage", 0, 118, 2));

            // Receives index 5 from the counter.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Misc:Status", "AUX Status Bits", 0, 128, 0));

            // The primary input pair takes indices 6 and 7.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Impp:F", "Primary Freq", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Impp:%", "Primary Duty", 0, 48, 0));

            // The secondary pair uses the fixed indices 33 and 34 and never touches int_index, so
            // the next channel, Misc:Runtime, still gets 8. No channel created here receives an
            // index from 14 to 32.
            INT_Channels.Add(new INTERN_Channel(33, "Imps:F", "Secondary Freq", 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(34, "Imps:%", "Secondary Duty", 0, 46, 0));

            // Gets 8, directly after Impp:% (7), because the two fixed-index channels skipped the
            // counter.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Misc:Runtime", "Time since start", 0, 0, 0));

            // The accelerometer channels take 9, 10 and 11. Long and Vert share the trailing
            // values 29 and 1, while Yaw uses 19 and 3.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Accel:Long", "Acceleration Long", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Accel:Yaw", "Yaw Rate", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Accel:Vert", "Acceleration Vert", 0, 29, 1));

            // The lap channels take 12 and 13, which leaves int_index at 14 after the last counted
            // channel.
            INT_Channels.Add(new INTERN_Channel(int_index++, "Log:LapNumber", "Current Lap Number", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(int_index++, "Log:LapTime", "Last Lap Time", 0, 29, 4));
            // INT_Flags is passed by ref, so the called method can replace the INT_Flags reference
            // itself and is not limited to changing the collection it points at.
            Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);

            // Eight math channels, each made with the parameterless constructor. Each Add creates
            // its own instance, so no two slots share an object.
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            
            // Sixteen custom flags, one per bit of a UInt16. For k = 0 to 15, Math.Pow(2, k)
            // yields 1, 2, 4 and so on up to 32768. Math.Pow returns a double, but powers of two
            // in this range are exact, so the cast gives the exact mask. At k = 16 the result,
            // 65536, would no longer fit a UInt16.
            for (int k = 0; k < 16; k++)
                FLAGS_Custom.Add(new CUSTOM_Flag((UInt16)Math.Pow(2, k), Domain.DTYPEV1.INTERN));           
 
        // Device settings are appended in a fixed order: SDM_Device_Type first, then
        // Device_Setting_002 to 121, 121 entries in all. Each entry carries a UInt16 value. The
        // three-argument form adds a second name, often one of the shared names
        // Device_Setting_Shared_A, B or C. Adding, removing or moving a line shifts the list
        // position of every entry after it.
        Settings.Add(new Valralio_Device_Setting("SDM_Device_Type", (UInt16)0));
        // Settings 002 to 009 all start at 1, the REVERSE_ACTIVE bit index cast to UInt16.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_002", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_003", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_004", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_005", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_006", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_007", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_008", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_009", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REVERSE_ACTIVE));
        // First use of the three-argument form: a setting name, a second name of its own, and a
        // value of 0.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_010", "Device_Setting_010_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_011", (UInt16)0));
        // First of 25 entries whose second name is Device_Setting_Shared_A. Because so many
        // entries share that name, only the first name tells one setting from another.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_012", "Device_Setting_Shared_A", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_013", "Device_Setting_013_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_014", "Device_Setting_014_B", (UInt16)0));
        // Settings 015 to 030 all default to 0 and have no second name.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_015", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_016", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_017", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_018", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_019", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_020", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_021", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_022", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_023", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_024", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_025", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_026", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_027", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_028", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_029", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_030", (UInt16)0));
        // Settings 031 and 032 each carry their own _B name.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_031", "Device_Setting_031_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_032", "Device_Setting_032_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_033", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_034", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_035", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_036", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_037", "Device_Setting_Shared_A", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_038", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_039", (UInt16)0));
        // From here on, many settings come in pairs: the first carries Shared_A and the second
        // repeats the same value without it. Here 040 and 041 both get 3, the IDLE_ACTIVE index.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_040", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_IDLE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_041", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_IDLE_ACTIVE));
        // Settings 042 to 052 all take 4, the RPM_TRIM_ACTIVE index; only 042 carries Shared_A.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_042", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_043", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_044", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_045", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_046", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_047", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_048", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_049", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_050", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_051", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_052", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_RPM_TRIM_ACTIVE));
        // Settings 053 and 054 both take 5, the REV_IND index.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_053", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REV_IND));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_054", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_REV_IND));
        // Setting 055 takes 6 (LIMIT_ON) with Shared_A, but 056 and 057 take 3 and 2 before the
        // LIMIT_ON run resumes at 059, so the pairing pattern breaks at this point.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_055", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_056", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_IDLE_ACTIVE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_057", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LSHIFT_ACTIVE));
        // Setting 058 is a plain 0 placed between two runs of bit-index values.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_058", (UInt16)0));
        // Settings 059 through 067 all take 6, the LIMIT_ON index.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_059", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_060", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_061", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_062", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_063", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_064", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_065", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_066", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_067", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_ON));
        // Settings 068 and 069 pair on 7, the LIMIT_PARK index.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_068", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_PARK));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_069", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_PARK));
        // Setting 070 takes 8 (LIMIT_FIN) on its own, with no Shared_A partner; 071 and 072 then
        // pair on 9.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_070", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_FIN));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_071", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_FIN_LAST));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_072", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_FIN_LAST));
        // Settings 073 and 074 pair on 10. Setting 075 is a plain 0, and then 076 and 077 pair on
        // 11, the LIMIT_CLUTCH index.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_073", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_BURNOUT));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_074", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_BURNOUT));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_075", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_076", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_CLUTCH));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_077", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_CLUTCH));
        // Settings 078 to 085 form four Shared_A pairs, on 12, 13, 14 and 15 in turn.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_078", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_RPMTRIM));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_079", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_RPMTRIM));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_080", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_IDLE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_081", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_IDLE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_082", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_REVERSE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_083", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_REVERSE));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_084", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_NITRO));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_085", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_LIMIT_NITRO));
        // Spare indices 16 and 17 each get a pair. Index 18 gets only 090, which carries Shared_A
        // but has no repeating partner.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_086", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_16));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_087", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_16));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_088", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_17));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_089", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_17));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_090", "Device_Setting_Shared_A", (UInt16)SDM300500_Bit_Extra_Status_RPM_Limit_SPARE_18));
        // From 091 on, the values are literal numbers rather than named constants. Pairs on 22,
        // 23, 24 and 25 continue past the last named index, 18, and skip 19 to 21.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_091", "Device_Setting_Shared_A", (UInt16)22));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_092", (UInt16)22));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_093", "Device_Setting_Shared_A", (UInt16)23));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_094", (UInt16)23));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_095", "Device_Setting_Shared_A", (UInt16)24));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_096", (UInt16)24));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_097", "Device_Setting_Shared_A", (UInt16)25));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_098", (UInt16)25));
        // Settings 099 to 102 go back to 0. Setting 100 is the first entry whose second name is
        // Device_Setting_Shared_B.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_099", "Device_Setting_Shared_A", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_100", "Device_Setting_Shared_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_101", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_102", (UInt16)0));
        // Setting 103 pairs with 104 on 32, and 105 pairs with 106 on 36, again as literals.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_103", "Device_Setting_Shared_A", (UInt16)32));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_104", (UInt16)32));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_105", "Device_Setting_Shared_A", (UInt16)36));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_106", (UInt16)36));
        // The tail from 107 to 121 is all 0. It uses Shared_B once more (108) and Shared_C three
        // times (109, 110, 119), mixed with entries that carry their own _B names.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_107", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_108", "Device_Setting_Shared_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_109", "Device_Setting_Shared_C", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_110", "Device_Setting_Shared_C", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_111", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_112", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_113", "Device_Setting_113_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_114", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_115", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_116", (UInt16)0));
        // Setting 117 is the last entry that carries Shared_A.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_117", "Device_Setting_Shared_A", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_118", "Device_Setting_118_B", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_119", "Device_Setting_Shared_C", (UInt16)0));
        Settings.Add(new Valralio_Device_Setting("Device_Setting_120", "Device_Setting_120_B", (UInt16)0));
        // Last setting. Together with SDM_Device_Type, this makes 121 appended entries, fewer than
        // the DEVICE_settings_number of 200 set at the end.
        Settings.Add(new Valralio_Device_Setting("Device_Setting_121", (UInt16)0));


        // page_idx tracks the position of the page just added to Pages_Selection. It starts at 0
        // for the first Add and is incremented before every later Add, so
        // Pages_Selection[page_idx] is that page. This holds only while Pages_Selection starts
        // empty and each increment is matched by exactly one Add.
        int page_idx = 0;
        // Catalogue entry 0, number 151, with no page settings. It is the entry that seeds
        // Display_Pages at the end. Display_Page takes a name, a flag, a number, a second flag, a
        // key string and an optional third flag; this entry passes false for the optional flag.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Gauges", false, 151, true, "Dashboard", false));

        page_idx++;
        // Entry 1, number 0. Each of its settings pairs a name with either a byte default or a
        // second string. Its first four names (Page_Size, Page_Enable_Launch,
        // Page_Launch_Control_Flag, Page_Store_Reviews) reappear on entries 4 and 5.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Dashboards", false, 0, true, "Dashboards"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Size", "Page_Layout"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Enable_Launch", "Page_Setting_001"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Launch_Control_Flag", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Store_Reviews", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Trigger_Mode", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Channel_Flag", "Page_Channel"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Flag_Trigger_Mode", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Flag_On_Trigger", "Page_Channel"));

        page_idx++;
        // Entry 2, number 1, with five byte settings, all 0. Names such as Page_Setting_005 recur
        // on other pages. Each call creates its own Display_Page_Setting object, so changing one
        // page's copy leaves the others untouched.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Gauges RealTime", false, 1, true, "Gauges"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_002", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_003", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_004", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_005", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_006", (byte)0));

        page_idx++;
        // Entry 3, number 2. It reuses Page_Setting_002, 003, 005 and 006 and adds 007 and 008,
        // defaulting to 1, between 003 and 005. The order inside a page's Settings therefore does
        // not follow name order.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("iLap", false, 2, true, "iLap_Page"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_002", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_003", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_007", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_008", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_005", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_006", (byte)0));

        page_idx++;
        // Entry 4, number 3. It starts with the four launch and review settings shared with entry
        // 1, followed by 009 to 012 at 0.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_4", false, 3, true, "Display_Page_4_Key"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Size", "Page_Layout"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Enable_Launch", "Page_Setting_001"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Launch_Control_Flag", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Store_Reviews", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_009", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_010", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_011", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_012", (byte)0));

        page_idx++;
        // Entry 5, number 4. It has the same four leading settings as entry 4, followed by 005 and
        // 006.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_5", false, 4, true, "Display_Page_5_Key"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Size", "Page_Layout"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Enable_Launch", "Page_Setting_001"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Launch_Control_Flag", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Store_Reviews", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_005", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_006", (byte)0));

        page_idx++;
        // Entry 6, number 5, with four settings, including the launch-control flag at 1.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_6", false, 5, true, "Display_Page_6_Key"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_013", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Launch_Control_Flag", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Store_Reviews", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_014", (byte)0));

        page_idx++;
        // Entry 7, number 15. The Toolbox_API_Idx names are added out of numeric order (01, 04,
        // 03, 02, 10, 09, 07, 06, 12), and 05, 08 and 11 are absent, so a setting's position in
        // Settings does not follow the number in its name.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Toolbox Channels", false, 15, true, "Toolbox Channels"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx01", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx04", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx03", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx02", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx10", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx09", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx07", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx06", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Toolbox_API_Idx12", (byte)0));

        page_idx++;
        // Entry 8, number 12, with eighteen byte settings, Page_Setting_015 to 032, all defaulting
        // to 1.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("TBar", false, 12, true, "TBar"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_015", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_016", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_017", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_018", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_019", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_020", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_021", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_022", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_023", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_024", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_025", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_026", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_027", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_028", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_029", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_030", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_031", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_032", (byte)1));

        page_idx++;
        // Entry 9, number 9, with Page_Setting_033 to 050 (eighteen settings). The defaults repeat
        // the pattern 1, 1, 0: 033 = 1, 034 = 1, 035 = 0, and so on through 050 = 0.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_9", false, 9, true, "Display_Page_9_Key"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_033", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_034", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_035", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_036", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_037", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_038", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_039", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_040", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_041", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_042", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_043", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_044", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_045", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_046", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_047", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_048", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_049", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_050", (byte)0));

        page_idx++;
        // Entry 10, number 60, with no page settings. It is the first entry to pass true as the
        // second argument; every later entry does the same except entry 12.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Traction Control", true, 60, true, "TCS"));

        page_idx++;
        // Entry 11, number 51, and the first entry to pass false as the fourth argument; of the
        // later entries, only entry 12 passes true there. After five leading settings come six
        // pairs, each a setting given Valralio_Config.SDM300500_Icons_Names followed by one with
        // byte 1, and then Page_Setting_063.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Buttons", true, 51, false, "Buttons"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("JBUTTON_GEN_ENABLE", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Store_Reviews", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_005", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_006", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("JBUTTON_ENABLE_COND0", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_051", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_052", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_053", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_054", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_055", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_056", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_057", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_058", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_059", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_060", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_061", Valralio_Config.SDM300500_Icons_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_062", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_063", (byte)1));

        page_idx++;
        // Entry 12, number 52, which passes false and true in the two flag positions. Its eighteen
        // settings, 064 to 081, form six groups of three: two bytes at 1, then one given
        // Valralio_Config.ButtonCANTX_MSG_Names.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_12", false, 52, true, "Display_Page_12_Key"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_064", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_065", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_066", Valralio_Config.ButtonCANTX_MSG_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_067", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_068", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_069", Valralio_Config.ButtonCANTX_MSG_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_070", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_071", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_072", Valralio_Config.ButtonCANTX_MSG_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_073", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_074", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_075", Valralio_Config.ButtonCANTX_MSG_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_076", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_077", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_078", Valralio_Config.ButtonCANTX_MSG_Names));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_079", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_080", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_081", Valralio_Config.ButtonCANTX_MSG_Names));

        page_idx++;
        // Entry 13 uses number 16 in decimal. Entry 15's 0x16 is 22, a different value, so the two
        // do not clash.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN Transmition", true, 16, false, "CAN Transmition"));

        page_idx++;
        // Entry 14, number 201, with no page settings.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("OBDII Channels", true, 201, false, "OBD"));
        
        page_idx++;
        // Entry 15, number 0x16, which is 22 in decimal.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("ECU C.A.N.", true, 0x16, false, "C_A_N"));
        
        page_idx++;
        // Entry 16, number 0x32, which is 50. Its first setting pairs Comm_Port_2 with
        // Diag_Mode_2. Then come three groups, each a byte 0 plus two string-paired settings that
        // reuse Page_Setting_084 and Page_Setting_086 as partners, and finally three bytes at 0.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN Receive", true, 0x32, false, "Can_Rx"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Comm_Port_2", "Diag_Mode_2"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_082", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_083", "Page_Setting_084"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_085", "Page_Setting_086"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_087", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_088", "Page_Setting_084"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_089", "Page_Setting_086"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_090", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_091", "Page_Setting_084"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_092", "Page_Setting_086"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_093", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_094", (byte)0));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_095", (byte)0));

        page_idx++;
        // Entry 17, number 200, has no settings; entry 18, number 40, likewise has none.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_17", true, 200, false, "Display_Page_17"));

        page_idx++;
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_18", true, 40, false, "Display_Page_18_Key"));

        page_idx++;
        // Entry 19, number 210, passes true as the optional last argument, as entry 20 does; entry
        // 0 is the only other entry that passes it, with false. Its settings are the 096/097 pair
        // followed by sixteen bytes, 098 to 113, at 1.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_19", true, 210, false, "Display_Page_19_Key", true));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_096", "Page_Setting_097"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_098", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_099", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_100", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_101", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_102", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_103", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_104", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_105", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_106", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_107", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_108", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_109", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_110", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_111", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_112", (byte)1));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_113", (byte)1));

        page_idx++;
        // Entry 20, number 211. After the 096/097 pair it adds twelve settings, 114/115 through
        // 136/137, built with a third Display_Page_Setting form: a name, the number 2 and a second
        // name.
        Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display_Page_20", true, 211, false, "Display_Page_20_Key", true));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_096", "Page_Setting_097"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_114", 2, "Page_Setting_115"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_116", 2, "Page_Setting_117"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_118", 2, "Page_Setting_119"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_120", 2, "Page_Setting_121"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_122", 2, "Page_Setting_123"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_124", 2, "Page_Setting_125"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_126", 2, "Page_Setting_127"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_128", 2, "Page_Setting_129"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_130", 2, "Page_Setting_131"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_132", 2, "Page_Setting_133"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_134", 2, "Page_Setting_135"));
        ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[page_idx]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page_Setting_136", 2, "Page_Setting_137"));
        // After this increment page_idx is 21, the number of catalogue entries (0 to 20). The
        // value is not read again, and 21 entries stay within the DEVICE_max_pages_number of 24.
        page_idx++;
        // The active page list starts with one page built from catalogue entry 0, through a
        // Display_Page constructor that takes a Display_Page. The result is a new object, so the
        // reference in Display_Pages differs from the one in Pages_Selection.
        this.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[0]));

        // Runs once both Pages_Selection and Display_Pages are filled, so it sees the full
        // catalogue and the seeded first page.
        Initialise_Display_Pages();
        
        // Start addresses of the memory regions, in hex. The gap to the next address gives each
        // region's room. For example, settings span 0x000 to 0x640, which is 1600 bytes, and 1600
        // / 200 setting slots = 8 bytes each. Moving one address without checking its neighbours
        // can make regions overlap.
        ADDR_SETTINGS = 0x00;
        // From 0x640 to 0x840 is 512 bytes, which is 4 for each of the 128
        // DEVICE_display_channel_limits.
        ADDR_PARAMETER_LIMITS = 0x640;
        // From 0x840 to 0xC40 is 1024 bytes, which is 8 for each of the 128
        // DEVICE_display_gauge_labels.
        ADDR_CHART_LABELS = 0x840;
        // The page list has 32 bytes up to 0xC60, more than the DEVICE_max_pages_number of 24.
        ADDR_PAGES_LIST = 0xC40;
        // From 0xC60 to 0xF50 is 752 bytes; 24 pages at DEVICE_bytes_per_page_configuration 18 use
        // 432 of them.
        ADDR_PAGES_CONFIG = 0xC60;
        // The page total has 16 bytes up to 0xF60.
        ADDR_PAGES_TOTAL = 0xF50;
        // From 0xF60 to 0x1200 is 672 bytes for the review datasets, with
        // DEVICE_review_datasets_number set to 20.
        ADDR_REVIEW_DATASETS = 0xF60;
        // The graph factors get 544 bytes up to 0x1420.
        ADDR_REVIEW_GRAPH_FACTORS = 0x1200;
        // Measured to the next address each time: analogs get 0x120 = 288 bytes, digitals 0x50 =
        // 80, aux 0x60 = 96, and page names 0x140 = 320.
        ADDR_ANALOGS = 0x1420;
        ADDR_DIGITALS = 0x1540;
        ADDR_AUX = 0x1590;
        ADDR_PAGE_NAMES = 0x15F0;
        // The largest early region runs from 0x1730 to 0x3730, which is 0x2000 = 8192 bytes, or 32
        // for each of the 256 DEVICE_max_can_rx_items.
        ADDR_CAN_RX = 0x1730;
        // CAN setup has 64 bytes up to 0x3770.
        ADDR_CAN_SETUP = 0x3730;
        // From 0x3770 to 0x3A70 is 768 bytes, which is 48 for each of the 16
        // DEVICE_max_can_tx_messages.
        ADDR_CAN_TX = 0x3770;
        // The internal channels get 0x290 = 656 bytes up to 0x3D00.
        ADDR_INTERNS = 0x3A70;
        // From 0x3D00 to 0x4D00 is 4096 bytes, which is 32 for each of the 128
        // DEVICE_max_rs232_rx_items.
        ADDR_CUSTOM_RS232 = 0x3D00;
        // RS232 setup has 32 bytes, and the ECU calibration names that follow have 0xC0 = 192
        // bytes up to 0x4DE0.
        ADDR_RS232_SETUP = 0x4D00;
        ADDR_ECU_CAL_NAMES = 0x4D20;
        // Notes get 0x80 = 128 bytes up to ADDR_MATH_CHANNELS, the same as the two 64-element note
        // buffers (2 × 64).
        ADDR_NOTES = 0x4DE0;
        // Assigned before ADDR_MATH_CHANNELS but placed above it. In address order the sequence is
        // NOTES 0x4DE0, MATH_CHANNELS 0x4E60, CAN_RS232_MODES 0x4FF0, FREQUENCY 0x5000, which
        // gives this region 16 bytes.
        ADDR_CAN_RS232_MODES = 0x4FF0;
        // From 0x4E60 to 0x4FF0 is 0x190 = 400 bytes for the eight math channels, which is 50 each
        // if split evenly.
        ADDR_MATH_CHANNELS = 0x4E60;
        // Frequency has 64 bytes up to the custom colours, which in turn have 48 bytes up to
        // 0x5070.
        ADDR_FREQUENCY = 0x5000;
        ADDR_CUSTOM_COLORS = 0x5040;
        // From 0x5070 to 0x5B70 is 0xB00 = 2816 bytes; the custom page limits set further down
        // need 4 × 208 = 832 of them.
        ADDR_PAGES_CUSTOM_CONFIG = 0x5070;
        // Custom flags run from 0x5B70 up to the accelerometer offsets at 0x7FB0, a span of 0x2440
        // = 9280 bytes.
        ADDR_FLAGS_CUSTOM = 0x5B70;
        // Custom alarms start at 0x8000, above the accelerometer offsets and above
        // ADDR_SETTINGS_RANGE_END.
        ADDR_ALARMS_CUSTOM = 0x8000;

        // The long, lateral and vertical offsets sit at 0x7FB0, 0x7FB1 and 0x7FB2, one address
        // apart, just below ADDR_ALARMS_CUSTOM.
        ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
        ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
        ADDR_ACCEL_OFFSET_VERT = 0x7FB2;

        // There are 200 setting slots; this constructor appends 121 Settings entries, so 79 slots
        // get no entry here.
        DEVICE_settings_number = 200;
        // The log buffer holds 126 items, while the empty marker is 128. That marker lies outside
        // positions 0 to 125, so it never coincides with a filled position.
        DEVICE_logbuffer_size = 126;
        DEVICE_logbuffer_empty_index = 128;
        // Logbuffer_empty_position is static on Data_Item, so this assignment applies to every
        // Data_Item and not only those of this config, and it lasts until something assigns it
        // again. It is kept equal to DEVICE_logbuffer_empty_index.
        Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 128;

        DEVICE_flagbuffer_size = 128;

        DEVICE_display_channel_limits = 128;
        DEVICE_display_gauge_labels = 128;

        DEVICE_log_graph_factors = 0;
        // The page catalogue built here has 21 entries, within this limit of 24.
        DEVICE_max_pages_number = 24;
        // Per-page sizes: 18 bytes of configuration per page and 1 byte for each page setting.
        DEVICE_bytes_per_page_configuration = 18;
        DEVICE_bytes_per_page_setting = 1;
        // Up to 4 custom pages of at most 24 objects each, with 208 bytes per custom page, so 4 ×
        // 208 = 832 bytes in all.
        DEVICE_max_custom_pages_number = 4;
        DEVICE_max_objects_in_custom_page = 24;
        DEVICE_realtime_layout_edit = true;
        DEVICE_bytes_per_custom_page = 208;

        // These counts are the divisors used in the address-region arithmetic: 20 review datasets,
        // 256 CAN receive items, 16 CAN transmit messages and 128 RS232 receive items.
        DEVICE_review_datasets_number = 20;
        DEVICE_max_can_rx_items = 256;
        DEVICE_max_can_tx_messages = 16;
        DEVICE_max_rs232_rx_items = 128;

        // Display type code 0x02. The 480 by 272 screen size uses System.Drawing.Size, which is
        // why that namespace is imported.
        DEVICE_display_type = 0x02;
        DEVICE_screen_size = new System.Drawing.Size(480,272);
        // Capability switches, all set to true for this device.
        DEVICE_upgrade_options_available = true;
        DEVICE_realtime_clock_available = true;
        DEVICE_stream_realtime_channels = true;
        DEVICE_receive_simulation_channels = true;

        DEVICE_Engine_Log = true;

        // The settings range spans 0x00000 to 0x06000, or 24576 bytes. It covers the start
        // addresses from ADDR_SETTINGS through ADDR_FLAGS_CUSTOM, while the accelerometer offsets
        // at 0x7FB0 and the custom alarms at 0x8000 lie above its end.
        ADDR_SETTINGS_RANGE_START = 0x00000;
        ADDR_SETTINGS_RANGE_END = 0x06000;
    }
    }
}
