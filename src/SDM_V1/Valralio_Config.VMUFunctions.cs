using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Valralio.DataTypes_v1;
using Valralio.SDM_V1.Display_Pages;

namespace Valralio.SDM_V1
{
    public partial class Valralio_Config
    {
        /// <summary>
        /// Function list of the SDM100, SDM101, SDM102 and VMU901. Their channels all use
        /// function 0, so the list holds only the blank entry 0 with its ten zero defaults.
        /// </summary>
        protected void Add_uSDMVMU_Functions()
        {
            Data_Item.Channel_Functions.Clear();
            Data_Item.Channel_Default_Values.Clear();

            Data_Item.Channel_Functions.Add("");
            Data_Item.Channel_Default_Values.Add(new short[10]);
        }

        /// <summary>
        /// Display_Pages starts with the copy of the first page. The fixed (not selectable)
        /// settings pages of Pages_Selection are always on the device, so a copy of each follows.
        /// </summary>
        protected void Initialise_Display_Pages()
        {
            for (int i = 1; i < Pages_Selection.Count; i++)
            {
                if (!((Display_Page)Pages_Selection[i]).isclickable)
                    Display_Pages.Add(new Display_Page((Display_Page)Pages_Selection[i]));
            }
        }

        /// <summary>
        /// The V1 models keep no per-terminal mode or setting range apart from the inputs and
        /// settings themselves, so there is nothing further to refresh.
        /// </summary>
        protected void Update_Terminal_Settings()
        {
        }

        /// <summary>
        /// When no log channel is marked as a previous page, the first one is.
        /// </summary>
        protected void Mode_Chan_Assign_Default()
        {
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if (((Data_Item)LogBuffer[i]).previous_idx != 9999)
                    return;
            }
            if (LogBuffer.Count > 0)
                ((Data_Item)LogBuffer[0]).previous_idx = 0;
        }

        // The mode, sequence, totaliser, flow bit, alarm and flag assignments link channels of
        // functions that the V1 models do not define; with none present they leave the buffers as
        // they are.
        protected void Mode_Chan_Assign_Start() { }
        protected void Mode_Chan_Assign_End() { }
        protected void Mode_Chan_Assign_1() { }
        protected void Mode_Chan_Assign_2() { }
        protected void Sequence_Chan_Assign_1() { }
        protected void Sequence_Chan_Assign_2() { }
        protected void Sequence_Chan_Assign_3() { }
        protected void Totaliser_Chan_Assign_1() { }
        protected void Totaliser_Chan_Assign_2() { }
        protected void Flowbit_Chan_Assign_1() { }
        protected void Alarm_Chan_Assign_1() { }
        protected void Flag_Chan_Assign_1() { }
        protected void Flag_Chan_Assign_2() { }

        /// <summary>
        /// The value of the setting with this name, or -1 when the configuration has none.
        /// </summary>
        public static int Search_For_Setting(Valralio_Config config, string name, out int value)
        {
            for (int i = 0; i < config.Settings.Count; i++)
            {
                if (((Valralio_Device_Setting)config.Settings[i]).description == name)
                {
                    value = ((Valralio_Device_Setting)config.Settings[i]).value;
                    return i;
                }
            }
            value = -1;
            return -1;
        }

        /// <summary>
        /// The value of the setting with this name as text, or "" when the configuration has none.
        /// </summary>
        public static int Search_For_Setting_Value(Valralio_Config config, string name, out string value)
        {
            int val;
            int idx = Search_For_Setting(config, name, out val);
            value = idx < 0 ? "" : ((Valralio_Device_Setting)config.Settings[idx]).VALUE;
            return idx;
        }

        /// <summary>
        /// The device model of a V1 device type; null for a type that has none.
        /// </summary>
        static Valralio_Config Create_Device_Model(int type)
        {
            switch (type)
            {
                case DEVICE_TYPE_SDM100: return new SDM_100_Config();
                case 101: return new SDM_101_Config();
                case 102: return new SDM_102_Config();
                case DEVICE_TYPE_SDM300: return new SDM_300_Config();
                case DEVICE_TYPE_SDM301: return new SDM_301_Config();
                case DEVICE_TYPE_SDM500: return new SDM_500_Config();
                case DEVICE_TYPE_SDM500GPS: return new SDM_500GPS_Config();
                case DEVICE_TYPE_SDM550: return new SDM_550_Config();
                case DEVICE_TYPE_SDM700: return new SDM_700_Config();
                case DEVICE_TYPE_VMU901: return new VMU_901_Config();
                case DEVICE_TYPE_PCA2000: return new PCA_2000_Config();
                case DEVICE_TYPE_PCA2001: return new PCA_2001_Config();
            }
            return null;
        }

