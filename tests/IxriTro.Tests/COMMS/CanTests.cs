extern alias standin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.DataTypes;
using Xunit;

namespace IxriTro.Tests.COMMS
{
    // The CAN jobs through CAN as the program calls them: the tool picked in its dialogs, the
    // device stand-in on the bus behind the CAN driver stand-in (or behind the USB link for the
    // SDM/PCA tools).
    [Collection("device stand-in")]
    public class CanTests : IDisposable
    {
        DeviceServer dev = new DeviceServer();
        /// <summary>
        /// Collects each progress value reported, so the flash test can look for 100 and count the
        /// steps.
        /// </summary>
        DEVICE_Comms.ProgressMade bar;
        List<int> progress = new List<int>();

        public CanTests()
        {
            dev.Start(0);
            Environment.SetEnvironmentVariable("CAN_STANDIN_PORT", dev.Port.ToString());
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
            bar = (min, max, val, text, color, visible) => progress.Add(val);
            string tool = null, speed = null;
            // Answers the tool dialog that Select_Can_Tool opens with NONE, before any test picks
            // its own tool.
            Answer_Dialogs("NONE", null, () => CAN.Select_Can_Tool(false, ref tool, ref speed));
        }

        public void Dispose()
        {
            dev.Stop();
        }

        /// <summary>Runs call, picking the tool (and baud rate) in the dialogs it opens.</summary>
        static void Answer_Dialogs(string tool, string speed, Action call)
        {
            Sta.Run(() =>
            {
                Sta.When_Shown("Select CAN TOOL", f =>
                {
                    // The baud-rate handler is registered only once the tool dialog is shown; a
                    // null speed registers none, as for the Valralio tools in the test data.
                    if (speed != null)
                        Sta.When_Shown("Select CAN Baud Rate", g => { Sta.Find<TextBox>(g).Text = speed; Sta.Press(g, Keys.Enter); });
                    Sta.Find<TextBox>(f).Text = tool;
                    Sta.Press(f, Keys.Enter);
                });
                call();
            });
        }

        static bool Start_Tool(string tool, string speed)
        {
            bool ok = false;
            string previous_tool = "", previous_speed = "";
            Answer_Dialogs(tool, speed, () => ok = CAN.Start_Can_Tool(true, false, ref previous_tool, ref previous_speed));
            // The test expects previous_tool to come back as the tool just picked.
            Assert.Equal(tool, previous_tool);
            return ok;
        }

        [Theory]
        [InlineData("Kvaser", "500K", "Kvaser 500K NORMAL running")]
        [InlineData("CanDo", "250K", "CANdo 250K NORMAL running")]
        [InlineData("ValralioSDMv1", null, "Valralio SDMv1 (USB) NORMAL running")]
        [InlineData("ValralioPCA", null, "Valralio PCA (USB) NORMAL running")]
        public void Each_tool_is_picked_and_started(string tool, string speed, string info)
        {
            Assert.True(Start_Tool(tool, speed));
            Assert.Equal(info, CAN.Get_Connection_Info());
        }

        [Theory]
        [InlineData("Kvaser", "500K")]
        [InlineData("ValralioSDMv1", null)]
        public void Finds_the_device_on_the_bus_with_its_node_type_and_serial(string tool, string speed)
        {
            Assert.True(Start_Tool(tool, speed));
            ValralioDeviceCommsID found = CAN.Find_Devices(bar).Single();
            // Single() fails unless exactly one device answers; the expected values are the
            // DeviceServer defaults: type 330, serial 1234, firmware 0x0218.
            Assert.Equal((330, Valralio_Config_V2.DEVICE_TYPE.SDM330, 1234u, (ushort)0x0218), (found.node_id, found.type, found.serial, found.firmware));
        }

        [Fact]
        public void At_another_baud_rate_no_device_answers()
        {
            Assert.True(Start_Tool("Kvaser", "250K"));
            // The same device found at 500K in the test above gives an empty list at 250K.
            Assert.Empty(CAN.Find_Devices(bar));
        }

        [Fact]
        public void A_multi_frame_message_goes_out_and_comes_back_whole()
        {
            Assert.True(Start_Tool("Kvaser", "500K"));
            byte[] vin = Encoding.ASCII.GetBytes("WVWZZZ1JZXW000001");
            // 2 DID bytes plus the 17 VIN bytes are more than one 8-byte CAN frame holds. The
            // request and the read-back therefore take several frames; a positive reply adds 0x40
            // to the service (0x2E gives 6E, 0x22 gives 62).
            byte[] written = CAN.Send_OBD_Request(0x7E0, 0x2E, new byte[] { 0xF1, 0x90 }.Concat(vin).ToArray(), 500);
            Assert.Equal("6E F1 90", CAN.Convert_Reply_to_String(written));
            byte[] read = CAN.UDS_Read_Data_by_Identifier(0x7E0, 0xF190, 500);
            Assert.Equal(new byte[] { 0x62, 0xF1, 0x90 }.Concat(vin).ToArray(), read);
        }

