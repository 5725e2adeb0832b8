/*
 * Describes one device model by filling the members inherited from Valralio_Config, and all of the
 * work happens in the constructor. It sets the type identifiers and runs two inherited setup
 * helpers. Then it appends the model's buses, protocol templates, inputs, outputs, internal
 * channels, flags, math channels, settings and display pages, and finally assigns the memory
 * address map and capacity limits. Order matters in a few places. Each bus must exist before its
 * templates are added through an index. Each page is filled through a running index that must
 * match its list position. The page catalogue is complete before its first entry seeds
 * Display_Pages and Initialise_Display_Pages runs.
 */
using System;
using Valralio.SDM_V1;
using Valralio.DataTypes_v1;
using Valralio.Domain;

namespace Valralio.SDM_V1
{
	/// <summary>
	/// Adds nothing but a constructor and the static group numbers. Every list and value written
	/// below is an inherited member, so code reading this object through Valralio_Config sees this
	/// model's layout once the constructor has returned.
	/// </summary>
	public class SDM_500_Config : Valralio_Config
	{
		/// <summary>
		/// Group numbers 0 to 18 passed to Valralio_Device_Setting below; groups from 22 upward are
		/// passed as plain literals instead.
		/// </summary>
		private static byte group0 = 0;
		/// <summary>
		/// These group fields are static and not readonly, so all instances share them. The
		/// constructor only reads them, but changing one would move every setting that passes it,
		/// for every instance built afterwards.
		/// </summary>
		private static byte group1 = 1;
		private static byte group2 = 2;
		private static byte group3 = 3;
		private static byte group4 = 4;
		private static byte group5 = 5;
		private static byte group6 = 6;
		private static byte group7 = 7;
		private static byte group8 = 8;
		private static byte group9 = 9;
		private static byte group10 = 10;
		private static byte group11 = 11;
		private static byte group12 = 12;
		private static byte group13 = 13;
		private static byte group14 = 14;
		private static byte group15 = 15;
		private static byte group16 = 16;
		private static byte group17 = 17;
		private static byte group18 = 18;

