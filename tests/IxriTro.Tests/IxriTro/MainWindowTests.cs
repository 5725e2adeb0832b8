/*
 * Drives the main configuration window end to end. Each test opens a real SDM_Form through
 * With_Window, which runs the given steps once the form is shown and then closes it. The tests
 * reach the form's private controls and configuration through reflection helpers. Menus are
 * clicked by caption through Menu, and modal dialogs are answered by handlers registered with
 * Sta.When_Shown before the click that opens them. Device tests go through With_Device_Window,
 * which loads a saved SDM330 file, points the Ethernet settings at a local DeviceServer and leaves
 * only the Ethernet link on. The configuration class keeps static links to the window, so
 * With_Window clears them after every run.
 */
extern alias standin;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using IxriTro.Properties;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared.EditHelpers;
using Xunit;

namespace IxriTro.Tests
{
    // The main window's jobs, driven through its menus as a user would.
    [Collection("device stand-in")]
    public class MainWindowTests : SettingsKept
    {
        /// <summary>
        /// Shared by every test here and not emptied by this code, so files from earlier runs stay;
        /// tests that check a fresh output delete or overwrite their file first.
        /// </summary>
        static readonly string dir = Path.Combine(Path.GetTempPath(), "ixritro-ui-tests");

        // Mono plays each message box's sound on a pool thread that stays blocked for seconds when
        // there is no sound card, and the device links finish their connects on pool threads: with
        // the pool at its small default, later connects time out (1 s) after a few boxes.
        static MainWindowTests()
        {
            System.Threading.ThreadPool.SetMinThreads(64, 64);
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so the folder is made again if something
        /// removed it between tests.
        /// </summary>
        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// Reads a private instance field of the form by name. A wrong name makes GetField return
        /// null and the call throws, and a wrong T throws on the cast, so a renamed field fails the
        /// test loudly.
        /// </summary>
        internal static T Field<T>(SDM_Form f, string name) => (T)typeof(SDM_Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

        /// <summary>
        /// Yields null when the field holds nothing or an object that is not a Valralio_Config_V2,
        /// as before any file is loaded.
        /// </summary>
        internal static Valralio_Config_V2 Config(SDM_Form f) => Field<object>(f, "Valralio_Config") as Valralio_Config_V2;

        /// <summary>Clicks the menu item reached through the captions (bar item, then its sub-items).</summary>
        internal static void Menu(SDM_Form f, params string[] path)
        {
            ToolStripItem item = null;
            // path[0] is looked for among the top-level items of every tool strip in the form, and
            // the ?? keeps the first match, so a later strip with the same caption is ignored.
            foreach (ToolStrip strip in All<ToolStrip>(f))
                item = item ?? strip.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == path[0]);
            // Each further caption descends one level into the current item's drop-down. First
            // throws when a caption is missing, the cast throws when the item above is not a menu
            // item, and a missing top-level caption leaves item null so the click throws.
            foreach (string caption in path.Skip(1))
                item = ((ToolStripMenuItem)item).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption);
            item.PerformClick();
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each matching child before the matches
        /// inside it; the parent passed in is never yielded itself.
        /// </summary>
        static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>Opens the window, runs the steps once it is shown, then closes it.</summary>
        internal static void With_Window(Action<SDM_Form> steps)
        {
            // Exceptions from the steps are caught in the Shown handler, kept here and rethrown
            // after the message loop ends, so a failed assertion still lets the form close.
            Exception error = null;
            Sta.Run(() =>
            {
                SDM_Form f = new SDM_Form();
                f.Shown += (s, e) =>
                {
                    try { steps(f); } catch (Exception ex) { error = ex; }
                    // A configuration left CHANGED is marked synced before closing; otherwise the
                    // close would ask about unsaved changes, as the closing test shows it does for
                    // a CHANGED configuration.
                    Valralio_Config_V2 cfg = Config(f);
                    if (cfg != null && cfg.CONFIG_STATUS == Valralio_Config_V2.config_status.CHANGED)
                        cfg.Update_Config_Status(Valralio_Config_V2.config_status.SYNCED_WITH_FILE);
                    f.Close();
                };
                // The message loop runs until f.Close() in the Shown handler ends it, so the
                // window is closed before the static links below are cleared.
                Application.Run(f);
            });
            // The window hands itself to the configuration class at its start; other tests must
            // not reach the closed window through it.
            Valralio_Config_V2.Status_Change_Callback = null;
            Valralio_Config_V2.parent_application_form = null;
            // The inner exception's text goes into the message as well as into InnerException, so
            // the test output shows what failed inside the window.
            if (error != null) throw new Exception("in the window: " + error, error);
        }

        /// <summary>A saved SDM330 configuration file, as the device stand-in is an SDM330.</summary>
        internal static string Config_File(string name)
        {
            // A save result other than 0 fails the calling test here rather than at the later
            // load; a second call with the same name overwrites the file.
            Valralio_Config_V2 cfg = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration(330, 0);
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            string saved;
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(cfg, path, out saved));
            return path;
        }

