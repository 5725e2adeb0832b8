/*
 * Builds the compiled channel lists that the configuration hands on. Compile_Data_Channels refills
 * DataBuffer in a fixed order: realtime, bus receive, input, alarm, internal, combustion, math,
 * table, bitfield and counter channels. It then gives each channel a slot number and trims its
 * label. Compile_Flag_Channels does the same for FlagBuffer, using user flags and the flags
 * carried by bus and internal channels. Rematch_Channel_References asks each dependent collection
 * to rematch its settings, and Check_Pages_for_Channel gathers from the display pages the reports
 * that a given channel is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.DataTypes;
using Valralio.SETTINGS;
using System.ComponentModel;
using Valralio.SDM_V2;
using DevExpress.Utils.Design.SmartTag;

namespace Valralio.SDM_V2
{
	public partial class Valralio_Config_V2
	{

		/// <summary>
		/// Fills DataBuffer and returns its final count, which includes realtime-only channels even
		/// though they take no slot. The order of the blocks below is also the order of the slot
		/// numbers, so moving a block changes every later channel's source reference.
		/// </summary>
		protected int Compile_Data_Channels()
		{
			//clear compiled channel list
			List<Object> Lst = DataBuffer;

			// Only element 0 is ever set, and it points at DataBuffer, so adding through it is the
			// same as adding to DataBuffer directly.
			List<Object>[] cfg_list;
			int i, j;
			Object cmd;

			//clear
			Lst.Clear();

			//realtime channels
			cfg_list = new List<Object>[1];

			//transfer realtime channels to a buffer
			for (j = 0; j < RAW_Realtime_Channels.Count; j++)
			{
				// Realtime channels go in first with no enabled check, so every one of them is
				// compiled.
				cfg_list[0] = DataBuffer;
				cmd = RAW_Realtime_Channels[j];
				cfg_list[0].Add(cmd);
			}

			//add CANx into the mix
			for (i = 0; i < CAN_Buses.Count; i++)
			{
				// A bus whose CAN_Decoding_Mode is 0 or lower adds nothing, and its receive list
				// is not sorted.
				if (((CAN_Protocol)CAN_Buses[i]).hardware.CAN_Decoding_Mode > 0)
				{
					CAN_Protocol cfg = (CAN_Protocol)CAN_Buses[i];
					CAN_Protocol.Sort_Rx_List(cfg);
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						cmd = cfg.rx_list[j];
						DataBuffer.Add(cmd);
                    }
				}
			}

			//add RS232x into the mix
			for (i = 0; i < RS232_Buses.Count; i++)
			{
				if (((RS232_Protocol)RS232_Buses[i]).rx_mode > 0)
				{
					RS232_Protocol cfg = (RS232_Protocol)RS232_Buses[i];
					// OrderBy is a stable sort, so the second pass sorts by tx_interval and keeps
					// the identifier order among ties. For example, (id 5, 100), (id 2, 100) and
					// (id 9, 10) end up as (9, 10), (2, 100), (5, 100). The sorted list is stored
					// back on the bus.
					cfg.rx_list = cfg.rx_list.OrderBy(CI => CI.identifier_data[0]).ToList();
					cfg.rx_list = cfg.rx_list.OrderBy(CI => CI.tx_interval).ToList();
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						cmd = cfg.rx_list[j];
						DataBuffer.Add(cmd);
					}
				}
			}

			//add LINx into the mix
			for (i = 0; i < LIN_Buses.Count; i++)
			{
				if (((LIN_Protocol)LIN_Buses[i]).rx_mode > 0)
				{
					LIN_Protocol cfg = (LIN_Protocol)LIN_Buses[i];
					// Uses the same two-pass stable sort as RS232: tx_interval first, then the
					// first identifier byte within equal intervals.
					cfg.rx_list = cfg.rx_list.OrderBy(CI => CI.identifier_data[0]).ToList();
					cfg.rx_list = cfg.rx_list.OrderBy(CI => CI.tx_interval).ToList();
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						cmd = cfg.rx_list[j];
						DataBuffer.Add(cmd);
					}
				}
			}

			//transfer ANx inputs to the buffer
			foreach (ANALOG_Input cfg in AN_Inputs)
			{
				// For these inputs, only a channel_enabled value of exactly 1 counts as enabled.
				if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}

			//transfer DIx inputs
			foreach (DIGITAL_Input cfg in DI_Inputs)
			{
				if(cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}

			//transfer FREQx inputs
			foreach (FREQUENCY_Input cfg in FREQ_Inputs)
			{
                if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}

			//evaluate alarm module 1
			string str;
			// Every flag's add_to_flagbuffer is cleared first, so only settings that currently
			// read "t" are marked. Enabled is only ever set to true here, so a module that was
			// enabled before stays enabled even when no alarm setting is on.
			if (builtinalarms1 != null)
			{
				for (i = 0; i < builtinalarms1.FLAGS.Count; i++)
				{
					builtinalarms1.FLAGS[i].add_to_flagbuffer = false;
				}
				str = "";
				// A setting counts as on only when it is found and its value is exactly "t". The
				// flag index is fixed per setting name, so FLAGS must hold at least 16 entries.
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "OIL__P_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[0].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "OIL__T_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[1].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "COOL_T_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[2].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "HWP__t_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[3].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "HWP__p_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[4].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "BAT__U_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[5].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "COOL_T_FAN_ON", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[6].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AFR__R_AN_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[7].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AFR__L_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[8].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "TEMP_1_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[9].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "TEMP_2_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[10].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "TEMP_3_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[11].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "TEMP_4_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[12].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "OIL__Dp__ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[13].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "COOL_Dp__ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[14].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "SPEED_HI_ALARM", "SETTINGS_MODULES_ALARM_1", out str))
				{
					if (str == "t")
					{
						builtinalarms1.Enabled = true;
						builtinalarms1.FLAGS[15].add_to_flagbuffer = true;
					}
				}
			}
			//
			//evaluate alarm module 2
			string str2;
			// Works like module 1 but with six settings mapped to flag indices 0 to 5, so FLAGS
			// needs at least six entries.
			if (builtinalarms2 != null)
			{
				for (i = 0; i < builtinalarms2.FLAGS.Count; i++)
				{
					builtinalarms2.FLAGS[i].add_to_flagbuffer = false;
				}
				str2 = "";
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_1_LOW_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[0].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_1_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[1].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_2_LOW_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[2].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_2_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[3].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_3_LOW_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[4].add_to_flagbuffer = true;
					}
				}
				if (Search_For_Setting(this, CFGTYP.functions_settings_alarms, "AN_3_HIGH_ALARM", "SETTINGS_MODULES_ALARM_1", out str2))
				{
					if (str2 == "t")
					{
						builtinalarms2.Enabled = true;
						builtinalarms2.FLAGS[5].add_to_flagbuffer = true;
					}
				}
			}
			//
			//enable bitfield channels for active user flags
			if (FLAGS_User.Count > 0)
			{
				// User flags are grouped in blocks of 16, and each block switches on one byte
				// channel. For example, if only flag 20 is enabled, it falls in the block 16 to
				// 31, so INT_BYTE_02 is switched on.
				bool any_enabled = false;
				//check counter 1 flags
				for (i = 0; i < 16; i++)
				{
					// The index check lets a block be checked when FLAGS_User has fewer than 64
					// entries. Indices past the end are skipped.
					if ((i < FLAGS_User.Count) && ((USER_Flag)FLAGS_User[i]).Enabled)
					{
						any_enabled = true;
						break;
					}
				}
				//is any user flag enabled then enable byte channel 1 (aka bitfield)
				if (any_enabled)
				{
					for (i = 0; i < INT_Channels.Count; i++)
					{
						// Only the first internal channel with this label is changed. Nothing here
						// sets a byte channel back to 0 when its block has no enabled flags.
						if (((DataChannel)INT_Channels[i]).Label.Equals("INT_BYTE_01"))
						{
							((DataChannel)INT_Channels[i]).channel_enabled = 1;
							break;
						}
					}
				}
				//check counter 2 flags
				any_enabled = false;
				for (i = 16; i < 32; i++)
				{
					if ((i < FLAGS_User.Count) && ((USER_Flag)FLAGS_User[i]).Enabled)
					{
						any_enabled = true;
						break;
					}
				}
				//is any user flag enabled then enable byte channel 2 (aka bitfield)
				if (any_enabled)
				{
					for (i = 0; i < INT_Channels.Count; i++)
					{
						if (((DataChannel)INT_Channels[i]).Label.Equals("INT_BYTE_02"))
						{
							((DataChannel)INT_Channels[i]).channel_enabled = 1;
							break;
						}
					}
				}
				//check counter 3 flags
				any_enabled = false;
				for (i = 32; i < 48; i++)
				{
					if ((i < FLAGS_User.Count) && ((USER_Flag)FLAGS_User[i]).Enabled)
					{
						any_enabled = true;
						break;
					}
				}
				//is any user flag enabled then enable byte channel 3 (aka bitfield)
				if (any_enabled)
				{
					for (i = 0; i < INT_Channels.Count; i++)
					{
						if (((DataChannel)INT_Channels[i]).Label.Equals("INT_BYTE_03"))
						{
							((DataChannel)INT_Channels[i]).channel_enabled = 1;
							break;
						}
					}
				}
				//check counter 4 flags
				any_enabled = false;
				for (i = 48; i < 64; i++)
				{
					if ((i < FLAGS_User.Count) && ((USER_Flag)FLAGS_User[i]).Enabled)
					{
						any_enabled = true;
						break;
					}
				}
				//is any user flag enabled then enable byte channel 4 (aka bitfield)
				if (any_enabled)
				{
					for (i = 0; i < INT_Channels.Count; i++)
					{
						if (((DataChannel)INT_Channels[i]).Label.Equals("INT_BYTE_04"))
						{
							((DataChannel)INT_Channels[i]).channel_enabled = 1;
							break;
						}
					}
				}
			}
			//
			//transfer internal channels to compile buffer
			for (j = 0; j < 128; j++)
			{
				// Internal channels are added in device_idx order from 0 to 127. For each index,
				// only the first channel with that index is looked at. If that channel is
				// disabled, later channels sharing the index are skipped too. Channels with a
				// device_idx outside 0 to 127 are never added.
				for (i = 0; i < INT_Channels.Count; i++)
				{
					INTERN_Channel cfg = (INTERN_Channel)INT_Channels[i];
					if (cfg.device_idx == j)
					{
						if (!cfg.Enabled)
						{
							break;
						}
						DataBuffer.Add(cfg);
						break;
					}
				}
			}
			//
			foreach (INTERN_Channel cfg in COMBUSTION_Channels)
			{
					// Combustion channels are filtered on channel_enabled, not on Enabled as the
					// internal channels above are.
					if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}
			//
			//adapt AN_HS transfer speed configuration to "INT_ADC_TIME_CONFIG"
			i = -1;
			// The setting's value picks the ADC bit multiplier for every high-speed analog input.
			// These inputs are only configured here and are not added to DataBuffer.
			Search_For_Setting(this, "ADC_TIME_CONFIG", out i);
			for (j = 0; j < HS_AN_Inputs.Count; j++)
			{
				((HS_ANALOG_Input)HS_AN_Inputs[j]).mV_per_bit = 0.07629394531M;
				// 0 gives 4, 1 gives 2 and 2 gives 1. Any other value, including a missing
				// setting, falls back to 4, the same as mode 0.
				switch (i)
				{
					case 0:	//fastest mode
						((HS_ANALOG_Input)HS_AN_Inputs[j]).adc_bit_multiplier = 4;
                        break;
					case 1: //optimized mode
						((HS_ANALOG_Input)HS_AN_Inputs[j]).adc_bit_multiplier = 2;
						break;
					case 2: //equal sized mode
						((HS_ANALOG_Input)HS_AN_Inputs[j]).adc_bit_multiplier = 1;
						break;
					default:
						((HS_ANALOG_Input)HS_AN_Inputs[j]).adc_bit_multiplier = 4;
						break;
				}
			}
			//
			foreach (MATH_Channel cfg in MATH_Channels)
			{
				if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}
			//
			foreach (MATH_Table_2D cfg in MATH_2D_Tables)
			{
				if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}
			//
			foreach (USER_Bitfield cfg in USER_Bitfields)
			{
				if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}
			//
			foreach (USER_Counter cfg in USER_Counters)
			{
				if (cfg.channel_enabled == 1) DataBuffer.Add(cfg);
			}

			//assign source references after compile
			j = 0;
			// j is the next free slot. A 16-bit channel takes one slot and a 32-bit channel takes
			// two. For example, a 16-bit channel, then a 32-bit one, then another 16-bit one get
			// references 0, 1 and 3, and the next free slot is 4. Realtime-only channels get no
			// new reference and take no slot.
			for (i = 0; i < DataBuffer.Count; i++)
			{
				if (!((DataChannel)DataBuffer[i]).realtime_only_channel)
				{
					((DataChannel)DataBuffer[i]).Set_Source_Ref((ushort)j, false);

					if (((DataChannel)DataBuffer[i]).is_32bit)
					{
						//add 2 slots for 32bit channels
						j++;
						// The cast to ushort wraps if the slot count goes past 65535.
						j++;
					}
					else
					{
						//add 1 slot for 16bit channel
						j++;
					}
				}
			}

			//get rid of white spaces in channel labels
			for (i = 0; i < DataBuffer.Count; i++)
			{
				((DataChannel)DataBuffer[i]).Label = ((DataChannel)DataBuffer[i]).Label.Trim();
			}

			// Because of the trim above, every label in the buffer is free of leading and trailing
			// white space once this returns.
			return DataBuffer.Count;
		}

		/// <summary>
		/// Fills FlagBuffer and returns its count. Each flag takes exactly one slot, so a flag's
		/// source reference equals its position in the buffer.
		/// </summary>
		protected int Compile_Flag_Channels()
		{
			//clear compiled channel list
			List<Object> Lst = FlagBuffer;

			int i, j;

			//clear
			Lst.Clear();

			
			//transfer all active USER_FLAGs to a buffer
			for (i = 0; i < FLAGS_User.Count; i++)
			{
				// The mask is set for every user flag, enabled or not, so the bit depends only on
				// the position in FLAGS_User. Index 17 gives 17 & 15 = 1, which is mask 0x0002.
				USER_Flag cfg = (USER_Flag)FLAGS_User[i];
				//fix binary masks that are now moved to sequential estimation
				cfg.maskhex = (ushort)(1 << (i & 15));
				if (cfg.Enabled)
				{
					FlagBuffer.Add(cfg);
				}
			}
			//
			//add CANx into the mix
			for (i = 0; i < CAN_Buses.Count; i++)
			{
				// CAN buses are chosen by decoding mode, the same as in data compilation. All
				// flags of each receive channel are added without a per-flag check.
				if (((CAN_Protocol)CAN_Buses[i]).hardware.CAN_Decoding_Mode > 0)
				{
					CAN_Protocol cfg = (CAN_Protocol)CAN_Buses[i];
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						CAN_DataChannel cfg0 = cfg.rx_list[j];
						if (cfg0.FLAGS.Count > 0)
						{
							foreach (FlagChannel flag in cfg0.FLAGS)
							{
								FlagBuffer.Add(flag);
							}
						}
					}
				}
			}
			//
			//add RS232_Ax into the mix
			for (i = 0; i < RS232_Buses.Count; i++)
			{
				// RS232 and LIN buses are chosen by hardware.Enabled here, while data compilation
				// uses rx_mode. A bus can therefore give flags without giving data channels, or
				// the other way round.
				if (((RS232_Protocol)RS232_Buses[i]).hardware.Enabled)
				{
					RS232_Protocol cfg = (RS232_Protocol)RS232_Buses[i];
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						RS232_Datachannel cfg0 = cfg.rx_list[j];
						if (cfg0.FLAGS.Count > 0)
						{
							foreach (FlagChannel flag in cfg0.FLAGS)
							{
								FlagBuffer.Add(flag);
							}
						}
					}
				}
			}
			//
			//add LINx into the mix
			for (i = 0; i < LIN_Buses.Count; i++)
			{
				if (((LIN_Protocol)LIN_Buses[i]).hardware.Enabled)
				{
					LIN_Protocol cfg = (LIN_Protocol)LIN_Buses[i];
					for (j = 0; j < cfg.rx_list.Count; j++)
					{
						// LIN receive entries are read through the RS232_Datachannel type.
						RS232_Datachannel cfg0 = cfg.rx_list[j];
						if (cfg0.FLAGS.Count > 0)
						{
							foreach (FlagChannel flag in cfg0.FLAGS)
							{
								FlagBuffer.Add(flag);
							}
						}
					}
				}
			}
			//
			//transfer internal channels to compile buffer
			for (i = 0; i < INT_Channels.Count; i++)
			{
				INTERN_Channel cfg = (INTERN_Channel)INT_Channels[i];
				// A flag of an internal channel is added only when three things hold: the channel
				// is enabled, the channel allows adding its flags, and the flag's own
				// add_to_flagbuffer is set. The alarm-module step in Compile_Data_Channels sets
				// that last value for the built-in alarm flags, which needs it to run first for
				// their current settings to apply.
				if ((cfg.Enabled) && (cfg.FLAGS.Count > 0) && (cfg.add_flags_to_buffer))
				{
					foreach (FlagChannel flag in cfg.FLAGS)
					{
						if (flag.add_to_flagbuffer){
							// Flags compiled from internal channels are marked as not
							// label-editable. Nothing here resets this for flags that are not
							// compiled.
							flag.label_editable = false;
							FlagBuffer.Add(flag);
						}
					}
				}
			}
			//
			//assign source references after compile
			for (i = 0; i < FlagBuffer.Count; i++)
			{
				((FlagChannel)FlagBuffer[i]).Set_Source_Ref((ushort)i, false);
			}

			//get rid of white spaces in channel labels
			for (i = 0; i < FlagBuffer.Count; i++)
			{
				((FlagChannel)FlagBuffer[i]).Label = ((FlagChannel)FlagBuffer[i]).Label.Trim();
			}

			return FlagBuffer.Count;
		}

		/// <summary>
		/// Calls the rematch method of every display page, AUX output, user bitfield, counter, LED,
		/// user flag, CAN transmit entry, math channel, 2D table, engine-log item, action and
		/// function setting. Only CAN transmit lists are visited. Receive lists and the RS232 and
		/// LIN buses are not. Set_Interrogation_Refs runs last, after all the rematch calls.
		/// </summary>
		protected void Rematch_Channel_References()
		{
			int i = 0;
			while(i < Display_Pages.Count)
            {
				((Display_Page_V2)Display_Pages[i]).Rematch_Settings();
				i++;
            }

			for (i = 0; i < AUX_Outputs.Count; i++)
			{
				((AUX_Output)AUX_Outputs[i]).Rematch_Setting();
			}

			for (i = 0; i < USER_Bitfields.Count; i++)
			{
				((USER_Bitfield)USER_Bitfields[i]).Rematch_Settings();
			}

			for (i = 0; i < USER_Counters.Count; i++)
			{
				((USER_Counter)USER_Counters[i]).Rematch_Settings();
			}

			for (i = 0; i < LED_Outputs.Count; i++)
			{
				((LED_RGB)LED_Outputs[i]).Rematch_Settings();
			}

			for (i = 0; i < FLAGS_User.Count; i++)
			{
				((USER_Flag)FLAGS_User[i]).Rematch_Settings();
			}

			for (i = 0; i < CAN_Buses.Count; i++)
			{
				CAN_Protocol cfg = (CAN_Protocol)CAN_Buses[i];
				for (int j = 0; j < cfg.tx_list.Count; j++)
				{
					cfg.tx_list[j].Rematch_Settings();
				}
			}

			for (i = 0; i < MATH_Channels.Count; i++)
			{
				((MATH_Channel)MATH_Channels[i]).Rematch_Settings();
			}

			for (i = 0; i < MATH_2D_Tables.Count; i++)
			{
				((MATH_Table_2D)MATH_2D_Tables[i]).Rematch_Setting();
			}

			for (i = 0; i < ENGLOG_Items.Count; i++)
			{
				((ENGINE_LOG_Item)ENGLOG_Items[i]).Rematch_Setting();
			}

			for (i = 0; i < ACTIONS.Count; i++)
			{
				((ACTION_Item)ACTIONS[i]).Rematch_Setting();
			}

			for (i = 0; i < FUNCTION_Settings.Count; i++)
			{
				((DSet)FUNCTION_Settings[i]).Rematch_Setting();
			}

			Set_Interrogation_Refs(true, true);
		}

		/// <summary>
		/// Asks each display page whether channel ch is used and joins the non-null answers in page
		/// order, with no separator.
		/// </summary>
		private string Check_Pages_for_Channel( int ch)
        {
			// Starts as null, so the method returns null when no page reports a use. Joining null
			// with a string in C# gives just that string, so the first answer is not prefixed.
			String str = null;

			for (int i = 0; i < Display_Pages.Count; i++)
			{
				String s1 = ((Display_Page_V2)Display_Pages[i]).Check_if_Channel_Used(ch);
				if (s1 != null)
				{
					str = str + s1;
				}
			}
			return str;
		}
	}
}
