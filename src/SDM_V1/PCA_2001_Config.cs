/*
 * Describes one device model as data: a single parameterless constructor fills the collections and
 * fields inherited from Valralio_Config and sets a static table of function names. The constructor
 * first sets the device type and calls Add_PCA2000_Functions. It then adds to the lists in a fixed
 * order: buses, input and output pins, logged items, internal and combustion channels, math
 * channels, custom flags and alarms, and settings. Last it sets memory addresses and capability
 * values. List positions follow the order of the Add calls, and bus templates are attached by
 * position after their buses are in place. The constructor also writes two static members of
 * Data_Item, whose values every Data_Item shares.
 */
using System;
using System.Diagnostics ;
using System.Windows.Forms ;
using Valralio.DataTypes_v1 ;

namespace Valralio.SDM_V1
{
	//*******************************************************************************************
	//*********************************
	//Class for all device settings
	//*********************************
	public class PCA_2001_Config : Valralio_Config
	{
        /// <summary>
        /// Takes no input and builds the whole configuration in one pass. The Valralio_Config
        /// constructor runs before this body, and the code_N statics are initialised before any
        /// line here reads them.
        /// </summary>
        public PCA_2001_Config()
        {
            // The numeric type comes from a base-class member and the string is set by hand next
            // to it, so changing one without the other leaves them out of step.
            device_type = DEVICE_TYPE_PCA2001;
            device_type_str = "PCA2001";
        
			// Runs before any list below is filled, so whatever it adds to those lists stays ahead
			// of the entries added here. Settings is the exception: it is cleared further down
			// before its own entries go in.
			Add_PCA2000_Functions();
        	
			// Two note buffers of 64 characters each; a new char array starts with every element
			// '\0'.
			char[] iso8859number1 = new char[64];
			char[] iso8859number2 = new char[64];
	
			Notes.Add(iso8859number1);
			Notes.Add(iso8859number2);
	
			//***** CONFIGURE CAN Protocol *****
			Valralio.DataTypes_v1.CAN_Protocol cprotocol_1 = new Valralio.DataTypes_v1.CAN_Protocol();
			// Ports are numbered from 1: this first bus is port 1, and the second bus, set up the
			// same way below, is port 2.
			cprotocol_1.hardware.CAN_Port = 1;
			cprotocol_1.hardware.OPTION_11_or_29_bit_tx_mode = false;
			cprotocol_1.hardware.OPTION_MSG_Filter = true;
			cprotocol_1.hardware.OPTION_Decoding_Modes = true;

            // The code array and the label array line up by position: 0 with the first label, 255
            // with the second and 9 with the third. Both arrays have three entries, and a new mode
            // goes into both at the same position.
            cprotocol_1.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 255, 9 }, new string[] { "ProtoCAN", "Standard + Protocan", "Megasquirt" });

			cprotocol_1.hardware.OPTION_software_controlled_termination = true;
			// Added before the second bus, so it is at position 0 of CAN_Buses when that list
			// starts empty, which the CAN_Buses[0] template lines below rely on.
			CAN_Buses.Add(cprotocol_1);

			// Second bus, configured with the same options and decoding modes as the first; only
			// CAN_Port differs.
			Valralio.DataTypes_v1.CAN_Protocol cprotocol_2 = new Valralio.DataTypes_v1.CAN_Protocol();
			cprotocol_2.hardware.CAN_Port = 2;
			cprotocol_2.hardware.OPTION_11_or_29_bit_tx_mode = false ;
			cprotocol_2.hardware.OPTION_MSG_Filter = true ;
			cprotocol_2.hardware.OPTION_Decoding_Modes = true ;

