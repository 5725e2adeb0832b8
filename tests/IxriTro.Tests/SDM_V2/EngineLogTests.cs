/*
 * Seeds engine log items and alarms in a recorded DeviceServer and reads them back through
 * DEVICE_Comms. The results come from a download, the log windows or the clear calls. The
 * constructor selects the comms mode, finds the device and adds a max item and a count item to an
 * SDM_330 configuration. Dispose stops the server. Shown_Rows opens a list window on an STA
 * thread, copies the cells of its grid and closes it.
 */
extern alias standin;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.DataTypes;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    // The log jobs through DEVICE_Comms against the device stand-in run in-process.
    [Collection("device stand-in")]
    public class EngineLogTests : IDisposable
    {
        /// <summary>
        /// The same timestamp is written into the seeded items and expected in the shown text.
        /// </summary>
        static readonly DateTime Trip = new DateTime(2026, 5, 6, 7, 8, 9);
        /// <summary>
        /// xUnit creates the class for each test, so each test gets its own recorded server.
        /// </summary>
        DeviceServer dev = LogFileTests.Record();
        Valralio_Config_V2 cfg = new SDM_330_Config_V2(0);

        public EngineLogTests()
        {
            DEVICE_Comms.Set_Comms_Mode(2 | 32);
            // The tests go on only if Find_Device returns 0.
            Assert.Equal(0, DEVICE_Comms.Find_Device());
            // These two items show as the last two rows of the engine log, the max item and then
            // the count item. The tests index them from the end.
            cfg.ENGLOG_Items.Add(new ENGINE_LOG_Item(cfg) { item_type = ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.max, label = "Max Speed" });
            cfg.ENGLOG_Items.Add(new ENGINE_LOG_Item(cfg) { item_type = ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.count, label = "Trips" });
        }

        public void Dispose()
        {
            dev.Stop();
        }

        /// <summary>Shows the list and returns its grid's cells (rows, then the columns asked for).</summary>
        static string[][] Shown_Rows(string title, Action show, params string[] columns)
        {
            string[][] cells = null;
            Sta.Run(() =>
            {
                // The handler is registered before show() runs, so it is in place when the window
                // appears, even if show() blocks until the window closes.
                Sta.When_Shown(title, f =>
                {
                    DataGridView grid = Sta.Find<DataGridView>(f);
                    cells = new string[grid.Rows.Count][];
                    for (int r = 0; r < grid.Rows.Count; r++)
                        cells[r] = Array.ConvertAll(columns, c => Convert.ToString(grid.Rows[r].Cells[c].Value));
                    f.Close();
                });
                show();
            });
            return cells;
        }

        [Fact]
        public void A_recorded_log_downloads_decodes_and_saves_as_binary()
        {
            LogFileV2 log = new LogFileV2();
            MemoryStream raw = log.Download_Log_from_Device(null);
            Assert.Equal(100, log.Get_SDL_File_Table().Rows.Count);

            string file = Path.GetTempFileName();
            log.Save_to_Binary_from_Memory_Stream(ref raw, file);
            // Decoding the saved file gives 4090.0 in row 9, column 1.
            Assert.Equal(4090.0, (double)LogFileV2.Decode_Log_File(file, false).Rows[9][1]);
            File.Delete(file);
        }

        [Fact]
        public void The_engine_log_shows_its_hours_trips_and_max()
        {
            // Item 0 is shown as Total Operation: 7200 becomes "2.000 ho" (7200 / 3600 = 2.000).
            // Items 11 and 12 fill the max and count rows.
            dev.Set_Engine_Log_Item(0, 7200, Trip);
            dev.Set_Engine_Log_Item(11, 5230, Trip);
            dev.Set_Engine_Log_Item(12, 4, Trip);

            string[][] rows = Shown_Rows("Engine Log", () => new Engine_LogV2(cfg).Show_Engine_Log(), "Item", "Value", "Last_Update");
            Assert.Equal(new[] { "Total Operation", "2.000 ho", "Last Update: " + Trip }, rows[0]);
            Assert.Equal(new[] { "Max Speed", "5230", "Last Update: " + Trip }, rows[rows.Length - 2]);
            // A count item shows "Since Reset" rather than "Last Update".
            Assert.Equal(new[] { "Trips", "4", "Since Reset: " + Trip }, rows[rows.Length - 1]);
        }

        [Fact]
        public void The_alarms_log_shows_a_built_in_and_a_user_flag_alarm()
        {
            cfg.FLAGS_User.Add(new USER_Flag(null) { Label = "Oil Low" });
            // Alarm 12 has no label and is shown as UNAVAILABLE. Alarm 32 takes the user flag's
            // label. Durations are shown in tenths: 50 becomes "5" and 125 becomes "12.5".
            dev.Set_Alarm(12, 2, 50, 0, Trip);
            dev.Set_Alarm(32, 3, 125, 0, Trip);
            byte[] raw = DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_ALARMS_LOG, 1800);

            string[][] rows = Shown_Rows("Alarms Log: " + LogFileV2.Decode_Valralio_Timestamp(0), () => new Engine_LogV2(cfg).Process_and_Display_Alarms_Log(raw), "Alarm", "Duration");
            Assert.Equal(new[] { new[] { "UNAVAILABLE", "5" }, new[] { "Oil Low", "12.5" } }, rows);
        }

        [Fact]
        public void Clearing_empties_the_alarms_and_the_max_min_counts_on_the_device()
        {
            dev.Set_Alarm(40, 3, 125, 0, Trip);
            dev.Set_Engine_Log_Item(12, 4, Trip);

            Assert.Equal(0, DEVICE_Comms.Clear_Alarms_Log(cfg));
            Assert.Equal(0, DEVICE_Comms.Clear_Max_Min_Cnt_Items(cfg));

            byte[] alarms = DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_ALARMS_LOG, 1800);
            // Apart from its first 8 bytes, the cleared alarms area reads back as all zeros.
            Assert.All(alarms.Skip(8), b => Assert.Equal(0, b));
            string[][] rows = Shown_Rows("Engine Log", () => new Engine_LogV2(cfg).Show_Engine_Log(), "Item", "Value");
            // Clearing the max/min/count items sets the Trips count back to 0.
            Assert.Equal(new[] { "Trips", "0" }, rows[rows.Length - 1]);
        }
    }
}