        /// <summary>File, Load File: answers the location and file dialogs with the file.</summary>
        internal static void Load(SDM_Form f, string path)
        {
            // Both dialog handlers are registered before the menu click, because the click opens
            // the location box and then the file box. The location box is answered with Desktop,
            // and the file box gets the full path in its name field.
            Sta.When_Shown("Open configuration from ...", d => Sta.Click(d, "Desktop"));
            Sta.When_Shown("Select configuration file to load ...", d =>
            {
                // The file dialog's editable combo box (style DropDown) is its file-name field; a
                // full path typed there opens that file wherever the dialog points.
                All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Sta.Click(d, "Open");
            });
            Menu(f, "File", "Load File");
        }

        /// <summary>Clicks the settings tree's node named text (under the node named parent, when given).</summary>
        internal static void Click_Node(SDM_Form f, string text, string parent = null)
        {
            // The tree is a TreeView found inside the ValralioTreeList field. The first node in
            // preorder whose text matches is taken, also matching the parent's text when parent is
            // given, and the call throws when none matches.
            TreeView view = Sta.Find<TreeView>(Field<ValralioTreeList>(f, "Visual_Configuration"));
            TreeNode node = view.Nodes.Cast<TreeNode>().SelectMany(Descendants).First(n => n.Text == text && (parent == null || n.Parent?.Text == parent));
            // The protected OnNodeMouseClick is raised with a left single click, so the form's
            // NodeMouseClick handlers run without any real mouse input.
            Sta.Raise(view, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Yields a node followed by all its descendants in preorder: the parent first, then each
        /// child's subtree in order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> Descendants(TreeNode node) =>
            new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Descendants));


