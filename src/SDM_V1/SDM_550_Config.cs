/*
 * Describes one device type by filling the lists and fields inherited from Valralio_Config in a
 * single instance constructor: CAN, RS232 and LIN buses, analog, digital and frequency inputs tied
 * to connector pins, two outputs, sixteen RGB LEDs, engine-log and internal channels, math
 * channels, custom flag and alarm bit masks, device settings and display pages. The static
 * constructor runs first and gives each named setting function code its number from 0 to 62. It
 * also fills a 63-entry name table, and the instance constructor passes those codes into each
 * Valralio_Device_Setting. After the lists, the instance constructor sets the memory map: the
 * start address of each stored area, offsets inside the engine log, and the device's capacities
 * and feature switches. Two of these values, the empty log-buffer index and the maximum log rate,
 * are also written into static fields of Data_Item, so they apply to every Data_Item in the
 * process.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;
using Valralio;
using Valralio.DataTypes_v1;
using Valralio.SDM_V1.Display_Pages;
using Valralio.Domain;

namespace Valralio.SDM_V1
{
	/// <summary>
	/// Declares no members beyond the two constructors, the private static function-code fields and
	/// the name table. Every value a caller reads comes from inherited Valralio_Config members
	/// filled in below, so the class is read by following the constructor from top to bottom.
	/// </summary>
	public class SDM_550_Config : Valralio_Config
	{
		/// <summary>
		/// Runs after the static constructor, so every F-code passed to Valralio_Device_Setting
		/// already holds its number. The work comes in blocks: identity and inherited base
		/// functions, then buses, inputs and outputs, logged and internal channels, flags and
		/// alarms, settings, display pages, and last the memory map and device limits. Every list
		/// is appended to, so a list position follows the order of the Add calls.
		/// </summary>
		public SDM_550_Config()
		{
			// Sets the numeric and the text identity of the device before any list is filled.
			device_type = DEVICE_TYPE_SDM550;
			device_type_str = "SDM_550";
			// The Settings.Clear call further down removes whatever Settings entries exist at that
			// point. Any Settings this inherited call may add therefore do not survive; only the
			// entries added in this constructor remain in that list.
			Add_SDM700_Functions();
			// Adds two note buffers of 64 characters each. A new char array starts filled with
			// '\0' in every slot, so both notes begin with no visible text.
			char[] array = new char[64];
			Notes.Add(array);
			char[] array2 = new char[64];
			Notes.Add(array2);
			Add_CustomColors_Options(false);
			// CAN port 1 is the one bus here given decoding modes. The byte array and the label
			// array are passed as three matching pairs, so the label at position k goes with the
			// byte at position k.
			CAN_Protocol item=new CAN_Protocol();
			item.hardware.CAN_Port=1;
			item.hardware.OPTION_11_or_29_bit_tx_mode=false;
			item.hardware.OPTION_MSG_Filter=false;
			item.hardware.OPTION_Decoding_Modes=true;
			item.hardware.Set_Can_Decoding_Modes(new byte[]{0,255,9},new string[]{"ECU-Bit (CAN-Modes)","CAN-Mode 1","CAN-Mode 2"});
			item.hardware.OPTION_software_controlled_termination=true;
			base.CAN_Buses.Add(item);
			// Port 2 has the same switches as port 1, except that decoding modes stay off, so no
			// mode table is set for it.
			CAN_Protocol item2=new CAN_Protocol();
			item2.hardware.CAN_Port=2;
			item2.hardware.OPTION_11_or_29_bit_tx_mode=false;
			item2.hardware.OPTION_MSG_Filter=false;
			item2.hardware.OPTION_Decoding_Modes=false;
			item2.hardware.OPTION_software_controlled_termination=true;
			base.CAN_Buses.Add(item2);
			// Adds one RS232 port, numbered 1, to the RS232 bus list.
			RS232_Protocol item3=new RS232_Protocol();
			item3.hardware.RS232_Port=1;
			base.RS232_Buses.Add(item3);
			LIN_Protocol item4=new LIN_Protocol();
			item4.hardware.RS232_Port=1;
			// The next two lines reach this bus again as LIN_Buses[0], so they rely on it being
			// the first entry of that list. The cast back to LIN_Protocol is what gives access to
			// protocol_templates. The two receive templates are numbered 0 and 1 in the order they
			// are added.
			base.LIN_Buses.Add(item4);
			((LIN_Protocol)(base.LIN_Buses[0])).protocol_templates.Add(new LIN_RX_Protocol_Template("ECU 1",0));
			((LIN_Protocol)(base.LIN_Buses[0])).protocol_templates.Add(new LIN_RX_Protocol_Template("Wheelspeed",1));
			// Analog inputs 1 to 4 sit on pins 5, 6, 7 and 11 with pull_up_available set to 1.
			// Inputs 5 to 8 sit on pins 12, 13, 17 and 18 with it set to 0. Only those last four
			// set input_range, each to 2; the first four leave it at whatever the type starts
			// with.
			ANALOG_Input item5=new ANALOG_Input();
			item5.connector="";
			item5.pin=5;
			item5.input_number=1;
			item5.pull_up_available=1;
			ANALOG_Input item6=new ANALOG_Input();
			item6.connector="";
			item6.pin=6;
			item6.input_number=2;
			item6.pull_up_available=1;
			ANALOG_Input item7=new ANALOG_Input();
			item7.connector="";
			item7.pin=7;
			item7.input_number=3;
			item7.pull_up_available=1;
			ANALOG_Input item8=new ANALOG_Input();
			item8.connector="";
			item8.pin=11;
			item8.input_number=4;
			item8.pull_up_available=1;
			ANALOG_Input item9=new ANALOG_Input();
			item9.connector="";
			item9.pin=12;
			item9.input_number=5;
			item9.pull_up_available=0;
			item9.input_range=2;
			ANALOG_Input item10=new ANALOG_Input();
			item10.connector="";
			item10.pin=13;
			item10.input_number=6;
			item10.pull_up_available=0;
			item10.input_range=2;
			ANALOG_Input item11=new ANALOG_Input();
			item11.connector="";
			item11.pin=17;
			item11.input_number=7;
			item11.pull_up_available=0;
			item11.input_range=2;
			ANALOG_Input item12=new ANALOG_Input();
			item12.connector="";
			item12.pin=18;
			item12.input_number=8;
			item12.pull_up_available=0;
			item12.input_range=2;
			// Inputs are added in input_number order, so each list index is input_number minus 1.
			// For example, input 5 on pin 12 sits at index 4. The 2304 bytes from ADDR_ANALOGS to
			// ADDR_DIGITALS match 8 inputs at 288 bytes each.
			base.AN_Inputs.Add(item5);
			base.AN_Inputs.Add(item6);
			base.AN_Inputs.Add(item7);
			base.AN_Inputs.Add(item8);
			base.AN_Inputs.Add(item9);
			base.AN_Inputs.Add(item10);
			base.AN_Inputs.Add(item11);
			base.AN_Inputs.Add(item12);
			// The ten digital inputs reuse the eight analog pins in the same order and add pins 19
			// and 26 as inputs 9 and 10. As with the analog inputs, only inputs 1 to 4 have
			// pull_up_available set to 1.
			DIGITAL_Input item13=new DIGITAL_Input();
			item13.connector="";
			item13.pin=5;
			item13.input_number=1;
			item13.pull_up_available=1;
			DIGITAL_Input item14=new DIGITAL_Input();
			item14.connector="";
			item14.pin=6;
			item14.input_number=2;
			item14.pull_up_available=1;
			DIGITAL_Input item15=new DIGITAL_Input();
			item15.connector="";
			item15.pin=7;
			item15.input_number=3;
			item15.pull_up_available=1;
			DIGITAL_Input item16=new DIGITAL_Input();
			item16.connector="";
			item16.pin=11;
			item16.input_number=4;
			item16.pull_up_available=1;
			DIGITAL_Input item17=new DIGITAL_Input();
			item17.connector="";
			item17.pin=12;
			item17.input_number=5;
			item17.pull_up_available=0;
			DIGITAL_Input item18=new DIGITAL_Input();
			item18.connector="";
			item18.pin=13;
			item18.input_number=6;
			item18.pull_up_available=0;
			DIGITAL_Input item19=new DIGITAL_Input();
			item19.connector="";
			item19.pin=17;
			item19.input_number=7;
			item19.pull_up_available=0;
			DIGITAL_Input item20=new DIGITAL_Input();
			item20.connector="";
			item20.pin=18;
			item20.input_number=8;
			item20.pull_up_available=0;
			DIGITAL_Input item21=new DIGITAL_Input();
			item21.connector="";
			item21.pin=19;
			item21.input_number=9;
			item21.pull_up_available=0;
			DIGITAL_Input item22=new DIGITAL_Input();
			item22.connector="";
			item22.pin=26;
			item22.input_number=10;
			item22.pull_up_available=0;
			// The same ordering rule holds here: input 10 on pin 26 ends up at index 9 of
			// DI_Inputs.
			base.DI_Inputs.Add(item13);
			base.DI_Inputs.Add(item14);
			base.DI_Inputs.Add(item15);
			base.DI_Inputs.Add(item16);
			base.DI_Inputs.Add(item17);
			base.DI_Inputs.Add(item18);
			base.DI_Inputs.Add(item19);
			base.DI_Inputs.Add(item20);
			base.DI_Inputs.Add(item21);
			base.DI_Inputs.Add(item22);
			// Frequency inputs start at pin 7, not pin 5. So frequency input 1 shares pin 7 with
			// analog and digital input 3, and frequency input 8 shares pin 26 with digital input
			// 10. These inputs use a field named pull_up_option, set to 1 for inputs 1 to 4 and 0
			// for inputs 5 to 8. All eight give "Hz" as internal_device_freq_resolution.
			FREQUENCY_Input item23=new FREQUENCY_Input();
			item23.connector="";
			item23.pin=7;
			item23.input_number=1;
			item23.pull_up_option=1;
			item23.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item24=new FREQUENCY_Input();
			item24.connector="";
			item24.pin=11;
			item24.input_number=2;
			item24.pull_up_option=1;
			item24.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item25=new FREQUENCY_Input();
			item25.connector="";
			item25.pin=12;
			item25.input_number=3;
			item25.pull_up_option=1;
			item25.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item26=new FREQUENCY_Input();
			item26.connector="";
			item26.pin=13;
			item26.input_number=4;
			item26.pull_up_option=1;
			item26.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item27=new FREQUENCY_Input();
			item27.connector="";
			item27.pin=17;
			item27.input_number=5;
			item27.pull_up_option=0;
			item27.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item28=new FREQUENCY_Input();
			item28.connector="";
			item28.pin=18;
			item28.input_number=6;
			item28.pull_up_option=0;
			item28.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item29=new FREQUENCY_Input();
			item29.connector="";
			item29.pin=19;
			item29.input_number=7;
			item29.pull_up_option=0;
			item29.internal_device_freq_resolution="Hz";
			FREQUENCY_Input item30=new FREQUENCY_Input();
			item30.connector="";
			item30.pin=26;
			item30.input_number=8;
			item30.pull_up_option=0;
			item30.internal_device_freq_resolution="Hz";
			// Added in input_number order, so the list index is input_number minus 1. The 384
			// bytes from ADDR_FREQUENCY to ADDR_AUX match 8 inputs at 48 bytes each.
			base.FREQ_Inputs.Add(item23);
			base.FREQ_Inputs.Add(item24);
			base.FREQ_Inputs.Add(item25);
			base.FREQ_Inputs.Add(item26);
			base.FREQ_Inputs.Add(item27);
			base.FREQ_Inputs.Add(item28);
			base.FREQ_Inputs.Add(item29);
			base.FREQ_Inputs.Add(item30);
			// Output 1 is on pin 25 and output 2 on pin 24, so output numbers run opposite to pin
			// numbers. Both outputs are high-side and take 6 bytes each. Together that is 12
			// bytes, inside the 32-byte span from ADDR_AUX to ADDR_LEDS.
			AUX2_Output item31=new AUX2_Output();
			item31.connector="";
			item31.output_number=1;
			item31.pin=25;
			item31.is_high_side=true;
			item31.bytes_per_aux_in_fram=6;
			AUX2_Output item32=new AUX2_Output();
			item32.connector="";
			item32.output_number=2;
			item32.pin=24;
			item32.is_high_side=true;
			item32.bytes_per_aux_in_fram=6;
			base.AUX_Outputs.Add(item31);
			base.AUX_Outputs.Add(item32);
			// Sixteen LEDs numbered 1 to 16, each with dual_function_available set; their index in
			// LED_Outputs is led_number minus 1. The 144 bytes from ADDR_LEDS to ADDR_INTERNS
			// match 16 LEDs at 9 bytes each.
			LED_RGB item33=new LED_RGB();
			item33.led_number=1;
			item33.dual_function_available=true;
			LED_RGB item34=new LED_RGB();
			item34.led_number=2;
			item34.dual_function_available=true;
			LED_RGB item35=new LED_RGB();
			item35.led_number=3;
			item35.dual_function_available=true;
			LED_RGB item36=new LED_RGB();
			item36.led_number=4;
			item36.dual_function_available=true;
			LED_RGB item37=new LED_RGB();
			item37.led_number=5;
			item37.dual_function_available=true;
			LED_RGB item38=new LED_RGB();
			item38.led_number=6;
			item38.dual_function_available=true;
			LED_RGB item39=new LED_RGB();
			item39.led_number=7;
			item39.dual_function_available=true;
			LED_RGB item40=new LED_RGB();
			item40.led_number=8;
			item40.dual_function_available=true;
			LED_RGB item41=new LED_RGB();
			item41.led_number=9;
			item41.dual_function_available=true;
			LED_RGB item42=new LED_RGB();
			item42.led_number=10;
			item42.dual_function_available=true;
			LED_RGB item43=new LED_RGB();
			item43.led_number=11;
			item43.dual_function_available=true;
			LED_RGB item44=new LED_RGB();
			item44.led_number=12;
			item44.dual_function_available=true;
			LED_RGB item45=new LED_RGB();
			item45.led_number=13;
			item45.dual_function_available=true;
			LED_RGB item46=new LED_RGB();
			item46.led_number=14;
			item46.dual_function_available=true;
			LED_RGB item47=new LED_RGB();
			item47.led_number=15;
			item47.dual_function_available=true;
			LED_RGB item48=new LED_RGB();
			item48.led_number=16;
			item48.dual_function_available=true;
			base.LED_Outputs.Add(item33);
			base.LED_Outputs.Add(item34);
			base.LED_Outputs.Add(item35);
			base.LED_Outputs.Add(item36);
			base.LED_Outputs.Add(item37);
			base.LED_Outputs.Add(item38);
			base.LED_Outputs.Add(item39);
			base.LED_Outputs.Add(item40);
			base.LED_Outputs.Add(item41);
			base.LED_Outputs.Add(item42);
			base.LED_Outputs.Add(item43);
			base.LED_Outputs.Add(item44);
			base.LED_Outputs.Add(item45);
			base.LED_Outputs.Add(item46);
			base.LED_Outputs.Add(item47);
			base.LED_Outputs.Add(item48);
			// The two groups of 16 engine-log items differ only in their first argument: 0x1 for
			// the first group and 0x3 for the second. Each name gets i + 1 appended, so the
			// suffixes run from 1 to 16 in each group, and each suffix appears once per group.
			// That makes 32 items, matching the 128 bytes from ADDR_ENG_LOG_PARAMETERS to
			// ADDR_LOG_RATES_SETUP at 4 bytes each.
			for (int i = 0; i < 16; i++)
			{
				Engine_Log_Item engine_Log_Item = new Engine_Log_Item(0x1, "'1A0xb0Eb1A0xb0Eb0'" + (i + 1).ToString(), "'1A0xb0Eb1A0xb0Eb0'");
				base.ENG_LOG_Parameters.Add(engine_Log_Item);
			}
			for (int j = 0; j < 16; j++)
			{
				Engine_Log_Item engine_Log_Item2 = new Engine_Log_Item(0x3, "'1A0xb0Eb1A0xb0Eb0'" + (j + 1).ToString(), "'1A0xb0Eb1A0xb0Eb0'");
				base.ENG_LOG_Parameters.Add(engine_Log_Item2);
			}
			// num numbers the internal channels as they are added. The post-increment hands out
			// the current value and then advances, so the first channel gets 0.
			int num = 0;
			// The nine num++ calls starting here hand out ids 0 to 8, so num holds 9 after the
			// ninth channel.
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x19, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x19, 0x3));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x19, 0x3));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x8, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x77, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x77, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x0));
			// These two channels take the fixed ids 69 and 70 and leave num alone, so the next
			// channel continues at 9. The sixty num++ channels that follow end at id 68, which
			// places 69 and 70 just after the last counted id even though they sit at list
			// positions 9 and 10. From index 9 on, list position and id therefore differ: index 11
			// holds id 9 and index 70 holds id 68.
			base.INT_Channels.Add(new INTERN_Channel(69, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x11, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(70, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x11, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x76, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x80, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x80, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x30, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x30, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x30, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2e, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2e, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2e, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2e, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2e, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x9, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x13, 0x3));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x13, 0x3));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x1d, 0x4));
			// INT_Channels without the base. prefix names the same inherited list, because this
			// class declares no member of that name. These lines therefore append to the same
			// sequence as the lines around them.
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x81, 0x1));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x13, 0x2));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x13, 0x2));
			// These two calls are the only ones here that use the overload with a leading true.
			// Their other arguments match the channel that follows them.
			INT_Channels.Add(new INTERN_Channel(true, num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0xd, 0x0));
			INT_Channels.Add(new INTERN_Channel(true, num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0xd, 0x0));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0xd, 0x0));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x20, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x16, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x16, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x16, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2d, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2c, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x11, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x7b, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x7b, 0x2));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x16, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x13, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x64, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x64, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x2, 0x1));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			base.INT_Channels.Add(new INTERN_Channel(num++, "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0x0, 0x0, 0x0));
			// The inherited list is passed by ref, so Add_SDM_builtin_ALARMSFLAGS can fill it or
			// even replace the list object, and base.INT_Flags shows the result afterwards.
			Add_SDM_builtin_ALARMSFLAGS(ref base.INT_Flags);
			// Adds eight MATH_Channel objects built with the parameterless constructor. The 1536
			// bytes from ADDR_MATH_CHANNELS to ADDR_MATH_1D_TABLES match 8 channels at 192 bytes
			// each.
			for (int k = 0; k < 8; k++)
			{
				MATH_Channel item49=new MATH_Channel();
				base.MATH_Channels.Add(item49);
			}
			// Each custom flag gets the one-bit mask 2 to the power l: l = 0 gives 1, l = 3 gives
			// 8 and l = 15 gives 32768. Sixteen flags cover every bit of a ushort without overlap,
			// and the largest mask is still below the ushort limit of 65536. Math.Pow returns a
			// double, which the cast turns into the exact whole number for these powers of two.
			for (int l = 0; l < 16; l++)
			{
				CUSTOM_Flag item50=new CUSTOM_Flag((ushort)Math.Pow(2.0,(double)l),Valralio.Domain.DTYPEV1.INTERN);
				base.FLAGS_Custom.Add(item50);
			}
			// Custom alarms use the same sixteen one-bit masks as the custom flags, but in their
			// own list. The 1536 bytes from ADDR_ALARMS_CUSTOM to ADDR_CUSTOM_COLORS match 16
			// alarms at 96 bytes each.
			for (int m = 0; m < 16; m++)
			{
				CUSTOM_Flag item51=new CUSTOM_Flag((ushort)Math.Pow(2.0,(double)m),Valralio.Domain.DTYPEV1.INTERN);
				base.ALARMS_Custom.Add(item51);
			}
			List<object> list = new List<object>();
			list.Add("SROM Detection");
			list.Add("ms");
			list.Add("rpm");
			list.Add("\u00b0");
			list.Add("\u00b0C");
			list.Add("\u00b0F");
			list.Add("kPa");
			list.Add("bar");
			// Clearing first means the 176 entries added below start at position 0, whatever the
			// base calls earlier in the constructor put into Settings.
			Settings.Clear();
			// The last argument of each entry is one of the function codes set by the static
			// constructor; a literal 0 is the same value as F01_SensorType_Calibration. Entries
			// use either a two-argument form or a form with an extra text argument placed before
			// the code.
			Settings.Add(new Valralio_Device_Setting("SenT", 0));
			Settings.Add(new Valralio_Device_Setting("Gen", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Flg", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Cst", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("None", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Met", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Cst", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("Gen", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Gen", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Cst", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("None", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Gen", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Cst", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("Cst", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("Cst", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("No", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("No", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("No", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("No", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("No", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("75", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("137", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("No", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("41", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("75", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("85", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("11500", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("20", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("24", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", F16_EcuBaud));
			Settings.Add(new Valralio_Device_Setting("Cst", F17_FCS_Check_Status));
			Settings.Add(new Valralio_Device_Setting("fixed", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("No", F04_SensorType_Custom));
			Settings.Add(new Valralio_Device_Setting("No", F03_SensorType_Flag));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("Cst", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("2340", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("2340", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("2410", 0));
			Settings.Add(new Valralio_Device_Setting("2652", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("Gnd", 0));
			Settings.Add(new Valralio_Device_Setting("Gnd", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("No", 0));
			Settings.Add(new Valralio_Device_Setting("2690", 0));
			Settings.Add(new Valralio_Device_Setting("TEMP", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("ECU", 0));
			Settings.Add(new Valralio_Device_Setting("Comp", 0));
			Settings.Add(new Valralio_Device_Setting("Comp", "'1A0xb0Eb1A0xb0Eb0'", F04_SensorType_Custom));
			Settings.Add(new Valralio_Device_Setting("Comp-LIN", F04_SensorType_Custom));
			Settings.Add(new Valralio_Device_Setting("Off", "'1A0xb0Eb1A0xb0Eb0'", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("Off", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("Off", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("1000", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("2500", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("64", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("Off", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("No", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("0", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("0", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("0", F05_SensorType_None));
			Settings.Add(new Valralio_Device_Setting("0", "'1A0xb0Eb1A0xb0Eb0'", F06_SetUnitSystem));
			Settings.Add(new Valralio_Device_Setting("0", F06_SetUnitSystem));
			Settings.Add(new Valralio_Device_Setting("0", "'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F04_SensorType_Custom));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F03_SensorType_Flag));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F07_DruckType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F09_TempType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F09_TempType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F11_FuellstandType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F13_RevMax));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F13_RevMax));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F14_Pulzanzahl));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F14_Pulzanzahl));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F16_EcuBaud));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F16_EcuBaud));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F17_FCS_Check_Status));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F17_FCS_Check_Status));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F18_EcuProtocol));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F18_EcuProtocol));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F19_ApplicationType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F19_ApplicationType));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F20_TuningPower));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F20_TuningPower));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F21_ManifoldPressureLimitMax));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F21_ManifoldPressureLimitMax));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F22_ManifoldPressureLimitMin));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F22_ManifoldPressureLimitMin));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F23_ChannelClass));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F27_CAN_ActiveResistor));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F27_CAN_ActiveResistor));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F28_CAN_BaudRate));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F28_CAN_BaudRate));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F29_RS232_BaudRate));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F29_RS232_BaudRate));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F30_LIN_Baud));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F30_LIN_Baud));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F33_AN3_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F33_AN3_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F37_AN7_Range));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F37_AN7_Range));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", F41_DI3_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F41_DI3_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F02_SensorType_Generic));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F03_SensorType_Flag));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F04_SensorType_Custom));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F31_AN1_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", F48_DI10_PullUp));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			Settings.Add(new Valralio_Device_Setting("'1A0xb0Eb1A0xb0Eb0'", 0));
			// These three entries use a four-argument form with integers after the text. Their
			// text uses a comma as the decimal mark and is stored as given, since nothing here
			// parses it.
			Settings.Add(new Valralio_Device_Setting("18,2", 0, 2, 2));
			Settings.Add(new Valralio_Device_Setting("121,8", 0, 2, 2));
			Settings.Add(new Valralio_Device_Setting("036,6", 0, 3, 3));
			// The Chas page is added first and so sits at index 0. It gets no page settings here,
			// and it is the page later read back as Pages_Selection[0] to seed Display_Pages.
			Pages_Selection.Add(new Display_Page("Chas", false, 1, true, "Dia", false));
			// num3 + 1 tracks the index of the page added most recently. Traced: Chas is index 0;
			// the first Mass page is index 1 while num3 is 0; the second Mass page is reached as
			// num3 + 2 = 2. num3 then becomes 2, so the next page is 3. After that, each num3++
			// before an Add keeps num3 + 1 equal to the new page's index, up to 8 for page 211.
			var num3 = 0;
			
            // Page 120's settings are added right after the page through Pages_Selection[num3 +
            // 1]. Adding another page in between would send them to the wrong page.
            Pages_Selection.Add(new Display_Page("Mass", false, 120, true, "Mass"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("DLEn", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("DLDs", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Zero", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("HLog", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("RmdT", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col1", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flg1", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flg2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("colH1", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flgH1", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("colH2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flgH2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("IgtA", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("IgtT", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("trnd", 0));
			// Page 121 is reached as num3 + 2 because num3 is only advanced after this page's
			// settings are added.
			Pages_Selection.Add(new Display_Page("Mass", false, 121, true, "Mass"));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("DLEn", 0));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("DLDs", 0));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("Zero", 0));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("HLog", 0));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("RmdT", 0));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("col1", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("flg1", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("col2", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("flg2", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("DLmm", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("Spd1", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("Spd2", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("colS", 1));
			((Display_Page)(Pages_Selection[num3 + 2])).Settings.Add(new Display_Page_Setting("min", 0));
			// num3 is now 2, so num3 + 1 = 3 is the index that page 122 takes on the next line.
			num3 += 2;
			Pages_Selection.Add(new Display_Page("Mass", false, 122, true, "Mass"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("DLog", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Tcol", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Tflg", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Scal", 0));
			// num3 becomes 3, lining num3 + 1 up with index 4 for page 123.
			num3++;
			Pages_Selection.Add(new Display_Page("Mass", false, 123, true, "Mass"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col1", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("ttl1", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("rng1", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("max1", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col2", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("ttl2", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("rng2", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("max2", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col3", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("ttl3", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("rng3", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("max3", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col4", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("ttl4", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("rng4", 1));
			// num3 becomes 4, so page 125 is reached at index 5.
			num3++;
			Pages_Selection.Add(new Display_Page("'1A0xb0Eb1A0xb0Eb0'", false, 125, true, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("DLEn", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("DLDs", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("IgtA", 0));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("col2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flg2", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("colH1", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("trnd", 0));
			num3++;
			Pages_Selection.Add(new Display_Page("'1A0xb0Eb1A0xb0Eb0'", true, 201, false, "'1A0xb0Eb1A0xb0Eb0'"));
			// Page 201 gets no settings, but num3 still has to advance past it; otherwise the
			// settings meant for page 210 would land on page 201.
			num3++;
			// Page 210 takes a text-valued Func setting followed by 32 settings, every one set to
			// 1.
			Pages_Selection.Add(new Display_Page("Para", true, 210, false, "Function-S", true));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Func", "ECU Calibration 1"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("n", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("U", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("St", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Zf", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("xx", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("xy", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("PKW", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Prj", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("MRe", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Sns", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Thr", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("ECC", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("flg", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Wat", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Air", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 1));
			// num3 becomes 7, so page 211 is written at index 8.
			num3++;
			// Page 211 repeats the Func setting and adds twelve settings in the three-argument
			// form, each with 2 as the middle value.
			Pages_Selection.Add(new Display_Page("'1A0xb0Eb1A0xb0Eb0'", true, 211, false, "'1A0xb0Eb1A0xb0Eb0'", true));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("Func", "ECU Calibration 1"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			((Display_Page)(Pages_Selection[num3 + 1])).Settings.Add(new Display_Page_Setting("'1A0xb0Eb1A0xb0Eb0'", 2, "'1A0xb0Eb1A0xb0Eb0'"));
			// A new Display_Page is built from the Chas entry at index 0 and becomes the first
			// entry of Display_Pages. Initialise_Display_Pages is called only after that, so it
			// runs with this entry already present.
			Display_Page item54=new Display_Page(((Display_Page)(Pages_Selection[0])));
			Display_Pages.Add(item54);
			Initialise_Display_Pages();
			// Every address from here up to ADDR_DISPLAY_DATA_REFR_FILT rises in order, so the gap
			// to the next address bounds each area's size. Parameter limits get 2048 bytes,
			// matching the 256 of DEVICE_display_channel_limits at 8 bytes each.
			ADDR_PARAMETER_LIMITS = 1600;
			// The 4096 bytes up to ADDR_PAGES_LIST match the 256 of DEVICE_display_gauge_labels at
			// 16 bytes each.
			ADDR_CHART_LABELS = 3648;
			// The 48 bytes up to ADDR_PAGE_NAMES give one byte to each of the 48 pages in
			// DEVICE_max_pages_number. The page names that follow take 624 bytes, which is 48 ×
			// 13.
			ADDR_PAGES_LIST = 7744;
			ADDR_PAGE_NAMES = 7792;
			ADDR_PAGES_TOTAL = 8416;
			ADDR_PAGES_CONFIG = 8432;
			ADDR_PAGES_CUSTOM_CONFIG = 11504;
			// The 240 bytes up to ADDR_REVIEW_GRAPH_FACTORS match the 20 of
			// DEVICE_review_datasets_number at 12 bytes each.
			ADDR_REVIEW_DATASETS = 16880;
			ADDR_REVIEW_GRAPH_FACTORS = 17120;
			ADDR_ECU_CAL_NAMES = 19168;
			ADDR_NOTES = 19360;
			// The 2000 bytes up to ADDR_ANALOGS match the 250 of DEVICE_settings_number at 8 bytes
			// each.
			ADDR_SETTINGS = 19872;
			ADDR_ANALOGS = 21872;
			ADDR_DIGITALS = 24176;
			ADDR_FREQUENCY = 24304;
			ADDR_AUX = 24688;
			ADDR_LEDS = 24720;
			ADDR_INTERNS = 24864;
			// The 16384 bytes from ADDR_CAN_RX to ADDR_CAN_SETUP match the 256 of
			// DEVICE_max_can_rx_items at 64 bytes each.
			ADDR_CAN_RX = 26144;
			ADDR_CAN_SETUP = 42528;
			// The 3072 bytes up to ADDR_CUSTOM_RS232 match the 32 of DEVICE_max_can_tx_messages at
			// 96 bytes each.
			ADDR_CAN_TX = 42656;
			// The custom RS232 and custom LIN areas are each 4096 bytes, matching their 128
			// receive items at 32 bytes each.
			ADDR_CUSTOM_RS232 = 45728;
			ADDR_CUSTOM_LIN = 49824;
			ADDR_RS232_SETUP = 53920;
			ADDR_MATH_CHANNELS = 53984;
			ADDR_MATH_1D_TABLES = 55520;
			ADDR_MATH_2D_TABLES = 56800;
			// The 2304 bytes up to ADDR_ALARMS_CUSTOM match the 16 custom flags at 144 bytes each.
			ADDR_FLAGS_CUSTOM = 58144;
			ADDR_ALARMS_CUSTOM = 60448;
			ADDR_CUSTOM_COLORS = 61984;
			ADDR_CAN_RS232_MODES = 62240;
			ADDR_ENG_LOG_PARAMETERS = 62256;
			ADDR_LOG_RATES_SETUP = 62384;
			ADDR_TRACK_DATA = 62896;
			ADDR_DISPLAY_DATA_REFR_FILT = 63296;
			// Every area listed above lies between ADDR_SETTINGS_RANGE_START and
			// ADDR_SETTINGS_RANGE_END, that is between 0 and 65536 (2 to the power 16). The last
			// of them, at 63296, leaves 2240 bytes before the end. File directory, performance and
			// options data all begin at the range end.
			ADDR_SETTINGS_RANGE_START = 0;
			ADDR_SETTINGS_RANGE_END = 65536;
			ADDR_FILE_DIRECTORY = 65536;
			ADDR_PERFORMANCE = 65536;
			// ADDR_ENGINE_LOG is 16384 bytes past 65536, and ADDR_INPUTS_CAL_DATA is another 8192
			// bytes past that. The engine log region therefore spans 8192 bytes.
			ADDR_ENGINE_LOG = 81920;
			ADDR_INPUTS_CAL_DATA = 90112;
			ADDR_OPTIONS = 65536;
			// These are offsets inside the engine log area. The datetime sits at 12, then the
			// odometer, four trips and engine hours follow at 16 to 36 in steps of 4.
			ADDR_ENGINE_LOG_OFFSET_ODO = 16;
			ADDR_ENGINE_LOG_OFFSET_TRIP1 = 20;
			ADDR_ENGINE_LOG_OFFSET_TRIP2 = 24;
			ADDR_ENGINE_LOG_OFFSET_TRIP3 = 28;
			ADDR_ENGINE_LOG_OFFSET_TRIP4 = 32;
			ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 36;
			ADDR_ENGINE_LOG_OFFSET_DATETIME = 12;
			// The alarms log runs from offset 48 to 4144, which is 4096 bytes, matching 512
			// entries at 8 bytes each as set by DEVICE_alarms_log_cnt. Its index follows at 4144
			// and the alarm accumulators at 4160.
			ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 48;
			ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 4144;
			// The 256 bytes from 4160 to 4416 match the 64 entries of DEVICE_alarms_log_accu at 4
			// bytes each. Max and min values then fill the 64 bytes up to the accumulator area at
			// 4480.
			ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 4160;
			DEVICE_alarms_log_cnt = 512;
			DEVICE_alarms_log_accu = 64;
			ADDR_ENGINE_LOG_OFFSET_MAXMIN = 4416;
			ADDR_ENGINE_LOG_OFFSET_ACCU = 4480;
			DEVICE_settings_number = 250;
			DEVICE_logbuffer_size = 256;
			// The empty index equals the buffer size, so it lies outside the valid positions 0 to
			// 255. Writing it into the static Data_Item.Logbuffer_empty_position makes it apply to
			// every Data_Item, and the next config object constructed overwrites it.
			DEVICE_logbuffer_empty_index = 256;
			Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position=(ushort)DEVICE_logbuffer_empty_index;
			DEVICE_flagbuffer_size = 256;
			DEVICE_display_channel_limits = 256;
			DEVICE_display_gauge_labels = 256;
			DEVICE_log_graph_factors = 0;
			DEVICE_max_pages_number = 48;
			DEVICE_max_custom_pages_number = 19;
			DEVICE_max_objects_in_custom_page = 32;
			DEVICE_realtime_layout_edit = true;
			// The custom pages area spans 11504 to 16880, which is 5376 bytes. At 272 bytes per
			// page that fits 19 pages, since 19 × 272 = 5168, matching
			// DEVICE_max_custom_pages_number. The page configuration area spans 8432 to 11504,
			// which is 3072 bytes, and at 64 bytes per page that gives exactly 48 pages, matching
			// DEVICE_max_pages_number.
			DEVICE_bytes_per_custom_page = 272;
			DEVICE_bytes_per_page_configuration = 64;
			DEVICE_bytes_per_page_setting = 2;
			DEVICE_review_datasets_number = 20;
			DEVICE_max_can_rx_items = 256;
			DEVICE_max_can_tx_messages = 32;
			DEVICE_max_rs232_rx_items = 128;
			DEVICE_max_lin_rx_items = 128;
			DEVICE_display_type = 2;
			// The screen is 800 by 480 pixels, given as a System.Drawing.Size.
			DEVICE_screen_size = new Size(800, 480);
			DEVICE_max_log_rate = 2;
			// Copied into the static Data_Item.max_log_rate in the same way as the empty
			// log-buffer index, so the value is shared across every Data_Item and the last config
			// built sets it.
			Valralio.DataTypes_v1.Data_Item.max_log_rate=(ushort)DEVICE_max_log_rate;
			// The switches from here to the end only record what the device supports; nothing in
			// this class reads them.
			DEVICE_variable_logging = true;
			DEVICE_has_variable_data_display_rates = true;
			DEVICE_has_display_data_filter = true;
			DEVICE_has_media_memory = true;
			DEVICE_Engine_Log = true;
			DEVICE_gps_laptiming_capable = true;
			DEVICE_realtime_clock_available = true;
			DEVICE_stream_realtime_channels = true;
			DEVICE_receive_simulation_channels = true;
			// 1073741824 bytes is 2 to the power 30, one GiB, and the L suffix makes the literal a
			// long. The device may hold up to 200 logging files.
			DEVICE_logging_memory_size = 1073741824L;
			DEVICE_logging_files_capacity = 200;
		}

		/// <summary>
		/// The static constructor assigns the function codes in order from 0 to 62. The instance
		/// constructor passes these codes to Valralio_Device_Setting, and they are read there as
		/// fields; because a static constructor always runs before the first instance, they are set
		/// by that time.
		/// </summary>
		static SDM_550_Config()
		{
			// Each code equals its F-number minus one; for example, F31_AN1_PullUp is 30 and
			// F63_ECU_Check_Status is 62.
			F01_SensorType_Calibration = 0;
			F02_SensorType_Generic = 1;
			F03_SensorType_Flag = 2;
			F04_SensorType_Custom = 3;
			F05_SensorType_None = 4;
			F06_SetUnitSystem = 5;
			F07_DruckType = 6;
			F08_DruckWertMax = 7;
			F09_TempType = 8;
			F10_TempWertMax = 9;
			F11_FuellstandType = 10;
			F12_FuellstandWertMax = 11;
			F13_RevMax = 12;
			F14_Pulzanzahl = 13;
			F15_PulzanzahlIgnitionOff = 14;
			F16_EcuBaud = 15;
			F17_FCS_Check_Status = 16;
			F18_EcuProtocol = 17;
			F19_ApplicationType = 18;
			F20_TuningPower = 19;
			F21_ManifoldPressureLimitMax = 20;
			F22_ManifoldPressureLimitMin = 21;
			F23_ChannelClass = 22;
			F24_EcuNumberCalibrations = 23;
			F25_LogDatarateidx = 24;
			F26_EcuNumberChannels = 25;
			F27_CAN_ActiveResistor = 26;
			F28_CAN_BaudRate = 27;
			F29_RS232_BaudRate = 28;
			F30_LIN_Baud = 29;
			F31_AN1_PullUp = 30;
			F32_AN2_PullUp = 31;
			F33_AN3_PullUp = 32;
			F34_AN4_PullUp = 33;
			F35_AN5_Range = 34;
			F36_AN6_Range = 35;
			F37_AN7_Range = 36;
			F38_AN8_Range = 37;
			F39_DI1_PullUp = 38;
			F40_DI2_PullUp = 39;
			F41_DI3_PullUp = 40;
			F42_DI4_PullUp = 41;
			F43_DI5_PullUp = 42;
			F44_DI6_PullUp = 43;
			F45_DI7_PullUp = 44;
			F46_DI8_PullUp = 45;
			F47_DI9_PullUp = 46;
			F48_DI10_PullUp = 47;
			F49_CustomPagesNumber = 48;
			F50_CustomTextNumber = 49;
			F51_SelectLayout = 50;
			F52_LoggingStartupSetting = 51;
			F53_DigitalInput1Setting = 52;
			F54_DigitalInput2Setting = 53;
			F55_DigitalInput3Setting = 54;
			F56_DigitalInput4Setting = 55;
			F57_DigitalInput5Setting = 56;
			F58_DigitalInput6Setting = 57;
			F59_DigitalInput7Setting = 58;
			F60_DigitalInput8Setting = 59;
			F61_DigitalInput9Setting = 60;
			F62_DigitalInput10Setting = 61;
			F63_ECU_Check_Status = 62;
			// Holds 63 names, twelve rows of five plus three, one for each code from 0 to 62, so
			// every F-code is a valid index into this array.
			functionnames = new string[]
			{
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'",
				"'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'", "'1A0xb0Eb1A0xb0Eb0'"
			};
		}

		/// <summary>
		/// Each code is stored as a byte, which holds 0 to 255, so the highest code, 62, fits. The
		/// fields are private, so other classes see these numbers only through the settings this
		/// class builds.
		/// </summary>
		private static byte F01_SensorType_Calibration;

		private static byte F02_SensorType_Generic;

		private static byte F03_SensorType_Flag;

		private static byte F04_SensorType_Custom;

		private static byte F05_SensorType_None;

		private static byte F06_SetUnitSystem;

		private static byte F07_DruckType;

		private static byte F08_DruckWertMax;

		private static byte F09_TempType;

		private static byte F10_TempWertMax;

		private static byte F11_FuellstandType;

		private static byte F12_FuellstandWertMax;

		private static byte F13_RevMax;

		private static byte F14_Pulzanzahl;

		private static byte F15_PulzanzahlIgnitionOff;

		private static byte F16_EcuBaud;

		private static byte F17_FCS_Check_Status;

		private static byte F18_EcuProtocol;

		private static byte F19_ApplicationType;

		private static byte F20_TuningPower;

		private static byte F21_ManifoldPressureLimitMax;

		private static byte F22_ManifoldPressureLimitMin;

		private static byte F23_ChannelClass;

		private static byte F24_EcuNumberCalibrations;

		private static byte F25_LogDatarateidx;

		private static byte F26_EcuNumberChannels;

		private static byte F27_CAN_ActiveResistor;

		private static byte F28_CAN_BaudRate;

		private static byte F29_RS232_BaudRate;

		private static byte F30_LIN_Baud;

		private static byte F31_AN1_PullUp;

		private static byte F32_AN2_PullUp;

		private static byte F33_AN3_PullUp;

		private static byte F34_AN4_PullUp;

		private static byte F35_AN5_Range;

		private static byte F36_AN6_Range;

		private static byte F37_AN7_Range;

		private static byte F38_AN8_Range;

		private static byte F39_DI1_PullUp;

		private static byte F40_DI2_PullUp;

		private static byte F41_DI3_PullUp;

		private static byte F42_DI4_PullUp;

		private static byte F43_DI5_PullUp;

		private static byte F44_DI6_PullUp;

		private static byte F45_DI7_PullUp;

		private static byte F46_DI8_PullUp;

		private static byte F47_DI9_PullUp;

		private static byte F48_DI10_PullUp;

		private static byte F49_CustomPagesNumber;

		private static byte F50_CustomTextNumber;

		private static byte F51_SelectLayout;

		private static byte F52_LoggingStartupSetting;

		private static byte F53_DigitalInput1Setting;

		private static byte F54_DigitalInput2Setting;

		private static byte F55_DigitalInput3Setting;

		private static byte F56_DigitalInput4Setting;

		private static byte F57_DigitalInput5Setting;

		private static byte F58_DigitalInput6Setting;

		private static byte F59_DigitalInput7Setting;

		private static byte F60_DigitalInput8Setting;

		private static byte F61_DigitalInput9Setting;

		private static byte F62_DigitalInput10Setting;

		private static byte F63_ECU_Check_Status;

		/// <summary>
		/// Public and static, so the name table belongs to the class rather than to each config
		/// object. The static constructor fills it once.
		/// </summary>
		public static string[] functionnames;
	}
}
