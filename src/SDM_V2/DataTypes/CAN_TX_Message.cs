using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One CAN message the device sends: identifier, length, period and eight data slots; or, when
    /// made as loopback or relay, a message that sends back or passes on all received channels.
    /// Raw form, 52 bytes (16-bit values little-endian): 0-3 id, 4 port, 5 bit0 enabled, bit1
    /// extended id, bit2 loopback, bit3 relay, bit4 default off, 6-7 period ms, 8 dlc, 9 bit i:
    /// slot i fixed, 10 bit i: slot i little endian, 11 unused, then per slot 5 bytes: parameter
    /// (or fixed value), mask, and offset (bits 5-7) with shift (bits 0-4).
    /// </summary>
    public class CAN_TX_Message
    {
        public const int TX_BYTES = 52;
        /// <summary>
        /// The period that marks a message sent on request only.
        /// </summary>
        public const ushort NOT_PERIODIC = 32767;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public string name = "TX MESSAGE";
        public uint can_id = 0x100;
        public bool extended_id = false;
        public byte port_index = 0;
        public bool enabled = true;
        public bool default_off = false;
        public ushort tx_period_ms = 100;
        public byte dlc = 8;
        public bool loopback = false;
        public bool relay = false;
        public CAN_TX_Value[] values = new CAN_TX_Value[8];

        public bool CHANGED = false;

        private Valralio_Config_V2 parent_config;

        public CAN_TX_Message(Valralio_Config_V2 _config) : this(_config, false, false)
        {
        }

        public CAN_TX_Message(Valralio_Config_V2 _config, bool _loopback) : this(_config, _loopback, false)
        {
        }

        public CAN_TX_Message(Valralio_Config_V2 _config, bool _loopback, bool _relay)
        {
            parent_config = _config;
            loopback = _loopback;
            relay = _relay;
            if (loopback) name = "LOOPBACK";
            if (relay) name = "RELAY";
            for (byte i = 0; i < 8; i++) values[i] = new CAN_TX_Value(i) { parent_config = _config };
        }

        public int period_ms
        {
            get { return tx_period_ms; }
            set { tx_period_ms = (ushort)value; CHANGED = true; }
        }

        [DisplayName("Message-Name")]
        public string Message_Name
        {
            get { return name; }
            set { name = value; CHANGED = true; }
        }

        [DisplayName("CAN Identifier")]
        public string ID_hex
        {
            get { return can_id.ToString("X"); }
            set { can_id = Convert.ToUInt32(value, 16); extended_id = can_id > 0x7FF; CHANGED = true; }
        }

        [DisplayName("DLC [byte]")]
        public byte DLC
        {
            get { return dlc; }
            set { if (value <= 8) { dlc = value; CHANGED = true; } }
        }

        public bool DefaultOff
        {
            get { return default_off; }
            set { default_off = value; CHANGED = true; }
        }

        public bool IsPeriodic
        {
            get { return tx_period_ms != NOT_PERIODIC; }
        }

        /// <summary>
        /// The eight data slots, each edited as a fixed byte or a channel.
        /// </summary>
        [DisplayName("Data Slots")]
        public CAN_TX_Value[] Slots
        {
            get { return values; }
        }

        /// <summary>
        /// The slots in frame order: a fixed byte in hex, a channel as its label.
        /// </summary>
        public string Data
        {
            get
            {
                if (loopback || relay) return name;
                string s = "";
                for (int i = 0; i < dlc && i < 8; i++)
                {
                    if (values[i].is_fixed)
                        s += values[i].fixed_value.ToString("X2") + " ";
                    else
                        s += "[" + Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, values[i].parameter, false) + "] ";
                }
                return s.Trim();
            }
        }

        /// <summary>
        /// A usage text when a slot sends channel ch, else null.
        /// </summary>
        public string Check_if_channel_is_used(int ch)
        {
            for (int i = 0; i < 8; i++)
            {
                if (!values[i].is_fixed && values[i].parameter == ch)
                    return "CAN" + (port_index + 1).ToString() + " TX " + name + ",";
            }
            return null;
        }

        /// <summary>
        /// Points the channel slots at the references the channels have after a recompile.
        /// </summary>
        public void Rematch_Settings()
        {
            for (int i = 0; i < 8; i++)
            {
                if (!values[i].is_fixed)
                    values[i].parameter = Valralio_Config_V2.Rematch_Source_Ref(parent_config, values[i].parameter);
            }
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[TX_BYTES];
            raw[0] = (byte)(can_id & 0xFF);
            raw[1] = (byte)((can_id >> 8) & 0xFF);
            raw[2] = (byte)((can_id >> 16) & 0xFF);
            raw[3] = (byte)((can_id >> 24) & 0xFF);
            raw[4] = port_index;
            raw[5] = (byte)((enabled ? 1 : 0) | (extended_id ? 2 : 0) | (loopback ? 4 : 0) | (relay ? 8 : 0) | (default_off ? 16 : 0));
            DataChannel.TwoBytesFromUShort(tx_period_ms, out raw[7], out raw[6]);
            raw[8] = dlc;
            for (int i = 0; i < 8; i++)
            {
                if (values[i].is_fixed) raw[9] |= (byte)(1 << i);
                if (values[i].little_endian) raw[10] |= (byte)(1 << i);
                int x = 12 + 5 * i;
                ushort p = values[i].is_fixed ? values[i].fixed_value : values[i].parameter;
                DataChannel.TwoBytesFromUShort(p, out raw[x + 1], out raw[x]);
                DataChannel.TwoBytesFromUShort(values[i].mask, out raw[x + 3], out raw[x + 2]);
                raw[x + 4] = (byte)((values[i].offset << 5) | (values[i].shift & 0x1F));
            }
            return raw;
        }

        /// <summary>
        /// Takes over a V1 message; V1 periods count 5 ms ticks.
        /// </summary>
        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.CAN_TX_Message v1)
        {
            can_id = v1.id;
            extended_id = v1.id > 0x7FF;
            enabled = v1.enabled == 1;
            tx_period_ms = (ushort)(v1.frequency_10ms * 5);
            dlc = v1.dlc;
            for (int i = 0; i < 8; i++)
            {
                values[i].is_fixed = v1.is_fixed[i] == 1;
                values[i].fixed_value = v1.fixed_value[i];
                values[i].parameter = v1.parameter[i];
                values[i].mask = v1.mask[i];
                values[i].shift = (byte)v1.shift[i];
                values[i].offset = v1.offset[i];
                values[i].little_endian = v1.is_little_endian[i] == 1;
            }
            CHANGED = true;
        }

        public void Edit()
        {
            if (DataChannel.Edit_Properties(this, name))
                CHANGED = true;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
