// Stand-in for a Valralio device, its logs: the log memory (a recorded log, laid out as the USB
// log SDL file the program's LogFileV2 reads), and the engine log and alarms log blocks in the
// configuration memory (laid out as the program's Engine_LogV2 decodes them). Tests fill them with
// Record_Log, Set_Engine_Log_Item and Set_Alarm.
using System;
using System.Collections.Generic;
using System.Text;
using Valralio.SDM_V2.COMMS;

namespace DeviceStandIn
{
    public partial class DeviceServer
    {
        public int alarms_log_address = 0x16984;

        const int LOG_PAGE = 256;
        const int LOG_LABEL_LENGTH = 16;
        const int LOG_SALT_BLOCKS = 12;
        byte[] log_memory = new byte[0];

        /// <summary>
        /// Records a log (USB log, file type 2) that started at start, one row every interval_ms:
        /// channel i is called names[i] with the packed units word units[i] (16-bit values), and a
        /// flag called flag_name is set while the bits flag_mask of channel flag_channel are.
        /// samples[row][i] is the raw value of channel i in that row.
        /// </summary>
        public void Record_Log(DateTime start, int interval_ms, string[] names, ushort[] units, string flag_name, int flag_channel, ushort flag_mask, short[][] samples)
        {
            List<byte> h = new List<byte> { 0xA0, 0x0A };
            Add16(h, 550);                  // header version
            Add16(h, 2);                    // file type
            h.Add(3); h.Add(1);             // software revision minor, major
            Add32(h, Valralio_Timestamp(start));
            Add16(h, (ushort)names.Length);
            Add16(h, 1);                    // flags
            Add32(h, firmware);             // hardware/software version
            h.Add(4);                       // timestamps in ms
            h.Add(LOG_LABEL_LENGTH);
            h.Add(LOG_SALT_BLOCKS);
            h.Add(0);                       // notes
            Add16(h, (ushort)(names.Length * 2));
            Add32(h, 0);
            Add16(h, (ushort)interval_ms);
            for (int i = 0; i < LOG_SALT_BLOCKS * 16; i++)
                h.Add((byte)('A' + (serial + i) % 26));
            for (int i = 0; i < names.Length; i++)
            {
                Add_Label(h, names[i]);
                Add16(h, units[i]);
                h.Add(0);                   // data type
                h.Add(0);                   // function
                Add16(h, unchecked((ushort)short.MinValue)); Add16(h, (ushort)short.MaxValue);
                Add16(h, unchecked((ushort)short.MinValue)); Add16(h, (ushort)short.MaxValue);
            }
            Add_Label(h, flag_name);
            h.Add(0);                       // function
            Add16(h, (ushort)flag_channel);
            Add16(h, flag_mask);
            int hash_pos = h.Count;
            h.AddRange(new byte[16]);
            while (h.Count % LOG_PAGE != 0) h.Add(0);

            // The header portion's hash: SipHash-2-4 of the first page under an all-zero key.
            ulong header_hash = SipHash.siphash.siphash_compute(new byte[16], h.ToArray(), LOG_PAGE, 2, 4);
            for (int i = 0; i < 8; i++) h[hash_pos + 8 + i] = (byte)(header_hash >> (8 * i));

            // Data pages: sequence number, checksum, then 254 bytes of rows (timestamp u32 in ms
            // from the start, then the channels), zero after the last row.
            List<byte> rows = new List<byte>();
            for (int r = 0; r < samples.Length; r++)
            {
                Add32(rows, (uint)((r + 1) * interval_ms));
                foreach (short v in samples[r]) Add16(rows, (ushort)v);
            }
            // The full file's hash, of the rows; it also seeds the page checksums.
            ulong hash = SipHash.siphash.siphash_compute(new byte[16], rows.ToArray(), rows.Count, 2, 4);
            for (int i = 0; i < 8; i++) h[hash_pos + i] = (byte)(hash >> (8 * i));
            byte seq = 0;
            for (int done = 0; done < rows.Count; done += LOG_PAGE - 2, seq++)
            {
                byte[] page = new byte[LOG_PAGE];
                page[0] = seq;
                rows.CopyTo(done, page, 2, Math.Min(LOG_PAGE - 2, rows.Count - done));
                byte sum = 0;
                for (int n = 2; n < LOG_PAGE; n++) sum += page[n];
                sum ^= (byte)(seq & 63);
                sum ^= (byte)(hash >> (~seq & 31));
                page[1] = sum;
                h.AddRange(page);
            }
            lock (state)
            {
                log_memory = h.ToArray();
            }
        }

