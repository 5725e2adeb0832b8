using System.Collections.Generic;
using DevExpress.XtraTreeList;
using Valralio.SDM_V2.DataTypes;
using Valralio.SETTINGS;
using Valralio.Shared;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// What an engine log item totals.
        /// </summary>
        public enum ENGLOG_ITEM_TYPE
        {
            Operation_Time = 0,
            Engine_Energy = 1,
            Engine_Time = 2,
            Process_Gas = 3,
            Fuel_Gas = 4,
        }

        /// <summary>
        /// Set when the notes editor returns notes that differ from the old ones; cleared with the
        /// other change flags.
        /// </summary>
        public bool Notes_Changed = false;

        /// <summary>
        /// Bytes the configuration takes in the device, worked out after each compile.
        /// </summary>
        public int config_size_bytes = 0;

        protected void Update_Config_Size()
        {
            config_size_bytes = FlexCfg_Export_Config_to_Array(false).Length;
        }

        /// <summary>
        /// Runs the checks and the usage report on the freshly compiled channels and tells the
        /// listeners, keeping the present status.
        /// </summary>
        protected void Refresh_Config_Status()
        {
            Check_for_Configuration_Anomaly();
            Generate_Usage_Report();
            Update_Config_Status(CONFIG_STATUS);
        }

        /// <summary>
        /// Sums up one list of items for the configuration tree: info tells how many are in use
        /// (count_used) or how many there are, changed and different whether any item is.
        /// </summary>
        public static void CheckFrameForNameChange(Valralio_Config_V2 cfg, List<object> items, out string info, bool count_used, out bool changed, out bool different)
        {
            changed = false;
            different = false;
            int used = 0;
            foreach (object o in items)
            {
                bool on = false;
                if (o is DataChannel dc)
                {
                    changed |= dc.CHANGED;
                    different |= dc.DIFFERENT;
                    on = dc.channel_enabled == 1;
                }
                else if (o is AUX_Output ao)
                {
                    changed |= ao.CHANGED;
                    on = ao.enabled != 0;
                }
                else if (o is LED_RGB led)
                {
                    changed |= led.CHANGED;
                    on = led.enabled != 0;
                }
                else if (o is PRESERVED_Channel pc)
                {
                    changed |= pc.CHANGED;
                    on = pc.enabled;
                }
                if (on) used++;
            }
            info = count_used ? used.ToString() + " of " + items.Count.ToString() + " used" : items.Count.ToString();
        }

        public void Show_Custom_Strings()
        {
            ValralioXtraForm F = new ValralioXtraForm();
            F.Text = "CUSTOM STRINGS";
            EditListControl ELC = new EditListControl(ref CUSTOM_Strings, F);
            ELC.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            ELC.can_change_edit_mode = false;
            ELC.edit_on_enter = true;
            ELC.edit_on_double_click = true;
            ELC.start_with_all_columns_hidden = true;
            ELC.Add_Visible_Column("Index");
            ELC.Add_Visible_Column("Caption");
            F.Controls.Add(ELC);
            F.ShowDialog();
            Compile_Configuration();
        }

        /// <summary>
        /// Device address the custom page editor sends a page's data to (plus the page's offset).
        /// </summary>
        public uint Get_Pages_Data_Base_Address()
        {
            return (uint)ADDR_CUSTOM_PAGE_SCRATCHPAD;
        }

        /// <summary>
        /// Brings the change marks of the tree nodes up to date with the configuration.
        /// </summary>
        public void Update_DataConfigStatus(TreeList tree)
        {
            if (tree == null)
                return;
            Evaluate_Differences();
            foreach (NodeObj n in bnd_tree_nodedata)
            {
                if (n is DSet s)
                    s.Evaluate_Difference();
            }
            tree.RefreshDataSource();
        }

        /// <summary>
        /// A click on a last-level node of the configuration tree opens its editor. Bus nodes
        /// take the bus number from their "... Bus N" parent.
        /// </summary>
        public void DataConfig_Tree_Callback(object clicked)
        {
            NodeObj node = clicked as NodeObj;
            if (node == null)
                return;
            NodeObj parent = null;
            foreach (NodeObj n in bnd_tree_nodedata)
            {
                if (n.ID == node.ParentID && node.ParentID != 0)
                    parent = n;
            }
            string bus = parent != null ? parent.SETTING : "";
            int idx = 0;
            if (bus.StartsWith("CAN Bus "))
                int.TryParse(bus.Substring(8), out idx);
            idx = idx > 0 ? idx - 1 : 0;

            switch (node.SETTING)
            {
                case "Notes": Show_Notes(); break;
                case "Data Channels": Show_Log_Buffer(); break;
                case "Flag Channels": Show_Flag_Buffer(); break;
                case "Channel Functions": Show_Functions_Overview(); break;
                case "Mode Settings":
                case "Serial Parameters":
                    if (bus.StartsWith("CAN")) Show_CAN_HW(idx); else Show_RS232_HW(0);
                    break;
                case "ID Acceptance Filters": Show_Can_Devices(idx); break;
                case "Transmission Messages": Show_CAN_TX(idx); break;
                case "CAN Messages":
                case "RS232 Messages":
                case "LIN Messages":
                    if (bus.StartsWith("CAN")) Show_CAN_RX(idx); else Show_RS232_RX(0);
                    break;
                case "Analog Inputs": Show_Analog_Inputs(); break;
                case "Digital Inputs": Show_Digital_Inputs(); break;
                case "Frequency Inputs": Show_Frequency_Inputs(); break;
                case "Aux Outputs": Show_Aux_Outputs(); break;
                case "Status LEDs": Show_LED_Outputs(); break;
                case "Internal Channels": Show_Intern_Channels(); break;
                case "Math Channels": Show_Math_Channels(); break;
                case "2D Lookup Tables": Show_Math_Tables_2D(); break;
                case "3D Lookup Tables": Show_Math_Tables_3D(); break;
                case "User Flags": Show_User_Flags(); break;
                case "Bitfields": Show_USER_Bitfields_Channels(); break;
                case "User Counters": Show_USER_Counters_Channels(); break;
                case "Action Triggers": Show_Actions(); break;
                case "Preserved Channels": Show_Preserved_Channels(); break;
                case "Cylinders": Show_HS_Analog(); break;
                case "Engine Cycle": Show_TRIGGER_Setup(); break;
                case "Outputs": Show_COMBUSTION_Channels(); break;
                case "Lap Timer": Show_Tracks_List(); break;
                default:
                    node.Edit(node.DESCRIPTION);
                    break;
            }
        }
    }
}
