/*
 * Builds the full default configuration for one display device model in a single constructor. It
 * fills collections and fields inherited from the base class: bus definitions with their protocol
 * templates, analog, digital and frequency inputs, outputs and LEDs, engine-log items, internal
 * channels, flags, device settings and display pages, and finally the memory address map and
 * capacity limits. The order of the Add calls is the data layout: later steps reach earlier
 * entries by list index (CAN_Buses[0], Pages_Selection[page_index]), and list positions of inputs,
 * settings and pages follow from call order. Static byte fields supply setting values, and a
 * static array supplies 63 localized function names. Two statics of Data_Item are also assigned,
 * so constructing an instance changes state shared by every Data_Item.
 */
namespace Valralio.SDM_V1
{
    using Valralio.Domain;
    using Valralio.DataTypes_v1;
    using Valralio.SDM_V1.Display_Pages;
    using System;
    using System.Drawing;

    /// <summary>
    /// Declares only static tables and a constructor. All per-device state lives in members
    /// inherited from the base class, so reading this configuration means reading those base
    /// collections and the ADDR_ and DEVICE_ fields the constructor sets.
    /// </summary>
    public class SDM_700_Config : Valralio_Config
    {
        /// <summary>
        /// Each valueN holds the byte N, for example value16 = 0x10 = 16, value30 = 30 and value62
        /// = 0x3e = 62, so passing valueN to a setting is the same as passing N. They are mutable
        /// statics, not constants: the constructor reads their current contents at every
        /// construction, and within this class they are only read, never assigned.
        /// </summary>
        private static byte value0 = 0;
        private static byte value1 = 1;
        private static byte value2 = 2;
        private static byte value3 = 3;
        private static byte value4 = 4;
        private static byte value5 = 5;
        private static byte value6 = 6;
        private static byte value7 = 7;
        private static byte value8 = 8;
        private static byte value9 = 9;
        private static byte value10 = 10;
        private static byte value11 = 11;
        private static byte value12 = 12;
        private static byte value13 = 13;
        private static byte value14 = 14;
        private static byte value15 = 15;
        private static byte value16 = 0x10;
        private static byte value17 = 0x11;
        private static byte value18 = 0x12;
        private static byte value19 = 0x13;
        private static byte value20 = 20;
        private static byte value21 = 0x15;
        private static byte value22 = 0x16;
        private static byte value23 = 0x17;
        private static byte value24 = 0x18;
        private static byte value25 = 0x19;
        private static byte value26 = 0x1a;
        private static byte value27 = 0x1b;
        private static byte value28 = 0x1c;
        private static byte value29 = 0x1d;
        private static byte value30 = 30;
        private static byte value31 = 0x1f;
        private static byte value32 = 0x20;
        private static byte value33 = 0x21;
        private static byte value34 = 0x22;
        private static byte value35 = 0x23;
        private static byte value36 = 0x24;
        private static byte value37 = 0x25;
        private static byte value38 = 0x26;
        private static byte value39 = 0x27;
        private static byte value40 = 40;
        private static byte value41 = 0x29;
        private static byte value42 = 0x2a;
        private static byte value43 = 0x2b;
        private static byte value44 = 0x2c;
        private static byte value45 = 0x2d;
        private static byte value46 = 0x2e;
        private static byte value47 = 0x2f;
        private static byte value48 = 0x30;
        private static byte value49 = 0x31;
        private static byte value50 = 50;
        private static byte value51 = 0x33;
        private static byte value52 = 0x34;
        private static byte value53 = 0x35;
        private static byte value54 = 0x36;
        private static byte value55 = 0x37;
        private static byte value56 = 0x38;
        private static byte value57 = 0x39;
        private static byte value58 = 0x3a;
        private static byte value59 = 0x3b;
        private static byte value60 = 60;
        private static byte value61 = 0x3d;
        private static byte value62 = 0x3e;
        /// <summary>
        /// Holds 63 names, each returned by Program.ReturnLanguageString for a numeric id. As a
        /// static field initializer it runs once, when the class's statics are initialized, so the
        /// array keeps the strings returned at that moment. The field is public and writable, so
        /// other code may replace the array or its entries. The ids are not in numeric order, so an
        /// index into the array selects by position, not by id.
        /// </summary>
        public static string[] functionnames = new string[] { 
            Program.ReturnLanguageString(105268), Program.ReturnLanguageString(105257), Program.ReturnLanguageString(105261), Program.ReturnLanguageString(105249), Program.ReturnLanguageString(105253), Program.ReturnLanguageString(105234), Program.ReturnLanguageString(105224), Program.ReturnLanguageString(105216), Program.ReturnLanguageString(105336), Program.ReturnLanguageString(105333), Program.ReturnLanguageString(105318), Program.ReturnLanguageString(105299), Program.ReturnLanguageString(105292), Program.ReturnLanguageString(105403), Program.ReturnLanguageString(105404), Program.ReturnLanguageString(105393), Program.ReturnLanguageString(105388), Program.ReturnLanguageString(105381), Program.ReturnLanguageString(105364), Program.ReturnLanguageString(105357), Program.ReturnLanguageString(105467), Program.ReturnLanguageString(105457), Program.ReturnLanguageString(105443), Program.ReturnLanguageString(105437), Program.ReturnLanguageString(105423), Program.ReturnLanguageString(105017), Program.ReturnLanguageString(105003), Program.ReturnLanguageString(104998), Program.ReturnLanguageString(104991), Program.ReturnLanguageString(104981), Program.ReturnLanguageString(104963), Program.ReturnLanguageString(105084), Program.ReturnLanguageString(105064), Program.ReturnLanguageString(105051), Program.ReturnLanguageString(105034), Program.ReturnLanguageString(105029), Program.ReturnLanguageString(105140), Program.ReturnLanguageString(105121), Program.ReturnLanguageString(105106), Program.ReturnLanguageString(105103), Program.ReturnLanguageString(105208), Program.ReturnLanguageString(105205), Program.ReturnLanguageString(105190), Program.ReturnLanguageString(105171), Program.ReturnLanguageString(105164), Program.ReturnLanguageString(105153), Program.ReturnLanguageString(104764), Program.ReturnLanguageString(104744), Program.ReturnLanguageString(104743), Program.ReturnLanguageString(104733), Program.ReturnLanguageString(104715), Program.ReturnLanguageString(104825), Program.ReturnLanguageString(104815), Program.ReturnLanguageString(104798), Program.ReturnLanguageString(104776), Program.ReturnLanguageString(104891), Program.ReturnLanguageString(104885), Program.ReturnLanguageString(104871), Program.ReturnLanguageString(104855), Program.ReturnLanguageString(104832), Program.ReturnLanguageString(104946), Program.ReturnLanguageString(104937), Program.ReturnLanguageString(104922)
         };
        /// <summary>
        /// SDM_700_Config constructor
        /// </summary>
        public SDM_700_Config()
        {
            // Sets the type code and its localized label before any other step, so every call made
            // further down, starting with Add_SDM700_Functions, already sees this instance's type.
            base.device_type = DEVICE_TYPE_SDM700;
            base.device_type_str = Program.ReturnLanguageString(83160);
            // Runs before any collection below is populated, so whatever it appends to the base
            // lists comes ahead of the entries appended in the rest of the constructor.
            this.Add_SDM700_Functions();
            // Two note buffers of 64 characters each; new char[64] sets every element to '\0', so
            // both notes start out holding only null characters. They are appended in this order,
            // with name first and chArray2 second.
            char[] name = new char[64];
            char[] chArray2 = new char[64];
            base.Notes.Add(name);
            base.Notes.Add(chArray2);
            this.Add_CustomColors_Options(false);
            // Creates the first CAN bus. The hardware = { ... } form has no new, so C# treats it
            // as a nested initializer: it sets CAN_Port and the three options on the hardware
            // object that the CAN_Protocol constructor already made. It would throw
            // NullReferenceException if hardware were null at that point. Here CAN_Port is 1, the
            // 11/29-bit transmit option is false, and message filtering and decoding modes are
            // both switched on.
            Valralio.DataTypes_v1.CAN_Protocol item = new Valralio.DataTypes_v1.CAN_Protocol
            {
                hardware = { 
                    CAN_Port = 1,
                    OPTION_11_or_29_bit_tx_mode = false,
                    OPTION_MSG_Filter = true,
                    OPTION_Decoding_Modes = true
                }
            };
            // Registers three decoding modes as two parallel arrays of equal length: byte codes 0,
            // 0xff and 9, and three localized labels listed in the same order. Adding or removing
            // a mode means changing both arrays at the same position. Label id 83155, given here
            // with code 0, also names the code-0 protocol template added to every bus further
            // down.
            item.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 0xff, 9 }, new string[] { Program.ReturnLanguageString(83155), Program.ReturnLanguageString(83144), Program.ReturnLanguageString(83137) });
            // Set after the initializer rather than inside it. The effect is the same, because
            // both write to the same hardware object before the bus is added to the list.
            item.hardware.OPTION_software_controlled_termination = true;
            // Appended as CAN_Buses[0]. The template lines that follow reach this bus through that
            // index and cast it back to CAN_Protocol, so this Add must stay before them, and the
            // index is right only if CAN_Buses was empty before this call.
            base.CAN_Buses.Add(item);
            // Second CAN bus, built the same way as the first except for CAN_Port = 2. It gets the
            // same three decoding modes and the same software-controlled termination flag.
            Valralio.DataTypes_v1.CAN_Protocol protocol2 = new Valralio.DataTypes_v1.CAN_Protocol
            {
                hardware = { 
                    CAN_Port = 2,
                    OPTION_11_or_29_bit_tx_mode = false,
                    OPTION_MSG_Filter = true,
                    OPTION_Decoding_Modes = true
                }
            };
            protocol2.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 0xff, 9 }, new string[] { Program.ReturnLanguageString(83155), Program.ReturnLanguageString(83144), Program.ReturnLanguageString(83137) });
            protocol2.hardware.OPTION_software_controlled_termination = true;
            // Appended as CAN_Buses[1]. The template lists are then filled by index: bus 0
            // receives 25 templates and bus 1 receives 7, each list starting with code 0 and then
            // 0xff. Bus 0 continues with codes 1–8, 10–12, 30, 13–17, 20, 21 and 23–26, so 30 sits
            // between 12 and 13 and position does not track the code. Bus 1 continues with 2, 4,
            // 5, 3, 1 in that order.
            base.CAN_Buses.Add(protocol2);
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(83155), 0));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82736), 0xff));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82731), 1));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82724), 2));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82705), 3));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82692), 4));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82814), 5));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82804), 6));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82785), 7));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82783), 8));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82774), 10));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82765), 11));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82872), 12));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82871), 30));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82863), 13));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82855), 14));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82838), 15));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82817), 0x10));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82928), 0x11));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82907), 20));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82896), 0x15));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82895), 0x17));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82491), 0x18));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82487), 0x19));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82466), 0x1a));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(83155), 0));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82736), 0xff));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82462), 2));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82447), 4));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82544), 5));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82540), 3));
            ((Valralio.DataTypes_v1.CAN_Protocol) base.CAN_Buses[1]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template(Program.ReturnLanguageString(82522), 1));
            // One RS232 bus on port 1, appended as RS232_Buses[0]. The two lines after it add
            // templates with codes 0 and 0xff through that index, reusing the label ids of the
            // first two CAN templates.
            Valralio.DataTypes_v1.RS232_Protocol protocol3 = new Valralio.DataTypes_v1.RS232_Protocol();
            protocol3.hardware.RS232_Port = 1;
            base.RS232_Buses.Add(protocol3);
            ((Valralio.DataTypes_v1.RS232_Protocol) base.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template(Program.ReturnLanguageString(83155), 0));
            ((Valralio.DataTypes_v1.RS232_Protocol) base.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template(Program.ReturnLanguageString(82736), 0xff));
            // One LIN bus. Its hardware object takes the port through a member named RS232_Port,
            // set to 1 as on the RS232 bus. The bus becomes LIN_Buses[0] and then receives
            // templates with codes 0 and 1 through that index.
            Valralio.DataTypes_v1.LIN_Protocol protocol4 = new Valralio.DataTypes_v1.LIN_Protocol();
            protocol4.hardware.RS232_Port = 1;
            base.LIN_Buses.Add(protocol4);
            ((Valralio.DataTypes_v1.LIN_Protocol) base.LIN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.LIN_RX_Protocol_Template(Program.ReturnLanguageString(83155), 0));
            ((Valralio.DataTypes_v1.LIN_Protocol) base.LIN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.LIN_RX_Protocol_Template(Program.ReturnLanguageString(82505), 1));
            // Eight analog inputs share one connector label (id 82622) and differ in pin, input
            // number and pull-up flag. In hexadecimal, 0x1f = 31, 0x13 = 19, 0x20 = 32, 0x16 = 22
            // and 0x15 = 21, so inputs 1 to 8 sit on pins 31, 19, 32, 20, 22, 21, 6 and 5. The
            // digital and frequency inputs below repeat this pin mapping, so a pin changed here
            // and not there would leave the three lists disagreeing.
            Valralio.DataTypes_v1.ANALOG_Input input = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input2 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input3 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input4 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input5 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input6 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input7 = new Valralio.DataTypes_v1.ANALOG_Input();
            Valralio.DataTypes_v1.ANALOG_Input input8 = new Valralio.DataTypes_v1.ANALOG_Input();
            input.connector = Program.ReturnLanguageString(82622);
            input.pin = 0x1f;
            input.input_number = 1;
            // Inputs 1 to 4 set pull_up_available = 1 and never touch input_range, so they keep
            // whatever value the ANALOG_Input constructor gives it. Inputs 5 to 8 set
            // pull_up_available = 0 and set input_range explicitly.
            input.pull_up_available = 1;
            input2.connector = Program.ReturnLanguageString(82622);
            input2.pin = 0x13;
            input2.input_number = 2;
            input2.pull_up_available = 1;
            input3.connector = Program.ReturnLanguageString(82622);
            input3.pin = 0x20;
            input3.input_number = 3;
            input3.pull_up_available = 1;
            input4.connector = Program.ReturnLanguageString(82622);
            input4.pin = 20;
            input4.input_number = 4;
            input4.pull_up_available = 1;
            input5.connector = Program.ReturnLanguageString(82622);
            input5.pin = 0x16;
            input5.input_number = 5;
            input5.pull_up_available = 0;
            // input_range = 2 is assigned only on inputs 5 to 8. The value is stored on the input
            // object as it stands and is not read anywhere in this constructor.
            input5.input_range = 2;
            input6.connector = Program.ReturnLanguageString(82622);
            input6.pin = 0x15;
            input6.input_number = 6;
            input6.pull_up_available = 0;
            input6.input_range = 2;
            input7.connector = Program.ReturnLanguageString(82622);
            input7.pin = 6;
            input7.input_number = 7;
            input7.pull_up_available = 0;
            input7.input_range = 2;
            input8.connector = Program.ReturnLanguageString(82622);
            input8.pin = 5;
            input8.input_number = 8;
            input8.pull_up_available = 0;
            input8.input_range = 2;
            // Added in input-number order, so AN_Inputs[i] holds the input whose input_number is i
            // + 1: AN_Inputs[0] is input 1 on pin 31 and AN_Inputs[7] is input 8 on pin 5,
            // provided the list was empty beforehand.
            base.AN_Inputs.Add(input);
            base.AN_Inputs.Add(input2);
            base.AN_Inputs.Add(input3);
            base.AN_Inputs.Add(input4);
            base.AN_Inputs.Add(input5);
            base.AN_Inputs.Add(input6);
            base.AN_Inputs.Add(input7);
            base.AN_Inputs.Add(input8);
            // Digital inputs repeat the analog inputs' connector, their pins 31, 19, 32, 20, 22,
            // 21, 6 and 5, and their input numbers 1 to 8. They use the same pull-up split: 1 for
            // inputs 1 to 4 and 0 for inputs 5 to 8. Unlike the analog inputs, none of them sets
            // input_range.
            Valralio.DataTypes_v1.DIGITAL_Input input10 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input11 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input12 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input13 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input14 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input15 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input16 = new Valralio.DataTypes_v1.DIGITAL_Input();
            Valralio.DataTypes_v1.DIGITAL_Input input17 = new Valralio.DataTypes_v1.DIGITAL_Input();
            input10.connector = Program.ReturnLanguageString(82622);
            input10.pin = 0x1f;
            input10.input_number = 1;
            input10.pull_up_available = 1;
            input11.connector = Program.ReturnLanguageString(82622);
            input11.pin = 0x13;
            input11.input_number = 2;
            input11.pull_up_available = 1;
            input12.connector = Program.ReturnLanguageString(82622);
            input12.pin = 0x20;
            input12.input_number = 3;
            input12.pull_up_available = 1;
            input13.connector = Program.ReturnLanguageString(82622);
            input13.pin = 20;
            input13.input_number = 4;
            input13.pull_up_available = 1;
            input14.connector = Program.ReturnLanguageString(82622);
            input14.pin = 0x16;
            input14.input_number = 5;
            input14.pull_up_available = 0;
            input15.connector = Program.ReturnLanguageString(82622);
            input15.pin = 0x15;
            input15.input_number = 6;
            input15.pull_up_available = 0;
            input16.connector = Program.ReturnLanguageString(82622);
            input16.pin = 6;
            input16.input_number = 7;
            input16.pull_up_available = 0;
            input17.connector = Program.ReturnLanguageString(82622);
            input17.pin = 5;
            input17.input_number = 8;
            input17.pull_up_available = 0;
            // Appended in input-number order, so DI_Inputs[i] has input_number i + 1 and the same
            // pin as AN_Inputs[i].
            base.DI_Inputs.Add(input10);
            base.DI_Inputs.Add(input11);
            base.DI_Inputs.Add(input12);
            base.DI_Inputs.Add(input13);
            base.DI_Inputs.Add(input14);
            base.DI_Inputs.Add(input15);
            base.DI_Inputs.Add(input16);
            base.DI_Inputs.Add(input17);
            // Frequency inputs use the same pins and numbers again, but the pull-up choice goes
            // into pull_up_option rather than pull_up_available: 1 for inputs 1 to 4 and 0 for
            // inputs 5 to 8. Every one of the eight also receives the same
            // internal_device_freq_resolution string (id 82620).
            Valralio.DataTypes_v1.FREQUENCY_Input input18 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input19 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input20 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input21 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input22 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input23 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input24 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            Valralio.DataTypes_v1.FREQUENCY_Input input25 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            input18.connector = Program.ReturnLanguageString(82622);
            input18.pin = 0x1f;
            input18.input_number = 1;
            input18.pull_up_option = 1;
            input18.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input19.connector = Program.ReturnLanguageString(82622);
            input19.pin = 0x13;
            input19.input_number = 2;
            input19.pull_up_option = 1;
            input19.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input20.connector = Program.ReturnLanguageString(82622);
            input20.pin = 0x20;
            input20.input_number = 3;
            input20.pull_up_option = 1;
            input20.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input21.connector = Program.ReturnLanguageString(82622);
            input21.pin = 20;
            input21.input_number = 4;
            input21.pull_up_option = 1;
            input21.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input22.connector = Program.ReturnLanguageString(82622);
            input22.pin = 0x16;
            input22.input_number = 5;
            input22.pull_up_option = 0;
            input22.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input23.connector = Program.ReturnLanguageString(82622);
            input23.pin = 0x15;
            input23.input_number = 6;
            input23.pull_up_option = 0;
            input23.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input24.connector = Program.ReturnLanguageString(82622);
            input24.pin = 6;
            input24.input_number = 7;
            input24.pull_up_option = 0;
            input24.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            input25.connector = Program.ReturnLanguageString(82622);
            input25.pin = 5;
            input25.input_number = 8;
            input25.pull_up_option = 0;
            input25.internal_device_freq_resolution = Program.ReturnLanguageString(82620);
            // Appended in order, so FREQ_Inputs[i] lines up with AN_Inputs[i] and DI_Inputs[i].
            // Index 2, for example, is input 3 on pin 0x20 = 32 in all three lists.
            base.FREQ_Inputs.Add(input18);
            base.FREQ_Inputs.Add(input19);
            base.FREQ_Inputs.Add(input20);
            base.FREQ_Inputs.Add(input21);
            base.FREQ_Inputs.Add(input22);
            base.FREQ_Inputs.Add(input23);
            base.FREQ_Inputs.Add(input24);
            base.FREQ_Inputs.Add(input25);
            // Four auxiliary outputs on the same connector, each with a pin equal to its output
            // number (1 to 4). Outputs 1 and 2 are marked high-side and outputs 3 and 4 are not,
            // and all four set bytes_per_aux_in_fram = 6. Four outputs at 6 bytes come to 24
            // bytes. In the address map at the end of the constructor, ADDR_AUX (0x6070) lies 0x20
            // = 32 bytes below ADDR_LEDS (0x6090).
            Valralio.DataTypes_v1.AUX2_Output output = new Valralio.DataTypes_v1.AUX2_Output();
            Valralio.DataTypes_v1.AUX2_Output output2 = new Valralio.DataTypes_v1.AUX2_Output();
            Valralio.DataTypes_v1.AUX2_Output output3 = new Valralio.DataTypes_v1.AUX2_Output();
            Valralio.DataTypes_v1.AUX2_Output output4 = new Valralio.DataTypes_v1.AUX2_Output();
            output.connector = Program.ReturnLanguageString(82622);
            output.output_number = 1;
            output.pin = 1;
            output.is_high_side = true;
            output.bytes_per_aux_in_fram = 6;
            output2.connector = Program.ReturnLanguageString(82622);
            output2.output_number = 2;
            output2.pin = 2;
            output2.is_high_side = true;
            output2.bytes_per_aux_in_fram = 6;
            output3.connector = Program.ReturnLanguageString(82622);
            output3.output_number = 3;
            output3.pin = 3;
            output3.is_high_side = false;
            output3.bytes_per_aux_in_fram = 6;
            output4.connector = Program.ReturnLanguageString(82622);
            output4.output_number = 4;
            output4.pin = 4;
            output4.is_high_side = false;
            output4.bytes_per_aux_in_fram = 6;
            // Appended as AUX_Outputs[0] to AUX_Outputs[3] in output-number order, so the two
            // high-side outputs take the first two positions.
            base.AUX_Outputs.Add(output);
            base.AUX_Outputs.Add(output2);
            base.AUX_Outputs.Add(output3);
            base.AUX_Outputs.Add(output4);
            // Sixteen RGB LED entries numbered 1 to 16 (led_rgb16 uses 0x10 = 16), each with
            // dual_function_available = true. No other LED field is set here, so the rest keep the
            // values the LED_RGB constructor gives them.
            Valralio.DataTypes_v1.LED_RGB led_rgb = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb2 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb3 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb4 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb5 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb6 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb7 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb8 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb9 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb10 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb11 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb12 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb13 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb14 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb15 = new Valralio.DataTypes_v1.LED_RGB();
            Valralio.DataTypes_v1.LED_RGB led_rgb16 = new Valralio.DataTypes_v1.LED_RGB();
            led_rgb.led_number = 1;
            led_rgb.dual_function_available = true;
            led_rgb2.led_number = 2;
            led_rgb2.dual_function_available = true;
            led_rgb3.led_number = 3;
            led_rgb3.dual_function_available = true;
            led_rgb4.led_number = 4;
            led_rgb4.dual_function_available = true;
            led_rgb5.led_number = 5;
            led_rgb5.dual_function_available = true;
            led_rgb6.led_number = 6;
            led_rgb6.dual_function_available = true;
            led_rgb7.led_number = 7;
            led_rgb7.dual_function_available = true;
            led_rgb8.led_number = 8;
            led_rgb8.dual_function_available = true;
            led_rgb9.led_number = 9;
            led_rgb9.dual_function_available = true;
            led_rgb10.led_number = 10;
            led_rgb10.dual_function_available = true;
            led_rgb11.led_number = 11;
            led_rgb11.dual_function_available = true;
            led_rgb12.led_number = 12;
            led_rgb12.dual_function_available = true;
            led_rgb13.led_number = 13;
            led_rgb13.dual_function_available = true;
            led_rgb14.led_number = 14;
            led_rgb14.dual_function_available = true;
            led_rgb15.led_number = 15;
            led_rgb15.dual_function_available = true;
            led_rgb16.led_number = 0x10;
            led_rgb16.dual_function_available = true;
            // Appended in number order, so LED_Outputs[i] has led_number i + 1, from
            // LED_Outputs[0] = 1 to LED_Outputs[15] = 16.
            base.LED_Outputs.Add(led_rgb);
            base.LED_Outputs.Add(led_rgb2);
            base.LED_Outputs.Add(led_rgb3);
            base.LED_Outputs.Add(led_rgb4);
            base.LED_Outputs.Add(led_rgb5);
            base.LED_Outputs.Add(led_rgb6);
            base.LED_Outputs.Add(led_rgb7);
            base.LED_Outputs.Add(led_rgb8);
            base.LED_Outputs.Add(led_rgb9);
            base.LED_Outputs.Add(led_rgb10);
            base.LED_Outputs.Add(led_rgb11);
            base.LED_Outputs.Add(led_rgb12);
            base.LED_Outputs.Add(led_rgb13);
            base.LED_Outputs.Add(led_rgb14);
            base.LED_Outputs.Add(led_rgb15);
            base.LED_Outputs.Add(led_rgb16);
            // Adds 16 engine-log items whose first argument is 1. Each label is the looked-up
            // string followed by i + 1. The parentheses make the addition happen before C#
            // converts the int to text, so i = 0 appends "1" and i = 15 appends "16". Without
            // them, string + i + 1 would append "0" and then "1".
            for (int i = 0; i < 0x10; i++)
            {
                Engine_Log_Item item2 = new Engine_Log_Item(1, Program.ReturnLanguageString(82615) + (i + 1), Program.ReturnLanguageString(82592));
                base.ENG_LOG_Parameters.Add(item2);
            }
            // A second block of 16 items with first argument 3 and a different label string,
            // numbered 1 to 16 the same way. Both loops append to ENG_LOG_Parameters, so positions
            // 0 to 15 hold the first-argument-1 items and positions 16 to 31 the first-argument-3
            // items. All 32 share the third argument (id 82592).
            for (int j = 0; j < 0x10; j++)
            {
                Engine_Log_Item item3 = new Engine_Log_Item(3, Program.ReturnLanguageString(82598) + (j + 1), Program.ReturnLanguageString(82592));
                base.ENG_LOG_Parameters.Add(item3);
            }
            // num2 numbers the internal channels. num2++ passes the current value and then
            // increments, so the first channel gets id 0 and the ninth gets id 8, leaving num2 at
            // 9.
            int num2 = 0;
            // Every channel in this list passes 0 as its first number. The two numbers after it
            // vary, and pairs such as (25, 2), (119, 2), (129, 0), (129, 1) and (0, 0) recur
            // across the list.
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82574), Program.ReturnLanguageString(82563), 0, 25, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82677), Program.ReturnLanguageString(82669), 0, 25, 3));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82634), Program.ReturnLanguageString(82627), 0, 25, 3));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82208), Program.ReturnLanguageString(82206), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82178), Program.ReturnLanguageString(82302), 0, 8, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82279), Program.ReturnLanguageString(82271), 0, 119, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82240), Program.ReturnLanguageString(82360), 0, 119, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82349), Program.ReturnLanguageString(82341), 0, 129, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82314), Program.ReturnLanguageString(82306), 0, 129, 0));
            // These two channels use the fixed ids 0x45 = 69 and 70 and leave num2 at 9, so the
            // channel after them still gets id 9. List position and id diverge from here: position
            // 9 holds id 69, position 10 holds id 70 and position 11 holds id 9. The 60 sequential
            // channels that follow take ids 9 to 68, ending one below the fixed 69. One more
            // num2++ channel anywhere in the list would also produce id 69.
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(0x45, Program.ReturnLanguageString(82419), Program.ReturnLanguageString(82409), 0, 17, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(70, Program.ReturnLanguageString(82386), Program.ReturnLanguageString(82376), 0, 17, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(81981), Program.ReturnLanguageString(81969), 0, 118, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(81966), Program.ReturnLanguageString(81955), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(81939), Program.ReturnLanguageString(81940), 0, 128, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(81921), Program.ReturnLanguageString(82034), 0, 128, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82008), Program.ReturnLanguageString(82000), 0, 48, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(81989), Program.ReturnLanguageString(82109), 0, 48, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82087), Program.ReturnLanguageString(82076), 0, 48, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82061), Program.ReturnLanguageString(82053), 0, 0x2e, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82165), Program.ReturnLanguageString(82157), 0, 0x2e, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(82130), Program.ReturnLanguageString(82122), 0, 0x2e, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114491), Program.ReturnLanguageString(114492), 0, 0x2e, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114474), Program.ReturnLanguageString(114470), 0, 0x2e, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114440), Program.ReturnLanguageString(114445), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114541), Program.ReturnLanguageString(114522), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114510), Program.ReturnLanguageString(114497), 0, 9, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114615), Program.ReturnLanguageString(114595), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114579), Program.ReturnLanguageString(114583), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114682), Program.ReturnLanguageString(114674), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114662), Program.ReturnLanguageString(114648), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114633), Program.ReturnLanguageString(114631), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114216), Program.ReturnLanguageString(114214), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114197), Program.ReturnLanguageString(114183), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114286), Program.ReturnLanguageString(114279), 0, 19, 3));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114248), Program.ReturnLanguageString(114245), 0, 19, 3));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114348), Program.ReturnLanguageString(114343), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114321), Program.ReturnLanguageString(114312), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114424), Program.ReturnLanguageString(114419), 0, 29, 4));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114402), Program.ReturnLanguageString(114392), 0, 129, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114382), Program.ReturnLanguageString(114373), 0, 19, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113965), Program.ReturnLanguageString(113945), 0, 19, 2));
            // This channel and the next use the overload with a leading bool, passed true. Their
            // ids still come from num2 and continue the same sequence, so they are 39 and 40.
            // Every other channel uses the overload without the bool.
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, num2++, Program.ReturnLanguageString(113926), Program.ReturnLanguageString(114043), 0, 13, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, num2++, Program.ReturnLanguageString(114024), Program.ReturnLanguageString(114029), 0, 13, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114002), Program.ReturnLanguageString(113995), 0, 13, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114110), Program.ReturnLanguageString(114103), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114065), Program.ReturnLanguageString(114057), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114166), Program.ReturnLanguageString(114159), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(114133), Program.ReturnLanguageString(114114), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113697), Program.ReturnLanguageString(113682), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113779), Program.ReturnLanguageString(113775), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113739), Program.ReturnLanguageString(113732), 0, 32, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113825), Program.ReturnLanguageString(113816), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113800), Program.ReturnLanguageString(113795), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113907), Program.ReturnLanguageString(113898), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113882), Program.ReturnLanguageString(113884), 0, 22, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113859), Program.ReturnLanguageString(113860), 0, 22, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113451), Program.ReturnLanguageString(113455), 0, 22, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113433), Program.ReturnLanguageString(113427), 0, 0x2d, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113420), Program.ReturnLanguageString(113415), 0, 0x2c, 0));
            // Passes the same string id (113521) for both text arguments, where its neighbours
            // pass two different ids.
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113521), Program.ReturnLanguageString(113521), 0, 17, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113519), Program.ReturnLanguageString(113508), 0, 123, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113494), Program.ReturnLanguageString(113486), 0, 123, 2));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113595), Program.ReturnLanguageString(113587), 0, 22, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113583), Program.ReturnLanguageString(113572), 0, 19, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113553), Program.ReturnLanguageString(113536), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113644), Program.ReturnLanguageString(113626), 0, 100, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113614), Program.ReturnLanguageString(113604), 0, 100, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113195), Program.ReturnLanguageString(113178), 0, 2, 1));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113159), Program.ReturnLanguageString(113276), 0, 0, 0));
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113262), Program.ReturnLanguageString(113254), 0, 0, 0));
            // Last sequential channel, with id 68, leaving num2 at 69. INT_Channels now holds 71
            // entries, in the order ids 0–8, then 69 and 70, then 9–68.
            base.INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(num2++, Program.ReturnLanguageString(113233), Program.ReturnLanguageString(113230), 0, 0, 0));
            // Passed with ref, so the method receives the field itself rather than a copy of its
            // reference. It can add to INT_Flags, and it can also assign a new collection, which
            // base.INT_Flags then holds. It runs after all internal channels are in place.
            Add_SDM_builtin_ALARMSFLAGS(ref base.INT_Flags);
            // Eight math channels created with the default constructor and appended unchanged.
            // Their contents come entirely from the MATH_Channel constructor, and they occupy
            // MATH_Channels[0] to MATH_Channels[7] in creation order.
            Valralio.DataTypes_v1.MATH_Channel channel = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel2 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel3 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel4 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel5 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel6 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel7 = new Valralio.DataTypes_v1.MATH_Channel();
            Valralio.DataTypes_v1.MATH_Channel channel8 = new Valralio.DataTypes_v1.MATH_Channel();
            base.MATH_Channels.Add(channel);
            base.MATH_Channels.Add(channel2);
            base.MATH_Channels.Add(channel3);
            base.MATH_Channels.Add(channel4);
            base.MATH_Channels.Add(channel5);
            base.MATH_Channels.Add(channel6);
            base.MATH_Channels.Add(channel7);
            base.MATH_Channels.Add(channel8);
            // Creates 16 custom flags whose first argument is 2^k cast to ushort, so each carries
            // one distinct bit: k = 0 gives 1, k = 3 gives 8 and k = 15 gives 32768. The values
            // fit a ushort only because k stops at 15, since 2^16 = 65536 is outside its 0–65535
            // range. Math.Pow returns powers of two as exact doubles, so the cast keeps them exact
            // for these k.
            for (int k = 0; k < 0x10; k++)
            {
                Valralio.DataTypes_v1.CUSTOM_Flag flag = new Valralio.DataTypes_v1.CUSTOM_Flag((ushort) Math.Pow(2.0, (double) k), DTYPEV1.INTERN);
                base.FLAGS_Custom.Add(flag);
            }
            // Builds the same 16 single-bit values for the custom alarms in a separate list.
            // ALARMS_Custom[k] and FLAGS_Custom[k] both carry 2^k, and both use DTYPEV1.INTERN.
            for (int m = 0; m < 0x10; m++)
            {
                Valralio.DataTypes_v1.CUSTOM_Flag flag2 = new Valralio.DataTypes_v1.CUSTOM_Flag((ushort) Math.Pow(2.0, (double) m), DTYPEV1.INTERN);
                base.ALARMS_Custom.Add(flag2);
            }
            // Empties Settings before the adds. Whatever the list held beforehand is dropped, and
            // each setting's position is fixed by the order of the Add calls below, starting with
            // the first Add at Settings[0].
            base.Settings.Clear();
            // 174 settings follow, against the DEVICE_settings_number of 250 set near the end.
            // Three constructor shapes appear: a name plus a byte; a name, a second localized
            // string and a byte; and, for the last three entries only, a name plus three numbers.
            // Literal 0 and value0 give the same byte.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113329), 0));
            // The values that follow, up to the first two-string entry, repeat value1, value1,
            // value30 seven times and then end with one more value1. So entries 2 to 23 hold 1, 1,
            // 30, 1, 1, 30 and so on, finishing with a 1.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113309), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113406), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113374), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112956), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112921), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113017), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112991), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113080), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113048), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113150), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(113115), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112699), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112665), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112762), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112730), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112824), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112805), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112773), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112859), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112836), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112420), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112506), value1));
            // Two-string entries begin here. The second string is often the same id, 111902 most
            // of all and 112163 on several entries, so many settings share that text while their
            // names differ.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112485), Program.ReturnLanguageString(112452), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112572), Program.ReturnLanguageString(112550), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112190), Program.ReturnLanguageString(112163), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112242), Program.ReturnLanguageString(112163), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112231), Program.ReturnLanguageString(112200), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112352), Program.ReturnLanguageString(112163), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112341), Program.ReturnLanguageString(112163), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111934), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111889), Program.ReturnLanguageString(111985), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112056), Program.ReturnLanguageString(112024), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112021), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112113), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(112080), Program.ReturnLanguageString(111667), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111715), Program.ReturnLanguageString(111682), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111410), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111389), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111484), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111455), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111550), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111513), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111608), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111579), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111162), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111141), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111105), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111213), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111177), 0));
            // value15 and value16 carry 15 and 16. As everywhere in this list, the byte is simply
            // the number in the field's name.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111275), value15));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111248), value16));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111353), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111323), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111301), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110891), value3));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110873), value2));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110863), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110953), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110920), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111019), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110986), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111093), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(111060), Program.ReturnLanguageString(110645), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110614), Program.ReturnLanguageString(110705), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110664), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110769), Program.ReturnLanguageString(110737), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110830), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110797), Program.ReturnLanguageString(110737), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110381), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110336), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110444), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110415), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110510), 0));
            // From here the byte values mostly rise (3, 4, 5, 6, 8, 10, 12, 13, 15 to 22, 26 to
            // 29, 32, 36, 40), with a few 0, 2 and 3 entries between them. A two-string entry with
            // id 111902 is usually followed by a one-string entry with the same value; for
            // example, value15 appears on a two-string entry and again on the entry right after
            // it.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110473), Program.ReturnLanguageString(111902), value3));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110574), value3));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110537), Program.ReturnLanguageString(111902), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110126), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110089), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110184), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110155), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110250), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110229), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110324), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110295), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109878), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109841), value4));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109936), Program.ReturnLanguageString(111902), value5));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109905), value5));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110000), Program.ReturnLanguageString(111902), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109969), value3));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110064), value2));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(110035), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109618), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109597), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109692), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109663), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109758), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109721), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109816), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109787), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109370), value6));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109349), Program.ReturnLanguageString(111902), value8));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109434), value8));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109413), value10));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109380), Program.ReturnLanguageString(111902), value12));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109477), value12));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109444), Program.ReturnLanguageString(111902), value13));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109541), value13));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109508), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109095), Program.ReturnLanguageString(111902), value15));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109060), value15));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109159), Program.ReturnLanguageString(111902), value16));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109124), value16));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109223), Program.ReturnLanguageString(111902), value17));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109188), value17));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109287), Program.ReturnLanguageString(111902), value18));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109252), value18));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108839), Program.ReturnLanguageString(111902), value19));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108804), value19));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108903), Program.ReturnLanguageString(111902), value20));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108868), value20));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108967), Program.ReturnLanguageString(111902), value21));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108932), value21));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(109031), Program.ReturnLanguageString(111902), value22));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108998), Program.ReturnLanguageString(111902), value26));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108583), value26));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108550), Program.ReturnLanguageString(111902), value27));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108647), value27));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108614), Program.ReturnLanguageString(111902), value28));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108711), value28));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108678), Program.ReturnLanguageString(111902), value29));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108775), value29));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108742), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108327), Program.ReturnLanguageString(108294), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108362), value32));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108469), value32));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108436), Program.ReturnLanguageString(111902), value36));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108533), value36));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108500), Program.ReturnLanguageString(111902), value40));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108085), value40));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108052), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108144), Program.ReturnLanguageString(108294), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108115), Program.ReturnLanguageString(108220), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107823), Program.ReturnLanguageString(108220), 0));
            // This entry and the next use the same name id (107784) and the same value 0. Both are
            // appended, so two settings with identical text occupy consecutive positions in
            // Settings.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107784), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107784), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107901), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107865), Program.ReturnLanguageString(107960), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107940), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107911), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(108006), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107969), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107552), Program.ReturnLanguageString(111902), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107523), Program.ReturnLanguageString(107618), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107590), Program.ReturnLanguageString(107681), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107671), Program.ReturnLanguageString(107766), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107379), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107346), 0));
            // value1, value2, value3, value30 and value47 give the bytes 1, 2, 3, 30 and 47. 47 is
            // the largest value passed to any setting in this list.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107454), value1));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107430), value2));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107406), value3));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107510), value30));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107486), value47));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107462), Program.ReturnLanguageString(107051), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107032), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107011), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107114), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107101), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107196), 0));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107160), 0));
            // The last three settings use a four-argument form: a name, 0, and then 2, 2 for the
            // first two and 3, 3 for the third. These numbers are written as literals, not through
            // the valueN fields.
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107259), 0, 2, 2));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107237), 0, 2, 2));
            base.Settings.Add(new Valralio_Device_Setting(Program.ReturnLanguageString(107200), 0, 3, 3));
            // page_index tracks the position of the page most recently added to Pages_Selection.
            // Each page's settings are added through Pages_Selection[page_index], so the increment
            // must come before the next page's Add. The pattern holds only if Pages_Selection is
            // empty when construction reaches this point, which makes the first page index 0.
            int page_index = 0;
            // The page at index 0 uses the six-argument form ending in false and receives no
            // settings. It is the page later used to build the first entry of Display_Pages.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106798), false, 1, true, Program.ReturnLanguageString(106778), false));
            page_index++;
            // Index 1, with numeric argument 120 and 16 settings: six with 0, then seven with 1,
            // then three with 0. Some setting ids (106909, 106888, 106883, 107002) recur on later
            // pages with value 1, so each page gets its own setting object for the same text.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106768), false, 120, true, Program.ReturnLanguageString(106768)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106763), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106874), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106858), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106841), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106818), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106933), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106909), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106888), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106883), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107002), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107005), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106996), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106991), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106969), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106956), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106545), 0));
            page_index++;
            // Index 2, with numeric argument 0x79 = 121 and 14 settings: five with 0, eight with 1
            // and a final one with 0. Its 1-valued block starts with the same four shared ids as
            // index 1.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106533), false, 0x79, true, Program.ReturnLanguageString(106533)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106524), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106499), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106608), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106593), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106582), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106909), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106888), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106883), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107002), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107005), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106996), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106680), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106675), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106669), 0));
            page_index++;
            // Index 3, with numeric argument 0x7a = 122 and four settings, all with value 0. The
            // last of them (id 106669) also ends index 2.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106646), false, 0x7a, true, Program.ReturnLanguageString(106646)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106633), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106629), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106741), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106669), 0));
            page_index++;
            // Index 4, with numeric argument 0x7b = 123. Its last string argument is id 106646,
            // the same id index 3 passes, whereas indices 1, 2, 3 and 5 each pass their own name
            // id twice. It receives 15 settings: ten with 0, then five with 1.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106712), false, 0x7b, true, Program.ReturnLanguageString(106646)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106707), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106694), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106288), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106274), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106268), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106240), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106345), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106333), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106305), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106421), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106387), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106888), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106883), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107002), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106383), 1));
            page_index++;
            // Index 5, with numeric argument 0x7d = 125 and eight settings. It reuses the first
            // two settings and the 106969 setting of index 1 with value 0, and the shared 106888,
            // 106883 and 107002 settings with value 1.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106488), false, 0x7d, true, Program.ReturnLanguageString(106488)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106763), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106874), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106969), 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106481), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106888), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106883), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(107002), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106545), 0));
            page_index++;
            // Index 6 changes the pattern: the first bool is true, the numeric argument is 201,
            // the second bool is false, and the last string differs from the name. It gets no
            // settings, which is why page_index advances again right after.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106472), true, 201, false, Program.ReturnLanguageString(106458)));
            page_index++;
            // Index 7, with numeric argument 210 and a trailing true. Its first setting uses the
            // two-string Display_Page_Setting form (ids 106035 and 106022), and the remaining 32
            // use a name plus 1, making 33 settings in all.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(106451), true, 210, false, Program.ReturnLanguageString(106438), true));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106035), Program.ReturnLanguageString(106022)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106108), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106090), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106080), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106078), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106068), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106050), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106168), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106166), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106156), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106138), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106129), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106124), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106235), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106230), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106221), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106200), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106199), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106178), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105785), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105780), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105763), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105758), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105749), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105728), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105855), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105834), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105825), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105820), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105803), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105798), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105917), 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105896), 1));
            page_index++;
            // Index 8, with numeric argument 211 and a trailing true. It starts with the same
            // two-string setting as index 7, followed by 12 settings in a three-argument form: a
            // name, 2 and a second string, each with its own pair of ids. That makes 13 settings.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(Program.ReturnLanguageString(105895), true, 211, false, Program.ReturnLanguageString(105865), true));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(106035), Program.ReturnLanguageString(106022)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105981), 2, Program.ReturnLanguageString(105961)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105944), 2, Program.ReturnLanguageString(105940)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105927), 2, Program.ReturnLanguageString(105523)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105506), 2, Program.ReturnLanguageString(105502)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105481), 2, Program.ReturnLanguageString(105477)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105588), 2, Program.ReturnLanguageString(105568)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105555), 2, Program.ReturnLanguageString(105551)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105662), 2, Program.ReturnLanguageString(105642)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105637), 2, Program.ReturnLanguageString(105617)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105600), 2, Program.ReturnLanguageString(105725)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105708), 2, Program.ReturnLanguageString(105689)));
            ((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[page_index]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(Program.ReturnLanguageString(105672), 2, Program.ReturnLanguageString(105669)));
            // After this increment page_index is 9, equal to the number of pages added (indices 0
            // to 8).
            page_index++;
            // Display_Pages starts with a Display_Page built from Pages_Selection[0] through the
            // constructor that takes a page. Because of new, Display_Pages[0] is a different
            // object from Pages_Selection[0].
            base.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page) Pages_Selection[0]));
            // Runs only after Pages_Selection holds all nine pages and Display_Pages holds its
            // first page.
            Initialise_Display_Pages();
            // Start of the address map. The values assigned from here through
            // ADDR_DISPLAY_DATA_REFR_FILT rise strictly from 0x640 to 0xf740, so the difference
            // between consecutive addresses is the span available before the next one. For
            // example, ADDR_PAGES_LIST 0x1e40 to ADDR_PAGE_NAMES 0x1e70 is 0x30 = 48, equal to
            // DEVICE_max_pages_number. ADDR_PAGES_CONFIG 0x20f0 to ADDR_PAGES_CUSTOM_CONFIG 0x2cf0
            // is 0xc00 = 3072 = 48 × 64, pages times DEVICE_bytes_per_page_configuration.
            base.ADDR_PARAMETER_LIMITS = 0x640;
            base.ADDR_CHART_LABELS = 0xe40;
            base.ADDR_PAGES_LIST = 0x1e40;
            base.ADDR_PAGE_NAMES = 0x1e70;
            base.ADDR_PAGES_TOTAL = 0x20e0;
            base.ADDR_PAGES_CONFIG = 0x20f0;
            base.ADDR_PAGES_CUSTOM_CONFIG = 0x2cf0;
            base.ADDR_REVIEW_DATASETS = 0x41f0;
            base.ADDR_REVIEW_GRAPH_FACTORS = 0x42e0;
            base.ADDR_ECU_CAL_NAMES = 0x4ae0;
            base.ADDR_NOTES = 0x4ba0;
            // ADDR_SETTINGS 0x4da0 to ADDR_ANALOGS 0x5570 spans 0x7d0 = 2000, which is
            // DEVICE_settings_number (250) × 8.
            base.ADDR_SETTINGS = 0x4da0;
            // Analogs to digitals spans 0x900 = 2304, which is 288 for each of the eight analog
            // inputs. Digitals to frequency spans 0x80 = 128, or 16 per input, and frequency to
            // AUX spans 0x180 = 384, or 48 per input.
            base.ADDR_ANALOGS = 0x5570;
            base.ADDR_DIGITALS = 0x5e70;
            base.ADDR_FREQUENCY = 0x5ef0;
            base.ADDR_AUX = 0x6070;
            // ADDR_LEDS 0x6090 to ADDR_INTERNS 0x6120 is 0x90 = 144, or 9 for each of the 16 LEDs.
            // ADDR_INTERNS to ADDR_CAN_RX is 0x500 = 1280.
            base.ADDR_LEDS = 0x6090;
            base.ADDR_INTERNS = 0x6120;
            // ADDR_CAN_RX 0x6620 to ADDR_CAN_SETUP 0xa620 is 0x4000 = 16384, which divided by
            // DEVICE_max_can_rx_items = 256 gives 64 per item. ADDR_CAN_TX 0xa6a0 to
            // ADDR_CUSTOM_RS232 0xb2a0 is 0xc00 = 3072, or 96 per message for
            // DEVICE_max_can_tx_messages = 32.
            base.ADDR_CAN_RX = 0x6620;
            base.ADDR_CAN_SETUP = 0xa620;
            base.ADDR_CAN_TX = 0xa6a0;
            // The custom RS232 span (0xb2a0 to 0xc2a0) and the custom LIN span (0xc2a0 to 0xd2a0)
            // are each 0x1000 = 4096. That gives 32 per item for the 128 items allowed by
            // DEVICE_max_rs232_rx_items and DEVICE_max_lin_rx_items.
            base.ADDR_CUSTOM_RS232 = 0xb2a0;
            base.ADDR_CUSTOM_LIN = 0xc2a0;
            base.ADDR_RS232_SETUP = 0xd2a0;
            // ADDR_MATH_CHANNELS 0xd2e0 to ADDR_MATH_1D_TABLES 0xd8e0 is 0x600 = 1536, which is
            // 192 for each of the eight math channels added above.
            base.ADDR_MATH_CHANNELS = 0xd2e0;
            base.ADDR_MATH_1D_TABLES = 0xd8e0;
            base.ADDR_MATH_2D_TABLES = 0xdde0;
            // Custom flags span 0xe320 to 0xec20 = 0x900 = 2304, and custom alarms span 0xec20 to
            // 0xf220 = 0x600 = 1536. With 16 entries each, that is 144 and 96 per entry.
            base.ADDR_FLAGS_CUSTOM = 0xe320;
            base.ADDR_ALARMS_CUSTOM = 0xec20;
            base.ADDR_CUSTOM_COLORS = 0xf220;
            base.ADDR_CAN_RS232_MODES = 0xf320;
            base.ADDR_ENG_LOG_PARAMETERS = 0xf330;
            base.ADDR_LOG_RATES_SETUP = 0xf3b0;
            base.ADDR_TRACK_DATA = 0xf5b0;
            // Highest address in the map: 0xf740 leaves 0x10000 − 0xf740 = 0x8c0 = 2240 below
            // ADDR_SETTINGS_RANGE_END.
            base.ADDR_DISPLAY_DATA_REFR_FILT = 0xf740;
            // The settings range runs from 0 up to 0x10000 = 65536, so every address assigned
            // above falls inside it.
            base.ADDR_SETTINGS_RANGE_START = 0;
            base.ADDR_SETTINGS_RANGE_END = 0x10000;
            // ADDR_FILE_DIRECTORY, ADDR_PERFORMANCE and ADDR_OPTIONS all equal 0x10000, the same
            // value as ADDR_SETTINGS_RANGE_END, so all three coincide with each other and with the
            // end of that range.
            base.ADDR_FILE_DIRECTORY = 0x10000;
            base.ADDR_PERFORMANCE = 0x10000;
            // ADDR_ENGINE_LOG = 0x14000 is 0x4000 = 16384 above 0x10000. ADDR_INPUTS_CAL_DATA =
            // 0x16000 is a further 0x2000 = 8192 above the engine log.
            base.ADDR_ENGINE_LOG = 0x14000;
            base.ADDR_INPUTS_CAL_DATA = 0x16000;
            base.ADDR_OPTIONS = 0x10000;
            // Engine-log offsets are assigned out of numeric order. DATETIME = 12 is the smallest,
            // then ODO 0x10 = 16, TRIP1 20, TRIP2 0x18 = 24, TRIP3 0x1c = 28, TRIP4 0x20 = 32 and
            // ENGHOUR 0x24 = 36, four apart. Measured from ADDR_ENGINE_LOG, for example, ENGHOUR
            // lands at 0x14000 + 0x24 = 0x14024.
            base.ADDR_ENGINE_LOG_OFFSET_ODO = 0x10;
            base.ADDR_ENGINE_LOG_OFFSET_TRIP1 = 20;
            base.ADDR_ENGINE_LOG_OFFSET_TRIP2 = 0x18;
            base.ADDR_ENGINE_LOG_OFFSET_TRIP3 = 0x1c;
            base.ADDR_ENGINE_LOG_OFFSET_TRIP4 = 0x20;
            base.ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 0x24;
            base.ADDR_ENGINE_LOG_OFFSET_DATETIME = 12;
            // ALARMS_LOG starts at 0x30 and ALARMS_LOG_IDX at 0x1030, 0x1000 = 4096 later. With
            // DEVICE_alarms_log_cnt = 0x200 = 512, that is 8 per entry.
            base.ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 0x30;
            base.ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 0x1030;
            // ALARMS_ACCU at 0x1040 is 0x10 past ALARMS_LOG_IDX. MAXMIN at 0x1140 is 0x100 = 256
            // further on, which is 4 for each of the DEVICE_alarms_log_accu = 0x40 = 64 entries.
            base.ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 0x1040;
            base.DEVICE_alarms_log_cnt = 0x200;
            base.DEVICE_alarms_log_accu = 0x40;
            // MAXMIN to ACCU is 0x40 = 64. Measured from ADDR_ENGINE_LOG, ACCU lands at 0x14000 +
            // 0x1180 = 0x15180, still below ADDR_INPUTS_CAL_DATA = 0x16000.
            base.ADDR_ENGINE_LOG_OFFSET_MAXMIN = 0x1140;
            base.ADDR_ENGINE_LOG_OFFSET_ACCU = 0x1180;
            // 250 setting slots. The Settings list built above has 174 entries, within this count.
            base.DEVICE_settings_number = 250;
            // Log buffer of 0x100 = 256 entries. The empty marker is also 256, one past the last
            // index (255) of such a buffer, so it cannot equal any real position from 0 to 255.
            base.DEVICE_logbuffer_size = 0x100;
            base.DEVICE_logbuffer_empty_index = 0x100;
            // Logbuffer_empty_position is a static of Data_Item, so this assignment sets it to 256
            // for every Data_Item in the process, not only those belonging to this configuration.
            Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 0x100;
            base.DEVICE_flagbuffer_size = 0x100;
            base.DEVICE_display_channel_limits = 0x100;
            base.DEVICE_display_gauge_labels = 0x100;
            // Set to 0, whereas the neighbouring DEVICE_ buffer and limit sizes are all 0x100.
            base.DEVICE_log_graph_factors = 0;
            // Up to 0x30 = 48 pages, 0x10 = 16 custom pages and 0x20 = 32 objects in each custom
            // page. Pages_Selection above holds 9 pages, within the 48.
            base.DEVICE_max_pages_number = 0x30;
            base.DEVICE_max_custom_pages_number = 0x10;
            base.DEVICE_max_objects_in_custom_page = 0x20;
            base.DEVICE_realtime_layout_edit = true;
            // Each custom page takes 0x110 = 272, so 16 custom pages need 4352 = 0x1100.
            // ADDR_PAGES_CUSTOM_CONFIG 0x2cf0 to ADDR_REVIEW_DATASETS 0x41f0 is 0x1500 = 5376.
            base.DEVICE_bytes_per_custom_page = 0x110;
            // 48 pages at 64 each come to 3072 = 0xc00, the distance from ADDR_PAGES_CONFIG to
            // ADDR_PAGES_CUSTOM_CONFIG. Each page setting takes 2 bytes.
            base.DEVICE_bytes_per_page_configuration = 0x40;
            base.DEVICE_bytes_per_page_setting = 2;
            // 20 review datasets. ADDR_REVIEW_DATASETS 0x41f0 to ADDR_REVIEW_GRAPH_FACTORS 0x42e0
            // is 0xf0 = 240, or 12 per dataset.
            base.DEVICE_review_datasets_number = 20;
            // Item limits: 256 CAN receive items, 32 CAN transmit messages, and 128 each for RS232
            // and LIN receive items. These are the divisors behind the per-item figures worked out
            // at the address map.
            base.DEVICE_max_can_rx_items = 0x100;
            base.DEVICE_max_can_tx_messages = 0x20;
            base.DEVICE_max_rs232_rx_items = 0x80;
            base.DEVICE_max_lin_rx_items = 0x80;
            // Display type 2 with an 800 × 480 screen. System.Drawing.Size takes the width first
            // and the height second.
            base.DEVICE_display_type = 2;
            base.DEVICE_screen_size = new Size(800, 480);
            // A maximum log rate of 2 is stored twice: on this object and in the static
            // Data_Item.max_log_rate, which applies to every Data_Item because it is static.
            base.DEVICE_max_log_rate = 2;
            Valralio.DataTypes_v1.Data_Item.max_log_rate = 2;
            // Every capability flag assigned from here down is true; none is set to false in this
            // constructor. DEVICE_Engine_Log being true goes with the engine-log addresses and
            // offsets set above.
            base.DEVICE_variable_logging = true;
            base.DEVICE_has_variable_data_display_rates = true;
            base.DEVICE_has_display_data_filter = true;
            base.DEVICE_has_media_memory = true;
            base.DEVICE_Engine_Log = true;
            base.DEVICE_gps_laptiming_capable = true;
            base.DEVICE_realtime_clock_available = true;
            base.DEVICE_stream_realtime_channels = true;
            base.DEVICE_receive_simulation_channels = true;
            // 0x40000000 is 2^30 = 1,073,741,824. The file capacity on the next line is 200.
            base.DEVICE_logging_memory_size = 0x40000000;
            base.DEVICE_logging_files_capacity = 200;
        }
    }
}