        /// <summary>
        /// Engine log item n: its value and the time of its last update (two 10-byte records of
        /// value, 0xAA, copy, 0xAA).
        /// </summary>
        public void Set_Engine_Log_Item(int n, uint value, DateTime time)
        {
            lock (state)
            {
                Update_Engine_Log();
                int a = engine_log_address + 8 + n * 20;
                Put_Record(a, value);
                Put_Record(a + 10, Valralio_Timestamp(time));
            }
        }

        /// <summary>
        /// Alarm n of the alarms log (64 entries of 28 bytes after an 8-byte header): how often and
        /// how long (tenths of a second) it tripped, the value index and the last trip.
        /// </summary>
        public void Set_Alarm(int n, ushort count, ushort duration_tenths, ushort value_index, DateTime last_trip)
        {
            lock (state)
            {
                int a = alarms_log_address;
                if (memory[a] != 1)
                {
                    Array.Clear(memory, a, 8 + 64 * 28);
                    memory[a] = 1;
                }
                a += 8 + n * 28;
                Put_Short_Record(a, count);
                Put_Short_Record(a + 6, duration_tenths);
                Put_Short_Record(a + 12, value_index);
                Put_Record(a + 18, Valralio_Timestamp(last_trip));
            }
        }

        byte[] Answer_Log(DeviceFrame.CMD cmd, byte[] p, ref byte status)
        {
            if (cmd == DeviceFrame.CMD.LOG_INFO)
                return DeviceFrame.Address_Length(0, (uint)log_memory.Length);
            return Read(log_memory, p, ref status);
        }

        void Put_Record(int a, uint value)
        {
            DeviceFrame.Put_UInt32(memory, a, value);
            memory[a + 4] = 0xAA;
            DeviceFrame.Put_UInt32(memory, a + 5, value);
            memory[a + 9] = 0xAA;
        }

        void Put_Short_Record(int a, ushort value)
        {
            memory[a] = (byte)value; memory[a + 1] = (byte)(value >> 8);
            memory[a + 2] = 0xAA;
            memory[a + 3] = (byte)value; memory[a + 4] = (byte)(value >> 8);
            memory[a + 5] = 0xAA;
        }

        /// <summary>
        /// The device's packed time: seconds, minutes, hours, day, month, year - 2000 in bits
        /// 0, 6, 12, 17, 22 and 26.
        /// </summary>
        static uint Valralio_Timestamp(DateTime t)
        {
            return (uint)(t.Second | (t.Minute << 6) | (t.Hour << 12) | (t.Day << 17) | (t.Month << 22) | ((t.Year - 2000) << 26));
        }

        static void Add16(List<byte> b, ushort v)
        {
            b.Add((byte)v); b.Add((byte)(v >> 8));
        }

        static void Add32(List<byte> b, uint v)
        {
            Add16(b, (ushort)v); Add16(b, (ushort)(v >> 16));
        }

        static void Add_Label(List<byte> b, string label)
        {
            byte[] text = Encoding.ASCII.GetBytes(label);
            for (int i = 0; i < LOG_LABEL_LENGTH; i++)
                b.Add(i < text.Length ? text[i] : (byte)0);
        }
    }
}