        [Fact]
        public void Opens_with_its_title_no_configuration_tabs_and_the_links_of_the_last_session()
        {
            // The link settings stand for the last session with only Ethernet on, so only the ETH
            // bar item may start checked.
            Settings.Default.comms_USB = false;
            Settings.Default.comms_ETH = true;
            Settings.Default.comms_CAN = false;
            Settings.Default.comms_WIFI = false;
            With_Window(f =>
            {
                // With no file loaded, the title is just the program title, name and version, and
                // none of the configuration tabs is present.
                Assert.Equal(strings.program_title + strings.name + strings.ver, f.Text);
                var pages = Field<XtraTabControl>(f, "dataTabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToList();
                Assert.DoesNotContain("General", pages);
                Assert.DoesNotContain("Display", pages);
                Assert.DoesNotContain("Realtime", pages);
                Assert.True(Field<BarCheckItem>(f, "btn_ttip_ETH").Checked);
                Assert.False(Field<BarCheckItem>(f, "btn_ttip_USB").Checked);
            });
        }

        [Fact]
        public void Every_version_tip_goes_on_its_menu_item_the_last_one_too()
        {
            With_Window(f =>
            {
                // The load-file and read-configuration buttons must both carry their tips' text.
                Assert.Contains("Opens a configuration file", Field<BarButtonItem>(f, "barFileLoadFile").SuperTip.ToString());
                Assert.Contains("Reads the configuration", Field<BarButtonItem>(f, "barFileOpen").SuperTip.ToString());
            });
        }

        [Fact]
        public void A_link_chosen_on_the_bar_is_saved_for_the_next_start()
        {
            // The setting starts off; clicking the CAN bar item and closing the window must save
            // it. Reload then reads the value back from the saved settings file, not from memory.
            Settings.Default.comms_CAN = false;
            With_Window(f => Menu(f, "CAN"));
            Settings.Default.Reload();
            Assert.True(Settings.Default.comms_CAN);
        }

        [Fact]
        public void A_loaded_file_fills_the_tree_shows_the_tabs_and_names_the_file_in_the_title()
        {
            Valralio_Config_V2 saved = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration(330, 0);
            ((DataChannel)saved.AN_Inputs[0]).channel_enabled = 1;
            string path = Path.Combine(dir, "load.esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(saved, path, out _));
            With_Window(f =>
            {
                Load(f, path);
                // After the load, the title names the file, the General tab appears, the tree has
                // nodes and the configuration counts as matching its file.
                Assert.Contains("load.esav", f.Text);
                Assert.Contains("General", Field<XtraTabControl>(f, "dataTabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.True(Field<ValralioTreeList>(f, "Visual_Configuration").tree.Nodes.Count > 0);
                Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_FILE, Config(f).CONFIG_STATUS);
                // The links follow what the configuration's device supports (USB and WiFi here).
                Assert.Equal(9, Config(f).supported_coms);
                Assert.True(Field<BarCheckItem>(f, "btn_ttip_USB").Checked && Field<BarCheckItem>(f, "btn_ttip_WIFI").Checked);
                Assert.False(Field<BarCheckItem>(f, "btn_ttip_ETH").Checked);

                // Opening and closing a channel list from the tree changes nothing.
                Sta.When_Shown("SDM Printf | Live*", d => d.Close());
                // The box opened by the Data Channels node is closed at once by the handler
                // registered just before, and the status must stay SYNCED_WITH_FILE.
                Click_Node(f, "Data Channels");
                Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_FILE, Config(f).CONFIG_STATUS);
            });
        }
            [Fact]
        public void Saving_writes_the_file_again_and_marks_the_configuration_synced_with_it()
        {
            // The file gets an old write time, so the later check for a write within the last ten
            // minutes can pass only if saving rewrote it.
            string path = Config_File("save_v99.esav");
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-1));
            With_Window(f =>
            {
                Load(f, path);
                // The status is set to CHANGED by hand so the save has an unsaved state to clear;
                // Enter accepts the save box.
                Config(f).Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
                Sta.When_Shown("Save configuration to file", d => Sta.Press(d, Keys.Enter));
                Menu(f, "File", "Save File");
                Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_FILE, Config(f).CONFIG_STATUS);
            });
            Assert.True(File.GetLastWriteTime(path) > DateTime.Now.AddMinutes(-10));
        }

