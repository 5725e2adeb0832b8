using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
                changed |= Item_Flag(o, "CHANGED");
                different |= Item_Flag(o, "DIFFERENT");
                if (o is DataChannel dc)
                    on = dc.channel_enabled == 1;
                else if (o is AUX_Output ao)
                    on = ao.enabled != 0;
                else if (o is LED_RGB led)
                    on = led.enabled != 0;
                else if (o is PRESERVED_Channel pc)
                    on = pc.enabled;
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
        /// Brings the change marks of the tree nodes up to date with the configuration: a node is
        /// CHANGED when an item its editor changes is, and DIFFERENT when, with a comparison
        /// loaded, those items differ from the compared configuration's.
        /// </summary>
        public void Update_DataConfigStatus(TreeList tree)
        {
            Evaluate_Differences();
            foreach (NodeObj n in bnd_tree_nodedata)
            {
                if (n is DSet s)
                {
                    s.Evaluate_Difference();
                    continue;
                }
                NodeObj parent = Get_Tree_Parent(n);
                string bus = Get_Tree_Bus(n, out int idx);
                List<object> items = Get_Tree_Node_Items(this, n.SETTING, parent, bus, idx);
                bool changed = false;
                bool different = false;
                if (n.SETTING == "Notes")
                {
                    changed = Notes_Changed;
                    different = compare_config != null && string.Concat(Notes.Select(l => new string(l))) != string.Concat(compare_config.Notes.Select(l => new string(l)));
                }
                else if (items != null)
                {
                    CheckFrameForNameChange(this, items, out string info, false, out changed, out different);
                    // The device list keeps its own mark; removing receive channels marks the
                    // bus hardware.
                    if (bus == "CAN" && n.SETTING == "ID Acceptance Filters")
                        changed = ((CAN_Protocol)CAN_Buses[idx]).can_devices_CHANGED;
                    else if (bus == "CAN" && n.SETTING.EndsWith(" Messages") && n.SETTING != "Transmission Messages")
                        changed |= ((CAN_Protocol)CAN_Buses[idx]).hardware.CHANGED;
                    else if (bus == "RS232" && n.SETTING.EndsWith(" Messages"))
                        changed |= ((RS232_Protocol)RS232_Buses[idx]).hardware.CHANGED;
                    if (compare_config != null)
                    {
                        List<object> other = Get_Tree_Node_Items(compare_config, n.SETTING, parent, bus, idx);
                        different = other == null || other.Count != items.Count;
                        for (int i = 0; !different && i < items.Count; i++)
                            different = !Same_Item(items[i], other[i]);
                    }
                }
                if (n.CHANGED != changed) n.CHANGED = changed;
                if (n.DIFFERENT != different) n.DIFFERENT = different;
            }
            if (tree != null)
                tree.RefreshDataSource();
        }

        /// <summary>
        /// A click on a last-level node of the configuration tree opens its editor; once it
        /// closes, the marks are brought up to date and a change marks the configuration CHANGED.
        /// Bus nodes take the bus from their "... Bus" parent.
        /// </summary>
        public void DataConfig_Tree_Callback(object clicked)
        {
            NodeObj node = clicked as NodeObj;
            if (node == null)
                return;
            NodeObj parent = Get_Tree_Parent(node);
            string bus = Get_Tree_Bus(node, out int idx);

            switch (node.SETTING)
            {
                case "Notes": Show_Notes(); break;
                case "Data Channels": Show_Log_Buffer(); break;
                case "Flag Channels": Show_Flag_Buffer(); break;
                case "Channel Functions": Show_Functions_Overview(); break;
                case "Mode Settings":
                case "Serial Parameters":
                    if (bus == "CAN") Show_CAN_HW(idx); else if (bus == "RS232") Show_RS232_HW(idx);
                    break;
                case "ID Acceptance Filters": Show_Can_Devices(idx); break;
                case "Transmission Messages": Show_CAN_TX(idx); break;
                case "CAN Messages":
                case "RS232 Messages":
                    if (bus == "CAN") Show_CAN_RX(idx); else if (bus == "RS232") Show_RS232_RX(idx);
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
                case "Item":
                case "Data Type":
                case "Init Field":
                    if (parent != null && parent.SETTING == "Preserved Channels") Show_Preserved_Channels();
                    else if (parent != null && parent.SETTING == "Engine Logs") new Engine_LogV2(this).Show_Engine_Log();
                    break;
                default:
                    node.Edit(node.DESCRIPTION);
                    break;
            }

            Update_DataConfigStatus(channels_tree);
            if (node.CHANGED)
                Update_Config_Status(config_status.CHANGED);
        }

        /// <summary>
        /// The parent of a node of the tree list; null at the top level.
        /// </summary>
        private NodeObj Get_Tree_Parent(NodeObj node)
        {
            foreach (NodeObj n in bnd_tree_nodedata)
            {
                if (node.ParentID != 0 && n.ID == node.ParentID)
                    return n;
            }
            return null;
        }

        /// <summary>
        /// The kind of bus ("CAN", "RS232", "LIN") of a node under a "... Bus" node, "" elsewhere,
        /// and in idx the bus's index among the buses of its kind.
        /// </summary>
        private string Get_Tree_Bus(NodeObj node, out int idx)
        {
            idx = 0;
            NodeObj parent = Get_Tree_Parent(node);
            if (parent == null || !parent.SETTING.Contains(" Bus"))
                return "";
            string kind = parent.SETTING.Substring(0, parent.SETTING.IndexOf(" Bus"));
            foreach (NodeObj n in bnd_tree_nodedata)
            {
                if (n == parent)
                    break;
                if (n.SETTING.StartsWith(kind + " Bus"))
                    idx++;
            }
            return kind;
        }

        /// <summary>
        /// The items of cfg that the editor of a tree node changes; null for a node that edits
        /// none, or a bus cfg does not have.
        /// </summary>
        private static List<object> Get_Tree_Node_Items(Valralio_Config_V2 cfg, string setting, NodeObj parent, string bus, int idx)
        {
            if (bus == "CAN")
            {
                if (idx >= cfg.CAN_Buses.Count)
                    return null;
                CAN_Protocol cp = (CAN_Protocol)cfg.CAN_Buses[idx];
                switch (setting)
                {
                    case "Mode Settings": return new List<object> { cp.hardware };
                    case "ID Acceptance Filters": return cp.can_devices.Cast<object>().ToList();
                    case "Transmission Messages": return cp.tx_list.Cast<object>().ToList();
                    default: return cp.rx_list.Cast<object>().ToList();
                }
            }
            if (bus == "RS232")
            {
                if (idx >= cfg.RS232_Buses.Count)
                    return null;
                RS232_Protocol rp = (RS232_Protocol)cfg.RS232_Buses[idx];
                if (setting == "Mode Settings" || setting == "Serial Parameters")
                    return new List<object> { rp.hardware };
                return rp.rx_list.Cast<object>().ToList();
            }
            if (bus != "")
                return null;
            switch (setting)
            {
                case "Data Channels": return cfg.DataBuffer;
                case "Flag Channels": return cfg.FlagBuffer;
                case "Channel Functions": return cfg.DataBuffer.Concat(cfg.FlagBuffer).ToList();
                case "Analog Inputs": return cfg.AN_Inputs;
                case "Digital Inputs": return cfg.DI_Inputs;
                case "Frequency Inputs": return cfg.FREQ_Inputs;
                case "Aux Outputs": return cfg.AUX_Outputs;
                case "Status LEDs": return cfg.LED_Outputs;
                case "Internal Channels": return cfg.INT_Channels;
                case "Math Channels": return cfg.MATH_Channels;
                case "2D Lookup Tables": return cfg.MATH_2D_Tables;
                case "3D Lookup Tables": return cfg.MATH_3D_Tables;
                case "User Flags": return cfg.FLAGS_User;
                case "Bitfields": return cfg.USER_Bitfields;
                case "User Counters": return cfg.USER_Counters;
                case "Action Triggers": return cfg.ACTIONS;
                case "Preserved Channels": return cfg.PRESERVED_Channels;
                case "Cylinders": return cfg.HS_AN_Inputs;
                case "Engine Cycle": return new List<object> { cfg.trigger_setup };
                case "Outputs": return parent != null && parent.SETTING == "Combustion" ? cfg.COMBUSTION_Channels : null;
                case "Lap Timer": return cfg.TRACKS;
            }
            if (parent != null && parent.SETTING == "Preserved Channels")
                return cfg.PRESERVED_Channels;
            if (parent != null && parent.SETTING.EndsWith("Engine Logs"))
                return cfg.ENGLOG_Items;
            return null;
        }

        /// <summary>
        /// An item's flag (CHANGED, DIFFERENT) whether the item holds it as a field or a property;
        /// false when it has none.
        /// </summary>
        private static bool Item_Flag(object item, string name)
        {
            FieldInfo f = item.GetType().GetField(name);
            if (f != null && f.FieldType == typeof(bool))
                return (bool)f.GetValue(item);
            PropertyInfo p = item.GetType().GetProperty(name);
            return p != null && p.PropertyType == typeof(bool) && (bool)p.GetValue(item);
        }

        /// <summary>
        /// Two items hold the same settings: the same raw form where they have one (otherwise the
        /// same values in their plain public fields, the change marks left aside) and the same
        /// label.
        /// </summary>
        private static bool Same_Item(object a, object b)
        {
            if (a == null || b == null || a.GetType() != b.GetType())
                return a == b;
            if (a is string || a.GetType().IsPrimitive)
                return Equals(a, b);
            bool same = true;
            MethodInfo get_bytes = a.GetType().GetMethod("Get_Bytes", Type.EmptyTypes);
            if (get_bytes != null && get_bytes.ReturnType == typeof(byte[]))
                same = ((byte[])get_bytes.Invoke(a, null)).SequenceEqual((byte[])get_bytes.Invoke(b, null));
            else
            {
                foreach (FieldInfo f in a.GetType().GetFields())
                {
                    if (f.Name != "CHANGED" && f.Name != "DIFFERENT" && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string) || f.FieldType == typeof(decimal)))
                        same &= Equals(f.GetValue(a), f.GetValue(b));
                }
            }
            PropertyInfo label = a.GetType().GetProperty("Label");
            if (label != null && label.PropertyType == typeof(string))
                same &= Equals(label.GetValue(a), label.GetValue(b));
            return same;
        }
    }
}
