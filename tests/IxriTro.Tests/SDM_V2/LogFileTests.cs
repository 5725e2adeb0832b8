extern alias standin;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    // SDL files as the device stand-in records them, opened and saved through LogFileV2.
    [Collection("device stand-in")]
    public class LogFileTests
    {
        public static readonly DateTime Start = new DateTime(2026, 3, 4, 10, 20, 30);
        // Engine Speed: rpm, no decimals; Oil Temp: degC, one decimal.
        public static readonly ushort[] Units = { 26 << 6, 1 << 12 | 30 << 6 | 1 << 3 };

        /// <summary>
        /// A log of 100 rows (a row every 100 ms) with two channels and a flag set while the
        /// speed has bit 12 (4096) set, recorded on the stand-in; returns the stand-in.
        /// </summary>
        public static DeviceServer Record()
        {
            short[][] rows = new short[100][];
            for (int r = 0; r < rows.Length; r++)
                rows[r] = new short[] { (short)(4000 + r * 10), (short)(800 + r) };
            DeviceServer dev = new DeviceServer();
            dev.Start(0);
            // The flag is named "High Rev" with mask 0x1000 on the speed. Row 9 has speed 4090,
            // below 4096, so its flag is clear; row 10 has 4100, so its flag is set.
            dev.Record_Log(Start, 100, new[] { "Engine Speed", "Oil Temp" }, Units, "High Rev", 0, 0x1000, rows);
            IxriTro.Properties.Settings.Default.eth_port = dev.Port;
            return dev;
        }

        static string Save_Recorded_File()
        {
            DeviceServer dev = Record();
            byte[] info, raw;
            // On failure the assert message is ETH.comms_log, which shows the exchange.
            Assert.True(0 == ETH.Request(DeviceFrame.CMD.LOG_INFO, null, out info), ETH.comms_log);
            Assert.Equal(0, ETH.Request(DeviceFrame.CMD.READ_LOG, info, out raw));
            dev.Stop();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, raw);
            return file;
        }

        [Fact]
        public void A_recorded_log_file_decodes_to_its_values_and_times_and_saves_as_csv()
        {
            string file = Save_Recorded_File();
            DataTable t = LogFileV2.Decode_Log_File(file, false);

            Assert.Equal(100, t.Rows.Count);
            Assert.Equal(new[] { "Timestamp", "Engine Speed|rpm|", "Oil Temp|degC|", "High Rev" },
                new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName, t.Columns[2].ColumnName, t.Columns[3].ColumnName });
            // The first row is stamped one interval (100 ms) after Start, and row 99 is stamped
            // 100 × 100 ms = 10000 ms after it.
            Assert.Equal(Start.AddMilliseconds(100), t.Rows[0][0]);
            Assert.Equal(Start.AddMilliseconds(10000), t.Rows[99][0]);
            // Row 9 holds 4000 + 9×10 = 4090 rpm and 800 + 9 = 809, which reads as 80.9 degC with
            // one decimal.
            Assert.Equal(4090.0, (double)t.Rows[9][1]);
            Assert.Equal(80.9, (double)t.Rows[9][2], 6);
            Assert.Equal((byte)0, t.Rows[9][3]);
            Assert.Equal((byte)1, t.Rows[10][3]);

            LogFileV2 log = new LogFileV2();
            Assert.True(log.Load_Binary_SDL_from_Memory(new MemoryStream(File.ReadAllBytes(file))));
            string csv = file + ".csv";
            log.Save_CSV_Direct(csv, false);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("Timestamp,,Engine Speed|rpm|,Oil Temp|degC|,High Rev", lines[0]);
            Assert.Equal("2026-03-04 10:20:31,0.900,4090,80.9,0", lines[10]);
            File.Delete(csv);
            File.Delete(file);
        }

        [Fact]
        public void A_flexlog_file_whose_last_row_ends_short_of_its_page_end_decodes()
        {
            // Flexlog header of a 900 (file type 1) started 2026-03-04 10:20:30, ms timestamps:
            // one decimation group, one 32-bit channel in two slots sampled every row, no flags.
            uint start = 30 | 20 << 6 | 10 << 12 | 4 << 17 | 3 << 22 | 26 << 26;
            // The type 900 and the start word are written high byte first.
            List<byte> file = new List<byte> { 0xAA, 900 >> 8, 900 & 255, 0, 1, (byte)(start >> 24), (byte)(start >> 16), (byte)(start >> 8), (byte)start, 0, 2, 0, 0, 1, 1, 0 };
            file.AddRange(new byte[64 + 2]);
            // With the 16 header bytes and 66 zeros the file is 82 bytes long; this sets its last
            // two bytes.
            file[80] = file[81] = 1;
            foreach (string name in new[] { "Distance", "" })
            {
                // Each channel entry is a 12-byte NUL-padded name and four more bytes, 16 in all.
                // The second, unnamed entry is the channel's second slot.
                file.AddRange(Encoding.ASCII.GetBytes(name.PadRight(12, '\0')));
                file.AddRange(new byte[] { 119, 0, 0, 0 });
            }
            // Rows of a timestamp and the 32-bit value; 6 bytes are left after the last one.
            for (uint r = 1; file.Count + 8 <= 512; r++)
                file.AddRange(new byte[] { 0, 0, (byte)(r * 100 >> 8), (byte)(r * 100), 0, 0, 0, (byte)r });
            // Zero-fills up to one 512-byte page.
            file.AddRange(new byte[512 - file.Count]);
            LogFileV2 log = new LogFileV2();
            bool loaded = false;

            // Loading runs on a background thread, so a loop that never ends fails the 20 s Join
            // below instead of hanging the test run.
            Thread decode = new Thread(() => loaded = log.Load_Binary_SDL_from_Memory(new MemoryStream(file.ToArray()))) { IsBackground = true };
            decode.Start();

            Assert.True(decode.Join(TimeSpan.FromSeconds(20)));
            Assert.True(loaded);
            // The channel entries end at byte 82 + 32 = 114. With 8-byte rows that fit, (512 −
            // 114) / 8 gives 49 rows, ending at 506 and leaving 6 bytes.
            Assert.Equal(49, log.Get_SDL_File_Table().Rows.Count);
        }

        [Fact]
        public void A_file_with_a_damaged_header_is_refused()
        {
            string file = Save_Recorded_File();
            byte[] raw = File.ReadAllBytes(file);
            // Flips one bit of byte 250, which the test takes to lie in the header;
            // Decode_Log_File must return null.
            raw[250] ^= 0x01;
            File.WriteAllBytes(file, raw);

            Assert.Null(LogFileV2.Decode_Log_File(file, false));
            File.Delete(file);
        }
    }
}
