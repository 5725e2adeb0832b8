extern alias standin;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared.EditHelpers;
using Xunit;
using static IxriTro.Tests.MainWindowTests;

namespace IxriTro.Tests
{
    // The menu items of the first commit's handlers that no control raised before.
    [Collection("device stand-in")]
    public class MainWindowMenuTests : SettingsKept
    {
        [Fact]
        public void Connect_starts_from_a_default_sdm330_configuration_with_its_tabs()
        {
            With_Window(f =>
            {
                Menu(f, "Device", "Connect");
                Assert.Equal(Valralio_Config_V2.DEVICE_TYPE.SDM330, Config(f).device_id.type);
                Assert.Contains("General", Field<XtraTabControl>(f, "dataTabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
            });
        }

        [Fact]
        public void The_can_log_filter_keeps_only_the_receive_channels_whose_ids_are_logged()
        {
            string log = Path.Combine(Path.GetTempPath(), "ixritro-ui-tests", "filter.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllLines(log, new[] { "date", "base hex", "", "", "", "Begin Triggerblock",
                "   0.010000 1  18FEF100x       Rx   d 8 00 00 00 00 00 00 00 00",
                "   0.020000 1  0CF00400x       Rx   d 8 00 00 00 00 00 00 00 00" });
            With_Window(f =>
            {
                Load(f, Config_File("filter.esav"));
                CAN_Protocol bus = (CAN_Protocol)Config(f).CAN_Buses[0];
                foreach (uint id in new uint[] { 0xFEF1, 0x123, 0xF004 })
                    bus.rx_list.Add(new CAN_DataChannel(bus) { id = id });
                Sta.When_Shown("Open", d =>
                {
                    Sta.Find<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = log;
                    Sta.Click(d, "Open");
                });
                Menu(f, "Config", "Filter CAN Receive List by Log");
                Assert.Equal(new uint[] { 0xF004, 0xFEF1 }, bus.rx_list.Select(c => c.id));
            });
        }

        [Fact]
        public void Save_screenshot_writes_the_device_screen_to_a_png_file()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Directory.CreateDirectory(folder);
            string[] before = Directory.GetFiles(folder, "SDM330 00001234 *.png");
            With_Device_Window(new DeviceServer(), f =>
            {
                // Writing the configuration finds the device the screenshot is asked of.
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                Menu(f, "Device", "Write Configuration");
                Menu(f, "Device", "Save Screenshot");
            });
            string shot = Assert.Single(Directory.GetFiles(folder, "SDM330 00001234 *.png").Except(before));
            byte[] png = File.ReadAllBytes(shot);
            File.Delete(shot);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        }

        [Fact]
        public void Support_shows_the_support_page_on_the_updates_tab()
        {
            With_Window(f =>
            {
                Menu(f, "Help", "Support");
                Assert.Same(Field<XtraTabPage>(f, "progress"), Field<XtraTabControl>(f, "dataTabControl").SelectedTabPage);
                Assert.Contains("Service Help Not Available", Field<RichEditControl>(f, "rtf_support_form").HtmlText);
            });
        }

        [Fact]
        public void The_engine_logs_item_of_the_tree_shows_the_engine_log_read_from_the_device()
        {
            DeviceServer dev = new DeviceServer();
            DateTime trip = new DateTime(2026, 5, 6, 7, 8, 9);
            string[] last = null;
            With_Device_Window(dev, f =>
            {
                // No editor adds engine log items: the configuration written to the device carries
                // one, and the configuration read back from it has it.
                Valralio_Config_V2 cfg = Config(f);
                cfg.ENGLOG_Items.Add(new ENGINE_LOG_Item(cfg) { item_type = ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.count, label = "Trips" });
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                Menu(f, "Device", "Write Configuration");
                Menu(f, "Device", "Read Configuration");
                dev.Set_Engine_Log_Item(11, 4, trip);
                Sta.When_Shown("Engine Log", d =>
                {
                    DataGridViewRow row = Sta.Find<DataGridView>(d).Rows.Cast<DataGridViewRow>().Last();
                    last = new[] { "Item", "Value", "Last_Update" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                    d.Close();
                });
                TreeView view = Sta.Find<TreeView>(Field<ValralioTreeList>(f, "Visual_Configuration"));
                TreeNode item = view.Nodes.Cast<TreeNode>().SelectMany(Descendants).First(n => n.Text == "Item" && n.Parent.Text == "Engine Logs");
                Sta.Raise(view, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, 0, 0));
            });
            Assert.Equal(new[] { "Trips", "4", "Since Reset: " + trip }, last);
        }

        static System.Collections.Generic.IEnumerable<TreeNode> Descendants(TreeNode node) =>
            new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Descendants));

        [Fact]
        public void Display_units_set_to_psi_show_a_pressure_channel_in_psi_and_mark_the_configuration_changed()
        {
            With_Window(f =>
            {
                Load(f, Config_File("units.esav"));
                Valralio_Config_V2 cfg = Config(f);
                DataChannel pressure = (DataChannel)cfg.AN_Inputs[0];
                pressure.channel_enabled = 1;
                pressure.internal_units = (byte)Valralio.Domain._UNITS.IntUnits.PRESSURE_bar;
                cfg.External_Trigger_Compile_Configuration();
                Sta.When_Shown("Display Units", d =>
                {
                    Sta.Click(d, "Imperial (psi)");
                    Sta.Click(d, "Apply");
                });
                Menu(f, "Config", "Display Units");
                Assert.Equal(3, pressure.display_units);
                Assert.Equal(Valralio_Config_V2.config_status.CHANGED, cfg.CONFIG_STATUS);
            });
        }
    }
}