        /// <summary>
        /// Size of the memory block starting at addr: up to the next block of the map, or to the
        /// end of the settings range.
        /// </summary>
        int Block_Size(int addr)
        {
            int next = ADDR_SETTINGS_RANGE_END;
            foreach (FieldInfo f in typeof(Valralio_Config).GetFields())
            {
                if (f.FieldType == typeof(int) && f.Name.StartsWith("ADDR_") && !f.Name.StartsWith("ADDR_ENGINE_LOG_OFFSET"))
                {
                    int a = (int)f.GetValue(this);
                    if (a > addr && a < next)
                        next = a;
                }
            }
            return next - addr;
        }

        /// <summary>
        /// Reads a V1 configuration file: a 16-byte header (device type and firmware version as
        /// high-byte-first words, the four serial bytes, the image length as a high-byte-first
        /// 32-bit word, four spare bytes) and the image of the device's configuration memory from
        /// ADDR_SETTINGS_RANGE_START to ADDR_SETTINGS_RANGE_END. The device type picks the model;
        /// the settings (8 bytes each, value first), the enable bytes of the inputs and internal
        /// channels, the math channels (48 bytes each) and the enabled CAN transmit messages
        /// (44 bytes at the start of each slot) are read into it and the model is compiled.
        /// Returns null for a short file, an unknown device type or an image length other than the
        /// model's.
        /// </summary>
        public static Valralio_Config Get_V1_Configuration_From_File(MemoryStream ms)
        {
            byte[] file = ms.ToArray();
            if (file.Length < 16)
                return null;

            Valralio_Config config = Create_Device_Model(Data_Item.TwoBytesToUShort(file[0], file[1]));
            if (config == null)
                return null;

            int length = Data_Item.FourBytesToInt(file[8], file[9], file[10], file[11]);
            if (length != config.ADDR_SETTINGS_RANGE_END - config.ADDR_SETTINGS_RANGE_START || file.Length < 16 + length)
                return null;

            config.firmwareversion2bytes = Data_Item.TwoBytesToUShort(file[2], file[3]);
            Array.Copy(file, 4, config.device_serial, 0, 4);

            byte[] image = new byte[length];
            Array.Copy(file, 16, image, 0, length);
            int start = config.ADDR_SETTINGS_RANGE_START;

            for (int i = 0; i < config.Settings.Count && i < config.DEVICE_settings_number; i++)
            {
                int a = config.ADDR_SETTINGS - start + 8 * i;
                ((Valralio_Device_Setting)config.Settings[i]).Set_Value(Data_Item.TwoBytesToShort(image[a], image[a + 1]));
            }

            config.Read_Enable_Bytes(image, config.ADDR_ANALOGS, config.AN_Inputs);
            config.Read_Enable_Bytes(image, config.ADDR_DIGITALS, config.DI_Inputs);
            config.Read_Enable_Bytes(image, config.ADDR_FREQUENCY, config.FREQ_Inputs);

            // Internal channels sit in device_idx order, 128 slots.
            int stride = config.Block_Size(config.ADDR_INTERNS) / 128;
            foreach (INTERN_Channel chan in config.INT_Channels)
            {
                if (chan.device_idx >= 0 && chan.device_idx < 128)
                    chan.enabled = image[config.ADDR_INTERNS - start + stride * chan.device_idx];
            }

            byte[] raw = new byte[48];
            for (int i = 0; i < config.MATH_Channels.Count; i++)
            {
                Array.Copy(image, config.ADDR_MATH_CHANNELS - start + 48 * i, raw, 0, 48);
                ((MATH_Channel)config.MATH_Channels[i]).Build_Item_From_Raw_Data(raw);
            }

            if (config.CAN_Buses.Count > 0 && config.DEVICE_max_can_tx_messages > 0)
            {
                stride = config.Block_Size(config.ADDR_CAN_TX) / config.DEVICE_max_can_tx_messages;
                raw = new byte[44];
                for (int i = 0; i < config.DEVICE_max_can_tx_messages; i++)
                {
                    Array.Copy(image, config.ADDR_CAN_TX - start + stride * i, raw, 0, 44);
                    CAN_TX_Message msg = new CAN_TX_Message();
                    msg.Build_Item_From_Raw_Data(raw);
                    if (msg.enabled == 0)
                        continue;
                    // A message goes to the bus on its port (the first bus when none is).
                    CAN_Protocol bus = (CAN_Protocol)config.CAN_Buses[0];
                    foreach (CAN_Protocol b in config.CAN_Buses)
                    {
                        if (b.hardware.CAN_Port == msg.port)
                            bus = b;
                    }
                    bus.tx_list.Add(msg);
                }
            }

            config.Compile_Configuration();
            return config;
        }