			cprotocol_2.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 255, 9 }, new string[] { "ProtoCAN", "Standard + Protocan", "Megasquirt" });

			cprotocol_2.hardware.OPTION_software_controlled_termination = true ;
			// The receive templates are attached below by list position once both buses exist.
			// CAN_Buses[1] is this bus only if nothing else was in the list before port 1 was
			// added. Each bus gets templates for codes 0 and 255, but none for code 9.
			CAN_Buses.Add(cprotocol_2);
	
	
			((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ProtoCAN", 0));
			((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Standard + Protocan", 255));
			((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ProtoCAN", 0));
			((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Standard + Protocan", 255));
	
			//***** CONFIGURE RS232 Protocol *****
			Valralio.DataTypes_v1.RS232_Protocol rprotocol_1 = new Valralio.DataTypes_v1.RS232_Protocol();
			// Only one RS232 bus is set up; its receive templates reuse codes 0 and 255 and the
			// same labels as the CAN templates.
			rprotocol_1.hardware.RS232_Port = 1;
			// Added before its templates, since the template lines reach the bus through
			// RS232_Buses[0].
			RS232_Buses.Add(rprotocol_1);
	
			((Valralio.DataTypes_v1.RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("ProtoCAN", 0));
			((Valralio.DataTypes_v1.RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Standard + Protocan", 255));
	
			//***** CONFIGURE LIN Protocol *****
			Valralio.DataTypes_v1.LIN_Protocol lprotocol_1 = new Valralio.DataTypes_v1.LIN_Protocol();
			// The LIN bus has no port field of its own here. Its RS232_Port is set to 1, the same
			// number as the RS232 bus above.
			lprotocol_1.hardware.RS232_Port = 1;
			// Its two templates use codes 0 and 1, not 0 and 255 as on the CAN and RS232 buses.
			LIN_Buses.Add(lprotocol_1);
	
			((Valralio.DataTypes_v1.LIN_Protocol)LIN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.LIN_RX_Protocol_Template("ProtoCAN", 0));
			((Valralio.DataTypes_v1.LIN_Protocol)LIN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.LIN_RX_Protocol_Template("Standard + LabJack", 1));
	

	
			//***** CONFIGURE ANALOG INPUTS *****
	
			//Voltage Inputs
			Valralio.DataTypes_v1.ANALOG_Input input_1 = new Valralio.DataTypes_v1.ANALOG_Input();
			// Each input names its connector and pin. input_number is the 1-based channel number
			// and does not follow the pin: input 1 is on pin 30 and input 2 on pin 14.
			input_1.connector = "MOLEX_60pin";
			input_1.pin = 30;
			input_1.input_number = 1;
			// Inputs 1 to 4 set pull_up_available to 1 and leave input_range at whatever
			// ANALOG_Input starts with. Inputs 5 to 8 set it to 0 and input_range to 2.
			input_1.pull_up_available = 1;
	
			Valralio.DataTypes_v1.ANALOG_Input input_2 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_2.connector = "MOLEX_60pin";
			input_2.pin = 14;
			input_2.input_number = 2;
			input_2.pull_up_available = 1;
	
			Valralio.DataTypes_v1.ANALOG_Input input_3 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_3.connector = "MOLEX_60pin";
			input_3.pin = 29;
			input_3.input_number = 3;
			input_3.pull_up_available = 1;
	
			Valralio.DataTypes_v1.ANALOG_Input input_4 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_4.connector = "MOLEX_60pin";
			input_4.pin = 35;
			input_4.input_number = 4;
			input_4.pull_up_available = 1;
	
		//High Speed Voltage Inputs
	
			Valralio.DataTypes_v1.ANALOG_Input input_5 = new Valralio.DataTypes_v1.ANALOG_Input();
			// Inputs 5 to 8 use the same connector name as inputs 1 to 4, on pins 36, 13, 28 and
			// 27.
			input_5.connector = "MOLEX_60pin";
			input_5.pin = 36;
			input_5.input_number = 5;
			input_5.pull_up_available = 0 ;
			input_5.input_range = 2;
	
			Valralio.DataTypes_v1.ANALOG_Input input_6 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_6.connector = "MOLEX_60pin";
			input_6.pin = 13;
			input_6.input_number = 6;
			input_6.pull_up_available = 0 ;
			input_6.input_range = 2;

			Valralio.DataTypes_v1.ANALOG_Input input_7 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_7.connector = "MOLEX_60pin";
			input_7.pin = 28;
			input_7.input_number = 7;
			input_7.pull_up_available = 0 ;
			input_7.input_range = 2;
	
			Valralio.DataTypes_v1.ANALOG_Input input_8 = new Valralio.DataTypes_v1.ANALOG_Input();
			input_8.connector = "MOLEX_60pin";
			input_8.pin = 27;
			input_8.input_number = 8;
			input_8.pull_up_available = 0 ;
			input_8.input_range = 2;
	
			// Added in input_number order, so AN_Inputs[k] holds input k+1 if the list started
			// empty; for example AN_Inputs[4] is input 5 on pin 36.
			AN_Inputs.Add(input_1);
			AN_Inputs.Add(input_2);
			AN_Inputs.Add(input_3);
			AN_Inputs.Add(input_4);
			AN_Inputs.Add(input_5);
			AN_Inputs.Add(input_6);
			AN_Inputs.Add(input_7);
			AN_Inputs.Add(input_8);
	
			//** High Speed Analog Inputs
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(1, "LEMO_12pin", 14));
			// The constructor arguments are input number, connector and pin, so high-speed input 2
			// is on pin 13. None of the eight pins used here is also used by the frequency inputs
			// on the same connector name.
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(2, "LEMO_12pin", 13));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(3, "LEMO_12pin", 12));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(4, "LEMO_12pin", 27));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(5, "LEMO_12pin", 11));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(6, "LEMO_12pin", 26));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(7, "LEMO_12pin", 10));
			HS_AN_Inputs.Add(new Valralio.DataTypes_v1.HS_ANALOG_Input(8, "LEMO_12pin", 25));
	
			//***** CONFIGURE DIGITAL Inputs *****
	
			//Voltage Inputs
			Valralio.DataTypes_v1.DIGITAL_Input di_1 = new Valralio.DataTypes_v1.DIGITAL_Input();
			// The digital inputs reuse exactly the pins of the analog inputs with the same
			// numbers, input 1 on pin 30 through input 8 on pin 27. Each pin is therefore
			// described twice, once in AN_Inputs and once in DI_Inputs.
			di_1.connector = "MOLEX_60pin";
			di_1.pin = 30;
			di_1.input_number = 1;
			// Pull-up availability follows the analog inputs: 1 for inputs 1 to 4 and 0 for inputs
			// 5 to 8. Unlike the analog inputs, no input_range is set.
			di_1.pull_up_available = 1 ;

			Valralio.DataTypes_v1.DIGITAL_Input di_2 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_2.connector = "MOLEX_60pin";
			di_2.pin = 14;
			di_2.input_number = 2;
			di_2.pull_up_available = 1 ;
	
			Valralio.DataTypes_v1.DIGITAL_Input di_3 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_3.connector = "MOLEX_60pin";
			di_3.pin = 29;
			di_3.input_number = 3;
			di_3.pull_up_available = 1 ;
	
			Valralio.DataTypes_v1.DIGITAL_Input di_4 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_4.connector = "MOLEX_60pin";
			di_4.pin = 35;
			di_4.input_number = 4;
			di_4.pull_up_available = 1 ;
	
		//High Speed Voltage Inputs
	
			Valralio.DataTypes_v1.DIGITAL_Input di_5 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_5.connector = "MOLEX_60pin";
			di_5.pin = 36;
			di_5.input_number = 5;
			di_5.pull_up_available = 0 ;

			Valralio.DataTypes_v1.DIGITAL_Input di_6 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_6.connector = "MOLEX_60pin";
			di_6.pin = 13;
			di_6.input_number = 6;
			di_6.pull_up_available = 0 ;
	
			Valralio.DataTypes_v1.DIGITAL_Input di_7 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_7.connector = "MOLEX_60pin";
			di_7.pin = 28;
			di_7.input_number = 7;
			di_7.pull_up_available = 0 ;

			Valralio.DataTypes_v1.DIGITAL_Input di_8 = new Valralio.DataTypes_v1.DIGITAL_Input();
			di_8.connector = "MOLEX_60pin";
			di_8.pin = 27;
			di_8.input_number = 8;
			di_8.pull_up_available = 0 ;
	
			// Same ordering as AN_Inputs: DI_Inputs[k] is input k+1 when the list starts empty.
			DI_Inputs.Add(di_1);
			DI_Inputs.Add(di_2);
			DI_Inputs.Add(di_3);
			DI_Inputs.Add(di_4);
			DI_Inputs.Add(di_5);
			DI_Inputs.Add(di_6);
			DI_Inputs.Add(di_7);
			DI_Inputs.Add(di_8);

			//***** CONFIGURE FREQ Inputs *****
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_1 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			// The frequency inputs use the same connector name as the high-speed analog inputs but
			// pins 5 down to 2 and 22 down to 19.
			f_1.connector = "LEMO_12pin";
			f_1.pin = 5;
			f_1.input_number = 1;
			// pull_up_option is 0 on all eight inputs. This field has a different name from the
			// pull_up_available used on the analog and digital inputs.
			f_1.pull_up_option = 0;
			// The resolution is held as text, not as a number, and is the same string on all eight
			// inputs, so any arithmetic on it needs a parse first.
			f_1.internal_device_freq_resolution = "134217728";

			Valralio.DataTypes_v1.FREQUENCY_Input f_2 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_2.connector = "LEMO_12pin";
			f_2.pin = 4;
			f_2.input_number = 2;
			f_2.pull_up_option = 0;
			f_2.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_3 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_3.connector = "LEMO_12pin";
			f_3.pin = 3;
			f_3.input_number = 3;
			f_3.pull_up_option = 0;
			f_3.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_4 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_4.connector = "LEMO_12pin";
			f_4.pin = 2;
			f_4.input_number = 4;
			f_4.pull_up_option = 0;
			f_4.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_5 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_5.connector = "LEMO_12pin";
			f_5.pin = 22;
			f_5.input_number = 5;
			f_5.pull_up_option = 0;
			f_5.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_6 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_6.connector = "LEMO_12pin";
			f_6.pin = 21;
			f_6.input_number = 6;
			f_6.pull_up_option = 0;
			f_6.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_7 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_7.connector = "LEMO_12pin";
			f_7.pin = 20;
			f_7.input_number = 7;
			f_7.pull_up_option = 0;
			f_7.internal_device_freq_resolution = "134217728";
	
			Valralio.DataTypes_v1.FREQUENCY_Input f_8 = new Valralio.DataTypes_v1.FREQUENCY_Input();
			f_8.connector = "LEMO_12pin";
			f_8.pin = 19;
			f_8.input_number = 8;
			f_8.pull_up_option = 0;
			f_8.internal_device_freq_resolution = "134217728";
	
			// Added in input_number order, so FREQ_Inputs position k is input k+1 when the list
			// starts empty.
			FREQ_Inputs.Add(f_1);
			FREQ_Inputs.Add(f_2);
			FREQ_Inputs.Add(f_3);
			FREQ_Inputs.Add(f_4);
			FREQ_Inputs.Add(f_5);
			FREQ_Inputs.Add(f_6);
			FREQ_Inputs.Add(f_7);
			FREQ_Inputs.Add(f_8);
	
			//***** CONFIGURE AUX Outputs *****
			Valralio.DataTypes_v1.AUX2_Output aux_1 = new Valralio.DataTypes_v1.AUX2_Output();
			// Output numbers and pins run in different orders: outputs 1 to 4 are on pins 17, 18,
			// 16 and 15.
			aux_1.connector = "MOLEX_60pin";
			aux_1.output_number = 1;
			aux_1.pin = 17;
			// Outputs 1 and 2 are high-side; outputs 3 and 4 set is_high_side to false.
			aux_1.is_high_side = true;
			// Six bytes for each of the four outputs gives 4 x 6 = 24 bytes. That fits in the 32
			// bytes between ADDR_AUX (11472) and ADDR_LEDS (11504) set further down.
			aux_1.bytes_per_aux_in_fram = 6;
	
			Valralio.DataTypes_v1.AUX2_Output aux_2 = new Valralio.DataTypes_v1.AUX2_Output();
			aux_2.connector = "MOLEX_60pin";
			aux_2.output_number = 2;
			aux_2.pin = 18;
			aux_2.is_high_side = true;
			aux_2.bytes_per_aux_in_fram = 6;
	
			Valralio.DataTypes_v1.AUX2_Output aux_3 = new Valralio.DataTypes_v1.AUX2_Output();
			aux_3.connector = "MOLEX_60pin";
			aux_3.output_number = 3;
			aux_3.pin = 16;
			aux_3.is_high_side = false;
			aux_3.bytes_per_aux_in_fram = 6;
	
			Valralio.DataTypes_v1.AUX2_Output aux_4 = new Valralio.DataTypes_v1.AUX2_Output();
			aux_4.connector = "MOLEX_60pin";
			aux_4.output_number = 4;
			aux_4.pin = 15;
			aux_4.is_high_side = false;
			aux_4.bytes_per_aux_in_fram = 6;
	
			// AUX_Outputs takes them in output_number order, so position k holds output k+1 when
			// the list starts empty.
			AUX_Outputs.Add(aux_1);
			AUX_Outputs.Add(aux_2);
			AUX_Outputs.Add(aux_3);
			AUX_Outputs.Add(aux_4);
	
			//***** Configure LED Outputs ******
			Valralio.DataTypes_v1.LED_RGB led_1 = new Valralio.DataTypes_v1.LED_RGB();
			// Each LED carries only a number and a dual-function flag. Three LEDs, numbered 1 to
			// 3, all have dual function available.
			led_1.led_number = 1;
			led_1.dual_function_available = true ;

			Valralio.DataTypes_v1.LED_RGB led_2 = new Valralio.DataTypes_v1.LED_RGB();
			led_2.led_number = 2;
			led_2.dual_function_available = true ;

			Valralio.DataTypes_v1.LED_RGB led_3 = new Valralio.DataTypes_v1.LED_RGB();
			led_3.led_number = 3;
			led_3.dual_function_available = true ;

			LED_Outputs.Add(led_1);
			LED_Outputs.Add(led_2);
			LED_Outputs.Add(led_3);
	
			//** Engine Log Member Types

			//Allow for flexible selection of logged params

			int lvar;

			//U8
			for (lvar = 0; lvar < 32; lvar++)
			{
				// Both loops make 32 items named User1 to User32, each with "None" as the third
				// argument. The first argument, 1 here, is all that tells this group from the
				// second. After both loops, positions 0 to 31 hold type 1 and positions 32 to 63
				// hold type 3, if the list started empty.
				Engine_Log_Item x1 = new Engine_Log_Item(1, "User" + (lvar + 1).ToString(), "None");
				ENG_LOG_Parameters.Add(x1);
			}

			//Float
			for (lvar = 0; lvar < 32; lvar++)
			{
				// The loop's own initialiser resets lvar to 0, so names start again at User1.
				// ENG_LOG_Parameters then holds 64 items, and 54224 - 54096 = 128 bytes lie
				// between ADDR_ENG_LOG_PARAMETERS and ADDR_LOG_RATES_SETUP, two per item.
				Engine_Log_Item new_engine_log_item = new Engine_Log_Item(3, "User" + (lvar + 1).ToString(), "None");
				ENG_LOG_Parameters.Add(new_engine_log_item);
			}

	
			//** INTERNAL CHANNELS FROM FIRMWARE **

			// INTERNAL INTERNAL CHANNELS
			int index = 0;

			// index++ passes the current value and then advances it, so this channel gets 0, the
			// next 1, and so on. Inserting or removing a line renumbers every channel after it.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Accelerometer X", "CALC_X", 0, 25, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Accelerometer Y", "CALC_Y", 0, 25, 3));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Accelerometer Z", "CALC_Z", 0, 25, 3));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Tri-axis Accelerometer", "CALC_XYZ", 0, 119, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Front-Back Accelerometer", "CALC_XZ", 0, 119, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Side-Side Accelerometer", "CALC_YZ", 0, 119, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Compression Ratio", "CALC_BORE_STROKE_CR", 0, 119, 2));
			// This channel's source string uses a colon-separated form, unlike the upper-case
			// names around it.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Displacement", "math:calc:engine_displacement_cc", 0, 118, 2));

			// Counting on from the eight channels above, this one gets index 8 and the group runs
			// to 17.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Device Temperature", "CALC_SDM_TEMP", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Vehicle Speed", "VSS_KPH", 0, 128, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "GPS Speed", "VSS_KPH_GPS", 0, 128, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Wheel Speeds", "WSS_KPH_SYNC", 0, 48, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Fuel Economy", "ECU_FUEL_48", 0, 48, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Wheel Speeds", "WSS_SYNC_MPH", 0, 48, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Vehicle Distance Travelled", "DISTANCE_PVR", 0, 46, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Wheel Distances Travelled", "DISTANCE_SYNC", 0, 46, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Vehicle Distance", "DISTANCE_Distance_GPS", 0, 46, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Wheel Distance Travelled", "WSS_DISTANCE_SYNC", 0, 48, 0));
	
			//** CAN
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "CANBUS Status", "CAN1_STATUS", 0, 129, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Firmware Flags", "FLAGS_FIRMWARE", 0, 9, 1));
	
			// Passing index here and incrementing it on the next line numbers the same way as
			// index++: this channel is 20 and the next is 21.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index, "CAN1 Serial", "CAN1_SERIAL", 0, 0, 0));
			index++;
			// Indexes come from the counter alone, not from the number in a display name, so this
			// channel gets 21.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 22", "INTERN_CH_22", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 23", "INTERN_CH_23", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 3", "INTERN_03", 0, 129, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 10", "INTERN_10", 0, 129, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 26", "INTERN_CH_26", 0, 129, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 27", "INTERN_CH_27", 0, 129, 1));
	
			//** RS232
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 5", "INTERN_05", 0, 19, 3));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 8", "INTERN_08", 0, 19, 3));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Torque Meas YYYY", "INTERN_31", 0, 129, 1));
	
			// Split the same way as the CAN serial channel: this channel is index 30, and the
			// counter then moves to 31.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index, "RS232 Serial", "RS232_SERIAL", 0, 0, 0));
			index++;
	
			// Indexes 31 to 33 for this group, then 34 for the channel after the blank line.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Configuration Options", "FLAGS_CONFIG", 0, 29, 4));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 29", "INTERN_29", 0, 129, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 19", "INTERN_19", 0, 19, 2));
	
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal 20", "INTERN_20", 0, 19, 2));
	
			//** Switches
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, index++, "IO 1", "IO1", 0, 13, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, index++, "IO 1", "IO2", 0, 13, 0));
	
			// The clutch and starter channels name the same IO1 and IO2 sources as the two entries
			// above but get their own indexes, 37 and 38. One source string can therefore appear
			// under more than one channel.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, index++, "Clutch Switch", "IO1", 0, 13, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, index++, "Starter Switch", "IO2", 0, 13, 0));
	
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Tip In/Out", "CALC_TIP_INOUT", 0, 13, 0));
	
			// Index 40.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Shift", "CALC_SHIFT", 0, 12, 6));
	
			// This group of eight takes indexes 41 to 48.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Aux 1-4", "AUX_1_4", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Net Torques", "ECU_TORQ_1_4", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Gas Meter", "BLACK_SHEEP_GAS_METER", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Calc Fuel Flow", "FUEL_FLOW", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Injector Dwell", "ECU_INJECTOR_DWELL", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Injector Duty", "ECU_INJECTOR_DUTY", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Injector Duty", "INJ_PWM_DUTY", 0, 32, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Injector PWM Off Time", "ECU_INJECTOR_OFFTIME", 0, 0, 0));
	
			// The final group runs from index 49 to 67, so this constructor adds 68 entries to
			// INT_Channels.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Temperatures", "ECU_TEMPS", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Pressures", "ECU_PRESSURES", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Inlet Pressures", "ECU_PRESSURES_INLET", 0, 22, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Throttle Position", "ECU_TPS", 0, 22, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Crank Angle", "ECU_CRANK_ANGLE", 0, 22, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Engine Speed", "ECU_RPM", 0, 45, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Gear", "GEAR", 0, 44, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "INTERN_CH_57", "INTERN_CH_57", 0, 17, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 58", "INTERN_CH_58", 0, 123, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 59", "INTERN_CH_59", 0, 123, 2));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 60", "INTERN_CH_60", 0, 22, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 61", "INTERN_CH_61", 0, 19, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 62", "INTERN_CH_62", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 63", "INTERN_CH_63", 0, 100, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 64", "INTERN_CH_64", 0, 100, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 65", "INTERN_CH_65", 0, 2, 1));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 66", "INTERN_CH_66", 0, 0, 0));
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 67", "INTERN_CH_67", 0, 0, 0));
			// The last internal channel is index 67. ADDR_INTERNS to ADDR_COMBUSTION_INTERNS
			// leaves 13600 - 11552 = 2048 bytes for this block.
			INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Internal Channel 68", "INTERN_CH_68", 0, 0, 0));
	
			// INT_Flags is passed by ref, so the method can assign a new list to the field as well
			// as change the existing one.
			Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);
			
			//Set the index back to 0 for the combustion channels
			index = 0;
	
			//****** Setup Default SDM Combustion Channels ******
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Spark Knock Level", "math:combustion:spark_knock_peak", 0, 0, 0 ));
			// These two entries share a display name and differ only in source; the same holds for
			// the second knock pair below.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Spark Knock Level", "math:combustion:spark_knock_peak_percent", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Knock Window Location", "math:combustion:spark_knock_window_loc", 0, 0, 0));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Spark Knock 2 Level", "math:combustion:spark_knock_peak_2", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Spark Knock 2 Level", "math:combustion:spark_knock_peak_2_percent", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Knock Window Location", "math:combustion:spark_knock_window_loc_2", 0, 0, 0));

			// Index 6; this group of nine runs to 14.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "UEGO 1", "UEGO1", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "UEGO 2", "UEGO2", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "UEGO 3", "UEGO3", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "UEGO 4", "UEGO4", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "EGT 1", "EGT1", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "EGT 2", "EGT2", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "EGT 3", "EGT3", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "EGT 4", "EGT4", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "EGT 5", "EGT5", 0, 11, 2));

			// Indexes 15 to 22.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 1", "VA1", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 2", "VA2", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 3", "VA3", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 4", "VA4", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 5", "VA5", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 6", "VA6", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 7", "VA7", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Versa 8", "VA8", 0, 22, 1));

			// Indexes 23 to 26, followed by 27 to 30 for the next group of four.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Strain Gage X Lwr", "SGX_LWR", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Strain Gage Y", "SGY", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Strain Gage X Upr", "SGX_UP", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Strain Gage Z", "SGZ", 0, 2, 2));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Oil P Versa 1", "OPV1", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Water P Versa 1", "WPV1", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Oil Temp Versa 1", "OTV1", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Water Temp Versa 1", "WTV1", 0, 2, 2));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Heat 1", "HEAT1", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Heat 2", "HEAT2", 0, 22, 1));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Barometric Pressure", "ECU_BARO", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Atmospheric Pressure", "ECU_BAROMETRIC", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Absolute Pressure", "ECU_PRESSURE_ABS", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Absolute Pressure Inlet", "ECU_PRESSURE_ABS_INLET", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Absolute Pressure Outlet", "ECU_PRESSURE_ABS_OUTLET", 0, 22, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Absolute Pressure Manifold", "ECU_PRESSURE_ABS_MANIFOLD", 0, 22, 1));

			// Index 39, standing alone between the pressure group and the group of seven at 40 to
			// 46.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Torque Meas XXXX", "ECU_TORQUE_MEAS", 0, 0, 0));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Oil Pressure", "ECU_OEM_PRESSURE_OIL", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Fuel Pressure", "ECU_OEM_PRESSURE_FUEL", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Oil Temperature", "ECU_OEM_TEMP_OIL", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Cal Fuel Used", "ECU_OEM_FUEL_CAL_USED", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Gas Meter 1", "ECU_OEM_GAS_METER1", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Torque Est", "ECU_OEM_TORQUE_EST", 0, 0, 0));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "SD Status", "SD_STATUS", 0, 0, 0));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Knock Levels", "ECU_SPARK_KNOCK", 0, 11, 2));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep AFR", "BS_AFR", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Pressure Drop", "BS_DP_KPA", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Flow 1", "BS_FLOW_1", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Gas", "BS_GAS_FT3", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Flow 2", "BS_FLOW_2", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Supply Voltage", "BS_SUPPLY_V", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Sequence", "BS_SEQ", 0, 11, 2));

			//COMBUST Flags
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Status", "BS_STATUS", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Faults", "BS_FAULTS", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Black Sheep Warns", "BS_WARNS", 0, 2, 2));

			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER UDP 0", "DER_UDP0", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER UDP 1", "DER_UDP1", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER UDP 2", "DER_UDP2", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER UDP 3", "DER_UDP3", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Status", "DER_STATUS", 0, 2, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "KPA DISC 1", "KPA_DISC1", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "KPA DISC 0", "KPA_DISC0", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Input Status", "DER_IN_STATUS", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Valve State Actual", "DER_VALVE_STATE_ACTUAL", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER State", "DER_STATE", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Valve States", "DER_VALVE_STATES", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Current", "DER_CURRENT", 0, 11, 2));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Control Ref", "DER_CTRL_REF", 0, 11, 2));
			
			//DER Outputs
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Valve Set Cmd", "DER_VALVE_CMD", 0, 44, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Dwell Cmd", "DER_DWELL_CMD", 0, 44, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Fuel Cmd", "DER_FUEL_CMD", 0, 44, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Airflow Cmd", "DER_AIRFLOW_CMD", 0, 44, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Power Cmd", "DER_POW_CMD", 0, 44, 1));
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "DER Speed Cmd", "DER_SPD_CMD", 0, 44, 1));
			
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Torque Meas RECORD BITS", "RECORD_BITS", 0, 44, 1));
			// The last combustion channel is index 78, giving 79 entries. ADDR_COMBUSTION_INTERNS
			// to ADDR_CAN_RX leaves 15648 - 13600 = 2048 bytes for them.
			COMBUSTION_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(index++, "Torque Estimate BITS", "ECU_USER_1_BITS", 0, 44, 1));

			// dtype is assigned after every entry exists, so it overrides whatever
			// INTERN_Channel's constructor set. The loop changes each entry in
			// COMBUSTION_Channels, including any that were in the list before this constructor
			// added its own. INT_Channels gets no such pass.
			foreach (Valralio.DataTypes_v1.INTERN_Channel ichannel  in COMBUSTION_Channels  )
			{
				ichannel.dtype = Valralio.Domain.DTYPEV1.COMB;
			}
	
			//** Initial math channels setup
			for (int i = 0; i < 32; i++)
			{
				// Thirty-two default math channels are created up front. ADDR_MATH_CHANNELS to
				// ADDR_MATH_1D_TABLES is 45024 - 43488 = 1536 bytes, 48 per channel.
				Valralio.DataTypes_v1.MATH_Channel temp_mdsp = new Valralio.DataTypes_v1.MATH_Channel();
				MATH_Channels.Add(temp_mdsp);
			}
	
			for (int i = 0; i < 32; i++)
			{
				// Each custom flag gets a one-bit mask in its map of 16: flags 0-15 are the bits
				// of MAP1 and flags 16-31 those of MAP2, so i = 3 and i = 19 both give 8.
				Valralio.DataTypes_v1.CUSTOM_Flag temp_flag = new Valralio.DataTypes_v1.CUSTOM_Flag((UInt16)Math.Pow(2, i % 16), Valralio.Domain.DTYPEV1.INTERN);
				// Added in i order, so list position i is flag i.
				FLAGS_Custom.Add(temp_flag);
			}
	
			for (int i = 0; i < 16; i++)
			{
				// Alarms use i directly, 0 to 15, so the masks run 1, 2, 4 up to 2^15 = 32768.
				// Math.Pow returns exact doubles for these powers of two, and each fits in UInt16.
				// A 17th alarm would give 2^16 = 65536, one more than UInt16 can hold.
				Valralio.DataTypes_v1.CUSTOM_Flag temp_alarm = new Valralio.DataTypes_v1.CUSTOM_Flag((UInt16)Math.Pow(2, i) , Valralio.Domain.DTYPEV1.INTERN);
				ALARMS_Custom.Add(temp_alarm);
			}
	
			// *************************************************************************
			// ***** CONFIGURE DEVICE SETTINGS
			// *************************************************************************
	
			Settings.Clear();
	
			// Settings was emptied just above, so this entry is position 0 and each later Add
			// takes the next position. Several names occur more than once, so a name alone does
			// not pick out one entry.
			Settings.Add(new Valralio_Device_Setting("Vehicle Speed Data", (UInt16)0));
			// Three overloads appear: name and value; name, group and value; and name, value and
			// two further integers. The code_N fields are bytes, so the UInt16 casts only widen
			// them. (UInt16)0 gives the literal the same type.
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio Current", "Vehicle_Speed_Data", (UInt16)code_3));
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio Default", (UInt16)code_3));
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio Zero", "Vehicle_Speed_Data", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio Zero", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio Low", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Accel Ratio High", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio Current", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio Default", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio Zero", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio Zero", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio Low", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("VSS Decel Ratio High", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("Setting 14", (UInt16)code_4));
			Settings.Add(new Valralio_Device_Setting("WSS Accel Ratio", "Vehicle_Speed_Data", (UInt16)code_5));
			Settings.Add(new Valralio_Device_Setting("WSS Accel Ratio", (UInt16)code_5));
			Settings.Add(new Valralio_Device_Setting("WSS Decel Ratio", "Vehicle_Speed_Data", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("WSS Decel Ratio", (UInt16)code_3));
			Settings.Add(new Valralio_Device_Setting("Vehicle Pulse To Distance Resolution", (UInt16)code_2));
			Settings.Add(new Valralio_Device_Setting("Vehicle Pulse To Distance Resolution", (UInt16)0));
			// Nine entries in a row share this name and the value code_6.
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			Settings.Add(new Valralio_Device_Setting("Wheel Speed Pulse To Distance Resolution", (UInt16)code_6));
			// Many settings come in pairs, a grouped entry followed by an ungrouped one with the
			// same name and the same code.
			Settings.Add(new Valralio_Device_Setting("Digital Speed Pickup Mode", "Vehicle_Speed_Data", (UInt16)code_8));
			Settings.Add(new Valralio_Device_Setting("Digital Speed Pickup Mode", (UInt16)code_8));
			Settings.Add(new Valralio_Device_Setting("Clutch Pedal Switch Use Override", (UInt16)code_10));
			Settings.Add(new Valralio_Device_Setting("Clutch Pedal Assessment", "Vehicle_Speed_Data", (UInt16)code_12));
			Settings.Add(new Valralio_Device_Setting("Clutch Pedal Switch", (UInt16)code_12));
			Settings.Add(new Valralio_Device_Setting("Start Engine Threshold", "Vehicle_Speed_Data", (UInt16)code_13));
			Settings.Add(new Valralio_Device_Setting("Startup Timeout", (UInt16)code_13));
			Settings.Add(new Valralio_Device_Setting("Starter Control Settings", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Start Disable Time", "Vehicle_Speed_Data", (UInt16)code_15));
			Settings.Add(new Valralio_Device_Setting("Start Disable Time", (UInt16)code_15));
			Settings.Add(new Valralio_Device_Setting("Speed Gear Settings", "Vehicle_Speed_Data", (UInt16)code_16));
			Settings.Add(new Valralio_Device_Setting("Speed Gear Settings", (UInt16)code_16));
			Settings.Add(new Valralio_Device_Setting("Gear Value Settings", "Vehicle_Speed_Data", (UInt16)code_17));
			Settings.Add(new Valralio_Device_Setting("Gear Value Settings", (UInt16)code_17));
			Settings.Add(new Valralio_Device_Setting("GPS Filtering", "Vehicle_Speed_Data", (UInt16)code_18));
			Settings.Add(new Valralio_Device_Setting("GPS Filtering", (UInt16)code_18));
			Settings.Add(new Valralio_Device_Setting("On Demand Configuration Option", "Vehicle_Speed_Data", (UInt16)code_19));
			Settings.Add(new Valralio_Device_Setting("On Demand Configuration", (UInt16)code_19));
			Settings.Add(new Valralio_Device_Setting("150 Ohm terminator", "Vehicle_Speed_Data", (UInt16)code_20));
			Settings.Add(new Valralio_Device_Setting("150 Ohm terminator", (UInt16)code_20));
			Settings.Add(new Valralio_Device_Setting("RS23X Multiplexing", "Vehicle_Speed_Data", (UInt16)code_21));
			Settings.Add(new Valralio_Device_Setting("RS23X Multiplexing", (UInt16)code_21));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)code_22));
			// This name and the speed-data group repeat across consecutive entries with codes 26,
			// 27, 28 and 29 and finally 0, each grouped entry followed by an ungrouped one except
			// the last.
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)code_26));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", (UInt16)code_26));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)code_27));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", (UInt16)code_27));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)code_28));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", (UInt16)code_28));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)code_29));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", (UInt16)code_29));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Vehicle_Speed_Data", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Device_Configuration_Options", "Starter_Control_Settings", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Pg_NEO_Diag_Msg", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Pg_NEO_Diag_Msg", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Brake_Pressure_Switch_Imbalance_Setting", "Vehicle_Speed_Data", (UInt16)code_36));
			Settings.Add(new Valralio_Device_Setting("Brake_Pressure_Switch_Imbalance_Setting", (UInt16)code_36));
			Settings.Add(new Valralio_Device_Setting("Brake_Pedal_Switch_Setting", "Vehicle_Speed_Data", (UInt16)code_40));
			Settings.Add(new Valralio_Device_Setting("Brake_Pedal_Switch_Setting", (UInt16)code_40));
			Settings.Add(new Valralio_Device_Setting("Brake_Pedal_Switch_Setting", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Start Disable Condition", "Starter_Control_Settings", (UInt16)0));
			// Four entries in a row use Setting_Group_1; group names are plain strings with
			// nothing here tying them to a list of groups.
			Settings.Add(new Valralio_Device_Setting("Brake_Settings", "Setting_Group_1", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Brake_Pressure_Switch_Imbalance_Setting", "Setting_Group_1", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Brake_Pressure_Switch_Front_Setting", "Setting_Group_1", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Brake_Pressure_Switch_Rear_Setting", "Setting_Group_1", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Clutch_Settings", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Clutch_Pedal_Switch_Setting", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Clutch_Pedal_Switch_Setting", "Vehicle_Speed_Data", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Starter_Control_Settings", "Setting_Group_2", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Start_Exhaust_Temperature_Threshold", "Setting_Group_1", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Wakeup_Voltage_Threshold", "Setting_Group_3", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("BLE Settings", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Enable BLE", (UInt16)0));
			// Values restart at code_1, code_2 and code_3, then jump to code_30 and code_47. Each
			// code_N holds N, so these pass 1, 2, 3, 30 and 47.
			Settings.Add(new Valralio_Device_Setting("BLE Provisioned", (UInt16)code_1));
			Settings.Add(new Valralio_Device_Setting("BLE Ignore RSSI", (UInt16)code_2));
			Settings.Add(new Valralio_Device_Setting("BLE_AS_LOCSERVER_ENABLE", (UInt16)code_3));
			Settings.Add(new Valralio_Device_Setting("BLE_AS_LOCCLIENT_ENABLE", (UInt16)code_30));
			Settings.Add(new Valralio_Device_Setting("BLE_AS_ELMCLIENT_ENABLE", (UInt16)code_47));
			Settings.Add(new Valralio_Device_Setting("BLE_AS_DAQ_ENABLE", "BLE_Settings", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("BLE_AS_DEV_ENABLE", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("BLE_DAQ_DAL_RATE_CSMODE", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("BLE_DAQ_DAL_RATE_SSMODE", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("BLE_DAQ_DAL_RATE_Playback", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 93", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 94", "Vehicle_Speed_Data", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 95", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 96", (UInt16)0));
			// This overload adds two integers after the value. They are 2 and 2 here, 3 and 3 for
			// Setting 99, and 1 and 1 for Settings 102 to 106.
			Settings.Add(new Valralio_Device_Setting("Setting 97", (UInt16)0, 2, 2));
			Settings.Add(new Valralio_Device_Setting("Setting 98", (UInt16)0, 2, 2));
			Settings.Add(new Valralio_Device_Setting("Setting 99", (UInt16)0, 3, 3));
			Settings.Add(new Valralio_Device_Setting("Setting 100", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 101", "Setting_Group_4", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 102", (UInt16)0, 1, 1));
			Settings.Add(new Valralio_Device_Setting("Setting 103", (UInt16)0, 1, 1));
			Settings.Add(new Valralio_Device_Setting("Setting 104", (UInt16)0, 1, 1));
			Settings.Add(new Valralio_Device_Setting("Setting 105", (UInt16)0, 1, 1));
			Settings.Add(new Valralio_Device_Setting("Setting 106", (UInt16)0, 1, 1));
			Settings.Add(new Valralio_Device_Setting("Setting 107", (UInt16)0, 2, 2));
			Settings.Add(new Valralio_Device_Setting("Setting 108", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 109", "Setting_Group_5", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 110", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 111", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 112", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 113", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 114", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 115", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 116", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 117", "Setting_Group_6", (UInt16)0));
			Settings.Add(new Valralio_Device_Setting("Setting 118", "Setting_Group_7", (UInt16)0));
			// This last Add brings Settings to 119 entries, fewer than the DEVICE_settings_number
			// of 250 set further down.
			Settings.Add(new Valralio_Device_Setting("Setting 119", "Setting_Group_8", (UInt16)0));
	
			// Byte addresses of the configuration blocks, in ascending order with no gaps. Each
			// block ends where the next begins, so a block's size is the next address minus its
			// own: parameter limits take 2048 - 0 = 2048 bytes and chart labels 6144 - 2048 =
			// 4096. Growing one block means moving every address after it.
			ADDR_PARAMETER_LIMITS = 0;
			ADDR_CHART_LABELS = 2048;
			// 512 bytes for notes, against the two 64-character buffers set up at the start.
			ADDR_NOTES = 6144;
			// 2000 bytes up to ADDR_ANALOGS: 8 for each of the 250 slots in
			// DEVICE_settings_number.
			ADDR_SETTINGS = 6656;
			// 2304 bytes for analog inputs, then 128 for digital inputs and 384 for frequency
			// inputs, 48 for each of the eight.
			ADDR_ANALOGS = 8656;
			ADDR_DIGITALS = 10960;
			ADDR_FREQUENCY = 11088;
			ADDR_AUX = 11472;
			ADDR_LEDS = 11504;
			ADDR_INTERNS = 11552;
			ADDR_COMBUSTION_INTERNS = 13600;
			// 16384 bytes up to ADDR_CAN_SETUP: 64 for each of the DEVICE_max_can_rx_items = 256
			// items.
			ADDR_CAN_RX = 15648;
			ADDR_CAN_SETUP = 32032;
			// 3072 bytes up to ADDR_CUSTOM_RS232: 96 for each of the DEVICE_max_can_tx_messages =
			// 32 messages.
			ADDR_CAN_TX = 32160;
			// The custom RS232 and custom LIN blocks take 4096 bytes each (128 items of 32 bytes).
			ADDR_CUSTOM_RS232 = 35232;
			// The 128 items per block match DEVICE_max_rs232_rx_items and DEVICE_max_lin_rx_items,
			// both set to 128 below.
			ADDR_CUSTOM_LIN = 39328;
			// 64 bytes of RS232 setup come before the math channels.
			ADDR_RS232_SETUP = 43424;
			ADDR_MATH_CHANNELS = 43488;
			ADDR_MATH_1D_TABLES = 45024;
			ADDR_MATH_2D_TABLES = 46304;
			// 2304 bytes for the 32 custom flags, 72 each, then 1536 for the 16 custom alarms, 96
			// each.
			ADDR_FLAGS_CUSTOM = 47648;
			ADDR_ALARMS_CUSTOM = 49952;
			// 1024 bytes up to ADDR_TRIGGER_SETUP: 128 for each of the eight high-speed inputs.
			ADDR_HS_ANALOGS = 51488;
			ADDR_TRIGGER_SETUP = 52512;
			// A 16-byte block, the smallest in the map.
			ADDR_CAN_RS232_MODES = 54080;
			ADDR_ENG_LOG_PARAMETERS = 54096;
			// 128 bytes of engine log parameters before it and 512 bytes of log rates after it, as
			// on the SDM550 and SDM700.
			ADDR_LOG_RATES_SETUP = 54224;
			// The last block inside the settings range: 55296 - 54736 = 560 bytes.
			ADDR_TRACK_DATA = 54736;
	
			ADDR_SETTINGS_RANGE_START = 0;
			// The range covers every block from ADDR_PARAMETER_LIMITS through the end of the track
			// data; 55296 is 54 x 1024.
			ADDR_SETTINGS_RANGE_END = 55296;
			
			//Engine Log
			ADDR_FILE_DIRECTORY = 65536;
			ADDR_ENGINE_LOG = 81920;
	
			// Begins 8192 bytes after ADDR_ENGINE_LOG: 81920 + 8192 = 90112.
			ADDR_INPUTS_CAL_DATA = 90112;
	
			// These offsets are relative to the engine log. The date and time at 12, the odometer
			// at 16, the four trips at 20 to 32 and engine hours at 36 sit 4 bytes apart, though
			// the date-time offset is assigned last.
			ADDR_ENGINE_LOG_OFFSET_ODO = 16;
			ADDR_ENGINE_LOG_OFFSET_TRIP1 = 20;
			ADDR_ENGINE_LOG_OFFSET_TRIP2 = 24;
			ADDR_ENGINE_LOG_OFFSET_TRIP3 = 28;
			ADDR_ENGINE_LOG_OFFSET_TRIP4 = 32;
			ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 36;
			ADDR_ENGINE_LOG_OFFSET_DATETIME = 12;

			//Engine Log alarms are 64 bytes - need 512 alarms
			ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 48;

			//ALARM Log idx offset
			ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 0x1030;

			//ALARM Accu Offset
			ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX + 16;

			// The alarm log index at 0x1030 = 4144 lies 4096 bytes past the alarm log at offset
			// 48. The accumulator offset works out to 4144 + 16 = 4160 and is derived from the
			// index offset, so it moves when that offset moves.
			DEVICE_alarms_log_cnt = 512;
			DEVICE_alarms_log_accu = 64;

			// Max/min values start 4416 - 4160 = 256 bytes after the alarm accumulators, and the
			// general accumulators at 4480 start 64 bytes after max/min.
			ADDR_ENGINE_LOG_OFFSET_MAXMIN = 4416;
			ADDR_ENGINE_LOG_OFFSET_ACCU = 4480;
	
			// Number of setting slots, which matches 2000 bytes at 8 each in the settings block
			// above.
			DEVICE_settings_number = 250;
	
			DEVICE_logbuffer_size = 512;
			// The empty index equals the buffer size, 512. With positions 0 to 511 in a 512-entry
			// buffer, it can never be a real slot.
			DEVICE_logbuffer_empty_index = 512;
			// Logbuffer_empty_position is static on Data_Item, so this assignment sets the value
			// for every Data_Item in the process, not only this device's. Any later assignment
			// from another config replaces it.
			Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 512;
			DEVICE_flagbuffer_size = 512;
			DEVICE_display_channel_limits = 512;
			DEVICE_display_gauge_labels = 512;
	
	
			// Item and message limits; the CAN receive and transmit counts match the sizes of
			// their address blocks worked out above.
			DEVICE_max_can_rx_items = 256;
			DEVICE_max_can_tx_messages = 32;
			DEVICE_max_rs232_rx_items = 128;
			DEVICE_max_lin_rx_items = 128;
	
			DEVICE_display_type = 0;
	
			DEVICE_max_log_rate = 0;
			// Set to the same value as DEVICE_max_log_rate. Like the empty position above, it is a
			// static shared by every Data_Item.
			Valralio.DataTypes_v1.Data_Item.max_log_rate = 0;

			// Capability switches: variable logging is off, while the engine log, GPS lap timing
			// and combustion channels are on.
			DEVICE_variable_logging = false;
			DEVICE_Engine_Log = true;
			DEVICE_gps_laptiming_capable = true;

			// Goes with the COMBUSTION_Channels list filled earlier in this constructor.
			DEVICE_COMBUSTION_Channels = true;

			DEVICE_upgrade_options_available = true;
			// No shift LEDs, although three RGB LEDs are listed in LED_Outputs above.
			DEVICE_has_shift_leds = false;
			DEVICE_realtime_clock_available = true;
			DEVICE_stream_realtime_channels = true;
			DEVICE_receive_simulation_channels = true;
	
            DEVICE_logging_memory_size = 1073741824;     // 1 GB
			DEVICE_logging_files_capacity = 200;
        }


		/// <summary>
		/// Fifty-four byte fields, code_0 to code_53, each holding the number in its name, so
		/// (UInt16)code_26 in the settings passes 26. They are static and not readonly, so an
		/// assignment anywhere in the class would change the value every later PCA_2001_Config
		/// reads.
		/// </summary>
		private static byte code_0 = 0 ;
		private static byte code_1 = 1 ;
		private static byte code_2 = 2 ;
		private static byte code_3 = 3 ;
		private static byte code_4 = 4 ;
		private static byte code_5 = 5 ;
		private static byte code_6 = 6 ;
		private static byte code_7 = 7 ;
		private static byte code_8 = 8 ;
		private static byte code_9 = 9 ;
		private static byte code_10 = 10 ;
		private static byte code_11 = 11 ;
		private static byte code_12 = 12 ;
		private static byte code_13 = 13 ;
		private static byte code_14 = 14 ;
		private static byte code_15 = 15 ;
		private static byte code_16 = 16 ;
		private static byte code_17 = 17 ;
		private static byte code_18 = 18 ;
		private static byte code_19 = 19 ;
		private static byte code_20 = 20 ;
		private static byte code_21 = 21 ;
		private static byte code_22 = 22 ;
		private static byte code_23 = 23 ;
		private static byte code_24 = 24 ;
		private static byte code_25 = 25 ;
		private static byte code_26 = 26 ;
		private static byte code_27 = 27 ;
		private static byte code_28 = 28 ;
		private static byte code_29 = 29 ;
		private static byte code_30 = 30 ;
		private static byte code_31 = 31 ;
		private static byte code_32 = 32 ;
		private static byte code_33 = 33 ;
		private static byte code_34 = 34 ;
		private static byte code_35 = 35 ;
		private static byte code_36 = 36 ;
		private static byte code_37 = 37 ;
		private static byte code_38 = 38 ;
		private static byte code_39 = 39 ;
		private static byte code_40 = 40 ;
		private static byte code_41 = 41 ;
		private static byte code_42 = 42 ;
		private static byte code_43 = 43 ;
		private static byte code_44 = 44 ;
		private static byte code_45 = 45 ;
		private static byte code_46 = 46 ;
		private static byte code_47 = 47 ;
		private static byte code_48 = 48 ;
		private static byte code_49 = 49 ;
		private static byte code_50 = 50 ;
		private static byte code_51 = 51 ;
		private static byte code_52 = 52 ;
		private static byte code_53 = 53 ;

		/// <summary>
		/// Fifty-five names, static so one array is shared by all instances and public so it can be
		/// read without one. The first 21 belong to CAN0 and the next 21 to CAN1, each counting
		/// down from 33 to 13. From index 42 on, the entry at index k is Function_(k+1):
		/// functionnames[42] is Function_43, and the last, index 54, is Function_55.
		/// </summary>
		public static string[] functionnames = {
												  "CAN0_33_Range_Lo_Value", "CAN0_32_Range_Hi_Value", "CAN0_31_Range_5v_Value",
												  "CAN0_30_Range_Lo_Value", "CAN0_29_Range_Hi_Value", "CAN0_28_Range_5v_Value",
												  "CAN0_27_Range_Lo_Value", "CAN0_26_Range_Hi_Value", "CAN0_25_Range_5v_Value",
												  "CAN0_24_Range_Lo_Value", "CAN0_23_Range_Lo_Value", "CAN0_22_Range_5v_Value",
												  "CAN0_21_Range_Lo_Value", "CAN0_20_Range_Hi_Value", "CAN0_19_Range_5v_Value",
												  "CAN0_18_Range_Lo_Value", "CAN0_17_Range_Hi_Value", "CAN0_16_Range_5v_Value",
												  "CAN0_15_Range_Lo_Value", "CAN0_14_Range_Hi_Value", "CAN0_13_Range_5v_Value",
												  "CAN1_33_Range_Lo_Value", "CAN1_32_Range_Hi_Value", "CAN1_31_Range_5v_Value",
												  "CAN1_30_Range_Lo_Value", "CAN1_29_Range_Hi_Value", "CAN1_28_Range_5v_Value",
												  "CAN1_27_Range_Lo_Value", "CAN1_26_Range_Hi_Value", "CAN1_25_Range_5v_Value",
												  "CAN1_24_Range_Lo_Value", "CAN1_23_Range_Lo_Value", "CAN1_22_Range_5v_Value",
												  "CAN1_21_Range_Lo_Value", "CAN1_20_Range_Hi_Value", "CAN1_19_Range_5v_Value",
												  "CAN1_18_Range_Lo_Value", "CAN1_17_Range_Hi_Value", "CAN1_16_Range_5v_Value",
												  "CAN1_15_Range_Lo_Value", "CAN1_14_Range_Hi_Value", "CAN1_13_Range_5v_Value",
												  "Function_43", "Function_44", "Function_45",
												  "Function_46", "Function_47", "Function_48",
												  "Function_49", "Function_50", "Function_51",
												  "Function_52", "Function_53", "Function_54",
												  "Function_55"
		};
    }
}
