/*
 * Handles the form's menu and toolbar commands: relabeling bar items and buttons, applying and
 * saving the skin theme, opening help, setting the comms mode, and moving the configuration
 * between the device, files and a compare view. The loaded configuration is the shared state. It
 * is held in Valralio_Config as an object and cast to Valralio_Config_V2 wherever it is used, and
 * each load path replaces it and then runs the same Update_* refresh calls. Device operations
 * follow a fixed order: check that a comms mode is selected, set the mode, pause live view, then
 * look for the device with Find_Device. File operations dim the form while they run and store the
 * last and favourite folders in the user settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;

namespace IxriTro
{
    /// <summary>
    /// 08/2021
    /// 
    /// Methods within this class file handle the menus and buttons (toolbars) of the SDM_Form class.
    /// </summary>
    public partial class SDM_Form : XtraForm
    {
        #region Private Methods

        /// <summary>
        /// Update the caption and the extended explanation of a menu item or button.
        /// </summary>
        /// <param name="ControlType">What type of control to evaluate and update.</param>
        /// <param name="Caption">Text for the caption.</param>
        /// <param name="Explain">Text for the extended explanation.</param>
        private void Change_Menu_bar_Characters(string ControlType, string Caption, string Explain)
        {
            // Each string key selects one control, and an unknown key matches no case, so nothing
            // changes. Only the empty string is skipped; a null argument is not equal to "" and is
            // assigned. This lets a caller change just one of the two texts. For example, ("Help",
            // "", "Open help") changes barHelp.Hint and leaves its caption as it was.
            switch (ControlType)
            {
                // Bar items (barXxx) take their text through Caption and Hint, while the buttons
                // from "ButtonTable" onward use Text and ToolTip.
                case "FileOpen":
                    if (Caption != "")
                        this.barFileOpen.Caption = Caption;
                    if (Explain != "")
                        this.barFileOpen.Hint = Explain;
                    break;
                case "FileSaveAs":
                    if (Caption != "")
                        this.barFileSaveAs.Caption = Caption;
                    if (Explain != "")
                        this.barFileSaveAs.Hint = Explain;
                    break;
                case "FileSaveToFavorites":
                    if (Caption != "")
                        this.barFileSaveToFavorites.Caption = Caption;
                    if (Explain != "")
                        this.barFileSaveToFavorites.Hint = Explain;
                    break;
                case "FileLoadFile":
                    if (Caption != "")
                        this.barFileLoadFile.Caption = Caption;
                    if (Explain != "")
                        this.barFileLoadFile.Hint = Explain;
                    break;
                case "ConfigReadDevice":
                    if (Caption != "")
                        this.barConfigReadDevice.Caption = Caption;
                    if (Explain != "")
                        this.barConfigReadDevice.Hint = Explain;
                    break;
                case "ConfigWriteDevice":
                    if (Caption != "")
                        this.barConfigWriteDevice.Caption = Caption;
                    if (Explain != "")
                        this.barConfigWriteDevice.Hint = Explain;
                    break;
                case "ConfigCloseCurrent":
                    if (Caption != "")
                        this.barConfigCloseCurrent.Caption = Caption;
                    if (Explain != "")
                        this.barConfigCloseCurrent.Hint = Explain;
                    break;
                case "ConfigAddToCompare":
                    if (Caption != "")
                        this.barConfigAddToCompare.Caption = Caption;
                    if (Explain != "")
                        this.barConfigAddToCompare.Hint = Explain;
                    break;
                // The "SetTheme" key targets barSetCityIntenseBlue, the same item whose caption
                // Set_SDM_Theme rewrites on every theme change.
                case "SetTheme":
                    if (Caption != "")
                        this.barSetCityIntenseBlue.Caption = Caption;
                    if (Explain != "")
                        this.barSetCityIntenseBlue.Hint = Explain;
                    break;
                case "InterfaceSettings":
                    if (Caption != "")
                        this.barInterfaceSettings.Caption = Caption;
                    if (Explain != "")
                        this.barInterfaceSettings.Hint = Explain;
                    break;
                case "FileClose":
                    if (Caption != "")
                        this.barFileClose.Caption = Caption;
                    if (Explain != "")
                        this.barFileClose.Hint = Explain;
                    break;
                case "Help":
                    if (Caption != "")
                        this.barHelp.Caption = Caption;
                    if (Explain != "")
                        this.barHelp.Hint = Explain;
                    break;
                case "Language":
                    if (Caption != "")
                        this.barLanguage.Caption = Caption;
                    if (Explain != "")
                        this.barLanguage.Hint = Explain;
                    break;
                // From here on, the keys address buttons rather than bar items, so the Text and
                // ToolTip properties are set.
                case "ButtonTable":
                    if (Caption != "")
                        this.btnTable.Text = Caption;
                    if (Explain != "")
                        this.btnTable.ToolTip = Explain;
                    break;
                case "ButtonChart":
                    if (Caption != "")
                        this.btnChart.Text = Caption;
                    if (Explain != "")
                        this.btnChart.ToolTip = Explain;
                    break;
                case "ButtonUpDBT":
                    if (Caption != "")
                        this.btnUpdateDBT.Text = Caption;
                    if (Explain != "")
                        this.btnUpdateDBT.ToolTip = Explain;
                    break;
                case "ButtonTableWrap":
                    if (Caption != "")
                        this.btnTableWrap.Text = Caption;
                    if (Explain != "")
                        this.btnTableWrap.ToolTip = Explain;
                    break;
                case "ButtonTableShowSame":
                    if (Caption != "")
                        this.btnTableShowSame.Text = Caption;
                    if (Explain != "")
                        this.btnTableShowSame.ToolTip = Explain;
                    break;
                case "ButtonTableShowDif":
                    if (Caption != "")
                        this.btnTableShowDif.Text = Caption;
                    if (Explain != "")
                        this.btnTableShowDif.ToolTip = Explain;
                    break;
                case "ButtonChartPrint":
                    if (Caption != "")
                        this.btnChartPrint.Text = Caption;
                    if (Explain != "")
                        this.btnChartPrint.ToolTip = Explain;
                    break;
                case "ButtonChartZoomIn":
                    if (Caption != "")
                        this.btnChartZoomIn.Text = Caption;
                    if (Explain != "")
                        this.btnChartZoomIn.ToolTip = Explain;
                    break;
                case "ButtonChartZoomOut":
                    if (Caption != "")
                        this.btnChartZoomOut.Text = Caption;
                    if (Explain != "")
                        this.btnChartZoomOut.ToolTip = Explain;
                    break;
                case "ButtonChartGoLive":
                    if (Caption != "")
                        this.btnChartGoLive.Text = Caption;
                    if (Explain != "")
                        this.btnChartGoLive.ToolTip = Explain;
                    break;
                case "ButtonChartPause":
                    if (Caption != "")
                        this.btnChartPause.Text = Caption;
                    if (Explain != "")
                        this.btnChartPause.ToolTip = Explain;
                    break;
                case "ButtonChartBegin":
                    if (Caption != "")
                        this.btnChartBegin.Text = Caption;
                    if (Explain != "")
                        this.btnChartBegin.ToolTip = Explain;
                    break;
                case "ButtonChartForward":
                    if (Caption != "")
                        this.btnChartForward.Text = Caption;
                    if (Explain != "")
                        this.btnChartForward.ToolTip = Explain;
                    break;
                case "ButtonChartBack":
                    if (Caption != "")
                        this.btnChartBack.Text = Caption;
                    if (Explain != "")
                        this.btnChartBack.ToolTip = Explain;
                    break;
                case "ButtonChartSecPFor":
                    if (Caption != "")
                        this.btnChartSecPFor.Text = Caption;
                    if (Explain != "")
                        this.btnChartSecPFor.ToolTip = Explain;
                    break;
            }
        }

        /// <summary>
        /// Menu item event handler for resetting the function settings to their default values.
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barInterfaceSettings_Event(System.Object sender, System.EventArgs e)
        {
            // The defaults are reset only when a configuration is loaded. The object is cast, so
            // it must be a Valralio_Config_V2.
            if (Valralio_Config != null)
                Valralio.SDM_V2.Valralio_Config_V2.Initialise_Function_Settings_to_Default_Values((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config);
        }

        /// <summary>
        /// Event Handler for Set Theme Selection made on the menu
        /// </summary>
        /// <param name="theme"></param>
        private void Set_SDM_Theme(string theme)
        {
            // A null theme, such as a setting that was never saved, is treated as the intense blue
            // city theme.
            if (theme == null)
                theme = "STR_THEME_INTENSE_BLUE_CITY";

            // Each branch passes a skin name and a palette name to SetSkinStyle and writes a theme
            // string key into the theme item's caption. Only Office Black uses a palette other
            // than "Default".
            if (theme == "STR_THEME_INTENSE_BLUE_CITY")
            {
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Intense Blue City", "Default");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_CITY_INTENSE_BLUE";
            }
            else if (theme == "STR_THEME_OFFICE_WHITE")
            {
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Office White", "Default");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_OFFICE_WHITE";
            }
            else if (theme == "STR_THEME_OFFICE_BLUE")
            {
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Office Blue", "Default");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_OFFICE_BLUE";
            }
            else if (theme == "STR_THEME_OFFICE_BLACK")
            {
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Office Black", "onyx_black");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_OFFICE_BLACK";
            }
            else if (theme == "Metropolis")
            {
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Metropolis", "Default");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_CITY_INTENSE_BLUE";
            }
            else
            {
                // Any name not matched above is replaced with the office white key before it is
                // saved. This means the setting written below is always one of the five handled
                // values. For example, an input of "Dark" is stored as "STR_THEME_OFFICE_WHITE".
                theme = "STR_THEME_OFFICE_WHITE";
                this.defaultLookAndFeel.LookAndFeel.SetSkinStyle("Office White", "Default");
                this.barSetCityIntenseBlue.Caption = "STR_THEME_OFFICE_WHITE";
            }
            IxriTro.Properties.Settings.Default.theme = theme;

            // Saving the settings here keeps the chosen theme across restarts. The stored value is
            // the key, not the skin name.
            IxriTro.Properties.Settings.Default.Save();

            // Called after the theme item's caption and the saved setting have both changed.
            Change_Menu_language();
        }

        /// <summary>
        /// Show the help file of the program.
        /// </summary>
        private void Show_Help_File()
        {
            // The help file is looked up next to the application's base directory. That path
            // normally ends with a separator, so plain concatenation gives a full file path.
            string help_file = System.AppDomain.CurrentDomain.BaseDirectory + "Help.chm";
            // The form is passed as the parent of the help window.
            Help.ShowHelp(this, help_file);
        }

        /// <summary>
        /// Pass the selected communication mode on to the device communications.
        /// </summary>
        private void Update_Comms_Mode()
        {
            // The value from Get_Comm_Options is passed unchanged, with no check for zero. The
            // read and write commands check for zero themselves before calling into the device
            // code.
            Valralio.SDM_V2.COMMS.DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());
        }
        #endregion


        #region File menu commands

        /// <summary>
        /// Read the configuration from the device
        /// </summary>
        private void Read_Configuration_from_Device()
        {
            // This delegate carries progress reports from the configuration read back to the
            // form's progress bar.
            Valralio.SDM_V2.COMMS.DEVICE_Comms.ProgressMade pm = UpdateProgressBar;

            byte comms_mode = Get_Comm_Options();

            // A mode of zero stops the read with a warning before any device access, and the
            // progress bar is not reset.
            if (comms_mode == 0)
            {
                Valralio.Shared.MBox.WarningMessage("STR_ERROR_INFORM", "STR_ERROR_INFORM1");
                return;
            }

            // The mode is set before Find_Device, so the device search uses the mode currently
            // selected.
            Update_Comms_Mode();

            // Live view is paused before the device is searched for and read, and it is not
            // resumed anywhere in this method.
            if (liveViewTimer.Enabled)
            {
                Pause_LiveView();
            }

            // A return of 0 from Find_Device is treated as success. On any other value, the method
            // only refreshes the comms controls and resets the progress bar.
            if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Find_Device(UpdateProgressBar, false, false) == 0)
            {
                Refresh_Comms_Controls();
                // A null result means nothing usable was read. In that case only the comms
                // progress is cleared, and the current configuration stays loaded.
                byte[] rt = Valralio.SDM_V2.COMMS.DEVICE_Comms.Read_Device_Config(pm);
                if (rt != null)
                {
                    bool cont_add = true;

                    // Only a configuration whose status is CHANGED causes a prompt; one in any
                    // other state is replaced without asking. If the user declines, cont_add
                    // becomes false, the bytes just read are discarded and the current
                    // configuration stays.
                    if (Valralio_Config != null && ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).CONFIG_STATUS == Valralio.SDM_V2.Valralio_Config_V2.config_status.CHANGED)
                    {
                        if (Valralio.Shared.MBox.WarningQuestion("STR_ERROR_INFORM", "STR_CONFIG_CHANGED_DISCARD", 0) == DialogResult.Yes)
                        {
                            Close_Configuration_File();
                            Valralio_Config = null;
                        }
                        else
                        {
                            cont_add = false;
                        }
                    }

                    if (cont_add)
                    {
                        // The configuration is built from the raw bytes and the device's
                        // configuration generation. A null result means the bytes could not be
                        // parsed, and the error branch below handles it.
                        Valralio_Config = Valralio.SDM_V2.Valralio_Config_V2.Valralio_Config_from_Array(rt, Valralio.SDM_V2.COMMS.DEVICE_Comms.Get_Dev_Id_CFG_Generation());

                        Show_Wait_Form("STR_LOAD_CONFIG_FROM_DEV_COMPLETE", "");

                        if (Valralio_Config != null)
                        {
                            // The refresh calls run in a set order: properties, settings,
                            // data-file status table, data, then charts. Only after all of them
                            // does the status become SYNCED_WITH_DEVICE.
                            Valralio.SDM_V2.COMMS.DEVICE_Comms.Copy_ID_Settings_to_Other_ID(((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id);
                            Auto_Load_Device_Media();
                            Update_Config_Properties_from_Configuration();
                            Update_Settings_from_Configuration();
                            Update_Data_File_Status_Table();
                            Update_Data_from_Configuration();
                            Update_Charts_from_Configuration();
                            Hide_Wait_Form();
                            ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Update_Config_Status(Valralio.SDM_V2.Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE);

                            // Make sure program switches to the configuration panel
                            if (xtraTabPage_Config.PageVisible)
                            {
                                // The tab switch and the tree focus happen only when the
                                // configuration page is visible, so a hidden page is never
                                // selected.
                                this.dataTabControl.SelectedTabPage = this.xtraTabPage_Config;
                                Visual_Configuration.Focus_Tree();
                            }
                        }
                        else
                        {
                            Hide_Wait_Form();
                            Valralio.Shared.MBox.ErrorMessage("STR_CONFIG_INVALID", "STR_CONFIG_INVALID1");
                        }
                        Hide_Wait_Form();
                    }
                }
                // The comms progress is cleared only on the path where the device was found.
                Clear_Comms_Progress();
            }
            // The comms controls are refreshed, and the progress bar reset to 0 of 100 with no
            // text, on every path that passed the comms-mode check.
            Refresh_Comms_Controls();

            UpdateProgressBar(0, 100, 0, "", System.Drawing.Color.Blue, false);
        }

        /// <summary>
        /// Write the configuration to the device
        /// </summary>
        private void Write_Configuration_to_Device()
        {
            // With no comms mode selected, the write returns without a message and without
            // refreshing the controls.
            if (Get_Comm_Options() == 0)
                return;

            // A write needs a loaded configuration whose device type is known. Otherwise the user
            // is warned and nothing is sent.
            if (Valralio_Config == null || ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type == Valralio.SDM_V2.Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
            {
                Valralio.Shared.MBox.WarningMessage("STR_ERROR_NO_DATA", "STR_ERROR_NO_DATA1");
                return;
            }

            Valralio.SDM_V2.COMMS.DEVICE_Comms.ProgressMade pm = UpdateProgressBar;

            if (liveViewTimer.Enabled)
            {
                Pause_LiveView();
            }

            // As in the read path, a return of 0 from Find_Device means the device was found. Any
            // other value skips straight to the control refresh at the end.
            if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Find_Device(UpdateProgressBar, false, false) == 0)
            {
                Boolean ok = true;

                Refresh_Comms_Controls();

                // The connected device must be of the same type as the configuration. On a
                // mismatch, the error message names the found type first and then the expected
                // type.
                if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Get_Dev_Id_Type() != ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type)
                {
                    Valralio.Shared.MBox.ErrorMessage("STR_ERROR_INVALID1", "STR_ERROR_INVALID" + Valralio.SDM_V2.COMMS.DEVICE_Comms.Get_Dev_Id_Type().ToString() + "STR_EXP_CONFIG_TYPE" + ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type.ToString() + "STR_REL_SELECT_DEVICE_TYPE");
                    ok = false;
                }

                // Each later check runs only while ok is still true. The checks run in order:
                // device type, configuration warnings and errors, firmware version, then date and
                // time.
                if (ok)
                    ok = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Check_for_Warnings_Errors(true, true);

                // When Check_Firmware_Version returns true, the firmware upgrade is started and
                // this write is abandoned.
                if (ok && Valralio.SDM_V2.COMMS.DEVICE_Comms.Check_Firmware_Version(Valralio_Config))
                {
                    Firmware_Upgrade();
                    ok = false;
                }

                // A true result from Validate_Date_Time_Changed_by_User stops the write.
                if (ok && Validate_Date_Time_Changed_by_User())
                    ok = false;

                if (ok)
                {
                    Clear_Comms_Progress();

                    // The comms mode is set again right before the transfer, using the current
                    // menu selection.
                    Valralio.SDM_V2.COMMS.DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());

                    // The device type is compared again here. The error in the else branch lists
                    // the expected type before the found type, the reverse of the message above.
                    if (Valralio.SDM_V2.COMMS.DEVICE_Comms.Get_Dev_Id_Type() == ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type)
                    {
                        if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).DEV_has_realtime_clock)
                        {
                            // Check the device time
                            DateTime dev_time = Valralio.SDM_V2.COMMS.DEVICE_Comms.Read_Device_Time();

                            // A positive error means the device clock is behind the PC. For
                            // example, PC 12:00:05 and device 12:00:02 give 3 s, which is outside
                            // ±2, so the clock is synced. An error of 1.5 s, or exactly 2 s,
                            // leaves the clock alone.
                            TimeSpan dev_time_error = DateTime.Now - dev_time;

                            if (dev_time_error.TotalSeconds > 2 || dev_time_error.TotalSeconds < -2) // Allow 2 seconds sync error.
                            {
                                Valralio.SDM_V2.COMMS.DEVICE_Comms.Sync_Device_Time();
                            }
                        }

                        // A null or empty export writes nothing, changes no flags and leaves the
                        // status as it was.
                        byte[] data = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).FlexCfg_Export_Config_to_Array(false);

                        if (data != null && data.Length>0)
                        {
                            int result = 0;

                            // The max/min/count items and the alarm log on the device are cleared
                            // only when the configuration holds log items.
                            if (((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).ENGLOG_Items.Count > 0)  // log items are present in the configuration
                            {
                                result = Valralio.SDM_V2.COMMS.DEVICE_Comms.Clear_Max_Min_Cnt_Items((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config);
                                result = Valralio.SDM_V2.COMMS.DEVICE_Comms.Clear_Alarms_Log((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config);
                            }
                            result = 0;

                            if (result == 0)
                            {
                                // Write_Device_Configuration sends the whole array from offset 0.
                                // A result above zero is treated as a failure.
                                result += Valralio.SDM_V2.COMMS.DEVICE_Comms.Write_Device_Configuration(data, 0, data.Length, pm, false, true);
                            }

                            if (result > 0)
                            {
                                // A failure is shown in red on the progress bar. The change flags
                                // and the status are left untouched, so the configuration still
                                // counts as not synced.
                                UpdateProgressBar(0, 100, 0, "STR_CONFIG_SAVE_FAIL2", System.Drawing.Color.Red, false);
                            }
                            else
                            {
                                ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Reset_Data_Config_Changed_Flags();
                                ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Update_DataConfigStatus(Visual_Configuration.tree);
                                ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).Update_Config_Status(Valralio.SDM_V2.Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE);

                                // This is the success path. The change flags are reset and the
                                // status becomes SYNCED_WITH_DEVICE before the comms-failure
                                // controls are reset and the media check runs.
                                Change_Controls_on_Comms_Failure(false);

                                Check_Media_Mismatched(false);

                                // Reset_Device is the last call on the success path, made after
                                // the local state already records the sync.
                                Valralio.SDM_V2.COMMS.DEVICE_Comms.Reset_Device();
                            }
                        }
                    }
                    else
                    {
                        Valralio.Shared.MBox.ErrorMessage("STR_ERROR_INVALID3", "STR_ERROR_INVALID4" + ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).device_id.type.ToString() + "STR_LBL_FOUND" + Valralio.SDM_V2.COMMS.DEVICE_Comms.Get_Dev_Id_Type().ToString() + "STR_REL_SELECT_DEVICE_TYPE");
                    }
                }
            }

            // The comms controls are refreshed on every path that passed the first two checks.
            Refresh_Comms_Controls();
        }

        /// <summary>
        /// Load a configuration from a file
        /// </summary>
        private void Load_Configuration_from_File()
        {
            //  Dim the background
            Valralio.Shared.FormDim dim = new Valralio.Shared.FormDim(this, 0.6);
            // dim2 refers to the same FormDim object as dim, so the Shadow call here and the Close
            // calls below act on one overlay.
            Valralio.Shared.FormDim dim2 = dim;
            dim2.Shadow();

            // Only a CHANGED configuration causes a prompt. Answering No removes the dim and
            // leaves everything as it was; any other answer continues with the load.
            if (this.Valralio_Config != null && ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).CONFIG_STATUS == Valralio.SDM_V2.Valralio_Config_V2.config_status.CHANGED)
            {
                if (Valralio.Shared.MBox.WarningQuestion("STR_WARNING", "STR_CONFIG_CHANGED_LOAD", 0) == DialogResult.No)
                {
                    this.BringToFront();
                    dim.Close();
                    return;
                }
            }

            // Both folders are passed by reference, because the file dialog may change either of
            // them. The values are compared afterwards to decide whether to save them.
            string last_loc = IxriTro.Properties.Settings.Default.last_config_open_location;
            string fav_loc = IxriTro.Properties.Settings.Default.favorite_config_open_location;

            // The dialog is placed just under the toolbar button: at the button's X, and 2 pixels
            // below its bottom edge. For example, Y 40 with Height 24 gives 66. This uses the
            // item's first link.
            Rectangle screen_btn = this.barFileLoadFile.Links[0].ScreenBounds;
            object pc1 = Valralio.SDM_V2.Valralio_Config_V2.Select_and_Load_Configuration_from_File(screen_btn.X, screen_btn.Y + screen_btn.Height + 2, ref last_loc, ref fav_loc, splashScreenManager1);

            // The last folder is saved only when a configuration was actually loaded and the
            // folder changed. The favourite folder below is saved whenever it changed, even if the
            // dialog returned nothing.
            if (pc1 != null && last_loc != IxriTro.Properties.Settings.Default.last_config_open_location)
            {
                IxriTro.Properties.Settings.Default.last_config_open_location = last_loc;
                IxriTro.Properties.Settings.Default.Save();
            }

            if (fav_loc != IxriTro.Properties.Settings.Default.favorite_config_open_location)
            {
                IxriTro.Properties.Settings.Default.favorite_config_open_location = fav_loc;
                IxriTro.Properties.Settings.Default.Save();
            }

            // The current configuration is closed before the new one is assigned. The refresh
            // sequence here skips the charts, and the status ends as SYNCED_WITH_FILE.
            if (pc1 != null)
            {
                Close_Configuration_File();
                this.Valralio_Config = pc1;
                Update_Config_Properties_from_Configuration();
                Update_Settings_from_Configuration();
                Update_Data_File_Status_Table();
                Update_Data_from_Configuration();
                ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).Update_Config_Status(Valralio.SDM_V2.Valralio_Config_V2.config_status.SYNCED_WITH_FILE);

                Valralio.SDM_V2.COMMS.DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());
                // After a file load, the comms mode is reapplied and the detected device id is
                // cleared.
                Valralio.SDM_V2.COMMS.DEVICE_Comms.Reset_Detected_DeviceID();
            }

            // The wait form is hidden on every path past the prompt, including when the dialog
            // returned nothing.
            Hide_Wait_Form();

            // The form is brought to the front before the dim overlay is closed.
            this.BringToFront();
            dim.Close();

            // Make sure program switches to the configuration panel
            if (xtraTabPage_Config.PageVisible)
                this.dataTabControl.SelectedTabPage = this.xtraTabPage_Config;

            // The comms controls are refreshed and the progress bar reset whether or not a file
            // was loaded.
            Refresh_Comms_Controls();

            UpdateProgressBar(0, 100, 0, "", System.Drawing.Color.Blue, false);
        }

        /// <summary>
        /// Save the configuration to a file
        /// </summary>
        private void Save_Configuration_to_File()
        {
            // With no configuration loaded, this does nothing and shows no message.
            if (this.Valralio_Config != null)
            {
                //  Dim the background
                Valralio.Shared.FormDim dim = new Valralio.Shared.FormDim(this, 0.6);
                dim.Shadow();

                // The configuration must pass the warnings and errors check, or no file is
                // written.
                bool ok = ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).Check_for_Warnings_Errors(true, true);

                if (ok)
                {
                    // A return of 0 means the file was saved. The path comes back through the out
                    // field config_filename and becomes the configuration's source, which the
                    // compare view later uses as a column caption.
                    if (Valralio.SDM_V2.Valralio_Config_V2.Save_Encrypted_Configuration_To_File((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config, null, out config_filename) == 0)
                    {
                        ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).Update_DataConfigStatus(Visual_Configuration.tree);
                        ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).device_id.config_source = config_filename;
                        Update_Data_File_Status_Table();
                        ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).Update_Config_Status(Valralio.SDM_V2.Valralio_Config_V2.config_status.SYNCED_WITH_FILE);
                    }
                }

                // The dim is removed whether or not the save went ahead.
                this.BringToFront();
                dim.Close();
            }
        }

        /// <summary>
        /// Compare the current configuration with a configuration from a file
        /// </summary>
        private void Compare_Configuration_to_File()
        {
            // A null configuration and a non-V2 or UNKNOWN-type configuration both end in the same
            // "no configuration" error.
            if (this.Valralio_Config != null)
            {
                if (this.Valralio_Config is Valralio.SDM_V2.Valralio_Config_V2 && ((Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config).device_id.type != Valralio.SDM_V2.Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
                {
                    //  Dim the background
                    Valralio.Shared.FormDim dim = new Valralio.Shared.FormDim(this, 0.6);
                    dim.Shadow();

                    string last_loc = IxriTro.Properties.Settings.Default.last_config_open_location;
                    string fav_loc = IxriTro.Properties.Settings.Default.favorite_config_open_location;

                    Rectangle screen_btn = this.barConfigAddToCompare.Links[0].ScreenBounds;
                    // This is the same file dialog as the load command, but placed under the
                    // compare button.
                    object pc1 = Valralio.SDM_V2.Valralio_Config_V2.Select_and_Load_Configuration_from_File(screen_btn.X, screen_btn.Y + screen_btn.Height + 2, ref last_loc, ref fav_loc, splashScreenManager1);

                    if (pc1 != null && pc1 is Valralio.SDM_V2.Valralio_Config_V2)
                    {
                        Valralio.SDM_V2.Valralio_Config_V2 current = (Valralio.SDM_V2.Valralio_Config_V2)this.Valralio_Config;

                        // The loaded file is attached to the current configuration as
                        // compare_config. The current configuration itself is not replaced and its
                        // status is not changed.
                        current.compare_config = (Valralio.SDM_V2.Valralio_Config_V2)pc1;

                        // Unlike the load command, both folders are saved here only when a file
                        // was actually loaded.
                        if (last_loc != IxriTro.Properties.Settings.Default.last_config_open_location)
                        {
                            IxriTro.Properties.Settings.Default.last_config_open_location = last_loc;
                            IxriTro.Properties.Settings.Default.Save();
                        }

                        if (fav_loc != IxriTro.Properties.Settings.Default.favorite_config_open_location)
                        {
                            IxriTro.Properties.Settings.Default.favorite_config_open_location = fav_loc;
                            IxriTro.Properties.Settings.Default.Save();
                        }


                        // Set column 1 caption to loaded config
                        Visual_Configuration.tree.BeginUpdate();
                        // The tree is switched to show the setting, value and compare value
                        // columns, with headers visible.
                        Visual_Configuration.Set_Visible_Columns("SETTING,VALUE,COMPARE_VALUE");
                        Visual_Configuration.Show_Headers();
                        Visual_Configuration.Custom_Column_Caption("COMPARE_VALUE", "STR_LBL_COMPARE_WITH");

                        // A current configuration with an empty source gets the
                        // STR_LBL_COMPARE_SDM label; otherwise its source string is used.
                        if (current.device_id.config_source == "")
                            Visual_Configuration.Custom_Column_Caption("STR_LBL_COMPARE_WITH", "STR_LBL_COMPARE_SDM");
                        else
                            Visual_Configuration.Custom_Column_Caption("STR_LBL_COMPARE_WITH", current.device_id.config_source);

                        // The compare column is captioned with the source of the configuration
                        // loaded for comparison.
                        Visual_Configuration.Custom_Column_Caption("COMPARE_VALUE", current.compare_config.device_id.config_source);

                        // Removing the handler before adding it keeps exactly one subscription,
                        // even when the compare runs several times; removing a handler that is not
                        // attached has no effect.
                        Visual_Configuration.tree.GetStateImage -= TreeList1_GetStateImage;
                        Visual_Configuration.tree.GetStateImage += TreeList1_GetStateImage;

                        // The status update runs between BeginUpdate and EndUpdate, so the tree
                        // redraws once afterwards rather than for each change.
                        current.Update_DataConfigStatus(Visual_Configuration.tree);

                        Visual_Configuration.tree.EndUpdate();
                        Visual_Configuration.tree.Refresh();

                        // Column widths are fitted only when the compare columns exist. This also
                        // assumes the COMPARE_VALUE column is present.
                        if (Visual_Configuration.tree.Columns.Count > 1)
                        {
                            // The first column is fitted by index and the compare column by name.
                            Visual_Configuration.tree.Columns[0].BestFit();
                            Visual_Configuration.tree.Columns["COMPARE_VALUE"].BestFit();
                        }

                        Update_Data_File_Status_Table();
                    }

                    // The wait form and the dim are removed whether or not a file was chosen.
                    Hide_Wait_Form();
                    this.BringToFront();
                    dim.Close();
                }
                else
                {
                    // The message is the same as for a null configuration.
                    Valralio.Shared.MBox.ErrorMessage("STR_ERROR_NO_CONFIG", "STR_ERROR_NO_CONFIG1");
                }
            }
            else
            {
                Valralio.Shared.MBox.ErrorMessage("STR_ERROR_NO_CONFIG", "STR_ERROR_NO_CONFIG1");
            }
        }

        #endregion


        #region Buttons & Toolbar Commands

        /// <summary>
        /// Menu item event handler for Read Configuration from Device
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileOpen_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The FileOpen item reads the configuration from the device, not from a file.
            Read_Configuration_from_Device();
        }

        /// <summary>
        /// Menu item event handler for Write Configuration to Device
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileSaveAs_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The FileSaveAs item writes the configuration to the device, not to a file.
            Write_Configuration_to_Device();
        }

        /// <summary>
        /// Menu item event handler for File Load
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileLoadFile_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The FileLoadFile item loads a configuration from a file.
            Load_Configuration_from_File();
        }

        /// <summary>
        /// Menu item event handler for File Save
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileSaveToFavorites_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The FileSaveToFavorites item saves the configuration to an encrypted file through
            // Save_Configuration_to_File.
            Save_Configuration_to_File();
        }

        /// <summary>
        /// Menu item event handler for File Compare To
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileCompareTo_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Compares the loaded configuration with one from a file; the current configuration is
            // kept.
            Compare_Configuration_to_File();
        }

        /// <summary>
        /// Menu item event handler for File Close
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barFileClose_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the current configuration through Close_Configuration_File.
            Close_Configuration_File();
        }

        /// <summary>
        /// Menu item event handler for Help
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barHelp_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens Help.chm from the application folder.
            Show_Help_File();
        }

        /// <summary>
        /// Menu item event handler for About
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barAbout_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows the about box.
            Show_About_Box();
        }

        /// <summary>
        /// Menu item event handler for Check for Updates
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barCheckForUpdates_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the update check.
            Check_For_Updates();
        }

        /// <summary>
        /// Menu item event handler for a communication mode selection
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barCommsMode1_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // All four comms-mode handlers do the same thing. The mode comes from
            // Get_Comm_Options, not from sender or e.
            Update_Comms_Mode();
        }

        /// <summary>
        /// Menu item event handler for a communication mode selection
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barCommsMode2_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same as the first comms-mode handler; the selected mode is read again by
            // Get_Comm_Options.
            Update_Comms_Mode();
        }

        /// <summary>
        /// Menu item event handler for a communication mode selection
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barCommsMode3_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same as the first comms-mode handler; the selected mode is read again by
            // Get_Comm_Options.
            Update_Comms_Mode();
        }

        /// <summary>
        /// Menu item event handler for a communication mode selection
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Event arguments</param>
        private void barCommsMode4_Event(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same as the first comms-mode handler; the selected mode is read again by
            // Get_Comm_Options.
            Update_Comms_Mode();
        }

        #endregion

    }
}