        /// <summary>
        /// Byte 0 of each slot of the block is the item's enabled flag; the block is shared evenly
        /// among the items.
        /// </summary>
        void Read_Enable_Bytes(byte[] image, int addr, List<object> items)
        {
            if (items.Count == 0)
                return;
            int stride = Block_Size(addr) / items.Count;
            for (int i = 0; i < items.Count; i++)
                ((Data_Item)items[i]).enabled = image[addr - ADDR_SETTINGS_RANGE_START + stride * i];
        }

        /// <summary>
        /// Lets the user pick a V1 configuration file and reads it (null when cancelled or not
        /// readable). The dialog opens in the current directory when restore_directory is false.
        /// </summary>
        public static object Get_Configuration_From_File(out string filename, out string filepath, int x, int y, bool restore_directory, object owner)
        {
            filename = "";
            filepath = "";
            OpenFileDialog OD = new OpenFileDialog();
            OD.Filter = "Configuration Files|*.*";
            OD.RestoreDirectory = restore_directory;
            OD.Title = "Open Configuration File";
            if (OD.ShowDialog(owner as IWin32Window) != DialogResult.OK)
                return null;

            filename = Path.GetFileName(OD.FileName);
            filepath = Path.GetDirectoryName(OD.FileName);
            return Get_V1_Configuration_From_File(new MemoryStream(File.ReadAllBytes(OD.FileName)));
        }

        /// <summary>
        /// Log file header for this configuration, laid out like the device's own log headers:
        /// device type and firmware version (high byte first) at 0 and 2, the log buffer size at
        /// 8, the length of one log record in bytes (two per slot) at 12, then the settings'
        /// values, two bytes each, from 16.
        /// </summary>
        public byte[] Convert_ValralioConfig_to_LogFile_Header()
        {
            byte[] header = new byte[16 + 2 * Settings.Count];
            Data_Item.TwoBytesFromUShort((ushort)device_type, out header[0], out header[1]);
            Data_Item.TwoBytesFromUShort((ushort)firmwareversion2bytes, out header[2], out header[3]);
            Data_Item.TwoBytesFromUShort((ushort)DEVICE_logbuffer_size, out header[8], out header[9]);

            int slots = 0;
            foreach (object item in LogBuffer)
                slots += ((Data_Item)item).internal_units >= DEVICE_TYPE_SDM100 ? 2 : 1;
            Data_Item.TwoBytesFromUShort((ushort)(2 * slots), out header[12], out header[13]);

            for (int i = 0; i < Settings.Count; i++)
                Data_Item.TwoBytesFromUShort((ushort)((Valralio_Device_Setting)Settings[i]).value, out header[16 + 2 * i], out header[17 + 2 * i]);
            return header;
        }

        /// <summary>
        /// Reads a header made by Convert_ValralioConfig_to_LogFile_Header back: the settings
        /// take the header's values, and the record length and device type are handed out.
        /// </summary>
        public void Convert_LogFile_Header_to_Config_Settings(byte[] header, out int dbufferlength, out int _device_type)
        {
            _device_type = Data_Item.TwoBytesToUShort(header[0], header[1]);
            dbufferlength = Data_Item.TwoBytesToUShort(header[12], header[13]);
            for (int i = 0; i < Settings.Count && 17 + 2 * i < header.Length; i++)
                ((Valralio_Device_Setting)Settings[i]).Set_Value(Data_Item.TwoBytesToShort(header[16 + 2 * i], header[17 + 2 * i]));
        }
    }
}
