/*
 * Holds one device configuration object and adapts the main window to it. Tab pages and layout
 * items are shown or hidden from the configuration's capability flags. The
 * supported-communications bitmask is mapped to four toggle buttons and back, and the window title
 * and status bar are kept in line with the configuration's source. On load it creates a fresh
 * configuration, hides the device tabs, restores the comms toggles from user settings, styles
 * tooltips, and loads icons and version tips from an embedded resource. It also hands itself and a
 * status callback to static members of the configuration class. On closing it saves the toggles
 * and, if the configuration reports changes, asks before letting the window close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared;
using Valralio.Shared.EditHelpers;
using IxriTro.Properties;
using static Valralio.SDM_V2.Valralio_Config_V2;

namespace IxriTro
{
    public partial class SDM_Form : DevExpress.XtraEditors.XtraForm
    {
      /// <summary>
      /// Version text appended to the program title in every branch of Update_Window_Title.
      /// </summary>
      string app_ver = strings.name + strings.ver;
      string loaded_file_name;
     System.Windows.Forms.Timer Update_Status_Icon_timer = new System.Windows.Forms.Timer();
      /// <summary>
      /// The duration is in milliseconds, so 5000 is five seconds.
      /// </summary>
      int Update_Status_Icon_duration_ms = 5000;
      int Update_Status_Icon_elapsed_ms;
      string Update_Status_Icon_last_state = "";
      private List<Rectangle> last_tc_rects = new List<Rectangle>();  
        int last_tab_index;
        bool Load_ShadowForm = false;
        /// <summary>
        /// Held as object, and every use in this file casts it to Valralio_Config_V2; null is
        /// treated as having no configuration.
        /// </summary>
        object Valralio_Config = null;
        System.ComponentModel.BindingList<object> Upgrade_Error_List = new System.ComponentModel.BindingList<object>();
        List<CAN_TX_Control_Item> test_items = new List<CAN_TX_Control_Item>();
        int char_dots_index;
        /// <summary>
        /// char_dots_index picks one of these four characters, so its valid values are 0 to 3.
        /// </summary>
        char[] char_dots = { '-', '\\', '|', '/' };
        /// <summary>
        /// Starts at -1, below any valid list index.
        /// </summary>
        int tx_frequency_last_index = -1;
        public SDM_Form()
        {
            // The filter is built with a reference to this form and is added before the designer
            // controls exist.
            Application.AddMessageFilter(new AMFilter(this));   
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Runs before Valralio_Config is created, so it takes the null branch and shows only
            // the program title and version.
            Update_Window_Title();
            Valralio_Config = new Valralio.SDM_V2.Valralio_Config_V2();
            // Device-specific pages stay hidden until Set_Visible_Tab_Pages decides from a
            // configuration which ones apply.
            Hide_Tab_Pages();
            Init_Comms_Options();

            // Enforces only a minimum width: an 800-wide form becomes 1024x750 and is centred,
            // while a 1200-wide form keeps its size even if it is shorter than 750.
            Size mainSize = new System.Drawing.Size(1024, 750);
            if (this.Size.Width < 1024)
            {
                this.Size = mainSize;
                this.CenterToScreen();
            }
            Set_SDM_Theme(Settings.Default.theme);
            Disable_Config_Buttons();
           // Restores the last saved toggle states; Set_Comm_Options later overwrites them from
           // the device's supported bitmask.
           btn_ttip_USB.Checked = Settings.Default.comms_USB;
           btn_ttip_ETH.Checked = Settings.Default.comms_ETH;
           btn_ttip_WIFI.Checked = Settings.Default.comms_WIFI;
           btn_ttip_CAN.Checked = Settings.Default.comms_CAN;

            // Font size deltas of 2 apply to both tooltip body and title on the default
            // controller, with HTML supertips capped at 800 pixels wide.
            defaultToolTipController1.DefaultController.Appearance.FontSizeDelta = 2;
            defaultToolTipController1.DefaultController.AppearanceTitle.FontSizeDelta = 2;

            defaultToolTipController1.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            defaultToolTipController1.DefaultController.AllowHtmlText = true;
            defaultToolTipController1.DefaultController.SuperTipMaxWidth = 800;

            // Also loads the version tips, because Init_Icons ends by calling Init_Icons1.
            Init_Icons();
            Valralio.SDM_V2.Valralio_Config_V2.Set_SharedImageCollection_Ref(sharedImageCollection_24);

            // After these assignments, status changes raised on the configuration side call
            // Update_Status_Icon on this form.
            Valralio.SDM_V2.Valralio_Config_V2.Status_Change_Callback = Update_Status_Icon;
            Valralio.SDM_V2.Valralio_Config_V2.parent_application_form = this;
        }

        private void SDM_Form_Shown(object sender, EventArgs e)
        {
            // Created on Shown rather than Load, so the form already exists on screen; the wait
            // form closes 500 ms after it is asked to.
            splashScreenManager1 = new SplashScreenManager(this, typeof(WaitForm1), true, true);
            splashScreenManager1.ClosingDelay = 500;
            barManager1.AllowCustomization = false;
        }

        private void SDM_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toggles are written to settings before the unsaved-changes question, so they are
            // saved even when the close is then cancelled.
            Settings.Default.comms_USB = btn_ttip_USB.Checked;
            Settings.Default.comms_ETH = btn_ttip_ETH.Checked;
            Settings.Default.comms_WIFI = btn_ttip_WIFI.Checked;
            Settings.Default.comms_CAN = btn_ttip_CAN.Checked;

            Settings.Default.Save();
            
            if (Valralio_Config != null)
            {

                // The question is asked only when the status is CHANGED; any other status closes
                // without prompting.
                if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).CONFIG_STATUS == Valralio.SDM_V2.Valralio_Config_V2.config_status.CHANGED)
                {
                    // Dims this form at 0.6 behind the message box; it is closed after the answer
                    // whatever the answer was.
                    FormDim Dbox = new FormDim(this, 0.6);
                    Dbox.Shadow();
                    // Only a No answer keeps the window open; any other result lets the close go
                    // ahead without saving.
                    if (MBox.WarningQuestion(strings.quest_ClosingUnsavedChanges, strings.title_LooCloseWOSave, DialogResult.None) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }

                    BringToFront();
                    Dbox.Close();
                }
            }
        }

        /// <summary>
        /// The Config tab is not hidden here; Set_Visible_Tab_Pages decides it per device type.
        /// </summary>
        private void Hide_Tab_Pages()
        {
            xtraTabPage_Display.PageVisible = false;
            xtraTabPage_General.PageVisible = false;
            xtraTabPage_Realtime.PageVisible = false;
        }

        /// <summary>
        /// General is always shown once a configuration exists. DEV_screen_type above 0 shows the
        /// Display tab, and above 1 also shows the CAN test load button. For example, type 1 gives
        /// the Display tab without the load button.
        /// </summary>
        private void Set_Visible_Tab_Pages()
        {
            if (Valralio_Config == null)
            {
                return;
            }
            Valralio.SDM_V2.Valralio_Config_V2 config = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;

            xtraTabPage_General.PageVisible = true;
            if (config.DEV_screen_type > 0)
            {
                xtraTabPage_Display.PageVisible = true;
            }
            else
            {
                xtraTabPage_Display.PageVisible = false;
            }
            if ((int)config.DEV_screen_type > 1)
            {
                btnCANTestLoad.Visible = true;
            }
            else
            {
                btnCANTestLoad.Visible = false;
            }
            if (config.DEV_has_media_memory)
            {
                Label_Usb_Download_Log.Visible = true;
                Label_Usb_Download_Log.Enabled = true;
                layoutItem_Download_Log.Visibility = LayoutVisibility.Always;
            }
            else
            {
                Label_Usb_Download_Log.Visible = false;
                Label_Usb_Download_Log.Enabled = false;
                layoutItem_Download_Log.Visibility = LayoutVisibility.Never;
            }
            // Devices of type CAN_RX_CONFIG get no Config tab.
            if (config.device_id.type == Valralio.SDM_V2.Valralio_Config_V2.DEVICE_TYPE.CAN_RX_CONFIG)
            {
                xtraTabPage_Config.PageVisible = false;
            }
            else
            {
                xtraTabPage_Config.PageVisible = true;
            }

            // Counts the stream items shown, out of six; the Other stream item is always hidden.
            int stream_count = 0;
            if (config.DEV_realtime_channels)
            {
                layoutItem_Realtime_Channels.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_Realtime_Channels.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_can1_stream)
            {
                layoutItem_CAN1_Stream.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_CAN1_Stream.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_can2_stream)
            {
                layoutItem_CAN2_Stream.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_CAN2_Stream.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_rs232_stream)
            {
                layoutItem_RS232_Stream.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_RS232_Stream.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_lin_stream)
            {
                layoutItem_LIN_Stream.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_LIN_Stream.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_GPS_stream)
            {
                layoutItem_GPS_Stream.Visibility = LayoutVisibility.Always;
                stream_count++;
            }
            else
            {
                layoutItem_GPS_Stream.Visibility = LayoutVisibility.Never;
            }
            layoutItem_Other_Stream.Visibility = LayoutVisibility.Never;

            // Decided before CAN transmit is counted, so transmit alone does not bring back the
            // two stream groups.
            if (stream_count == 0)
            {
                groupControl_Streams.Visible = false;
                groupControl_Stream_View.Visible = false;
            }
            else
            {
                groupControl_Streams.Visible = true;
                groupControl_Stream_View.Visible = true;
            }

            // With only CAN transmit on can2 enabled, both stream groups stay hidden, stream_count
            // becomes 1, and the Realtime tab is still shown.
            if (config.DEV_can_transmit_on_can1 || config.DEV_can_transmit_on_can2)
            {
                layoutItem_CAN_Transmit.Visibility = LayoutVisibility.Always;
                Initialise_RT_Can_Msgs_Tab(config.DEV_can_transmit_items_from_pc);
                stream_count++;
            }
            else
            {
                layoutItem_CAN_Transmit.Visibility = LayoutVisibility.Never;
            }

            if (stream_count == 0)
            {
                xtraTabPage_Realtime.PageVisible = false;
            }
            else
            {
                xtraTabPage_Realtime.PageVisible = true;
            }

            if (config.DEV_can_update_gps_fw)
            {
                layoutItem_Upgrade_GPS.Visibility = LayoutVisibility.Always;
            }
            else
            {
                layoutItem_Upgrade_GPS.Visibility = LayoutVisibility.Never;
            }
            if (config.DEV_can_update_usb_fw)
            {
                layoutItem_USB_CAN_Firmware.Visibility = LayoutVisibility.Always;
            }
            else
            {
                layoutItem_USB_CAN_Firmware.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Expects Valralio_Config to be set, since it casts without a null check; display pages
        /// are built and refreshed only when there is at least one.
        /// </summary>
        private void Init_Config_Pages()
        {
            if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Display_Pages.Count > 0)
            {
                Init_Display_Pages();
                Update_Display_Pages();
            }
            Set_Comm_Options();
        }

        /// <summary>
        /// All four toggles are unchecked first and then checked from the bitmask: USB from bit 1
        /// or 16, ETH from 2 or 32, CAN from 4, WIFI from 8 or 64. Supported 17 checks only USB.
        /// Buttons whose bits are absent are unchecked but keep their earlier Enabled state. Only a
        /// mask of 0 disables all four buttons and the load button.
        /// </summary>
        private void Set_Comm_Options()
        {
            if (Valralio_Config == null)
            {
                return;
            }
            btn_ttip_USB.Checked = false;
            btn_ttip_ETH.Checked = false;
            btn_ttip_CAN.Checked = false;
            btn_ttip_WIFI.Checked = false;

            byte supported = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).supported_coms;
            if (supported == 0)
            {
                btn_ttip_USB.Enabled = false;
                btn_ttip_ETH.Enabled = false;
                btn_ttip_CAN.Enabled = false;
                btn_ttip_WIFI.Enabled = false;
                barButtonItem_load.Enabled = false;
            }
            if ((supported & 1) > 0)
            {
                btn_ttip_USB.Checked = true;
                btn_ttip_USB.Enabled = true;
            }
            if ((supported & 16) > 0)
            {
                btn_ttip_USB.Checked = true;
                btn_ttip_USB.Enabled = true;
            }
            if ((supported & 2) > 0)
            {
                btn_ttip_ETH.Checked = true;
                btn_ttip_ETH.Enabled = true;
            }
            if ((supported & 32) > 0)
            {
                btn_ttip_ETH.Checked = true;
                btn_ttip_ETH.Enabled = true;
            }
            if ((supported & 4) > 0)
            {
                btn_ttip_CAN.Checked = true;
                btn_ttip_CAN.Enabled = true;
            }
            if ((supported & 8) > 0)
            {
                btn_ttip_WIFI.Checked = true;
                btn_ttip_WIFI.Enabled = true;
            }
            if ((supported & 64) > 0)
            {
                btn_ttip_WIFI.Checked = true;
                btn_ttip_WIFI.Enabled = true;
            }
        }

        /// <summary>
        /// Each checked button sets both of its bits, so USB plus CAN gives 1+16+4 = 21. A mask of
        /// 2 passed through Set_Comm_Options comes back as 34.
        /// </summary>
        private byte Get_Comm_Options()
        {
            byte comms = 0;
            if (btn_ttip_USB.Checked)
            {
                comms |= 1;
                comms |= 16;
            }
            if (btn_ttip_ETH.Checked)
            {
                comms |= 2;
                comms |= 32;
            }
            if (btn_ttip_CAN.Checked)
            {
                comms |= 4;
            }
            if (btn_ttip_WIFI.Checked)
            {
                comms |= 8;
                comms |= 64;
            }
            return comms;
        }

        /// <summary>
        /// Load, XML import and the upgrade drop-down start disabled; nothing in this file enables
        /// them again.
        /// </summary>
        private void Disable_Config_Buttons()
        {
            barButtonItem_load.Enabled = false;
            barButtonItem_Import_XML.Enabled = false;
            drop_down_upgrade.Enabled = false;
        }

        /// <summary>
        /// Has three cases. With no configuration, only the title and version are shown. With a
        /// configuration but no compare_config, the config source is added to the title and the
        /// type/options text goes to the status bar. With compare_config, the title shows both
        /// sources joined by the separator, and the status bar shows the upgrade notice and both
        /// type/options texts.
        /// </summary>
        private void Update_Window_Title()
        {
            if (Valralio_Config != null)
            {
                Valralio.SDM_V2.Valralio_Config_V2 config = (Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config;
                if (config.compare_config != null)
                {
                    string info = ValralioDeviceCommsID.Get_Device_Type_and_Options(config.device_id.type, config.device_id.options_register);
                    string source = config.device_id.config_source;
                    string upgrade_info = ValralioDeviceCommsID.Get_Device_Type_and_Options(config.compare_config.device_id.type, config.compare_config.device_id.options_register);
                    string upgrade_source = config.compare_config.device_id.config_source;
                    Text = strings.program_title + app_ver + strings.config_src + source + strings.sep + upgrade_source;

                    barStaticItem1.Caption = strings.upgrade_avail;
                    barStaticItem2.Caption = info + strings.sep + upgrade_info;
                }
                else
                {
                    string info = ValralioDeviceCommsID.Get_Device_Type_and_Options(config.device_id.type, config.device_id.options_register);
                    string source = config.device_id.config_source;
                    Text = strings.program_title + app_ver + strings.config_src + source;
                    barStaticItem1.Caption = "";
                    barStaticItem2.Caption = info ;
                }
            }
            else
            {
                Text = strings.program_title + app_ver;
            }
        }

        private void Init_Icons()
        {
            // Each image is looked up by name in the 24-pixel shared collection, and the captions
            // come from the strings resource.
            barButtonItem_save.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.Save);
            barButtonItem_save.Caption = strings.Save;
            barButtonItem_load.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.folder_24x24);
            barButtonItem_load.Caption = strings.load;

            barButtonItem_Save_as_XML.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.export_xml_24x24);
            barButtonItem_Save_as_XML.Caption = strings.export_xml;
            barButtonItem_Import_XML.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.import_xml_24x24);
            barButtonItem_Import_XML.Caption = strings.import_xml;

            btnCANtestStart.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.play_icon);
            btnCANtestStop.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.stop);
            btnCANTestLoad.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.load);
            btnCANtestSave.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.Save);
            btnCANtestClear.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.Bomb);
            
            Upgrade_GPS.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.rocket);
            Label_Usb_Download_Log.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.export_xml_24x24);
            uSB_CAN_firmware.ImageOptions.Image = Valralio.Shared.IconHelper.Get_Icon_By_Name(sharedImageCollection_24, strings.rocket);
            Init_Icons1();
        }   
        private void Init_Icons1()
        {

            // Returns null when the resource is not embedded, and the tips are then skipped.
            System.IO.Stream str = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("IxriTro.BarVersionChanges.xml");

            // The break makes this loop act as a single if: it parses once when the stream exists.
            // Screen tips in menus are enabled in either case.
            while (str != null)
            {
                string s = new System.IO.StreamReader(str).ReadToEnd();
                Parse_Tips(s);
                break;
            }
            barManager1.ShowScreenTipsInMenus = true;
        }
        /// <summary>
        /// Returns on null. The outer loop breaks after its first pass, so a non-empty string is
        /// parsed once and an empty one not at all.
        /// </summary>
        private void Parse_Tips( string s){
            var lines = s;
            if (lines == null)
            {
                return;
            }
            for ( int lidx = 0; lidx < s.Length ; lidx++)
            {
                   // Blank lines are dropped, and each remaining line must have exactly three
                   // tab-separated fields or it is skipped.
                   var a = s.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string betaTag = "";
                string header = "";
                string content = "";
                for (int i = 0; i < a.Length; i++)
                {
                    var b = a[i].Split('\t');
                    if (b.Length != 3)
                    {
                        continue;
                    }
                    // A non-empty first field starts a new entry, flushing the previous one.
                    // Content from lines read before the first tag is not cleared, so it carries
                    // into the first entry.
                    if (b[0] != "")
                    {
                        if ( betaTag != "")
                        {
                            Create_Version_Call_Out(betaTag, header, content.TrimEnd('\n'));
                            betaTag = "";
                            header = "";
                            content = "";
                        }
                            betaTag = b[0];
                    }
                    // A non-empty second field replaces the header; an empty one keeps the earlier
                    // header for the current entry.
                    if (b[1] != "")
                    {
                        header = b[1];
                    }
                    // For the lines "v1\tNew\tA", "\t\tB" and "v2\tFix\tC", the calls are
                    // ("v1","New","A\nB") and then ("v2","Fix","C").
                    content = content + (b[2] + '\n');
                }
                // Flushes the last entry, which no later tag line would otherwise emit.
                if (betaTag != "")
                {
                    Create_Version_Call_Out(betaTag, header, content.TrimEnd('\n'));
                }
              break;

            }
        }
    }
}
