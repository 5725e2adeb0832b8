using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One CAN bus of a configuration: its hardware setup, the channels decoded from received
    /// frames, the messages sent and the names of the devices on the bus.
    /// </summary>
    public class CAN_Protocol
    {
        public Valralio_Config_V2 parent_config;
        public CAN_Hardware_Setup hardware;
        public List<CAN_DataChannel> rx_list = new List<CAN_DataChannel>();
        public List<CAN_TX_Message> tx_list = new List<CAN_TX_Message>();
        public List<string> can_devices = new List<string>();

        public string Get_Can_Devices_Info()
        {
            return string.Join(",", can_devices);
        }
        public bool can_devices_CHANGED = false;

        public CAN_Protocol(Valralio_Config_V2 _config)
        {
            parent_config = _config;
            hardware = new CAN_Hardware_Setup(this);
        }

        /// <summary>
        /// Sorts the received channels by identifier, compound id and start byte (the order fixes
        /// their source references) and returns a short summary for the channel editor.
        /// </summary>
        public string Compile_Channels()
        {
            Sort_Rx_List(this);
            int flags = 0;
            foreach (CAN_DataChannel ch in rx_list) flags += ch.FLAGS.Count;
            return rx_list.Count.ToString() + " channels, " + flags.ToString() + " flags";
        }

        public static void Sort_Rx_List(CAN_Protocol protocol)
        {
            protocol.rx_list = protocol.rx_list.OrderBy(ch => ch.id).ThenBy(ch => ch.compound_id).ThenBy(ch => ch.start_byte).ToList();
            foreach (CAN_DataChannel ch in protocol.rx_list)
                ch.is_32bit = ch.length > 2;
        }

        /// <summary>
        /// Takes over the received channels of a V1 bus (label, function and units).
        /// </summary>
        public void Clone_Rx_List_From_V1(Valralio.DataTypes_v1.CAN_Protocol v1)
        {
            foreach (Valralio.DataTypes_v1.CAN_Data_Item item in v1.rx_list)
            {
                CAN_DataChannel ch = new CAN_DataChannel(this);
                ch.label = item.label;
                ch.function = (byte)item.function;
                ch.internal_units = (byte)item.internal_units;
                ch.display_units = (byte)item.display_units;
                ch.multiplier = (short)item.multiplier;
                ch.divisor = (short)item.divisor;
                ch.CHANGED = true;
                rx_list.Add(ch);
            }
        }

        /// <summary>
        /// The messages as DBC text: one BO_ line per message and one SG_ line per channel slot.
        /// </summary>
        public static string Export_to_DBC(BindingList<object> tx_messages)
        {
            string s = "VERSION \"\"\r\n\r\nBU_: Valralio\r\n\r\n";
            foreach (object o in tx_messages)
            {
                CAN_TX_Message m = o as CAN_TX_Message;
                if (m == null) continue;
                uint id = m.extended_id ? (m.can_id | 0x80000000) : m.can_id;
                s += "BO_ " + id.ToString() + " " + Dbc_Name(m.name) + ": " + m.dlc.ToString() + " Valralio\r\n";
                for (int i = 0; i < 8; i++)
                {
                    CAN_TX_Value v = m.values[i];
                    if (v.is_fixed) continue;
                    int start = v.offset * 8;
                    s += " SG_ " + Dbc_Name(m.name) + "_" + i.ToString() + " : " + start.ToString() + "|16@" + (v.little_endian ? "1" : "0") + "+ (1,0) [0|0] \"\" Vector__XXX\r\n";
                }
                s += "\r\n";
            }
            return s;
        }

        private static string Dbc_Name(string name)
        {
            string s = "";
            foreach (char c in name) s += char.IsLetterOrDigit(c) ? c : '_';
            return s.Length > 0 ? s : "MSG";
        }

        /// <summary>
        /// Reads the channels of a DBC text file (.dbc, .dbx, .txt, .plxrx): each SG_ line of a
        /// BO_ message gives one channel. Such files hold no bus setup, so setup comes back null.
        /// </summary>
        public static void Import_Channels_from_File(string filename, out List<CAN_DataChannel> channels, out CAN_Hardware_Setup setup)
        {
            channels = new List<CAN_DataChannel>();
            setup = null;
            if (!File.Exists(filename)) return;
            uint id = 0;
            foreach (string line in File.ReadAllLines(filename))
            {
                string l = line.Trim();
                string[] p = l.Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length >= 2 && p[0] == "BO_")
                {
                    uint.TryParse(p[1], out id);
                    id &= 0x1FFFFFFF;
                }
                else if (p.Length >= 3 && p[0] == "SG_")
                {
                    // SG_ name : start|length@order+ (factor,offset) [min|max] "unit" receivers
                    string layout = p.FirstOrDefault(x => x.Contains("|") && x.Contains("@"));
                    if (layout == null) continue;
                    string[] sl = layout.Split('|', '@');
                    int start_bit, bits;
                    if (sl.Length < 3 || !int.TryParse(sl[0], out start_bit) || !int.TryParse(sl[1], out bits)) continue;
                    CAN_DataChannel ch = new CAN_DataChannel(null);
                    ch.label = p[1];
                    ch.id = id;
                    ch.start_byte = (byte)(start_bit / 8);
                    ch.length = (byte)Math.Max(1, (bits + 7) / 8);
                    ch.little_endian = sl[2].StartsWith("1");
                    ch.signed = sl[2].EndsWith("-");
                    ch.is_32bit = ch.length > 2;
                    string scale = p.FirstOrDefault(x => x.StartsWith("("));
                    if (scale != null)
                    {
                        string[] fo = scale.Trim('(', ')').Split(',');
                        double factor, offset;
                        if (fo.Length == 2 && double.TryParse(fo[0], NumberStyles.Float, CultureInfo.InvariantCulture, out factor)
                            && double.TryParse(fo[1], NumberStyles.Float, CultureInfo.InvariantCulture, out offset))
                        {
                            // factor as multiplier/divisor with up to 3 decimals
                            int div = 1;
                            while (div < 1000 && Math.Abs(factor * div - Math.Round(factor * div)) > 1e-9) div *= 10;
                            ch.multiplier = (short)Math.Round(factor * div);
                            ch.divisor = (short)div;
                            ch.offset = (short)Math.Round(offset);
                        }
                    }
                    channels.Add(ch);
                }
            }
        }

        /// <summary>
        /// Lets the user tick the channels to import; unticked ones get Import false.
        /// </summary>
        public static void Select_Channels_to_be_Imported(List<CAN_DataChannel> channels)
        {
            using (Form f = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                foreach (CAN_DataChannel ch in channels)
                    list.Items.Add(ch.id.ToString("X") + " [" + ch.start_byte.ToString() + "] " + ch.label, ch.Import);
                Button ok = new Button();
                ok.Text = "Import";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                f.Controls.Add(list);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                f.Text = "Select channels to import";
                f.StartPosition = FormStartPosition.CenterScreen;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    foreach (CAN_DataChannel ch in channels) ch.Import = false;
                    return;
                }
                for (int i = 0; i < channels.Count; i++)
                    channels[i].Import = list.GetItemChecked(i);
            }
        }
    }
}