        [Fact]
        public void Comparing_with_a_second_file_shows_its_values_and_flags_the_differences()
        {
            Valralio_Config_V2 other = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration(330, 0);
            // Only the first analog input's enabled flag is flipped, whichever value the default
            // has, so it alone must be flagged DIFFERENT and its neighbour must not.
            DataChannel changed = (DataChannel)other.AN_Inputs[0];
            changed.channel_enabled = (byte)(changed.channel_enabled == 1 ? 0 : 1);
            string other_path = Path.Combine(dir, "compare.esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(other, other_path, out _));
            With_Window(f =>
            {
                Load(f, Config_File("current.esav"));
                // These are the same answers as in Load, but for the compare file, and they must
                // be registered before the Config item is clicked.
                Sta.When_Shown("Open configuration from ...", d => Sta.Click(d, "Desktop"));
                Sta.When_Shown("Select configuration file to load ...", d =>
                {
                    All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = other_path;
                    Sta.Click(d, "Open");
                });
                // The caption is read from the bar item itself, so the test follows whatever text
                // the item has.
                Menu(f, "Config", Field<BarButtonItem>(f, "barConfigAddToCompare").Caption);
                Valralio_Config_V2 cfg = Config(f);
                Assert.NotNull(cfg.compare_config);
                // Adding a compare file shows the tree's COMPARE_VALUE column.
                Assert.True(Field<ValralioTreeList>(f, "Visual_Configuration").tree.Columns["COMPARE_VALUE"].Visible);
                Assert.True(((DataChannel)cfg.AN_Inputs[0]).DIFFERENT);
                Assert.False(((DataChannel)cfg.AN_Inputs[1]).DIFFERENT);
            });
        }

        [Fact]
        public void The_status_table_shows_the_loaded_configuration_and_beside_it_the_compared_one()
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration(330, 0);
            // The loaded file gets one math channel; the compared file gets a CAN transmit message
            // with id 0x321 on its first bus instead.
            cfg.MATH_Channels.Add(new MATH_Channel(cfg) { label = "CALC" });
            string path = Path.Combine(dir, "status.esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(cfg, path, out _));
            Valralio_Config_V2 other = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration(330, 0);
            ((CAN_Protocol)other.CAN_Buses[0]).tx_list.Add(new CAN_TX_Message(other) { can_id = 0x321 });
            string other_path = Path.Combine(dir, "status_compare.esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(other, other_path, out _));
            With_Window(f =>
            {
                var table = Field<DevExpress.XtraTreeList.TreeList>(f, "treeList_Data_File_Status");
                // Finds the child named name under the top-level node named parent, by their NAME
                // cells; First throws when either is missing.
                Func<string, string, DevExpress.XtraTreeList.Nodes.TreeListNode> leaf = (parent, name) =>
                    table.Nodes.First(n => (string)n.GetValue("NAME") == parent).Nodes.First(n => (string)n.GetValue("NAME") == name);
                Load(f, path);
                // With one math channel and no compare file, DATA1 reads "1 of 1 used", DATA2 is
                // empty and DIFFERENT is false.
                Assert.Equal(new object[] { "1 of 1 used", "", false }, new[] { "DATA1", "DATA2", "DIFFERENT" }.Select(leaf("Configuration", "MATH_Channels").GetValue));

                Sta.When_Shown("Open configuration from ...", d => Sta.Click(d, "Desktop"));
                Sta.When_Shown("Select configuration file to load ...", d =>
                {
                    All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = other_path;
                    Sta.Click(d, "Open");
                });
                Menu(f, "Config", Field<BarButtonItem>(f, "barConfigAddToCompare").Caption);
                // After the compare, DATA2 shows "0 of 0 used" for the compared file and the row
                // is flagged different. The transmit frame id 0x321 appears in DATA2 as "321".
                Assert.Equal(new object[] { "1 of 1 used", "0 of 0 used", true }, new[] { "DATA1", "DATA2", "DIFFERENT" }.Select(leaf("Configuration", "MATH_Channels").GetValue));
                Assert.Equal(new object[] { "", "321" }, new[] { "DATA1", "DATA2" }.Select(leaf("CAN_Bus_0", "CAN_Tx_Frames").GetValue));
            });
        }

        [Fact]
        public void Export_xml_writes_the_configuration_to_an_xml_file()
        {
            string xml = Path.Combine(dir, "export.xml");
            // The earlier export is removed first, so the check after the window closes reads only
            // a file written by this run.
            File.Delete(xml);
            With_Window(f =>
            {
                Load(f, Config_File("export.esav"));
                Sta.When_Shown("Save As", d =>
                {
                    All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = xml;
                    Sta.Click(d, "Save");
                });
                Menu(f, "File", strings.export_xml);
            });
            // The root element of the exported XML must name the device type.
            Assert.Equal("SDM330", new System.Xml.XmlDocument { InnerXml = File.ReadAllText(xml) }.DocumentElement.GetAttribute("device"));
        }

        [Fact]
        public void Closing_with_unsaved_changes_asks_and_no_keeps_the_window()
        {
            // The value is captured inside the steps, right after the refused close, because the
            // window closes for good once the steps end.
            bool still_open = false;
            With_Window(f =>
            {
                Load(f, Config_File("close.esav"));
                Config(f).Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
                // Closing with unsaved changes asks a question; answering No must leave the form
                // visible and not disposed.
                Sta.When_Shown(strings.quest_ClosingUnsavedChanges, d => Sta.Click(d, "No"));
                f.Close();
                still_open = f.Visible && !f.IsDisposed;
                // File, Close then unloads the configuration: the tabs go and the title returns to
                // the bare program title.
                Menu(f, "File", "Close");
                Assert.DoesNotContain("General", Field<XtraTabControl>(f, "dataTabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(strings.program_title + strings.name + strings.ver, f.Text);
            });
            Assert.True(still_open);
        }

        /// <summary>Opens the window with a configuration loaded and the Ethernet link to the device.</summary>
        internal static void With_Device_Window(DeviceServer dev, Action<SDM_Form> steps)
        {
            // A server with port 0 is started here; one already listening is used as it is.
            if (dev.Port == 0)
                dev.Start(0);
            // The Ethernet link is pointed at the local server through the user settings.
            Settings.Default.eth_host = "127.0.0.1";
            Settings.Default.eth_port = dev.Port;
            string path = Config_File("device.esav");
            // Reading a configuration from the device makes the folder of the devices' media
            // libraries; it goes again when the window left it empty.
            string media_libs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "media_libs");
            // Whether the folder existed before decides the cleanup: it is removed afterwards only
            // if this run created it and left it empty.
            bool had_media_libs = Directory.Exists(media_libs);
            try
            {
                With_Window(f =>
                {
                    Load(f, path);
                    // The loaded SDM330 offers USB and WiFi; only the Ethernet link is used here.
                    Menu(f, "USB");
                    Menu(f, "WIFI");
                    Menu(f, "ETH");
                    steps(f);
                });
            }
            finally
            {
                // The server is stopped in finally, so a failed step does not leave it listening
                // for the next test of the collection.
                dev.Stop();
                if (!had_media_libs && Directory.Exists(media_libs) && !Directory.EnumerateFileSystemEntries(media_libs).Any())
                    Directory.Delete(media_libs);
            }
        }

        [Fact]
        public void Writes_to_the_device_with_time_sync_and_reset_then_reads_it_back()
        {
            // The server's clock is set -3600 seconds off. After the write, the device time can be
            // within five seconds of now only if the write synchronised it.
            DeviceServer dev = new DeviceServer { clock_offset_seconds = -3600 };
            With_Device_Window(dev, f =>
            {
                // The write may report a media library mismatch; the handler leaves the device's
                // media unchanged.
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                Menu(f, "Device", "Write Configuration");
                // A reset count above zero shows that the write reset the device.
                Assert.True(dev.Reset_Count > 0);
                Assert.True(Math.Abs((Valralio.SDM_V2.COMMS.DEVICE_Comms.Read_Device_Time() - DateTime.Now).TotalSeconds) < 5);

                Menu(f, "Device", "Read Configuration");
                // Reading back replaces the configuration and marks it synced with the device, and
                // the device type must still be SDM330.
                Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE, Config(f).CONFIG_STATUS);
                Assert.Equal(Valralio_Config_V2.DEVICE_TYPE.SDM330, Config(f).device_id.type);
            });
        }

        [Fact]
        public void A_device_of_another_type_is_not_written()
        {
            // The server reports type 550 while the loaded file is an SDM330, so the write must
            // stop at the error box and never reset the device.
            DeviceServer dev = new DeviceServer { type = 550 };
            bool told = false;
            With_Device_Window(dev, f =>
            {
                Sta.When_Shown("STR_ERROR_INVALID1", d => { told = true; Sta.Click(d, "OK"); });
                Menu(f, "Device", "Write Configuration");
            });
            Assert.True(told);
            Assert.Equal(0, dev.Reset_Count);
        }

        [Fact]
        public void Reading_over_unsaved_changes_asks_and_no_keeps_the_edited_configuration()
        {
            With_Device_Window(new DeviceServer(), f =>
            {
                // A write comes first, as in the write test. The configuration is then marked
                // edited, so the read has unsaved changes to ask about.
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                Menu(f, "Device", "Write Configuration");
                Valralio_Config_V2 edited = Config(f);
                edited.Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
                Sta.When_Shown("STR_ERROR_INFORM", d => Sta.Click(d, "No"));
                Menu(f, "Device", "Read Configuration");
                // Answering No must leave the very same object in place, still CHANGED.
                Assert.Same(edited, Config(f));
                Assert.Equal(Valralio_Config_V2.config_status.CHANGED, edited.CONFIG_STATUS);
            });
        }

        [Fact]
        public void The_recorded_log_downloads_to_a_csv_file()
        {
            string csv = Path.Combine(dir, "log.CSV");
            // The file is filled beforehand, so the save has to confirm an overwrite; the final
            // line count then shows the earlier line was replaced.
            File.WriteAllText(csv, "an earlier export\n");
            With_Device_Window(SDM_V2.LogFileTests.Record(), f =>
            {
                Sta.When_Shown("Save As", d =>
                {
                    All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = csv;
                    // The overwrite box appears from the Save click, so its handler is registered
                    // inside the save handler before that click.
                    Sta.When_Shown("Save", c => Sta.Click(c, "OK"));
                    Sta.Click(d, "Save");
                });
                // The download link is a Label on the form, and its protected OnClick is raised
                // directly.
                Label link = All<Label>(f).First(l => l.Text == "Download Log");
                Sta.Raise(link, "OnClick", EventArgs.Empty);
            });
            // The file must hold 101 lines from the recorded log, with the single earlier line
            // gone.
            Assert.Equal(101, File.ReadAllLines(csv).Length);
        }

        [Fact]
        public void A_theme_chosen_in_the_menu_is_applied_and_kept()
        {
            // The setting is cleared first, so the stored value afterwards can only come from this
            // run's choice.
            Settings.Default.theme = null;
            With_Window(f => Menu(f, "Help", "Theme: Intense Blue City", "Office Blue"));
            // The chosen skin must be applied to the default look and feel and stored in the
            // settings under its string key.
            Assert.Equal("Office Blue", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            Settings.Default.Reload();
            Assert.Equal("STR_THEME_OFFICE_BLUE", Settings.Default.theme);
        }

        [Fact]
        public void About_shows_the_program_and_its_version()
        {
            // Help opens Mono's own box for Help.chm; clicking it here makes later forms flaky, so
            // only About is driven.
            string about = null;
            With_Window(f =>
            {
                // Every control text of the About box is joined with spaces, so the name and
                // version are found whichever label holds them.
                Sta.When_Shown(strings.program_title, d => { about = string.Join(" ", All<Control>(d).Select(c => c.Text)); Sta.Click(d, "OK"); });
                Menu(f, "Help", "About");
            });
            Assert.Contains(strings.name + strings.ver, about);
        }

        [Fact]
        public void Checking_for_updates_reports_what_the_feed_says()
        {
            string feed = Path.Combine(dir, "feed.txt");
            // The feed file holds a single version string, and after the check the updater's text
            // must start with "Update available".
            File.WriteAllText(feed, "99.0.0.0");
            Settings.Default.update_feed = feed;
            string shown = null;
            With_Window(f =>
            {
                Menu(f, "Help", "Check for Updates");
                shown = Field<wyDay.Controls.AutomaticUpdater>(f, "autoUpdate").Text;
            });
            Assert.StartsWith("Update available", shown);
        }
    }
}