		/// <summary>
		/// The base constructor runs before this body, as C# requires. Every step here calls Add on
		/// an inherited list, so those lists must already exist when this body starts. Entries are
		/// only ever appended, so their final positions are those of the base-class entries, then
		/// the entries added by the helper calls, then the ones below, in call order.
		/// </summary>
		public SDM_500_Config()
		{
			// device_type takes the base class constant for this model, and device_type_str is the
			// matching text form.
			device_type = DEVICE_TYPE_SDM500;
			device_type_str = "SDM-500";
			// Called before anything is appended here, so whatever it adds to the shared lists
			// comes ahead of the entries below and shifts their positions.
			Add_SDM300500_Functions();

			// 0x40 is 64, so each note buffer holds 64 chars, and the runtime fills a new char
			// array with '\0'. Two separate arrays are made so that writing into one note never
			// changes the other.
			char[] chr = new char[0x40];
			char[] chr2 = new char[0x40];
			// Notes gets exactly two slots here, in this order. Note 0 is chr and note 1 is chr2.
			Notes.Add(chr);
			Notes.Add(chr2);
			// Inherited helper, called with true; it runs after the notes are added and before any
			// bus is created.
			Add_CustomColors_Options(true);

			// First CAN bus, hardware port 1. Of the two buses it is the only one that sets
			// supports_obd.
			CAN_Protocol cAN_Protocol = new CAN_Protocol();
			cAN_Protocol.hardware.CAN_Port = 1;
			// CAN frames use 11-bit standard or 29-bit extended identifiers. Both ports set this
			// option, as well as the message filter and decoding-mode options.
			cAN_Protocol.hardware.OPTION_11_or_29_bit_tx_mode = true;
			cAN_Protocol.hardware.OPTION_MSG_Filter = true;
			cAN_Protocol.hardware.OPTION_Decoding_Modes = true;
			cAN_Protocol.hardware.OPTION_software_controlled_termination = false;
			cAN_Protocol.supports_obd = true;

			// Second CAN bus, hardware port 2, with the same four hardware options as port 1.
			// supports_obd is left at whatever the CAN_Protocol constructor gives it.
			CAN_Protocol cAN_Protocol2 = new CAN_Protocol();
			cAN_Protocol2.hardware.CAN_Port = 2;
			cAN_Protocol2.hardware.OPTION_11_or_29_bit_tx_mode = true;
			cAN_Protocol2.hardware.OPTION_MSG_Filter = true;
			cAN_Protocol2.hardware.OPTION_Decoding_Modes = true;
			cAN_Protocol2.hardware.OPTION_software_controlled_termination = false;

			// The Add order fixes the indices the template lines rely on: CAN_Buses[0] is port 1
			// and CAN_Buses[1] is port 2. Each template line casts the element back to
			// CAN_Protocol to reach protocol_templates. The second template argument is not the
			// position in the list, and it is numbered per bus. For example, "Generic PWM Input"
			// is added with 21 on bus 0 but with 1 on bus 1, and on bus 0 the entry at position 1
			// carries 0xFF while position 2 carries 1.
			CAN_Buses.Add(cAN_Protocol);
			CAN_Buses.Add(cAN_Protocol2);
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM CAN Dash", 0));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEMnet EGT-8", 0xFF));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM GPS Range", 1));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM OCTANE Sensor", 2));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEMnet Wideband", 3));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Sensors", 4));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Power Module", 5));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Flame", 7));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Sequential Gear", 8));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM Clutch Pressure", 9));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM EMS", 10));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM CD7 & CD9 Primary", 11));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM CD7 & CD9 Secondary", 12));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM VDM Inverters", 13));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CanCommand Broadcast", 14));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("CanCommand Dash", 15));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Crank/Cam-Hub", 16));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DoddWare LaNet", 17));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("DIYAutoTune SCT Flashers", 18));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Flyin' Miata", 20));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Generic PWM Input", 21));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Generic Digital Input", 22));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech CAN", 23));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech Elite (High Pri)", 24));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech Elite (Low Pri)", 25));
			((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech NSP", 26));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEM CAN Dash", 0));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("AEMnet EGT-8", 0xFF));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("PWM_Input_1_CN2", 2));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("BossaNova ECUs", 4));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("CDL2 DMS Digital Input", 5));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("CDL2 DMS Pulse Input", 3));
			((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("Generic PWM Input", 1));
			// Only one RS232 bus, on hardware port 1, so every RS232 template below goes to
			// RS232_Buses[0].
			RS232_Protocol rS232_Protocol = new RS232_Protocol();
			rS232_Protocol.hardware.RS232_Port = 1;
			// The bus has to be in the list before the cast-and-add lines below index it. Here too
			// the template numbers are not in list order; the first three entries carry 0, 0xFF
			// and 2.
			RS232_Buses.Add(rS232_Protocol);
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM CAN Dash", 0));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEMnet EGT-8", 0xFF));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM OCTANE Sensor", 2));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("AEM Sequential Shifter", 1));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Autologic Speedo 3", 7));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("BorgeIgnite", 10));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Breadboard Electronics VIC-N", 6));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("B.E. MC700_Kaye_LK16", 4));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Blip Box", 5));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CR4", 8));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("CR5", 9));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Dodd Ware LaNet", 11));
			((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("EO-Midget", 3));
			// Two analog inputs. Input 1 is on pin 11 and input 2 is on pin 10, and both report a
			// pull-up as available.
			AN_Inputs.Add(new ANALOG_Input
			{
				pin = 11,
				input_number = 1,
				pull_up_available = 1
			});
			AN_Inputs.Add(new ANALOG_Input
			{
				pin = 10,
				input_number = 2,
				pull_up_available = 1
			});
			// The digital inputs reuse pins 11 and 10, so each of those pins is offered both as an
			// analog and as a digital input. A third digital input, on pin 13, has
			// pull_up_available set to 0.
			DI_Inputs.Add(new DIGITAL_Input
			{
				pin = 11,
				input_number = 1,
				pull_up_available = 1
			});
			DI_Inputs.Add(new DIGITAL_Input
			{
				pin = 10,
				input_number = 2,
				pull_up_available = 1
			});
			// Pin 13 is used again by frequency input 2 below.
			DI_Inputs.Add(new DIGITAL_Input
			{
				pin = 13,
				input_number = 3,
				pull_up_available = 0
			});
			// Pin 11 also serves as frequency input 1, so this single pin appears in three input
			// lists. pulse_division_values and pulse_division_text_values are matched by index: a
			// stored value of 0 is shown as "1" and a value of 1 as "2". The two arrays must stay
			// the same length and in step.
			FREQ_Inputs.Add(new FREQUENCY_Input
			{
				pin = 11,
				input_number = 1,
				pull_up_option = 0,
				pull_up_enabled = 0,
				pulse_division_option = true,
				pulse_division_values = new byte[2] { 0, 1 },
				pulse_division_text_values = new string[2] { "1", "2" }
			});
			// Frequency input 2 does not set pulse_division_option or its arrays, so they keep the
			// FREQUENCY_Input defaults.
			FREQ_Inputs.Add(new FREQUENCY_Input
			{
				pin = 13,
				input_number = 2,
				pull_up_option = 0,
				pull_up_enabled = 1
			});
			// Two auxiliary outputs on pins 21 and 22, both created with is_high_side false.
			AUX_Outputs.Add(new AUX_Output
			{
				output_number = 1,
				pin = 21,
				is_high_side = false
			});
			AUX_Outputs.Add(new AUX_Output
			{
				output_number = 2,
				pin = 22,
				is_high_side = false
			});
			// Running id for the internal channels. Each num++ passes the current value and then
			// adds one, so ids follow list order except where a literal id is given.
			int num = 0;

			// First entry gets id 0, and the following entries get 1 to 7 up to "Injector duty
			// cycle". Every entry passes its name twice with identical text. The two trailing
			// numbers vary per channel and are passed unchanged.
			INT_Channels.Add(new INTERN_Channel(num++, "Engine oil pressure", "Engine oil pressure", 0, 24, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Volts supply", "Volts supply", 0, 0, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Air fuel ratio (NB)", "Air fuel ratio (NB)", 0, 119, 2));
			INT_Channels.Add(new INTERN_Channel(num++, "Air fuel ratio (WB 1)", "Air fuel ratio (WB 1)", 0, 119, 2));
			INT_Channels.Add(new INTERN_Channel(num++, "Air fuel ratio (WB 2)", "Air fuel ratio (WB 2)", 0, 118, 2));
			INT_Channels.Add(new INTERN_Channel(num++, "Line pressure", "Line pressure", 0, 128, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Knock count", "Knock count", 0, 48, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Injector duty cycle", "Injector duty cycle", 0, 48, 0));
			// These two entries use the fixed ids 0x21 (33) and 0x22 (34) instead of num++, so num
			// does not advance. "Injector duty cycle" gets 7 and "Fuel level" just after gets 8.
			INT_Channels.Add(new INTERN_Channel(0x21, "Fuel pump duty cycle", "Fuel pump duty cycle", 0, 46, 0));
			INT_Channels.Add(new INTERN_Channel(0x22, "Waste gate duty cycle", "Waste gate duty cycle", 0, 46, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Fuel level", "Fuel level", 0, 0, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Ignition dwell time", "Ignition dwell time", 0, 29, 1));
			INT_Channels.Add(new INTERN_Channel(num++, "Transient Throttle Position", "Transient Throttle Position", 0, 19, 3));
			INT_Channels.Add(new INTERN_Channel(num++, "AGS2 blade position", "AGS2 blade position", 0, 29, 1));
			INT_Channels.Add(new INTERN_Channel(num++, "Idle air position", "Idle air position", 0, 0, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Ignition advance", "Ignition advance", 0, 29, 4));
			// A named argument in first place compiles only when it is also in its positional
			// slot, so this picks an overload whose first parameter is isobsolete. The two
			// throttle position entries are marked obsolete but still use ids 14 and 15. Because
			// ids come from position, deleting either entry would renumber every later channel;
			// for example, "Primary throttle target" would drop from 16 to 15.
			INT_Channels.Add(new INTERN_Channel(isobsolete: true, num++, "Primary throttle position", "Primary throttle position", 0, 13, 0));
			INT_Channels.Add(new INTERN_Channel(isobsolete: true, num++, "Secondary throttle position", "Secondary throttle position", 0, 13, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Primary throttle target", "Primary throttle target", 0, 13, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Primary throttle error", "Primary throttle error", 0, 32, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Secondary throttle target", "Secondary throttle target", 0, 32, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "Secondary throttle error", "Secondary throttle error", 0, 32, 0));
			INT_Channels.Add(new INTERN_Channel(num++, "TPS Ratio Percent", "TPS Ratio Percent", 0, 29, 1));
			INT_Channels.Add(new INTERN_Channel(num++, "Wastegate overboost gain", "Wastegate overboost gain", 0, 45, 0));
			// The last entry gets id 22 and leaves num at 23. The list now holds 25 entries from
			// this block, with ids 0 to 22 plus 33 and 34.
			INT_Channels.Add(new INTERN_Channel(num++, "Wastegate closed loop boost gain", "Wastegate closed loop boost gain", 0, 44, 0));

			// Passing by ref lets the helper replace the INT_Flags reference itself, not only its
			// contents. C# allows ref only on a field or variable, so INT_Flags cannot be a
			// property.
			Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);

			// Eight math channel slots, each built with the default constructor. Their count is
			// fixed by these eight calls.
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());
			MATH_Channels.Add(new MATH_Channel());

			// Custom Flags
			for (int i = 0; i < 16; i++)
			{
				// Math.Pow returns a double, which is cast to ushort. For i from 0 to 15 this
				// gives 1, 2, 4, up to 32768, so each custom flag holds one distinct bit of a
				// 16-bit value. A 17th flag would need 65536, which is above ushort's maximum of
				// 65535. Every flag is created with DTYPEV1.INTERN.
				CUSTOM_Flag cf = new CUSTOM_Flag((ushort)Math.Pow(2, i), DTYPEV1.INTERN);
				FLAGS_Custom.Add(cf);
			}

			// This block appends 134 settings. Names such as "Source", "Function", "Hyst" and
			// "Input 1" occur several times, so only the position tells two entries apart, and
			// inserting one moves every later entry. This first call passes the literal 0, which
			// equals group0. Two constructor forms are used: (name, group) and (name, second text,
			// group).
			Settings.Add(new Valralio_Device_Setting("Logging & Display", 0));
			// group1 is used by the seven settings from "Channel format" to "SDM Control", and
			// again by "Input 5" much further down.
			Settings.Add(new Valralio_Device_Setting("Channel format", group1));
			Settings.Add(new Valralio_Device_Setting("Gear change rpm", group1));
			Settings.Add(new Valralio_Device_Setting("Alarm resume engine speed", group1));
			Settings.Add(new Valralio_Device_Setting("Logging mode", group1));
			Settings.Add(new Valralio_Device_Setting("SDM Identifier", group1));
			Settings.Add(new Valralio_Device_Setting("Units ID", group1));
			Settings.Add(new Valralio_Device_Setting("Demo mode", group1));
			Settings.Add(new Valralio_Device_Setting("SDM Control", group1));
			// Three-argument form. The second text is passed as written, and the same second texts
			// recur across many entries, such as "Pageflip Set", "Oil level" and "Pulse Inputs".
			Settings.Add(new Valralio_Device_Setting("System", "Hardware Info", 0));
			Settings.Add(new Valralio_Device_Setting("Status", 0));
			Settings.Add(new Valralio_Device_Setting("Pre Alarms pressure", "Pageflip Set", 0));
			Settings.Add(new Valralio_Device_Setting("Full lock response", "Oil level", 0));
			Settings.Add(new Valralio_Device_Setting("Start delay timer", "Oil level", 0));
			Settings.Add(new Valralio_Device_Setting("Ignition Position", 0));
			Settings.Add(new Valralio_Device_Setting("Airspeed(mph)", 0));
			Settings.Add(new Valralio_Device_Setting("Port1 Type", 0));
			Settings.Add(new Valralio_Device_Setting("Port1 Resend", 0));
			Settings.Add(new Valralio_Device_Setting("Port2 Type", 0));
			Settings.Add(new Valralio_Device_Setting("Port2 Resend", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 Mode", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 Protocol", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 Baud", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 EXT RX", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 EXT RX Mode", 0));
			Settings.Add(new Valralio_Device_Setting("CAN1 Resend", 0));
			Settings.Add(new Valralio_Device_Setting("CAN2 Mode", 0));
			Settings.Add(new Valralio_Device_Setting("CAN2 Protocol", 0));
			Settings.Add(new Valralio_Device_Setting("CAN2 Baud", 0));
			Settings.Add(new Valralio_Device_Setting("CAN2 Term Resistor", 0));
			// The second text of an entry can be the name of another entry; here "CAN2 Resend"
			// carries "CAN1 Baud".
			Settings.Add(new Valralio_Device_Setting("CAN2 Resend", "CAN1 Baud", 0));
			Settings.Add(new Valralio_Device_Setting("Units", "Channels", 0));
			Settings.Add(new Valralio_Device_Setting("Display", 0));
			Settings.Add(new Valralio_Device_Setting("Brightness", 0));
			Settings.Add(new Valralio_Device_Setting("Brightness PWM Mode", 0));
			Settings.Add(new Valralio_Device_Setting("Invert backlight PWM", 0));
			Settings.Add(new Valralio_Device_Setting("Low voltage LED alarm", "Pageflip Set", 0));
			Settings.Add(new Valralio_Device_Setting("Low voltage LED threshold", 0));
			Settings.Add(new Valralio_Device_Setting("Backlight Always On", 0));
			// "Auxiliary Output" and "Aux Output 1" share group3. "Aux Output 2" then starts
			// group4, which the next ten entries also use, up to "Send GPS Latitude ID".
			Settings.Add(new Valralio_Device_Setting("Auxiliary Output", "Pageflip Set", group3));
			Settings.Add(new Valralio_Device_Setting("Aux Output 1", group3));
			Settings.Add(new Valralio_Device_Setting("Aux Output 2", "Pageflip Set", group4));
			Settings.Add(new Valralio_Device_Setting("Shiftlights", group4));
			Settings.Add(new Valralio_Device_Setting("Send LowRes RPM Type", group4));
			Settings.Add(new Valralio_Device_Setting("Send LowRes RPM Source", group4));
			Settings.Add(new Valralio_Device_Setting("Send Speed ID", group4));
			Settings.Add(new Valralio_Device_Setting("Send Speed Source", group4));
			Settings.Add(new Valralio_Device_Setting("Send RPM ID", group4));
			Settings.Add(new Valralio_Device_Setting("Send RPM Source", group4));
			Settings.Add(new Valralio_Device_Setting("Send Water Temp ID", group4));
			Settings.Add(new Valralio_Device_Setting("Send Water Temp Source", group4));
			Settings.Add(new Valralio_Device_Setting("Send GPS Latitude ID", group4));
			Settings.Add(new Valralio_Device_Setting("Send GPS Longitude ID", "Pageflip Set", group5));
			Settings.Add(new Valralio_Device_Setting("Send GPS Position Interval", group5));
			Settings.Add(new Valralio_Device_Setting("Send SDM Datetime ID", "Pageflip Set", group6));
			// Group numbers do not have to rise with list position. After group6 at "Send SDM
			// Datetime ID", these two entries go back to group3 and group2.
			Settings.Add(new Valralio_Device_Setting("CAN Export Clock Format", group3));
			Settings.Add(new Valralio_Device_Setting("CAN Export Millisecond Format", group2));
			// "Channels" goes back to group 0 before the analog input entries begin group6.
			Settings.Add(new Valralio_Device_Setting("Channels", 0));
			Settings.Add(new Valralio_Device_Setting("Analog Inputs", group6));
			Settings.Add(new Valralio_Device_Setting("Input 1", group6));
			Settings.Add(new Valralio_Device_Setting("Source", group6));
			Settings.Add(new Valralio_Device_Setting("Function", group6));
			Settings.Add(new Valralio_Device_Setting("Response time", group6));
			Settings.Add(new Valralio_Device_Setting("Pull up", group6));
			Settings.Add(new Valralio_Device_Setting("Hyst", group6));
			Settings.Add(new Valralio_Device_Setting("Input 8", group6));
			Settings.Add(new Valralio_Device_Setting("Source", group6));
			Settings.Add(new Valralio_Device_Setting("Function", "Pageflip Set", group7));
			Settings.Add(new Valralio_Device_Setting("Response time", group7));
			// This entry moves to group8 without a second text, so a new group number does not
			// depend on the three-argument form.
			Settings.Add(new Valralio_Device_Setting("Pull up", group8));
			Settings.Add(new Valralio_Device_Setting("Hyst", "Pageflip Set", group9));
			Settings.Add(new Valralio_Device_Setting("Digital Inputs", group9));
			Settings.Add(new Valralio_Device_Setting("Input 1", "Pageflip Set", group10));
			Settings.Add(new Valralio_Device_Setting("Source", group10));
			Settings.Add(new Valralio_Device_Setting("Function", 0));
			Settings.Add(new Valralio_Device_Setting("Response time", "Pageflip Set", group11));
			Settings.Add(new Valralio_Device_Setting("Pull up", group11));
			Settings.Add(new Valralio_Device_Setting("Pull down", "Pageflip Set", group12));
			Settings.Add(new Valralio_Device_Setting("Hyst", group12));
			Settings.Add(new Valralio_Device_Setting("Input 8", "Pageflip Set", group13));
			Settings.Add(new Valralio_Device_Setting("Source", group13));
			Settings.Add(new Valralio_Device_Setting("Function", "Pageflip Set", group14));
			Settings.Add(new Valralio_Device_Setting("Response time", group14));
			Settings.Add(new Valralio_Device_Setting("Pull up", "Pageflip Set", group15));
			Settings.Add(new Valralio_Device_Setting("Hyst", group15));
			Settings.Add(new Valralio_Device_Setting("Pulse Inputs", "Pageflip Set", group16));
			Settings.Add(new Valralio_Device_Setting("Input 1", group16));
			Settings.Add(new Valralio_Device_Setting("Source", "Pageflip Set", group17));
			Settings.Add(new Valralio_Device_Setting("Function", group17));
			Settings.Add(new Valralio_Device_Setting("Input type", "Pageflip Set", group18));
			// From here on, the groups are passed as literals (22 to 25, then 32 and 36) instead
			// of through the static fields. They reach the same group parameter.
			Settings.Add(new Valralio_Device_Setting("Pull up", "Pageflip Set", 22));
			Settings.Add(new Valralio_Device_Setting("Response time", 22));
			Settings.Add(new Valralio_Device_Setting("Multiplier", "Pageflip Set", 23));
			Settings.Add(new Valralio_Device_Setting("Divisor", 23));
			Settings.Add(new Valralio_Device_Setting("Hyst", "Pageflip Set", 24));
			Settings.Add(new Valralio_Device_Setting("Input 8", 24));
			Settings.Add(new Valralio_Device_Setting("Source", "Pageflip Set", 25));
			Settings.Add(new Valralio_Device_Setting("Function", 25));
			// A run of entries with group 0 follows, some carrying second texts such as "Pulse
			// Inputs", "Port1 Baud" or "Port2 Baud".
			Settings.Add(new Valralio_Device_Setting("Input type", "Pageflip Set", 0));
			Settings.Add(new Valralio_Device_Setting("Pull up", "Pulse Inputs", 0));
			Settings.Add(new Valralio_Device_Setting("Response time", 0));
			Settings.Add(new Valralio_Device_Setting("Multiplier", 0));
			Settings.Add(new Valralio_Device_Setting("Divisor", "Pageflip Set", 32));
			Settings.Add(new Valralio_Device_Setting("Hyst", 32));
			Settings.Add(new Valralio_Device_Setting("Aux Outputs", "Pageflip Set", 36));
			Settings.Add(new Valralio_Device_Setting("PWM Input", 36));
			Settings.Add(new Valralio_Device_Setting("Input 1", 0));
			Settings.Add(new Valralio_Device_Setting("Source", "Pulse Inputs", 0));
			Settings.Add(new Valralio_Device_Setting("Function", "Pulse Inputs", 0));
			Settings.Add(new Valralio_Device_Setting("Output type", "Pulse Inputs", 0));
			Settings.Add(new Valralio_Device_Setting("Input 2", 0));
			Settings.Add(new Valralio_Device_Setting("Source", 0));
			Settings.Add(new Valralio_Device_Setting("Function", "Port1 Baud", 0));
			Settings.Add(new Valralio_Device_Setting("Output type", 0));
			Settings.Add(new Valralio_Device_Setting("Input 3", 0));
			Settings.Add(new Valralio_Device_Setting("Source", 0));
			Settings.Add(new Valralio_Device_Setting("Function", "Pageflip Set", 0));
			Settings.Add(new Valralio_Device_Setting("Output type", "Port2 Baud", 0));
			Settings.Add(new Valralio_Device_Setting("Input 4", "Pulse Inputs", 0));
			Settings.Add(new Valralio_Device_Setting("Source", "Freqency Meas", 0));
			Settings.Add(new Valralio_Device_Setting("Function", 0));
			Settings.Add(new Valralio_Device_Setting("Output type", 0));
			// group1, group2 and group3 are reused here, and the next two entries jump to 26 and
			// 43. Any group number can appear anywhere in the list.
			Settings.Add(new Valralio_Device_Setting("Input 5", group1));
			Settings.Add(new Valralio_Device_Setting("Source", group2));
			Settings.Add(new Valralio_Device_Setting("Function", group3));
			Settings.Add(new Valralio_Device_Setting("Output type", 26));
			Settings.Add(new Valralio_Device_Setting("Input 6", 43));
			Settings.Add(new Valralio_Device_Setting("Source", "Freqency Meas", 0));
			Settings.Add(new Valralio_Device_Setting("Function", "Freqency Meas", 0));
			Settings.Add(new Valralio_Device_Setting("Output type", "Freqency Meas", 0));
			Settings.Add(new Valralio_Device_Setting("Input 7", 0));
			Settings.Add(new Valralio_Device_Setting("Source", 0));
			Settings.Add(new Valralio_Device_Setting("Function", 0));
			// Last of the 134 settings. It carries the second text "Freqency Meas" spelled as in
			// the three entries before it, so a match on that text has to use this exact spelling.
			Settings.Add(new Valralio_Device_Setting("Output type", "Freqency Meas", 0));

			// Pages_Selection is the catalogue that pages are picked from. Inside this class the
			// simple name Display_Pages binds to the inherited member, so the page types are
			// spelled with the full namespace path. The arguments are the name, isclickable, a
			// number, editable, a title and, optionally, hasadvanced; the number is not the list
			// position. Index 0 is this page and gets no settings here.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("General Settings", isclickable: false, 151, editable: true, "General", hasadvanced: false));
			// dps holds the index of the page being filled. Each Display_Page_Setting line writes
			// to Pages_Selection[dps], so dps must equal the index of the page just added. An Add
			// without its dps++, or an extra dps++, would send every later setting to the wrong
			// page.
			int dps = 1;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("System", isclickable: false, 0, editable: true, "System"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Oil Level", "Fuel Level"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Ignition Position", "Options"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Status", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Hardware Info", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Pre Alarms pressure", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Full lock response", "Prealarm Start Delay"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Start delay timer", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 8", "Prealarm Start Delay"));
			// Moves dps to 2 before "Comms" is added. That page is created with the number 1,
			// which shows once more that the number and the index differ.
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Comms", isclickable: false, 1, editable: true, "Comms"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port1 Type", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port1 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port2 Type", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port2 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN1 Mode", 0));
			dps++;
			// "Display" is at index 3 and passes the number 2. Its settings mix int values with
			// the names of Comms entries.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Display", isclickable: false, 2, editable: true, "Display"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port1 Type", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port1 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Brightness", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Brightness PWM Mode", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port2 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN1 Mode", 0));
			dps++;
			// "Data" is at index 4. Its settings take either an int or a second string as their
			// second argument; for example, "Oil Level" is given "Fuel Level".
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Data", isclickable: false, 3, editable: true, "Data"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Oil Level", "Fuel Level"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Ignition Position", "Options"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Status", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Hardware Info", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Channels", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Shiftlights", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Gear change rpm", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Alarm resume engine speed", 0));
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Page 4", isclickable: false, 4, editable: true, "Page 4"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Oil Level", "Fuel Level"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Ignition Position", "Options"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Status", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Hardware Info", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port2 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN1 Mode", 0));
			dps++;
			// "Page 5" at index 6 gets four settings with placeholder names.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Page 5", isclickable: false, 5, editable: true, "Page 5"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 1", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Status", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Hardware Info", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 4", 0));
			dps++;
			// "Page 15" at index 7 passes the number 15. Its nine settings "Setting 1" to "Setting
			// 9" are all given 0.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Page 15", isclickable: false, 15, editable: true, "Page 15"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 1", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 2", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 3", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 4", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 5", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 6", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 7", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 8", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 9", 0));
			dps++;
			// "Custom Comms" is at index 8 with the number 12. All 18 of its settings pass 1.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Custom Comms", isclickable: false, 12, editable: true, "Custom Comms"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN RX", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("RS232 Recieve", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Internal", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Frequency", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channels", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Interrupts", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Alarms", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Logging", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Settings IDs", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Display Pages", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Flags and Alarms", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 13", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 14", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 15", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 16", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 17", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 18", 1));
			dps++;
			// "Page 9" at index 9 gives its 18 settings 1 or 0. Every third one, starting with
			// "Setting 3", gets 0.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Page 9", isclickable: false, 9, editable: true, "Page 9"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 1", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 2", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 3", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 4", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 5", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 6", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 7", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 8", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 9", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 10", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 11", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 12", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 13", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 14", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 15", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 16", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 17", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 18", 0));
			dps++;
			// "SDM Outputs" at index 10 is the only page created with both isclickable and
			// editable set to true. It gets no settings, so the next dps++ follows right away.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("SDM Outputs", isclickable: true, 60, editable: true, "SDM Outputs"));
			dps++;
			// "Shiftlights" at index 11 is clickable and not editable. From "SL9" onward, entries
			// alternate between the int 1 and the shared SDM300500_Icons_Names from
			// Valralio_Config, one of the three kinds of second argument the setting constructor
			// is given.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Shiftlights", isclickable: true, 51, editable: false, "Shiftlights"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Shiftlights", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Hardware Info", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Port2 Resend", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN1 Mode", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL10", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL9", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL8", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL7", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL6", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL5", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL4", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL3", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL2", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("SL1", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 15", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 16", Valralio_Config.SDM300500_Icons_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 17", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 18", 1));
			dps++;
			// "CAN TX" at index 12 has 18 settings. From "Message Type 1", every third entry
			// passes ButtonCANTX_MSG_Names and the others pass 1.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN TX", isclickable: false, 52, editable: true, "CAN TX"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Module Count", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Detect AEM", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 1", Valralio_Config.ButtonCANTX_MSG_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 1", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 2", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 2", Valralio_Config.ButtonCANTX_MSG_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 3", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 3", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 4", Valralio_Config.ButtonCANTX_MSG_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 4", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 5", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 5", Valralio_Config.ButtonCANTX_MSG_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 6", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 6", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 7", Valralio_Config.ButtonCANTX_MSG_Names));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 7", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Message Type 8", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN TX Enable 8", Valralio_Config.ButtonCANTX_MSG_Names));
			dps++;
			// Indices 13 to 15 ("CAN Export", "CAN TX Messages", "CAN Controller") are clickable,
			// not editable, and get no settings.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN Export", isclickable: true, 16, editable: false, "CAN Export"));
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN TX Messages", isclickable: true, 201, editable: false, "CAN TX Messages"));
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("CAN Controller", isclickable: true, 22, editable: false, "CAN Controller"));
			dps++;
			// "Math Channels" at index 16 has 13 settings whose second argument is either the int
			// 0 or a string such as "Test Channel A".
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Math Channels", isclickable: true, 50, editable: false, "Math Channels"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channels", "Test Channel A"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channel", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Output A", "Math Channels"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channel", "Test Channel B"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Output B", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channel", "Math Channels"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Output C", "Test Channel B"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channels", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channel", "Math Channels"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Output D", "Test Channel B"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channels", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Math Channel", 0));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Output E", 0));
			dps++;
			// Indices 17 to 19 ("Custom Flags", "Custom Alarms", "Interrupts") are clickable pages
			// with no settings.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Custom Flags", isclickable: true, 200, editable: false, "Custom Flags"));
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Custom Alarms", isclickable: true, 40, editable: false, "Custom Alarms"));
			dps++;
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Interrupts", isclickable: true, 21, editable: false, "Interrupts"));
			dps++;
			// "Review Graph" at index 20 is one of the two pages that set hasadvanced to true.
			// Several strings on this page and the next contain tab characters, some written as \t
			// and some as literal tabs inside the quotes. They are part of the values, so any code
			// that matches these names or texts must include them.
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Review Graph\t", isclickable: true, 210, editable: false, "Review Graph", hasadvanced: true));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Logging mode", "OFF	"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Overall Rate", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Internals", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN RX", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("RS232 RX", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Analog Inputs", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Time Input", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Distance Input", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Frequency Inputs", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("GPS", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Settings Set", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 12", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 13", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 14", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 15", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 16", 1));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Setting 17", 1));
			dps++;
			// "Engine Log" at index 21 is the last of the 22 catalogue entries. After its first
			// setting, it uses the (name, 2, text) form, with texts such as "300", "5.0%" or
			// "25Hz".
			Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Engine Log\t", isclickable: true, 211, editable: false, "Engine Log", hasadvanced: true));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Logging mode", "OFF	"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Condition	", 2, "OFF"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("RPM Threshold	", 2, "300"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Throttle Threshold	", 2, "5.0%"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Logging Rate	", 2, "25Hz"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Internals			", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("CAN RX", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("RS232 RX		", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Analog Inputs	", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Time Input	", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Distance			", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Frequency Inputs	", 2, "Not Logged"));
			((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[dps]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("GPS	", 2, "Not Logged"));

			// Display_Pages starts with one page, a new Display_Page built from catalogue entry 0
			// ("General Settings"). It is a separate object from the one in Pages_Selection.
			this.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[0]));
			// Runs only after the catalogue and the first display page exist, so it sees both
			// lists fully filled.
			Initialise_Display_Pages();

			// The address map starts at 0 with the settings. Each ADDR_ value below is a hex
			// offset, and the gap to the next higher address is the space left for that block. For
			// example, the parameter limits begin 0x640 (1600) bytes after the settings.
			ADDR_SETTINGS = 0x0;
			ADDR_PARAMETER_LIMITS = 0x640;
			ADDR_CHART_LABELS = 0x840;
			// The pages list gets 0x20 (32) bytes before the page configuration block starts at
			// 0xC60.
			ADDR_PAGES_LIST = 0xC40;
			ADDR_PAGES_CONFIG = 0xC60;
			ADDR_PAGES_TOTAL = 0xF50;
			ADDR_REVIEW_DATASETS = 0xF60;
			ADDR_REVIEW_GRAPH_FACTORS = 0x1200;
			ADDR_ANALOGS = 0x1420;
			ADDR_DIGITALS = 0x1540;
			ADDR_AUX = 0x1590;
			ADDR_PAGE_NAMES = 0x15F0;
			// The gap from ADDR_CAN_RX up to ADDR_CAN_SETUP is 0x2000 (8192) bytes, which equals
			// 256 × 32. DEVICE_max_can_rx_items below is also 256, so changing either value means
			// rechecking this gap.
			ADDR_CAN_RX = 0x1730;
			ADDR_CAN_SETUP = 0x3730;
			// The gap from ADDR_CAN_TX up to ADDR_INTERNS is 0x300 (768) bytes, which equals 16 ×
			// 48. DEVICE_max_can_tx_messages below is 16.
			ADDR_CAN_TX = 0x3770;
			ADDR_INTERNS = 0x3A70;
			// The gap from ADDR_CUSTOM_RS232 up to ADDR_RS232_SETUP is 0x1000 (4096) bytes, which
			// equals 128 × 32. DEVICE_max_rs232_rx_items below is 128.
			ADDR_CUSTOM_RS232 = 0x3D00;
			ADDR_RS232_SETUP = 0x4D00;
			ADDR_ECU_CAL_NAMES = 0x4D20;
			// The gap from ADDR_NOTES up to ADDR_MATH_CHANNELS is 0x80 (128) bytes, the same as
			// the two 0x40-char note buffers added near the top of the constructor.
			ADDR_NOTES = 0x4DE0;
			ADDR_CAN_RS232_MODES = 0x4FF0;
			// The order of these assignments is not address order. Math channels at 0x4E60 lie
			// between the notes at 0x4DE0 and the modes block at 0x4FF0. That leaves 0x190 (400)
			// bytes, or 8 × 50 for the eight math channels.
			ADDR_MATH_CHANNELS = 0x4E60;
			ADDR_FREQUENCY = 0x5000;
			ADDR_CUSTOM_COLORS = 0x5040;
			ADDR_PAGES_CUSTOM_CONFIG = 0x5070;
			// The custom flags block begins at 0x5B70. The next address set here is the
			// accelerometer offsets at 0x7FB0.
			ADDR_FLAGS_CUSTOM = 0x5B70;
			ADDR_ALARMS_CUSTOM = 0x8000;
			// The three accelerometer offsets sit at consecutive addresses, one byte each, just
			// below ADDR_ALARMS_CUSTOM at 0x8000.
			ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
			ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
			ADDR_ACCEL_OFFSET_VERT = 0x7FB2;

			// Model limits follow. Two of them are 200: DEVICE_settings_number here and
			// DEVICE_logging_files_capacity at the end. This constructor appends 134 entries to
			// Settings.
			DEVICE_settings_number = 200;
			DEVICE_logbuffer_size = 126;
			// Both empty-position values are 128, two more than DEVICE_logbuffer_size. They should
			// be changed together with the next line.
			DEVICE_logbuffer_empty_index = 128;
			// Data_Item is reached through its type name, so this is a static member shared by the
			// whole process. Constructing any config that assigns it overwrites the value for
			// every Data_Item user, not just this instance.
			Data_Item.Logbuffer_empty_position = 128;
			DEVICE_flagbuffer_size = 128;
			DEVICE_display_channel_limits = 128;
			DEVICE_display_gauge_labels = 128;
			DEVICE_log_graph_factors = 128;
			// The catalogue built above holds 22 pages, within this limit of 24.
			DEVICE_max_pages_number = 24;
			// Each page configuration takes 18 bytes, and each page setting takes 1 byte.
			DEVICE_bytes_per_page_configuration = 18;
			DEVICE_bytes_per_page_setting = 1;
			// 0xD0 is 208 bytes per custom page, so four custom pages need 832 bytes in total.
			DEVICE_max_custom_pages_number = 4;
			DEVICE_max_objects_in_custom_page = 24;
			DEVICE_realtime_layout_edit = true;
			// 0xD0 = 208. Together with the limit of 24 objects per custom page above, this sizes
			// each custom page.
			DEVICE_bytes_per_custom_page = 0xD0;
			DEVICE_review_datasets_number = 20;
			// Matches the 0x2000-byte CAN receive block (256 × 32). The 16 transmit messages and
			// 128 RS232 items on the next lines match their blocks in the same way.
			DEVICE_max_can_rx_items = 256;
			DEVICE_max_can_tx_messages = 16;
			DEVICE_max_rs232_rx_items = 128;
			DEVICE_display_type = 2;
			// System.Drawing.Size takes width first, so the screen is 480 pixels wide and 272
			// high.
			DEVICE_screen_size = new System.Drawing.Size(480, 272);
			DEVICE_max_log_rate = 4;
			// Feature switches for this model. All six flags from here to DEVICE_Engine_Log are
			// set to true.
			DEVICE_upgrade_options_available = true;
			DEVICE_realtime_clock_available = true;
			DEVICE_onscreen_log_review_capable = true;
			DEVICE_stream_realtime_channels = true;
			DEVICE_receive_simulation_channels = true;
			DEVICE_Engine_Log = true;
			// Settings range start is 0, the same as ADDR_SETTINGS.
			ADDR_SETTINGS_RANGE_START = 0;
			// Settings range end is 0x6000, which is 24576.
			ADDR_SETTINGS_RANGE_END = 0x6000;
			// 134217728 is 2^27, that is 128 × 1024 × 1024.
			DEVICE_logging_memory_size = 134217728;
			// Set to 200, the same number as DEVICE_settings_number.
			DEVICE_logging_files_capacity = 200;
		}
	}
}