        [Fact]
        public void An_obd_pid_request_is_answered_and_shown_as_hex()
        {
            Assert.True(Start_Tool("Kvaser", "500K"));
            Assert.Equal("41 0C 1A F8", CAN.Convert_Reply_to_String(CAN.Send_OBD_Request(0x7DF, 0x01, new byte[] { 0x0C }, 500)));
            Assert.Equal(new List<byte> { 0x05, 0x0C, 0x0D }, CAN.Get_OBD_Supported_PIDS(0x7DF, 200));
        }

        [Fact]
        public void Erases_and_programs_a_binary_with_progress()
        {
            Assert.True(Start_Tool("Kvaser", "500K"));
            ValralioDeviceCommsID node = CAN.Find_Devices(bar).Single();
            byte[] binary = new byte[1024];
            // A fixed seed gives the same 1024 bytes on every run, so a mismatch in flash can be
            // reproduced.
            new Random(3).NextBytes(binary);
            Assert.Equal(0, CAN.Erase_Flash(node, bar));
            Assert.Contains(100, progress);
            progress.Clear();
            Assert.Equal(0, CAN.Program_Binary(node, binary, 0, bar));
            Assert.Equal(binary, dev.Firmware_Flash.Take(1024).ToArray());
            // Exactly one erase is expected across both calls, and programming 1024 bytes must
            // report more than 50 progress steps.
            Assert.Equal(1, dev.Erase_Count);
            Assert.True(progress.Count > 50);
        }

        [Fact]
        public void A_transmit_row_added_to_the_grid_list_goes_out_on_its_bus()
        {
            CAN_TX_Control_Item item = (CAN_TX_Control_Item)CAN.tool_tx_msgs.AddNew();
            item.BUS = "CAN2";
            item.ID = "7E0";
            item.DLC = "3";
            item.B0 = "02";
            // Bytes are given both with and without a 0x prefix; both must parse to the same kind
            // of value.
            item.B1 = "0xF5";
            item.B2 = "0C";
            DEVICE_Comms.Set_Comms_Mode(1 | 16);
            Assert.Equal(0, DEVICE_Comms.Find_Device());
            Assert.Equal(0, DEVICE_Comms.Transmit_Can_Message(item.bus, item.dlc, item.id, item.bytes, true));
            byte[] p = dev.Transmitted_Can.Last();
            // The payload layout is bus, id (LSB first) from byte 1, dlc at 5 and data from 7. So
            // CAN2 is expected as bus 1, and 02 F5 0C as bytes 7 to 9.
            Assert.Equal((1, 0x7E0u, 3, 0x02, 0xF5, 0x0C), (p[0], DeviceFrame.Get_UInt32(p, 1), p[5], p[7], p[8], p[9]));
        }

        [Theory]
        [InlineData("log.asc", "date Thu Mar 05 09:41:07 am 2026\n0 0.010 1 100 Rx 8 11 22 33 44 55 66 77 88\n0 0.015 1 7E8 Rx 3 41 0C 1A\n0 0.020 1 100 Rx 8 11 22 33 44 55 66 77 99\n")]
        [InlineData("log.trc", ";$FILEVERSION=1.1\n00:00:00.010 100 11 22 33 44 55 66 77 88\n00:00:00.015 7E8 03 41 0C 1A 00 00 00 00\n00:00:00.020 100 11 22 33 44 55 66 77 99\n")]
        public void Imports_a_can_log_into_the_message_lists(string name, string content)
        {
            // A unique temporary folder keeps the two data rows from reading each other's files.
            string folder = Path.Combine(Path.GetTempPath(), "can_import_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, content);
            string result = null;
            Sta.Run(() =>
            {
                Sta.When_Shown("Import Datalog File", f =>
                {
                    // Types the full path into the dialog's empty combo box, then clicks Open.
                    Sta.Find<ComboBox>(f, c => c.Text == "").Text = file;
                    Sta.Click(f, "Open");
                });
                result = CAN.Import_Asc_Trc_Txt_File(null);
            });
            Assert.Equal(name, result);
            // Both logs hold three messages: two with id 100 and one with 7E8. The serial list
            // keeps all three, while the rx list keeps one row per id. The id 100 row holds the
            // later data (last byte 99), and the serial list's first entry keeps 88.
            Assert.Equal(3, CAN.tool_rx_serial_msgs.Count);
            Assert.Equal(2, CAN.tool_rx_msgs.Count);
            Assert.Equal("99", ((CAN_Message)CAN.tool_rx_msgs[0]).B7);
            Assert.Equal("88", ((CAN_Message)CAN.tool_rx_serial_msgs[0]).B7);
        }
    }
}
