/*
 * Exercises main-window menu items and a tree node. Each test builds a window with With_Window or
 * With_Device_Window and may load a saved .esav file. It then checks the configuration, the
 * dialogs or the files produced. Dialogs are answered by handlers registered with Sta.When_Shown
 * before the click that opens them. Values read inside those handlers are kept in locals and
 * asserted once the window is gone.
 */
extern alias standin;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared;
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
            // The log has six header lines and three receive frames. The filter ids 0xFEF1 and
            // 0xF004 appear as the middle digits of the logged ids 18FEF100, 18FEF1FE and
            // 0CF00400, while 0x123 appears in none of them.
            File.WriteAllLines(log, new[] { "date", "base hex", "", "", "", "Begin Triggerblock",
                "   0.010000 1  18FEF100x       Rx   d 8 00 00 00 00 00 00 00 00",
                "   0.015000 1  18FEF1FEx       Rx   d 8 00 00 00 00 00 00 00 00",
                "   0.020000 1  0CF00400x       Rx   d 8 00 00 00 00 00 00 00 00" });
            With_Window(f =>
            {
                Load(f, Config_File("filter.esav"));
                CAN_Protocol bus = (CAN_Protocol)Config(f).CAN_Buses[0];
                foreach (uint id in new uint[] { 0xFEF1, 0x123, 0xF004 })
                    bus.rx_list.Add(new CAN_DataChannel(bus) { id = id });
                Sta.When_Shown("Open", d =>
                {
                    // The path is typed into the dialog's editable combo box, picked out by its
                    // DropDown style, before Open is clicked.
                    Sta.Find<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = log;
                    Sta.Click(d, "Open");
                });
                Menu(f, "Config", "Filter CAN Receive List by Log");
                // 0x123 is dropped, and the two kept channels are expected in ascending id order,
                // not in the order they were added.
                Assert.Equal(new uint[] { 0xF004, 0xFEF1 }, bus.rx_list.Select(c => c.id));
            });
        }

        [Fact]
        public void Save_screenshot_writes_the_device_screen_to_a_png_file()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            // The test falls back to Documents when the Pictures path is empty or missing, and the
            // folder is created so the file listing cannot fail.
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Directory.CreateDirectory(folder);
            // Files already matching the type and serial pattern are remembered, so exactly one
            // new file is expected after the menu item.
            string[] before = Directory.GetFiles(folder, "SDM330 00001234 *.png");
            // No read or write has found the device before: the screenshot finds it itself.
            With_Device_Window(new DeviceServer(), f => Menu(f, "Device", "Save Screenshot"));
            string shot = Assert.Single(Directory.GetFiles(folder, "SDM330 00001234 *.png").Except(before));
            byte[] png = File.ReadAllBytes(shot);
            File.Delete(shot);
            // These are the first four bytes of the PNG signature.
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
                // No editor adds engine log items; no read or write has found the device before.
                Valralio_Config_V2 cfg = Config(f);
                cfg.ENGLOG_Items.Add(new ENGINE_LOG_Item(cfg) { item_type = ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.count, label = "Trips" });
                // The server's engine log is given the count 4 and the time trip for item 11. The
                // last grid row must show the label Trips, that count, and the time after "Since
                // Reset: ".
                dev.Set_Engine_Log_Item(11, 4, trip);
                Sta.When_Shown("Engine Log", d =>
                {
                    DataGridViewRow row = Sta.Find<DataGridView>(d).Rows.Cast<DataGridViewRow>().Last();
                    // Cells are read by column name and converted to strings, so the final
                    // comparison works on text.
                    last = new[] { "Item", "Value", "Last_Update" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                    d.Close();
                });
                Click_Node(f, "Item", "Engine Logs");
            });
            Assert.Equal(new[] { "Trips", "4", "Since Reset: " + trip }, last);
        }

        [Fact]
        public void Display_units_set_to_psi_change_nothing_before_a_load_and_then_show_a_pressure_channel_in_psi()
        {
            With_Window(f =>
            {
                // This is the status of the empty window before any load; applying Display Units
                // at this point must leave it unchanged.
                Valralio_Config_V2.config_status empty = Config(f).CONFIG_STATUS;
                Sta.When_Shown("Display Units", d => Sta.Click(d, "Apply"));
                Menu(f, "Config", "Display Units");
                Assert.Equal(empty, Config(f).CONFIG_STATUS);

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
                // Choosing Imperial (psi) gives the bar channel the display_units value 3 and
                // marks the configuration CHANGED.
                Assert.Equal(3, pressure.display_units);
                Assert.Equal(Valralio_Config_V2.config_status.CHANGED, cfg.CONFIG_STATUS);
            });
        }

        [Fact]
        public void A_custom_display_message_edited_through_its_row_shows_its_text_and_flag()
        {
            string summary = null, flag = null;
            With_Window(f =>
            {
                Load(f, Config_File("messages.esav"));
                Config(f).FLAGS_User.Add(new USER_Flag(null) { Label = "Oil Low" });
                Config(f).External_Trigger_Compile_Configuration();
                // The label of the first flag after the compile is what the message's Flag is set
                // to, and what the summary must show in brackets.
                flag = ((FlagChannel)Config(f).FlagBuffer[0]).Label;
                Sta.When_Shown("Custom Display Messages List", d =>
                {
                    Sta.Find<EditListControl>(d).Set_Focused_Row_Handle(0);
                    // Code after Sta.Press only goes on once the editor opened by Enter has
                    // closed. A 50 ms timer therefore finds that editor and fills it in while it
                    // is open.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        Form p = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && Sta.Find<PropertyGrid>(x) != null);
                        // No visible form with a property grid exists yet, so the timer tries
                        // again on the next tick.
                        if (p == null) return;
                        // Disposed at once, so the editor is filled in and confirmed only one
                        // time.
                        timer.Dispose();
                        object message = Sta.Find<PropertyGrid>(p).SelectedObject;
                        // Properties are set through their type descriptors, the way the property
                        // grid itself sets them.
                        TypeDescriptor.GetProperties(message)["Message"].SetValue(message, "OIL LOW");
                        TypeDescriptor.GetProperties(message)["Flag"].SetValue(message, flag);
                        Sta.Click(p, "OK");
                    };
                    timer.Start();
                    Sta.Press(d, Keys.Enter);
                    DataGridView grid = Sta.Find<DataGridView>(d);
                    summary = Convert.ToString(grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.Name == "Summary").Value);
                    d.Close();
                });
                Menu(f, "Config", "Custom Display Messages");
            });
            // For a first flag labelled X, the Summary cell must read "OIL LOW (X)".
            Assert.Equal("OIL LOW (" + flag + ")", summary);
        }
    }
}
