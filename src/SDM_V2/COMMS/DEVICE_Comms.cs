using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.MediaItems;
using Valralio.Shared.GPS;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// Everything the program does with a device. Find_Device looks for a device on the links
    /// Set_Comms_Mode allows (bits 1|16 USB, 2|32 Ethernet, 8|64 WiFi, 4 CAN, tried in that
    /// order), keeps the detected ValralioDeviceCommsID, and every later call goes to the link
    /// that device answered on. Calls return 0 (or data) on success; with no device they fail at
    /// once.
    /// </summary>
    public static class DEVICE_Comms
    {
        public delegate void ProgressMade(int min, int max, int val, string text, Color color, bool visible);

        public enum COM_INTERFACE { NONE, USB, CAN, ETH, WIFI }

        public enum STREAM_MODE { STOP, REALTIME_DATA_USB, CAN1_MSGS_USB, CAN2_MSGS_USB, RS232_MSGS_USB, LIN_MSGS_USB, GPS_DATA_USB, DEBUG_DATA_USB }

        static byte comms_mode = 0;
        static ValralioDeviceCommsID detected = new ValralioDeviceCommsID();

        /// <summary>
        /// The media flash ends with a directory of 64 entries of 32 bytes (MediaItem); an
        /// erased entry (type EMPTY) ends it. The items themselves start at address 0 (the
        /// configurations' system media lists), so the directory takes the last 2 kB of the
        /// 1 MB flash.
        /// </summary>
        const int MEDIA_DIRECTORY_ENTRIES = 64;
        const uint MEDIA_DIRECTORY_ADDRESS = 0x100000 - MEDIA_DIRECTORY_ENTRIES * 32;

        public static void Set_Comms_Mode(byte mask)
        {
            comms_mode = mask;
        }

        /// <summary>
        /// The link the detected device answered on: 1 USB, 2 Ethernet, 4 CAN, 8 WiFi, 0 none.
        /// </summary>
        public static byte Identified_Comm_Interfaces()
        {
            switch (detected.comms_interface)
            {
                case COM_INTERFACE.USB: return 1;
                case COM_INTERFACE.ETH: return 2;
                case COM_INTERFACE.CAN: return 4;
                case COM_INTERFACE.WIFI: return 8;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when a device answered and was identified, 1 otherwise (the detected id is
        /// then reset). quick: a device already detected is only asked again on its own link.
        /// all_links: search every link, not just those Set_Comms_Mode allows.
        /// </summary>
        public static int Find_Device(ProgressMade mybar = null, bool quick = false, bool all_links = false)
        {
            if (quick && detected.comms_interface != COM_INTERFACE.NONE && detected.comms_interface != COM_INTERFACE.CAN)
            {
                if (Identify(detected.comms_interface) == 0)
                    return 0;
            }

            byte mask = all_links ? (byte)0xFF : comms_mode;
            mybar?.Invoke(0, 100, 0, "Finding Device...", Color.Green, true);

            if (((mask & (1 | 16)) > 0 && Identify(COM_INTERFACE.USB) == 0) ||
                ((mask & (2 | 32)) > 0 && Identify(COM_INTERFACE.ETH) == 0) ||
                ((mask & (8 | 64)) > 0 && Identify(COM_INTERFACE.WIFI) == 0))
            {
                mybar?.Invoke(0, 100, 0, "Device Found: " + detected.Device_Info(), Color.Green, false);
                return 0;
            }
            if ((mask & 4) > 0)
            {
                List<ValralioDeviceCommsID> found = CAN.Find_Devices(mybar);
                if (found.Count > 0)
                {
                    detected = found[0];
                    return 0;
                }
            }

            Reset_Detected_DeviceID();
            mybar?.Invoke(0, 100, 0, "No Device Found", Color.Red, false);
            return 1;
        }

        /// <summary>
        /// Asks for the identity on one link and keeps it as the detected device.
        /// </summary>
        static int Identify(COM_INTERFACE link)
        {
            byte[] a;
            if (Request(link, DeviceFrame.CMD.IDENTIFY, null, out a) != 0 || a == null || a.Length < 19)
                return 1;

            ValralioDeviceCommsID id = new ValralioDeviceCommsID();
            id.comms_interface = link;
            id.type = (Valralio_Config_V2.DEVICE_TYPE)(a[0] + a[1] * 256);
            id.options_register = (ushort)(a[2] + a[3] * 256);
            id.serial = DeviceFrame.Get_UInt32(a, 4);
            id.firmware = (ushort)(a[8] + a[9] * 256);
            id.cfg_generation = (Valralio_Config_V2.CONFIG_GENERATION)a[10];
            id.cfg_length = DeviceFrame.Get_UInt32(a, 11);
            id.cfg_version = (ushort)(a[15] + a[16] * 256);
            id.max_bytes_per_transfer = a[17] + a[18] * 256;
            id.sub_modules_info = Encoding.ASCII.GetString(a, 19, a.Length - 19);
            detected = id;
            return 0;
        }

        static int Request(COM_INTERFACE link, DeviceFrame.CMD cmd, byte[] payload, out byte[] answer)
        {
            switch (link)
            {
                case COM_INTERFACE.USB: return USB.Request(cmd, payload, out answer);
                case COM_INTERFACE.ETH: return ETH.Request(cmd, payload, out answer);
                case COM_INTERFACE.WIFI: return WIFI.Request(cmd, payload, out answer);
            }
            answer = null;
            return -1;
        }

        static int Request(DeviceFrame.CMD cmd, byte[] payload, out byte[] answer)
        {
            return Request(detected.comms_interface, cmd, payload, out answer);
        }

        static int Request(DeviceFrame.CMD cmd, params byte[] payload)
        {
            byte[] answer;
            return Request(cmd, payload, out answer) == 0 ? 0 : 1;
        }

        /// <summary>
        /// Reads len bytes from addr in blocks of the device's max_bytes_per_transfer; null on
        /// failure.
        /// </summary>
        static byte[] Read_Memory(DeviceFrame.CMD cmd, uint addr, int len, ProgressMade mybar, string text)
        {
            byte[] data = new byte[len];
            int block = Math.Max(detected.max_bytes_per_transfer, 1);
            for (int done = 0; done < len; done += block)
            {
                int n = Math.Min(block, len - done);
                byte[] a;
                if (Request(cmd, DeviceFrame.Address_Length(addr + (uint)done, (uint)n), out a) != 0 || a == null || a.Length != n)
                {
                    mybar?.Invoke(0, 100, 0, text + " Failed", Color.Red, false);
                    return null;
                }
                Array.Copy(a, 0, data, done, n);
                mybar?.Invoke(0, len, done + n, text, Color.Green, true);
            }
            mybar?.Invoke(0, 100, 0, text + " Completed OK", Color.Green, false);
            return data;
        }

        /// <summary>
        /// Writes data[0..len) to addr in blocks; WRITE_MEMORY blocks carry the erase and reset
        /// flags (reset only on the last block). Returns 0 on success, 1 on failure.
        /// </summary>
        static int Write_Memory(DeviceFrame.CMD cmd, int addr, byte[] data, int len, ProgressMade mybar, string text, bool erase, bool reset)
        {
            int head = cmd == DeviceFrame.CMD.WRITE_MEMORY ? 6 : 4;
            int block = Math.Max(detected.max_bytes_per_transfer, 1);
            for (int done = 0; done < len; done += block)
            {
                int n = Math.Min(block, len - done);
                byte[] p = new byte[head + n];
                DeviceFrame.Put_UInt32(p, 0, (uint)(addr + done));
                if (head == 6)
                {
                    p[4] = (byte)(erase ? 1 : 0);
                    p[5] = (byte)(reset && done + n == len ? 1 : 0);
                }
                Array.Copy(data, done, p, head, n);
                byte[] a;
                if (Request(cmd, p, out a) != 0)
                {
                    mybar?.Invoke(0, 100, 0, text + " Failed", Color.Red, false);
                    return 1;
                }
                mybar?.Invoke(0, len, done + n, text, Color.Green, true);
            }
            mybar?.Invoke(0, 100, 0, text + " Completed OK", Color.Green, false);
            return 0;
        }

        public static byte[] Read_Device_Config(ProgressMade mybar)
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
                return CAN.Read_Device_Config(detected, mybar);
            return Read_Memory(DeviceFrame.CMD.READ_MEMORY, 0, (int)detected.cfg_length, mybar, "Reading Device Configuration");
        }

        public static byte[] Read_Device_Config(uint addr, int len)
        {
            return Read_Memory(DeviceFrame.CMD.READ_MEMORY, addr, len, null, "Reading Device Memory");
        }

        public static int Write_Device_Configuration(byte[] data, int addr, int len, ProgressMade mybar = null, bool erase_before_writing = false, bool reset_after_writing = false)
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
                return CAN.Write_Device_Config(detected, data, addr, len, mybar, erase_before_writing, reset_after_writing);
            return Write_Memory(DeviceFrame.CMD.WRITE_MEMORY, addr, data, len, mybar, "Writing Device Configuration", erase_before_writing, reset_after_writing);
        }

        public static Valralio_Config_V2.DEVICE_TYPE Get_Dev_Id_Type()
        {
            return detected.type;
        }

        public static Valralio_Config_V2.CONFIG_GENERATION Get_Dev_Id_CFG_Generation()
        {
            return detected.cfg_generation;
        }

        /// <summary>
        /// Type name of the detected device, null when none is known.
        /// </summary>
        public static string Get_DevId_Type()
        {
            if (detected.type == Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
                return null;
            return detected.type.ToString();
        }

        /// <summary>
        /// Serial number of the detected device (8 digits), null when none is known.
        /// </summary>
        public static string Get_DevId_Serial()
        {
            if (detected.type == Valralio_Config_V2.DEVICE_TYPE.UNKNOWN || detected.serial == 0)
                return null;
            return detected.serial.ToString("D8");
        }

        public static string Get_DevId_Info()
        {
            if (detected.comms_interface == COM_INTERFACE.NONE)
                return "N/A";
            return detected.Device_Info();
        }

        /// <summary>
        /// The device's submodules and their versions, '|'-separated (e.g. "USB-1.33|GPS-3.1").
        /// </summary>
        public static string Get_DevId_Submodules_Info()
        {
            return detected.Submodules_Info();
        }

        /// <summary>
        /// Gives a configuration read from the device the identity of the device it came from.
        /// </summary>
        public static void Copy_ID_Settings_to_Other_ID(ValralioDeviceCommsID other)
        {
            other.node_id = detected.node_id;
            other.type = detected.type;
            other.firmware = detected.firmware;
            other.serial = detected.serial;
            other.cfg_length = detected.cfg_length;
            other.cfg_version = detected.cfg_version;
            other.cfg_generation = detected.cfg_generation;
            other.options_register = detected.options_register;
            other.locks = (byte[])detected.locks.Clone();
            other.comms_interface = detected.comms_interface;
            other.sub_modules_info = detected.sub_modules_info;
            other.max_bytes_per_transfer = detected.max_bytes_per_transfer;
        }

        public static void Reset_Detected_DeviceID()
        {
            detected = new ValralioDeviceCommsID();
        }

        /// <summary>
        /// True when the device's firmware is older than the configuration needs, so the caller
        /// offers a firmware update instead of writing.
        /// </summary>
        public static bool Check_Firmware_Version(object cfg)
        {
            return detected.firmware < ((Valralio_Config_V2)cfg).DEV_min_firmware_version;
        }

        /// <summary>
        /// The device clock; DateTime.MinValue when it cannot be read.
        /// </summary>
        public static DateTime Read_Device_Time()
        {
            byte[] a;
            if (Request(DeviceFrame.CMD.GET_TIME, null, out a) != 0 || a == null || a.Length < 7)
                return DateTime.MinValue;
            return new DateTime(a[0] + a[1] * 256, a[2], a[3], a[4], a[5], a[6]);
        }

        public static void Sync_Device_Time()
        {
            DateTime t = DateTime.Now;
            Request(DeviceFrame.CMD.SET_TIME, (byte)t.Year, (byte)(t.Year >> 8), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second);
        }

        /// <summary>
        /// Resets the configured engine log items (from item 11 on: max, min, counters) to their
        /// cleared values; the fixed totals are kept.
        /// </summary>
        public static int Clear_Max_Min_Cnt_Items(Valralio_Config_V2 cfg)
        {
            if (cfg.ADDR_ENGINE_LOG < 0)
                return 1;
            UInt32 addr;
            byte[] data;
            Engine_LogV2.Get_Cleared_Engine_Log_Data(cfg, 11, cfg.ENGLOG_Items.Count, out addr, out data);
            return Write_Device_Configuration(data, (int)addr, data.Length);
        }

        public static int Clear_Alarms_Log(Valralio_Config_V2 cfg)
        {
            UInt32 addr;
            byte[] data;
            Engine_LogV2.Get_Cleared_Alarms_Log_data(cfg, out addr, out data);
            if (data == null)
                return 1;
            return Write_Device_Configuration(data, (int)addr, data.Length);
        }

        public static int Reset_Device()
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
                return CAN.Reset_Device(detected);
            return Request(DeviceFrame.CMD.RESET);
        }

        /// <summary>
        /// Erases the device's firmware flash. Returns 0 on success.
        /// </summary>
        public static int Erase_Firmware(ProgressMade mybar)
        {
            mybar?.Invoke(0, 100, 0, "Erasing Device Flash", Color.Red, true);
            if (Request(DeviceFrame.CMD.FIRMWARE_ERASE) != 0)
            {
                mybar?.Invoke(0, 100, 0, "Erase Flash Failed", Color.Red, false);
                return 1;
            }
            mybar?.Invoke(0, 100, 0, "Erase Flash Completed OK", Color.Green, false);
            return 0;
        }

        /// <summary>
        /// Programs image into the firmware flash from address 0 and reads it back to verify it.
        /// Returns 0 on success.
        /// </summary>
        public static int Program_Firmware(byte[] image, ProgressMade mybar)
        {
            if (Write_Memory(DeviceFrame.CMD.FIRMWARE_WRITE, 0, image, image.Length, mybar, "Programming Firmware", false, false) != 0)
                return 1;
            byte[] back = Read_Memory(DeviceFrame.CMD.FIRMWARE_READ, 0, image.Length, mybar, "Verifying Firmware");
            if (back == null || back.SequenceEqual(image) == false)
            {
                mybar?.Invoke(0, 100, 0, "Firmware Verify Failed", Color.Red, false);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Passes one UBX message (the checksum is added here) through the device to its GPS
        /// module; returns the module's answer, null when none came.
        /// </summary>
        public static UBX_Msg GPS_UBX_Request(UBX_Msg.CLASS msg_class, UBX_Msg.ID msg_id, byte[] payload)
        {
            byte[] m = new byte[payload.Length + 6];
            m[0] = (byte)msg_class;
            m[1] = (byte)msg_id;
            m[2] = (byte)payload.Length;
            m[3] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, m, 4, payload.Length);
            UBX_Msg.Calculate_Checksum(m[0], m[1], (ushort)payload.Length, payload, out m[m.Length - 2], out m[m.Length - 1]);
            byte[] a;
            if (Request(DeviceFrame.CMD.GPS_UBX, m, out a) != 0 || a == null || a.Length == 0)
                return null;
            return new UBX_Msg(a);
        }

        public static int Reload_Page_Layout()
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
                return CAN.Reload_Page_Layout(detected);
            return Request(DeviceFrame.CMD.RELOAD_PAGES);
        }

        /// <summary>
        /// The engine log block: 8-byte header, 11 fixed items and the configured items, 20 bytes
        /// each (as Engine_LogV2 decodes it); null when it cannot be read or no device is found.
        /// </summary>
        public static byte[] Read_Engine_Log(Valralio_Config_V2 cfg)
        {
            if (cfg == null || cfg.ADDR_ENGINE_LOG < 0 || Find_Device(null, true, false) != 0)
                return null;
            return Read_Device_Config((uint)cfg.ADDR_ENGINE_LOG, 8 + (11 + cfg.ENGLOG_Items.Count) * 20);
        }

        /// <summary>
        /// The recorded log from the device's log memory (an SDL file as LogFileV2 reads it) and
        /// where it lies there; null when there is none or it cannot be read.
        /// </summary>
        public static byte[] Read_Log_Memory(out uint start, out uint end, ProgressMade mybar)
        {
            start = 0;
            end = 0;
            byte[] a;
            if (Request(DeviceFrame.CMD.LOG_INFO, null, out a) != 0 || a == null || a.Length < 8)
                return null;
            start = DeviceFrame.Get_UInt32(a, 0);
            end = DeviceFrame.Get_UInt32(a, 4);
            if (end <= start)
                return null;
            return Read_Memory(DeviceFrame.CMD.READ_LOG, start, (int)(end - start), mybar, "Downloading Log");
        }

        static byte[] Read_Media(uint addr, int len, ProgressMade mybar)
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
            {
                byte[] raw = new byte[len];
                return CAN.Read_Media_Flash_Array(detected, ref raw, addr, len, mybar) == 0 ? raw : null;
            }
            return Read_Memory(DeviceFrame.CMD.READ_MEDIA, addr, len, mybar, "Reading Media Flash");
        }

        static int Write_Media(uint addr, byte[] data, bool erase_only, ProgressMade mybar)
        {
            if (detected.comms_interface == COM_INTERFACE.CAN)
                return CAN.WriteMediaFlashArray(detected, addr, data, erase_only, mybar);
            return Write_Memory(DeviceFrame.CMD.WRITE_MEDIA, (int)addr, data, data.Length, mybar, "Writing Media Flash", false, false);
        }

        /// <summary>
        /// The media items in the device's flash directory, each with its data; empty when the
        /// directory cannot be read.
        /// </summary>
        public static List<MediaItem> Read_Media_Flash_Items_List(ProgressMade mybar)
        {
            List<MediaItem> items = new List<MediaItem>();
            byte[] dir = Read_Media(MEDIA_DIRECTORY_ADDRESS, MEDIA_DIRECTORY_ENTRIES * 32, mybar);
            if (dir == null)
                return items;
            for (int i = 0; i < MEDIA_DIRECTORY_ENTRIES; i++)
            {
                byte[] entry = new byte[32];
                Array.Copy(dir, i * 32, entry, 0, 32);
                MediaItem m = new MediaItem();
                if (m.CreateFromDirectoryEntryRaw(entry) != 0)
                    break;
                byte[] data = Read_Media(m.flash_address, (int)m.lengthbytes, mybar);
                if (data != null)
                    m.Set_Binary_Data(data);
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Writes item i's data at its flash address (or erases that space when erase_only).
        /// Returns 0 on success.
        /// </summary>
        public static int Update_Media_Item_Data(List<MediaItem> media, int i, bool erase_only, ProgressMade mybar)
        {
            byte[] data = media[i].Get_Binary_Data();
            if (erase_only)
            {
                data = new byte[media[i].lengthbytes];
                for (int j = 0; j < data.Length; j++) data[j] = 0xFF;
            }
            if (data == null)
                return 1;
            return Write_Media(media[i].flash_address, data, erase_only, mybar);
        }

        /// <summary>
        /// Writes the directory entries of all items (the rest of the directory erased).
        /// </summary>
        public static int Update_Media_Flash_Items_Directory(List<MediaItem> media, ProgressMade mybar)
        {
            byte[] dir = new byte[MEDIA_DIRECTORY_ENTRIES * 32];
            for (int j = 0; j < dir.Length; j++) dir[j] = 0xFF;
            for (int i = 0; i < media.Count && i < MEDIA_DIRECTORY_ENTRIES; i++)
                Array.Copy(media[i].GetDirectoryEntryRaw(), 0, dir, i * 32, 32);
            return Write_Media(MEDIA_DIRECTORY_ADDRESS, dir, false, mybar);
        }

        /// <summary>
        /// Has the device send a CAN message on one of its buses. Returns 0 when it was accepted.
        /// </summary>
        public static int Transmit_Can_Message(int bus, byte dlc, uint id, byte[] bytes, bool extended_id)
        {
            byte[] p = new byte[15];
            p[0] = (byte)bus;
            DeviceFrame.Put_UInt32(p, 1, id);
            p[5] = dlc;
            p[6] = (byte)(extended_id ? 1 : 0);
            Array.Copy(bytes, 0, p, 7, Math.Min(8, bytes.Length));
            return Request(DeviceFrame.CMD.CAN_TRANSMIT, p);
        }

        /// <summary>
        /// Starts (or with STOP ends) one kind of stream from the device; 0 when accepted.
        /// </summary>
        public static int Set_Stream_Mode(STREAM_MODE mode)
        {
            if (Request(DeviceFrame.CMD.STREAM_MODE, (byte)mode) != 0)
                return 1;
            detected.stream_mode = mode;
            return 0;
        }

        /// <summary>
        /// The next streamed packet if it is one of the given kinds (stream modes), without the
        /// kind byte; null when nothing came.
        /// </summary>
        static byte[] Stream_Poll(params STREAM_MODE[] kinds)
        {
            byte[] a;
            if (Request(DeviceFrame.CMD.STREAM_POLL, null, out a) != 0 || a == null || a.Length < 2)
                return null;
            if (Array.IndexOf(kinds, (STREAM_MODE)a[0]) < 0)
                return null;
            byte[] body = new byte[a.Length - 1];
            Array.Copy(a, 1, body, 0, body.Length);
            return body;
        }

        /// <summary>
        /// The next realtime data packet, or null when none is waiting. packet is the byte offset
        /// of this packet in the device's data buffer, bytes its length.
        /// </summary>
        public static byte[] Realtime_Get_Data_Buffer(out int packet, out int bytes)
        {
            packet = 0;
            bytes = 0;
            byte[] body = Stream_Poll(STREAM_MODE.REALTIME_DATA_USB, STREAM_MODE.DEBUG_DATA_USB);
            if (body == null || body.Length < 2)
                return null;
            packet = body[0] + body[1] * 256;
            byte[] data = new byte[body.Length - 2];
            Array.Copy(body, 2, data, 0, data.Length);
            bytes = data.Length;
            return data;
        }

        /// <summary>
        /// The CAN (or RS232/LIN) messages streamed since the last call; empty when none.
        /// </summary>
        public static List<CAN_Message> Realtime_Get_Can_Messages()
        {
            List<CAN_Message> msgs = new List<CAN_Message>();
            byte[] body = Stream_Poll(STREAM_MODE.CAN1_MSGS_USB, STREAM_MODE.CAN2_MSGS_USB, STREAM_MODE.RS232_MSGS_USB, STREAM_MODE.LIN_MSGS_USB);
            if (body == null)
                return msgs;
            for (int pos = 0; pos + 18 <= body.Length; pos += 18)
            {
                byte[] data = new byte[8];
                Array.Copy(body, pos + 6, data, 0, 8);
                msgs.Add(new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, body[pos], DeviceFrame.Get_UInt32(body, pos + 1), body[pos + 5], data, DeviceFrame.Get_UInt32(body, pos + 14) * 1000UL));
            }
            return msgs;
        }

        /// <summary>
        /// The next GPS message streamed, or null when none came or it was damaged.
        /// </summary>
        public static GPS_ublox Realtime_Get_GpsUblox()
        {
            byte[] body = Stream_Poll(STREAM_MODE.GPS_DATA_USB);
            if (body == null)
                return null;
            UBX_Msg msg = new UBX_Msg(body);
            return msg.valid_checksum ? new GPS_ublox(msg) : null;
        }

        /// <summary>
        /// Saves the device's screen as "&lt;type&gt; &lt;serial&gt; &lt;date time&gt;.png" in the
        /// user's Pictures folder (Documents when there is none); nothing when no device is found.
        /// </summary>
        public static void Save_Screenshot()
        {
            byte[] png;
            if (Find_Device(null, true, false) != 0 || Request(DeviceFrame.CMD.SCREENSHOT, null, out png) != 0 || png == null)
                return;
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (string.IsNullOrEmpty(folder) || Directory.Exists(folder) == false)
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            File.WriteAllBytes(Path.Combine(folder, Get_DevId_Type() + " " + Get_DevId_Serial() + " " + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png"), png);
        }
    }
}
