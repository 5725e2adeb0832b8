/*
 * Builds the default configuration model of a PCA2000 device by filling the collections and fields
 * it inherits from Valralio_Config. These cover the CAN, RS232 and LIN buses with their receive
 * templates; the analog, high-speed analog, digital and frequency inputs; the AUX and LED outputs;
 * engine-log items; internal and GPS channels; math channels; custom flag and alarm bit masks; the
 * default settings list; a memory address map; and device capacity figures. The static constructor
 * runs first and sets each setting_index_N field to N and fills the math function name table, so
 * the instance constructor can cast those indexes when it builds Settings. Inside the instance
 * constructor, order matters: the bus template lines reach each bus by the list position it was
 * added at.
 */
namespace Valralio.SDM_V1
{
    using System;
    using Valralio.Domain;
    using Valralio.DataTypes_v1;

    /// <summary>
    /// Device description for the PCA2000: it declares no instance fields of its own, only the
    /// shared function name table and the setting index bytes, and sets everything else on
    /// inherited members.
    /// </summary>
    public class PCA_2000_Config : Valralio_Config
    {
        /// <summary>
        /// Runs after the Valralio_Config constructor. Every collection except Settings is appended
        /// to, so anything the base constructor put in them stays ahead of these entries; Settings
        /// alone is cleared before it is filled. Reordering the blocks changes list positions, and
        /// the template lines depend on the first CAN, RS232 and LIN buses sitting at the positions
        /// they are added at.
        /// </summary>
        public PCA_2000_Config()
        {
            // i drives the fixed 16-pass loops for log items and custom masks; jj numbers the
            // internal channels as they are added.
            Int32 i, jj;

            // The numeric type code and its display string both identify the device, so a change
            // to one needs the matching change to the other.
            this.device_type = DEVICE_TYPE_PCA2000;
            this.device_type_str = "PCA2000";

            // Called before this constructor adds any bus, input or channel, so it runs against
            // the lists as the base constructor left them.
            this.Add_PCA2000_Functions();

            // Two separate 64-character buffers, so Notes gains exactly two entries here and
            // editing one never changes the other; both arrays start as all null characters.
            char[] aaa = new char[64];
            char[] bbb = new char[64];
            this.Notes.Add(aaa);
            this.Notes.Add(bbb);

            //CAN Busses
            CAN_Protocol cB1 = new CAN_Protocol();
            // Ports are numbered from 1 while the bus list is indexed from 0, so port 1 ends up at
            // CAN_Buses[0].
            cB1.hardware.CAN_Port = 1;
            // These OPTION_ flags state which options this bus offers; both buses set the same
            // four values.
            cB1.hardware.OPTION_11_or_29_bit_tx_mode = false;
            cB1.hardware.OPTION_MSG_Filter = true;
            cB1.hardware.OPTION_Decoding_Modes = true;
            // The code array and the label array are paired by position: 0x00 goes with the first
            // label, 0xFF (255) with the second and 0x09 (9) with the third.
            cB1.hardware.Set_Can_Decoding_Modes(new byte[] { 0x00, 0xFF, 0x09} , new string[] { "Conti" , "Camso" , "Emrax" });
            cB1.hardware.OPTION_software_controlled_termination = true;
            // Bus 1 is added first, so it sits at index 0; the template casts below rely on that
            // order.
            this.CAN_Buses.Add(cB1);

            // CAN Bus 2
            CAN_Protocol cB2 = new CAN_Protocol();
            // Second bus, on port 2, set up exactly like the first, including the same three
            // decoding codes and labels.
            cB2.hardware.CAN_Port = 2;
            cB2.hardware.OPTION_11_or_29_bit_tx_mode = false;
            cB2.hardware.OPTION_MSG_Filter = true;
            cB2.hardware.OPTION_Decoding_Modes = true;
            cB2.hardware.Set_Can_Decoding_Modes(new byte[] { 0x00, 0xFF, 0x09 }, new string[] { "Conti", "Camso" , "Emrax" });
            cB2.hardware.OPTION_software_controlled_termination = true;
            this.CAN_Buses.Add(cB2);

            ((CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Conti", 0));
            ((CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Camso", 255));
            ((CAN_Protocol)this.CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("Conti", 0));
            ((CAN_Protocol)this.CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("Camso", 255));

            // Single RS232 bus on port 1, reached below as RS232_Buses[0]; its two templates reuse
            // the names and the numbers 0 and 255 from the CAN templates.
            RS232_Protocol rsB1 = new RS232_Protocol();
            rsB1.hardware.RS232_Port = 1;
            this.RS232_Buses.Add(rsB1);

            ((RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Conti", 0));
            ((RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Camso", 255));

            // Single LIN bus, reached as LIN_Buses[0]; its templates use the numbers 0 and 1
            // rather than the 0 and 255 of the CAN and RS232 templates.
            LIN_Protocol linB1 = new LIN_Protocol();
            linB1.hardware.RS232_Port = 1;
            this.LIN_Buses.Add(linB1);

            ((LIN_Protocol)this.LIN_Buses[0]).protocol_templates.Add(new LIN_RX_Protocol_Template("Conti", 0));
            ((LIN_Protocol)this.LIN_Buses[0]).protocol_templates.Add(new LIN_RX_Protocol_Template("SLIN", 1));

            // ANALOG Inputs
            ANALOG_Input input_an1 = new ANALOG_Input();
            // Analog inputs 1 to 4 report a pull-up (pull_up_available 1) and leave input_range at
            // the ANALOG_Input default, while inputs 5 to 8 report none and set input_range to 2.
            // Pins do not follow input numbers: for example, input 1 is pin 30 and input 2 is pin
            // 14.
            input_an1.connector = "Analog";
            input_an1.pin = 30;
            input_an1.input_number = 1;
            input_an1.pull_up_available = 1;

            ANALOG_Input input_an2 = new ANALOG_Input();
            input_an2.connector = "Analog";
            input_an2.pin = 14;
            input_an2.input_number = 2;
            input_an2.pull_up_available = 1;

            ANALOG_Input input_an3 = new ANALOG_Input();
            input_an3.connector = "Analog";
            input_an3.pin = 29;
            input_an3.input_number = 3;
            input_an3.pull_up_available = 1;

            ANALOG_Input input_an4 = new ANALOG_Input();
            input_an4.connector = "Analog";
            input_an4.pin = 35;
            input_an4.input_number = 4;
            input_an4.pull_up_available = 1;

            ANALOG_Input input_an5 = new ANALOG_Input();
            input_an5.connector = "Analog";
            input_an5.pin = 36;
            input_an5.input_number = 5;
            input_an5.pull_up_available = 0;
            input_an5.input_range = 2;

            ANALOG_Input input_an6 = new ANALOG_Input();
            input_an6.connector = "Analog";
            input_an6.pin = 13;
            input_an6.input_number = 6;
            input_an6.pull_up_available = 0;
            input_an6.input_range = 2;

            ANALOG_Input input_an7 = new ANALOG_Input();
            input_an7.connector = "Analog";
            input_an7.pin = 28;
            input_an7.input_number = 7;
            input_an7.pull_up_available = 0;
            input_an7.input_range = 2;

            ANALOG_Input input_an8 = new ANALOG_Input();
            input_an8.connector = "Analog";
            input_an8.pin = 27;
            input_an8.input_number = 8;
            input_an8.pull_up_available = 0;
            input_an8.input_range = 2;

            // Added in input-number order, so AN_Inputs[k] is input k + 1 for k from 0 to 7; for
            // example, AN_Inputs[4] is input 5 on pin 36.
            AN_Inputs.Add(input_an1);
            AN_Inputs.Add(input_an2);
            AN_Inputs.Add(input_an3);
            AN_Inputs.Add(input_an4);
            AN_Inputs.Add(input_an5);
            AN_Inputs.Add(input_an6);
            AN_Inputs.Add(input_an7);
            AN_Inputs.Add(input_an8);

            // High Speed ANALOG Inputs
            HS_AN_Inputs.Add(new HS_ANALOG_Input(1, "I2C", 14));
            HS_AN_Inputs.Add(new HS_ANALOG_Input(2, "I2C", 13));
            HS_AN_Inputs.Add(new HS_ANALOG_Input(3, "I2C", 12));
            HS_AN_Inputs.Add(new HS_ANALOG_Input(4, "I2C", 27));

            // DIGITAL Inputs
            DIGITAL_Input input_di1 = new DIGITAL_Input();
            // The digital inputs repeat the connector, pins, numbers and pull-up flags of analog
            // inputs 1 to 4, so pins 30, 14, 29 and 35 each appear once in AN_Inputs and once in
            // DI_Inputs. Changing a pin here does not change the matching analog entry.
            input_di1.connector = "Analog";
            input_di1.pin = 30;
            input_di1.input_number = 1;
            input_di1.pull_up_available = 1;

            DIGITAL_Input input_di2 = new DIGITAL_Input();
            input_di2.connector = "Analog";
            input_di2.pin = 14;
            input_di2.input_number = 2;
            input_di2.pull_up_available = 1;

            DIGITAL_Input input_di3 = new DIGITAL_Input();
            input_di3.connector = "Analog";
            input_di3.pin = 29;
            input_di3.input_number = 3;
            input_di3.pull_up_available = 1;

            DIGITAL_Input input_di4 = new DIGITAL_Input();
            input_di4.connector = "Analog";
            input_di4.pin = 35;
            input_di4.input_number = 4;
            input_di4.pull_up_available = 1;

            // Same order as the analog list, so DI_Inputs[k] is digital input k + 1.
            DI_Inputs.Add(input_di1);
            DI_Inputs.Add(input_di2);
            DI_Inputs.Add(input_di3);
            DI_Inputs.Add(input_di4);

            // Frequency Inputs
            FREQUENCY_Input input_f1 = new FREQUENCY_Input();
            // Frequency inputs 1 to 4 sit on pins 5, 4, 3 and 2, so the pin number falls as the
            // input number rises. This type uses pull_up_option rather than pull_up_available, and
            // stores internal_device_freq_resolution as the text "37500" rather than as a number.
            input_f1.connector = "I2C";
            input_f1.pin = 5;
            input_f1.input_number = 1;
            input_f1.pull_up_option = 0;
            input_f1.internal_device_freq_resolution = "37500";

            FREQUENCY_Input input_f2 = new FREQUENCY_Input();
            input_f2.connector = "I2C";
            input_f2.pin = 4;
            input_f2.input_number = 2;
            input_f2.pull_up_option = 0;
            input_f2.internal_device_freq_resolution = "37500";

            FREQUENCY_Input input_f3 = new FREQUENCY_Input();
            input_f3.connector = "I2C";
            input_f3.pin = 3;
            input_f3.input_number = 3;
            input_f3.pull_up_option = 0;
            input_f3.internal_device_freq_resolution = "37500";

            FREQUENCY_Input input_f4 = new FREQUENCY_Input();
            input_f4.connector = "I2C";
            input_f4.pin = 2;
            input_f4.input_number = 4;
            input_f4.pull_up_option = 0;
            input_f4.internal_device_freq_resolution = "37500";

            // Added in number order, so FREQ_Inputs[0] is input 1 on pin 5.
            FREQ_Inputs.Add(input_f1);
            FREQ_Inputs.Add(input_f2);
            FREQ_Inputs.Add(input_f3);
            FREQ_Inputs.Add(input_f4);

            // AUX Outputs
            AUX2_Output aux1 = new AUX2_Output();
            // Outputs 1 and 2 are marked high side, and 3 and 4 are not. Each takes
            // bytes_per_aux_in_fram = 6, so the four together come to 4 × 6 = 24 bytes, which fits
            // within the 32 bytes from ADDR_AUX (11472) to ADDR_LEDS (11504) set further down.
            aux1.connector = "Analog";
            aux1.output_number = 1;
            aux1.pin = 17;
            aux1.is_high_side = true;
            aux1.bytes_per_aux_in_fram = 6;

            AUX2_Output aux2 = new AUX2_Output();
            aux2.connector = "Analog";
            aux2.output_number = 2;
            aux2.pin = 18;
            aux2.is_high_side = true;
            aux2.bytes_per_aux_in_fram = 6;

            AUX2_Output aux3 = new AUX2_Output();
            aux3.connector = "Analog";
            aux3.output_number = 3;
            aux3.pin = 16;
            aux3.is_high_side = false;
            aux3.bytes_per_aux_in_fram = 6;

            AUX2_Output aux4 = new AUX2_Output();
            aux4.connector = "Analog";
            aux4.output_number = 4;
            aux4.pin = 15;
            aux4.is_high_side = false;
            aux4.bytes_per_aux_in_fram = 6;

            // List order follows output_number, although the pins run 17, 18, 16, 15.
            AUX_Outputs.Add(aux1);
            AUX_Outputs.Add(aux2);
            AUX_Outputs.Add(aux3);
            AUX_Outputs.Add(aux4);

            // LED Outputs
            LED_RGB led1 = new LED_RGB();
            // Three RGB LEDs numbered 1 to 3, each with dual_function_available set; no other LED
            // field is set here.
            led1.led_number = 1;
            led1.dual_function_available = true;
            
            LED_RGB led2 = new LED_RGB();
            led2.led_number = 2;
            led2.dual_function_available = true;

            LED_RGB led3 = new LED_RGB();
            led3.led_number = 3;
            led3.dual_function_available = true;

            // Added in number order, so LED_Outputs[k] is LED k + 1.
            LED_Outputs.Add(led1);
            LED_Outputs.Add(led2);
            LED_Outputs.Add(led3);


            // 16 Bus Logs
            for (i = 0; i < 16; i++)
            {
                // Names count from 1 while i counts from 0: i = 0 gives "Bus 1" and i = 15 gives
                // "Bus 16". Each of these items gets type byte 1 and the "CAN Port" label.
                Engine_Log_Item tempc = new Engine_Log_Item((byte)1, "Bus " + (i + 1).ToString(), "CAN Port");

                ENG_LOG_Parameters.Add(tempc);
            }

            // 16 Con Logs
            for (i = 0; i < 16; i++)
            {
                // Second set of 16, with type byte 3 and names "Connector 1" to "Connector 16",
                // also labelled "CAN Port". They follow the bus items, so ENG_LOG_Parameters gains
                // 32 entries: if the list starts empty, positions 0 to 15 hold the buses and 16 to
                // 31 the connectors.
                Engine_Log_Item tempc = new Engine_Log_Item((byte)3, "Connector " + (i + 1).ToString(), "CAN Port");

                ENG_LOG_Parameters.Add(tempc);
            }


            // ***************
            // INTERN Channels
            // ***************

            jj = 0;

            // jj++ passes the current value and then advances, so this first channel gets index 0
            // and the next gets 1. The 68 channels down to "AUX1 2 3 4 Pwm" take indexes 0 to 67,
            // in list order. Inserting, removing or moving any line renumbers every channel after
            // it.
            INT_Channels.Add(new INTERN_Channel(jj++, "Voltage Battery-Bus", "Volts", 0, 25, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Pulses", "Hz", 0, 25, 3));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 4 Pulses", "Hz", 0, 25, 3));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Switch", "", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Switch", "", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Switch", "", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 4 Switch", "", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Count", "", 0, 118, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Count", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Illumination", "", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Date & Time", "", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Date", "", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Time", "", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input Capture 5", "us", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input Capture 6", "us", 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input Capture 7", "us", 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input Capture 8", "us", 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 Colour", "", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 Colour Single", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 Colour", "", 0, 9, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 Colour Single", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 R", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 G", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 B", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 Single R", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 Single G", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 1 Single B", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 R", "", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 G", "", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 B", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 Single R", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 Single G", "", 0, 29, 4));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 2 Single B", "", 0, 129, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 3 Colour", "", 0, 19, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 3 Colour Single", "", 0, 19, 2));
            // These four channels use the overload with a leading true. Their index still comes
            // from jj++, so numbering runs on without a gap and they take indexes 35 to 38.
            INT_Channels.Add(new INTERN_Channel(true, jj++, "LED 3 R", "", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(true, jj++, "LED 3 G", "", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(true, jj++, "LED 3 B", "", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(true, jj++, "LED 3 Single R", "", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 3 Single G", "", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "LED 3 Single B", "", 0, 12, 6));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 5", "Volts", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 6", "Volts", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 7", "Volts", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 8", "Volts", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Pullup", "", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Pullup", "", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Pullup", "", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 4 Pullup", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 5 Emulation", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 6 Emulation", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 7 Emulation", "", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 8 Emulation", "", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "Illumination Pwm", "", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Pulses", "Hz", 0, 45, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Pulses", "Hz", 0, 44, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Pwm", "", 0, 17, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Freq Mode", "", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Pwm", "", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Freq Mode", "", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Freq Mode", "", 0, 19, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Emulation", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 4 Emulation", "", 0, 100, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 3 Pwm", "", 0, 100, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 4 Freq Mode", "", 0, 2, 1));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 1 Emulation", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(jj++, "Input 2 Emulation", "", 0, 0, 0));
            // Last internal channel, at index 67; jj is 68 once this line has run.
            INT_Channels.Add(new INTERN_Channel(jj++, "AUX1 2 3 4 Pwm", "", 0, 0, 0));

            // INT_Flags is passed by ref, so the method can replace the INT_Flags reference
            // itself, not only change the object it points to. The call runs after all internal
            // channels have been added.
            Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);


            // ************
            // GPS Channels
            // ************
            jj = 0;

            // GPS channels take literal indexes rather than jj. The numbers come in runs: 0 to 10,
            // then blocks of four starting at 15, 23, 31, 39, 47, 55, 63 and 71. List position and
            // index therefore agree only for the first 11 entries; for example, list position 11
            // holds "GPS Speed" at index 15. The 43 entries end at index 74.
            COMBUSTION_Channels.Add(new INTERN_Channel(0, "GPS Date & Time", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(1, "GPS Date", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(2, "GPS Time", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(3, "GPS Time 1/10", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(4, "GPS Time 1/100", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(5, "GPS Timestamp", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(6, "GPS Timestamp Sync", "", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(7, "GPS Update", "", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(8, "GPS RTC Set", "", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(9, "GPS Lat Long", "0.01mins", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(10, "GPS Latitude", "0.01mins", 0, 11, 2));
            // The same name appears several times here with different units, so the index and the
            // unit are what tell these entries apart.
            COMBUSTION_Channels.Add(new INTERN_Channel(15, "GPS Speed", "mph", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(16, "GPS Speed", "m/sec", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(17, "GPS Speed", "knts", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(18, "GPS Fix Status", "", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(23, "GPS Altitude", "m", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(24, "GPS Heading", "deg", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(25, "GPS VSpeed", "m/s", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(26, "GPS VSpeed", "km/h", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(31, "GPS SpeedX", "m/sec", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(32, "GPS SpeedX", "knts", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(33, "GPS SpeedY", "km/h", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(34, "GPS SpeedY", "mph", 0, 22, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(39, "GPS Total Acceleration", "m/(s.s)", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(40, "GPS X Acceleration", "m/(s.s)", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(41, "GPS Y Acceleration", "m/(s.s)", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(42, "GPS Geoid Separation", "m", 0, 0, 0));
            COMBUSTION_Channels.Add(new INTERN_Channel(47, "LapTime", "sec", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(48, "LapTime", "1/10 sec", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(49, "LapTime", "1/100 sec", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(50, "SectorTime", "min", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(55, "GPS SpeedZ", "m/s", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(56, "GPS SpeedZ", "km/h", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(57, "GPS SpeedZ", "mph", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(58, "GPS SpeedZ", "knts", 0, 2, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(63, "GPS Accuracy Speed", "", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(64, "GPS PositionErrorCEP", "m", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(65, "GPS PositionErrorEllipsoidMajor", "m", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(66, "GPS PositionErrorEllipsoidMinor", "m", 0, 11, 2));
            COMBUSTION_Channels.Add(new INTERN_Channel(71, "GPS VelocityErrorEllipsoidAngle", "deg", 0, 44, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(72, "GPS AccelerationErrorCEP", "m/(s.s)", 0, 44, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(73, "GPS AccelerationErrorEllipsoidMajor", "m/(s.s)", 0, 44, 1));
            COMBUSTION_Channels.Add(new INTERN_Channel(74, "GPS AccelerationErrorEllipsoidMinor", "m/(s.s)", 0, 44, 1));

            // Runs after every GPS channel has been added and sets dtype to COMB on each one, so
            // only these entries are retagged; INT_Channels keep whatever dtype the INTERN_Channel
            // constructor gives them. The cast from object throws if the list holds any other
            // type.
            foreach (object oo in this.COMBUSTION_Channels) 
            {
                ((INTERN_Channel)oo).dtype = Valralio.Domain.DTYPEV1.COMB;
            }

            // ************
            // MATH Channels
            // ************
            Valralio.DataTypes_v1.MATH_Channel ch1 = new Valralio.DataTypes_v1.MATH_Channel();
            // Sixteen math channels built with the default constructor, each a separate instance,
            // added in order ch1 to ch16.
            this.MATH_Channels.Add(ch1);
            Valralio.DataTypes_v1.MATH_Channel ch2 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch2);
            Valralio.DataTypes_v1.MATH_Channel ch3 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch3);
            Valralio.DataTypes_v1.MATH_Channel ch4 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch4);
            Valralio.DataTypes_v1.MATH_Channel ch5 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch5);
            Valralio.DataTypes_v1.MATH_Channel ch6 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch6);
            Valralio.DataTypes_v1.MATH_Channel ch7 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch7);
            Valralio.DataTypes_v1.MATH_Channel ch8 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch8);
            Valralio.DataTypes_v1.MATH_Channel ch9 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch9);
            Valralio.DataTypes_v1.MATH_Channel ch10 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch10);
            Valralio.DataTypes_v1.MATH_Channel ch11 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch11);
            Valralio.DataTypes_v1.MATH_Channel ch12 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch12);
            Valralio.DataTypes_v1.MATH_Channel ch13 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch13);
            Valralio.DataTypes_v1.MATH_Channel ch14 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch14);
            Valralio.DataTypes_v1.MATH_Channel ch15 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch15);
            Valralio.DataTypes_v1.MATH_Channel ch16 = new Valralio.DataTypes_v1.MATH_Channel();
            this.MATH_Channels.Add(ch16);

            // ************
            // CUSTOM FLAGS Channels
            // ************
            for (i = 0; i < 16; i++)
            {
                // Math.Pow returns a double, exact for these powers of two, which is then cast to
                // UInt16: i = 0 gives 1, i = 5 gives 32 and i = 15 gives 32768, the highest bit
                // that fits in 16 bits. Each of the 16 custom flags therefore owns one distinct
                // bit; a 17th pass would reach 65536, which does not fit.
                Valralio.DataTypes_v1.CUSTOM_Flag ch = new Valralio.DataTypes_v1.CUSTOM_Flag((UInt16)Math.Pow(2, i), Valralio.Domain.DTYPEV1.INTERN);

                this.FLAGS_Custom.Add(ch);
            }

            for (i = 0; i < 16; i++)
            {
                // The same 16 single-bit masks for the custom alarms, built as new objects so that
                // flags and alarms never share an instance.
                Valralio.DataTypes_v1.CUSTOM_Flag ch = new Valralio.DataTypes_v1.CUSTOM_Flag((UInt16)Math.Pow(2, i), Valralio.Domain.DTYPEV1.INTERN);

                this.ALARMS_Custom.Add(ch);
            }

            // ************
            // Setting Defaults
            // ************

            // Setup
            this.Settings.Clear();
            // Settings is cleared just before this line, so only the entries below remain and
            // position 0 holds this "NULL" entry with value 0. Each setting_index_N field holds N
            // (see the static constructor), so (UInt16)setting_index_3 is simply 3; the cast
            // widens the byte to UInt16. Entries come in three shapes: a name and a number, a name
            // plus a second string and a number, or a name followed by three numbers.
            Settings.Add(new Valralio_Device_Setting("NULL", 0));
            Settings.Add(new Valralio_Device_Setting("EngLog_OdoLog_TripA", "EngLog_OdoLog", (UInt16)setting_index_3));
            Settings.Add(new Valralio_Device_Setting("EngLog_TripLog_TripB", (UInt16)setting_index_3));
            Settings.Add(new Valralio_Device_Setting("EngLog_OdoLog_TripC", "EngLog_OdoLog", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_TripLog_TripD", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip1Speed", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip2Speed", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip3Speed", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip4Speed", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip1RPM", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip2RPM", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip3RPM", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip4RPM", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip1Speed2", (UInt16)setting_index_4));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip2Speed2", "EngLog_OdoLog", (UInt16)setting_index_5));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip3Speed2", (UInt16)setting_index_5));
            Settings.Add(new Valralio_Device_Setting("EngLog_Trip4Speed2", "EngLog_OdoLog", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("EngLog_EngLogFreq", (UInt16)setting_index_3));
            Settings.Add(new Valralio_Device_Setting("EngLog_EngLogTime", (UInt16)setting_index_2));
            Settings.Add(new Valralio_Device_Setting("RS232_Mode", 0));
            Settings.Add(new Valralio_Device_Setting("RS232_ID", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_Power", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_Term", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_Baud_Rate", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_LINBreak", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_Invert", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_IncCheck", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_RXTXLED", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("RS232_GPSPassThrough", (UInt16)setting_index_6));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1Baud", "EngLog_OdoLog", (UInt16)setting_index_8));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1Baud", (UInt16)setting_index_8));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2Baud", (UInt16)setting_index_10));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1Term", "EngLog_OdoLog", (UInt16)setting_index_12));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2Term", (UInt16)setting_index_12));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1Power", "EngLog_OdoLog", (UInt16)setting_index_13));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2Power", (UInt16)setting_index_13));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1TXMode", 0));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2TXMode", "EngLog_OdoLog", (UInt16)setting_index_15));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1MSGFiltering", (UInt16)setting_index_15));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2MSGFiltering", "EngLog_OdoLog", (UInt16)setting_index_16));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus1Decoding", (UInt16)setting_index_16));
            Settings.Add(new Valralio_Device_Setting("CAN_Bus2Decoding", "EngLog_OdoLog", (UInt16)setting_index_17));
            Settings.Add(new Valralio_Device_Setting("AN1_Pullup", (UInt16)setting_index_17));
            Settings.Add(new Valralio_Device_Setting("AN2_Pullup", "EngLog_OdoLog", (UInt16)setting_index_18));
            Settings.Add(new Valralio_Device_Setting("AN3_Pullup", (UInt16)setting_index_18));
            Settings.Add(new Valralio_Device_Setting("AN4_Pullup", "EngLog_OdoLog", (UInt16)setting_index_19));
            Settings.Add(new Valralio_Device_Setting("DI1_Pullup", (UInt16)setting_index_19));
            Settings.Add(new Valralio_Device_Setting("DI2_Pullup", "EngLog_OdoLog", (UInt16)setting_index_20));
            Settings.Add(new Valralio_Device_Setting("DI3_Pullup", (UInt16)setting_index_20));
            Settings.Add(new Valralio_Device_Setting("DI4_Pullup", "EngLog_OdoLog", (UInt16)setting_index_21));
            Settings.Add(new Valralio_Device_Setting("SLEDs_Mode", (UInt16)setting_index_21));
            Settings.Add(new Valralio_Device_Setting("LED1_PeakLED", "EngLog_OdoLog", (UInt16)setting_index_22));
            Settings.Add(new Valralio_Device_Setting("LED2_PeakLED", "EngLog_OdoLog", (UInt16)setting_index_26));
            Settings.Add(new Valralio_Device_Setting("LED3_PeakLED", (UInt16)setting_index_26));
            Settings.Add(new Valralio_Device_Setting("SLEDs_PWMSetting", "EngLog_OdoLog", (UInt16)setting_index_27));
            Settings.Add(new Valralio_Device_Setting("SLEDsRPMThreshold", (UInt16)setting_index_27));
            Settings.Add(new Valralio_Device_Setting("SLeds_Frequency", "EngLog_OdoLog", (UInt16)setting_index_28));
            Settings.Add(new Valralio_Device_Setting("AUX1_FREQ", (UInt16)setting_index_28));
            Settings.Add(new Valralio_Device_Setting("AUX1_Pwm", "EngLog_OdoLog", (UInt16)setting_index_29));
            Settings.Add(new Valralio_Device_Setting("AUX2_FREQ", (UInt16)setting_index_29));
            Settings.Add(new Valralio_Device_Setting("AUX2_Pwm", "EngLog_OdoLog", 0));
            Settings.Add(new Valralio_Device_Setting("AUX3_FREQ", "AUX1_FREQ", 0));
            Settings.Add(new Valralio_Device_Setting("AUX3_Pwm", 0));
            Settings.Add(new Valralio_Device_Setting("AUX4_FREQ", 0));
            Settings.Add(new Valralio_Device_Setting("AUX4_Pwm", "EngLog_OdoLog", (UInt16)setting_index_36));
            Settings.Add(new Valralio_Device_Setting("AUX13_Open", (UInt16)setting_index_36));
            Settings.Add(new Valralio_Device_Setting("AUX24_Open", "EngLog_OdoLog", (UInt16)setting_index_40));
            Settings.Add(new Valralio_Device_Setting("Illumination", (UInt16)setting_index_40));
            Settings.Add(new Valralio_Device_Setting("SysH_FrameLength", 0));
            Settings.Add(new Valralio_Device_Setting("SysH_LogInterval", "AUX1_FREQ", 0));
            Settings.Add(new Valralio_Device_Setting("SysH_Date", "SysH_Date", 0));
            Settings.Add(new Valralio_Device_Setting("SysH_Time", "SysH_Date", 0));
            Settings.Add(new Valralio_Device_Setting("GPS_Mode", "SysH_Date", 0));
            Settings.Add(new Valralio_Device_Setting("GPS_Output", "SysH_Date", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_Evaluation", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_SectorLapTrigger", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_RefSpeed", "EngLog_OdoLog", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_LoggingMode", bz.fra(19690), 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_PlusLogging", "SysH_Date", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_LoggingMode", bz.fra(19208), 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_PlusLogging", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_LoggingMode", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_PlusLogging", (UInt16)setting_index_1));
            Settings.Add(new Valralio_Device_Setting("N/A (Deleted)", (UInt16)setting_index_2));
            Settings.Add(new Valralio_Device_Setting("N/A (Deleted)", (UInt16)setting_index_3));
            Settings.Add(new Valralio_Device_Setting("N/A (Deleted)", (UInt16)setting_index_30));
            Settings.Add(new Valralio_Device_Setting("Trigger_StartupMode", (UInt16)setting_index_47));
            Settings.Add(new Valralio_Device_Setting("Trigger_PreTrigger", bz.fra(19128), 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Number", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Activation", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Number", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Activation", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Number", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Activation", "EngLog_OdoLog", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Number", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Activation", 0));
            // The Add, Sub and Source entries for the triggers use the overload that takes three
            // numbers after the name; for example, Trigger_1_Source passes 0, 3 and 3.
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Add", 0, 2, 2));
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Sub", 0, 2, 2));
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Source", 0, 3, 3));
            Settings.Add(new Valralio_Device_Setting("Trigger_1_Action", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Add", bz.fra(18488), 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Sub", 0, 1, 1));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Source", 0, 1, 1));
            Settings.Add(new Valralio_Device_Setting("Trigger_2_Action", 0, 1, 1));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Add", 0, 1, 1));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Sub", 0, 1, 1));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Source", 0, 2, 2));
            Settings.Add(new Valralio_Device_Setting("Trigger_3_Action", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Add", bz.fra(18252), 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Sub", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Source", 0));
            Settings.Add(new Valralio_Device_Setting("Trigger_4_Action", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_Evaluation", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_Sectors", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_RefLapTime", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_LapTimeJitter", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_RefDistance", "LogMotorsport_RefDistance", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_RefSectorTime", "LogMotorsport_RefSectorTime", 0));
            Settings.Add(new Valralio_Device_Setting("LogMotorsport_SectorTimeJitter", "LogMotorsport_SectorTimeJitter", 0));

            // Memory map: each ADDR_ value is the start of a block, and the starts ascend, so a
            // block's size is the next start minus its own. ADDR_CHART_LABELS is 0 + 2048 = 2048,
            // which gives the parameter limits 2048 bytes. ADDR_NOTES is 0x1800 = 6144, so chart
            // labels get 6144 − 2048 = 4096 bytes and notes get 6656 − 6144 = 512. Growing any
            // block means moving every later start.
            ADDR_PARAMETER_LIMITS = (UInt16)0;
            ADDR_CHART_LABELS = (UInt16)(ADDR_PARAMETER_LIMITS + 2048);
            ADDR_NOTES = (UInt16)(0x1800);
            ADDR_SETTINGS = 6656;
            // Settings get 8656 − 6656 = 2000 bytes. Analogs run from 8656 to 10960 (2304 bytes),
            // digitals to 11088 (128), frequency to 11472 (384), AUX to 11504 (32) and LEDs to
            // 11552 (48).
            ADDR_ANALOGS = 8656;
            ADDR_DIGITALS = 10960;
            ADDR_FREQUENCY = 11088;
            ADDR_AUX = 11472;
            ADDR_LEDS = 11504;
            // Internal and GPS channels each get 2048 bytes (11552 to 13600, then 13600 to 15648).
            // The CAN receive block is 32032 − 15648 = 16384 bytes, which works out to 64 bytes
            // for each of the 256 items set in DEVICE_max_can_rx_items.
            ADDR_INTERNS = 11552;
            ADDR_COMBUSTION_INTERNS = 13600;
            ADDR_CAN_RX = 15648;
            ADDR_CAN_SETUP = 32032;
            // CAN transmit spans 35232 − 32160 = 3072 bytes, which is 96 bytes per message at
            // DEVICE_max_can_tx_messages = 32. The custom RS232 and LIN blocks are 4096 bytes
            // each, which is 32 bytes per item at 128 receive items.
            ADDR_CAN_TX = 32160;
            ADDR_CUSTOM_RS232 = 35232;
            ADDR_CUSTOM_LIN = 39328;
            ADDR_RS232_SETUP = 43424;
            // Math channels start 64 bytes after the RS232 setup block, at 43424 + 64 = 43488.
            // That leaves 45024 − 43488 = 1536 bytes before the 1D tables, which works out to 96
            // bytes for each of the 16 math channels added above.
            ADDR_MATH_CHANNELS = (UInt16)(ADDR_RS232_SETUP + 64);
            ADDR_MATH_1D_TABLES = 45024;
            ADDR_MATH_2D_TABLES = 46304;
            // The 1D and 2D tables get 1280 and 1344 bytes; custom flags get 49952 − 47648 = 2304
            // bytes and custom alarms 51488 − 49952 = 1536.
            ADDR_FLAGS_CUSTOM = 47648;
            ADDR_ALARMS_CUSTOM = 49952;
            ADDR_HS_ANALOGS = 51488;
            // The remaining blocks are high-speed analogs 1024 bytes, triggers 1568, CAN/RS232
            // modes 16, engine-log parameters 128 (4 bytes for each of the 32 log items), log
            // rates 512 and track data 55296 − 54736 = 560.
            ADDR_TRIGGER_SETUP = 52512;
            ADDR_CAN_RS232_MODES = 54080;
            ADDR_ENG_LOG_PARAMETERS = 54096;
            ADDR_LOG_RATES_SETUP = 54224;
            ADDR_TRACK_DATA = 54736;

            ADDR_SETTINGS_RANGE_START = (UInt16)(0);
            // The settings range runs from address 0 to 55296 (0xD800), covering every block above
            // through the end of the track data.
            ADDR_SETTINGS_RANGE_END = 55296;

            // These addresses lie past 65535, so the three fields that take them must be wider
            // than UInt16. The file directory spans 81920 − 65536 = 16384 bytes and the engine log
            // 90112 − 81920 = 8192.
            ADDR_FILE_DIRECTORY = 65536;
            ADDR_ENGINE_LOG = 81920;
            ADDR_INPUTS_CAL_DATA = 90112;
            // Engine-log offsets are relative to ADDR_ENGINE_LOG. ODO, the four trips and engine
            // hours sit 4 bytes apart at 16, 20, 24, 28, 32 and 36, and the date/time set below
            // sits at 12, just before ODO.
            ADDR_ENGINE_LOG_OFFSET_ODO = 16; // 4 byte ODO
            ADDR_ENGINE_LOG_OFFSET_TRIP1 = 20;
            ADDR_ENGINE_LOG_OFFSET_TRIP2 = 24;
            ADDR_ENGINE_LOG_OFFSET_TRIP3 = 28;
            ADDR_ENGINE_LOG_OFFSET_TRIP4 = 32;
            ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 36;
            ADDR_ENGINE_LOG_OFFSET_DATETIME = 12;
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 48; // 512 x 8 = 4096 byte
            // The alarm log ends at 48 + 4096 = 4144 = 0x1030, exactly where its index starts; the
            // index gets 0x1040 − 0x1030 = 16 bytes.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 0x1030;
            // The alarm accumulators span 0x1040 to 0x1140, 256 bytes, which is 4 bytes for each
            // of the 64 set in DEVICE_alarms_log_accu. DEVICE_alarms_log_cnt = 512 matches the 512
            // entries of the alarm log.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 0x1040;
            DEVICE_alarms_log_cnt = (UInt16)512;
            DEVICE_alarms_log_accu = (UInt16)64;
            // Max/min values get 0x1180 − 0x1140 = 64 bytes before the accumulator area starts at
            // 0x1180 (4480).
            ADDR_ENGINE_LOG_OFFSET_MAXMIN = 0x1140;
            ADDR_ENGINE_LOG_OFFSET_ACCU = 0x1180;

            DEVICE_settings_number = (UInt16)250;
            DEVICE_logbuffer_size = (UInt16)256;
            // The empty index equals the buffer size of 256, one past the last slot, so it lies
            // outside the valid slots 0 to 255.
            DEVICE_logbuffer_empty_index = (UInt16)256;
            // Data_Item fields are static, so setting one here changes it for the whole process,
            // and the last device config constructed decides the value every Data_Item sees.
            Data_Item.Logbuffer_empty_position = (UInt16)256;
            DEVICE_flagbuffer_size = (UInt16)256;
            DEVICE_display_channel_limits = (UInt16)256;
            DEVICE_display_gauge_labels = (UInt16)256;
            DEVICE_max_can_rx_items = (UInt16)256;
            DEVICE_max_can_tx_messages = (UInt16)32;
            DEVICE_max_rs232_rx_items = (UInt16)128;
            DEVICE_max_lin_rx_items = (UInt16)128;
            DEVICE_display_type = (UInt16)0;
            DEVICE_max_log_rate = (UInt16)0;
            // Static like Logbuffer_empty_position, so this 0 applies process-wide and replaces
            // any value an earlier config set.
            Data_Item.max_log_rate = (UInt16)0;
            DEVICE_variable_logging = false;
            DEVICE_Engine_Log = true;
            DEVICE_gps_laptiming_capable = true;
            // DEVICE_COMBUSTION_Channels goes with the GPS channel list filled above, and
            // DEVICE_Engine_Log goes with the engine-log addresses and items.
            DEVICE_COMBUSTION_Channels = true;
            DEVICE_upgrade_options_available = true;
            DEVICE_has_shift_leds = false;
            DEVICE_realtime_clock_available = true;
            DEVICE_stream_realtime_channels = true;
            DEVICE_receive_simulation_channels = true;
            // 1024 * 1024 * 1024 is computed as an int, 1073741824 (1 GiB), which fits, and is
            // then widened to UInt64. A 2 GiB value written the same way would overflow int, which
            // C# rejects in a constant expression, so a larger size needs an unsigned long literal
            // such as 1024UL.
            DEVICE_logging_memory_size = (UInt64)(1024 * 1024 * 1024);
            DEVICE_logging_files_capacity = (UInt32)200;
        }
        /// <summary>
        /// Public, static and mutable: a single array shared by every instance that any code can
        /// change. It is filled by the static constructor, with positions running from 0 ("NULL")
        /// to 54 ("BITOR"); inserting a name anywhere but the end shifts every later position.
        /// </summary>
        public static String[] functionnames;

        /// <summary>
        /// C# runs this once, before the first instance is created or any static member is used, so
        /// the setting_index_N values are in place before the instance constructor casts them into
        /// Settings.
        /// </summary>
        static PCA_2000_Config()
        {
            // Each setting_index_N gets N, for N from 0 to 53; setting_index_0 already held the
            // byte default of 0.
            setting_index_0 = 0;
            setting_index_1 = 1;
            setting_index_2 = 2;
            setting_index_3 = 3;
            setting_index_4 = 4;
            setting_index_5 = 5;
            setting_index_6 = 6;
            setting_index_7 = 7;
            setting_index_8 = 8;
            setting_index_9 = 9;
            setting_index_10 = 10;
            setting_index_11 = 11;
            setting_index_12 = 12;
            setting_index_13 = 13;
            setting_index_14 = 14;
            setting_index_15 = 15;
            setting_index_16 = 16;
            setting_index_17 = 17;
            setting_index_18 = 18;
            setting_index_19 = 19;
            setting_index_20 = 20;
            setting_index_21 = 21;
            setting_index_22 = 22;
            setting_index_23 = 23;
            setting_index_24 = 24;
            setting_index_25 = 25;
            setting_index_26 = 26;
            setting_index_27 = 27;
            setting_index_28 = 28;
            setting_index_29 = 29;
            setting_index_30 = 30;
            setting_index_31 = 31;
            setting_index_32 = 32;
            setting_index_33 = 33;
            setting_index_34 = 34;
            setting_index_35 = 35;
            setting_index_36 = 36;
            setting_index_37 = 37;
            setting_index_38 = 38;
            setting_index_39 = 39;
            setting_index_40 = 40;
            setting_index_41 = 41;
            setting_index_42 = 42;
            setting_index_43 = 43;
            setting_index_44 = 44;
            setting_index_45 = 45;
            setting_index_46 = 46;
            setting_index_47 = 47;
            setting_index_48 = 48;
            setting_index_49 = 49;
            setting_index_50 = 50;
            setting_index_51 = 51;
            setting_index_52 = 52;
            setting_index_53 = 53;

            // There are 55 names in fixed order, and related names are not grouped: TIMER5 is at
            // 25, away from TIMER1 to TIMER4 at 13 to 16, and EDGECOUNT at 43 sits between
            // TIMER2CAP (42) and TIMER3CAP (44).
            functionnames = new string[] { "NULL", "ADD", "SUB", "MUL", "DIV", "SQRT", "SQR", "MIN", "MAX", "LIMIT", "RANGE", "1DTABLE", "2DTABLE", "TIMER1", "TIMER2", "TIMER3", "TIMER4", "COMPAREGT", "COMPAREGE", "COMPARELT", "COMPARELE", "COMPAREET", "COMPARENET",  "COMPAREETB", "COMPARENETB", "TIMER5", "DIVNDIV", "ACOS", "ASIN", "ATAN", "COS", "SIN", "TAN", "EXP", "LN", "LOG", "FLOOR", "CEIL", "ROUND", "PI", "FREQUENCY", "TIMER1CAP", "TIMER2CAP", "EDGECOUNT", "TIMER3CAP","TIMER4CAP", "TIMER5CAP", "OR", "AND" , "XOR" , "NOT" , "BITINV" , "POW" , "BITAND" , "BITOR" };
        }
        /// <summary>
        /// Private byte fields with no initializer: each starts at 0 and gets its value only from
        /// the static constructor, so setting_index_N reads as N by the time any instance exists.
        /// As bytes, they cannot hold an index above 255.
        /// </summary>
        private static byte setting_index_0;
        private static byte setting_index_1;
        private static byte setting_index_2;
        private static byte setting_index_3;
        private static byte setting_index_4;
        private static byte setting_index_5;
        private static byte setting_index_6;
        private static byte setting_index_7;
        private static byte setting_index_8;
        private static byte setting_index_9;
        private static byte setting_index_10;
        private static byte setting_index_11;
        private static byte setting_index_12;
        private static byte setting_index_13;
        private static byte setting_index_14;
        private static byte setting_index_15;
        private static byte setting_index_16;
        private static byte setting_index_17;
        private static byte setting_index_18;
        private static byte setting_index_19;
        private static byte setting_index_20;
        private static byte setting_index_21;
        private static byte setting_index_22;
        private static byte setting_index_23;
        private static byte setting_index_24;
        private static byte setting_index_25;
        private static byte setting_index_26;
        private static byte setting_index_27;
        private static byte setting_index_28;
        private static byte setting_index_29;
        private static byte setting_index_30;
        private static byte setting_index_31;
        private static byte setting_index_32;
        private static byte setting_index_33;
        private static byte setting_index_34;
        private static byte setting_index_35;
        private static byte setting_index_36;
        private static byte setting_index_37;
        private static byte setting_index_38;
        private static byte setting_index_39;
        private static byte setting_index_40;
        private static byte setting_index_41;
        private static byte setting_index_42;
        private static byte setting_index_43;
        private static byte setting_index_44;
        private static byte setting_index_45;
        private static byte setting_index_46;
        private static byte setting_index_47;
        private static byte setting_index_48;
        private static byte setting_index_49;
        private static byte setting_index_50;
        private static byte setting_index_51;
        private static byte setting_index_52;
        private static byte setting_index_53;

    }
}
