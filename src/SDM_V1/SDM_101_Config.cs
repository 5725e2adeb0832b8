/*
 * Builds the fixed description of the SDM 101 unit inside a single constructor, by filling the
 * lists and numeric fields inherited from Valralio_Config. The steps run in a set order: identity,
 * the Add_uSDMVMU_Functions call, note buffers, one CAN bus with its receive templates, the
 * analog, digital and frequency inputs, internal channels, engine-log items, a long list of
 * settings, the selectable display pages, then memory addresses and device limits. Several lists
 * are read back by position (CAN_Buses[0], Pages_Selection[0]), and the settings carry //N
 * position markers, so inserting an entry shifts every entry after it. Near the end it also writes
 * a static value on Data_Item, which reaches beyond this object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valralio.SDM_V1.Display_Pages;
using Valralio.DataTypes_v1;

namespace Valralio.SDM_V1
{
  /// <summary>
  /// Adds nothing beyond the static setting values and the constructor; everything it describes is
  /// stored in members inherited from Valralio_Config.
  /// </summary>
  public class SDM_101_Config : Valralio_Config
  {
    /// <summary>
    /// Values passed as the last argument of Valralio_Device_Setting below. The named values run 0
    /// to 18 with no gaps. Settings further down also use bare literals 22 to 36, which lie past
    /// this named range.
    /// </summary>
    static Byte ADDR_SETTING_ECU_CALS = 0;
    /// <summary>
    /// Used as the last argument of settings 1 to 7 and of setting 30, counted by the //N markers.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_FUELLEVEL = 1;
    /// <summary>
    /// Used at settings 32 and 57.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_OILPRESSURE = 2;
    /// <summary>
    /// Used at settings 31, 40, 41 and 56.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_COOLANT = 3;
    /// <summary>
    /// Used for the eleven settings 42 to 52.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_OILTEMP = 4;
    /// <summary>
    /// Used at settings 53 and 54.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_BATTERY = 5;
    /// <summary>
    /// Used at setting 55 and at settings 59 to 67.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_SPARE1 = 6;
    /// <summary>
    /// Used at settings 68 and 69.
    /// </summary>
    static Byte ADDR_SETTING_SENSOR_SPARE2 = 7;
    /// <summary>
    /// Used only at setting 70.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_1 = 8;
    /// <summary>
    /// Used at settings 71 and 72.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_2 = 9;
    /// <summary>
    /// Used at settings 73 and 74.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_3 = 10;
    /// <summary>
    /// Used at settings 76 and 77, and also at 27, well before the rest of its group.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_4 = 11;
    /// <summary>
    /// Used at settings 78 and 79.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_5 = 12;
    /// <summary>
    /// Used at settings 80 and 81.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_6 = 13;
    /// <summary>
    /// Used at settings 82 and 83.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_7 = 14;
    /// <summary>
    /// Used at settings 84 and 85.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_8 = 15;
    /// <summary>
    /// Used at settings 86 and 87.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_9 = 16;
    /// <summary>
    /// Used at settings 88 and 89.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_10 = 17;
    /// <summary>
    /// Used only at setting 90; the literals that follow it in the settings list begin at 22.
    /// </summary>
    static Byte ADDR_SETTING_INT_AVAILABLE_11 = 18;

    /// <summary>
    /// Takes no arguments. Apart from the calls to Add_uSDMVMU_Functions and
    /// Initialise_Display_Pages, every value set here is a literal or an inherited member, so
    /// changing the unit's layout means editing these lines directly.
    /// </summary>
    public SDM_101_Config()
    {
      // device_type holds the number 101 and device_type_str its text form; nothing here derives
      // one from the other, so both must be kept in step by hand.
      device_type = 101;
      device_type_str = "SDM 101";

      // Called before any list below is filled, so anything it places in these lists comes ahead
      // of the entries added here. The later reads of CAN_Buses[0] and Pages_Selection[0] and the
      // //N settings markers only name the entries added in this constructor if those lists hold
      // nothing at that point.
      Add_uSDMVMU_Functions();

      // Each note is a fixed 64-element Char array. A new Char array starts filled with '\0', so
      // both notes start empty and keep their length of 64 whatever text is later written into
      // them.
      Char[] ChartLabel_ECU = new Char[64];
      Char[] ChartLabel_SDM_Engine = new Char[64];

      // Notes holds the two buffers in this order, ChartLabel_ECU first and ChartLabel_SDM_Engine
      // second; only the position tells them apart.
      this.Notes.Add(ChartLabel_ECU);
      this.Notes.Add(ChartLabel_SDM_Engine);

      /********************************************************************/
      /* CAN                                                              */
      /********************************************************************/
      Valralio.DataTypes_v1.CAN_Protocol Protocol_CAN1 = new Valralio.DataTypes_v1.CAN_Protocol();
      // CAN_Port is set to 1 before the protocol is added to CAN_Buses.
      Protocol_CAN1.hardware.CAN_Port = 1;
      // The 29 templates below are reached through this.CAN_Buses[0], which is Protocol_CAN1 only
      // when CAN_Buses was empty before this Add. Each template pairs a display name with a
      // number. List order is Add order, not numeric order: 0x0 comes first, 0xff second, then 0x1
      // to 0x1d, with 0x6 and 0x13 not used.
      this.CAN_Buses.Add(Protocol_CAN1);
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("MBS LCD", 0x0));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("PEC", 0xff));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Hub T/M", 0x1));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("PIC", 0x2));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Hub DCU5", 0x3));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Sniffer Board", 0x4));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Throttle", 0x5));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Throttle T/M", 0x7));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC USS 1", 0x8));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Well", 0x9));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Well 2", 0xa));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Well SmartRail", 0xb));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC TACHO", 0xc));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC MTG 1", 0xd));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Display", 0xe));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("MEA Ti Module", 0xf));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
          new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("GP Pump", 0x10));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Pump", 0x11));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("3rd Party MTG 1", 0x12));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Driver1", 0x14));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC CETU 1/2", 0x15));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC PRTU 1/2", 0x16));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC MTU 3/4", 0x17));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC RTU 3/4", 0x18));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC CCB 1/2", 0x19));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("SEC Preset Display", 0x1a));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Engine Sniffer(Secondary)", 0x1b));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Engine Sniffer(Primary)", 0x1c));
      ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(
      new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("UDP Sniffer", 0x1d));

      /********************************************************************/
      /* AN Inputs                                                        */
      /********************************************************************/
      Valralio.DataTypes_v1.ANALOG_Input AN_In_1 = new Valralio.DataTypes_v1.ANALOG_Input();
      // The only analog input: pin and input_number are both 1, and pull_up_available is 1.
      AN_In_1.pin = 1;
      AN_In_1.input_number = 1;
      AN_In_1.pull_up_available = 1;
      this.AN_Inputs.Add(AN_In_1);

      /********************************************************************/
      /* DI Inputs                                                        */
      /********************************************************************/
      Valralio.DataTypes_v1.DIGITAL_Input DI_In_1 = new Valralio.DataTypes_v1.DIGITAL_Input();
      // DI_In_1 offers a pull-up (1) and DI_In_2 does not (0). Both are fully built before either
      // is added.
      DI_In_1.pin = 1;
      DI_In_1.input_number = 1;
      DI_In_1.pull_up_available = 1;
      Valralio.DataTypes_v1.DIGITAL_Input DI_In_2 = new Valralio.DataTypes_v1.DIGITAL_Input();
      DI_In_2.pin = 2;
      DI_In_2.input_number = 2;
      DI_In_2.pull_up_available = 0;
      // Added in pin order, so the pin-1 input comes before the pin-2 input in DI_Inputs.
      this.DI_Inputs.Add(DI_In_1);
      this.DI_Inputs.Add(DI_In_2);

      /********************************************************************/
      /* FREQ Inputs                                                      */
      /********************************************************************/
      Valralio.DataTypes_v1.FREQUENCY_Input FQ_In_1 = new Valralio.DataTypes_v1.FREQUENCY_Input();
      // Frequency inputs carry a field named pull_up_option, not pull_up_available. Input 1 sets
      // it to 1 and input 2 to 0, the same split as the digital inputs.
      FQ_In_1.pin = 1;
      FQ_In_1.input_number = 1;
      FQ_In_1.pull_up_option = 1;
      Valralio.DataTypes_v1.FREQUENCY_Input FQ_In_2 = new Valralio.DataTypes_v1.FREQUENCY_Input();
      FQ_In_2.pin = 2;
      FQ_In_2.input_number = 2;
      FQ_In_2.pull_up_option = 0;
      // Added in input-number order, the same as the digital inputs.
      this.FREQ_Inputs.Add(FQ_In_1);
      this.FREQ_Inputs.Add(FQ_In_2);

      /********************************************************************/
      /* Interns                                                          */
      /********************************************************************/
      Int32 int_idx = 0;
      // int_idx++ is a postfix increment, so this channel receives index 0 and each later channel
      // one more, ending at 12 for i13; the Byte cast never meets a value above 12. Each
      // constructor takes that index, the same name twice, then three numbers.
      Valralio.DataTypes_v1.INTERN_Channel i1 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Thercouple 1", "Thercouple 1", 0, 0, 0);
      // i2 and i3 pass identical trailing numbers (0, 119, 2), while i4 differs only in the middle
      // one (118).
      Valralio.DataTypes_v1.INTERN_Channel i2 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Thercouple 2", "Thercouple 2", 0, 119, 2);
      Valralio.DataTypes_v1.INTERN_Channel i3 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Thercouple 3", "Thercouple 3", 0, 119, 2);
      Valralio.DataTypes_v1.INTERN_Channel i4 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Thercouple 4", "Thercouple 4", 0, 118, 2);
      Valralio.DataTypes_v1.INTERN_Channel i5 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "RPM", "RPM", 0, 128, 0);
      Valralio.DataTypes_v1.INTERN_Channel i6 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "MPG current", "MPG current", 0, 48, 0);
      Valralio.DataTypes_v1.INTERN_Channel i7 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "MPG average", "MPG average", 0, 48, 0);
      Valralio.DataTypes_v1.INTERN_Channel i8 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Fuel rate (L/h)", "Fuel rate (L/h)", 0, 0, 0);
      // i9 and i11 share the trailing numbers (0, 29, 1), while i10 uses (0, 19, 3).
      Valralio.DataTypes_v1.INTERN_Channel i9 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "CO2  rate (kg/m)", "CO2  rate (kg/m)", 0, 29, 1);
      Valralio.DataTypes_v1.INTERN_Channel i10 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "CO2 average (kg/km)", "CO2 average (kg/km)", 0, 19, 3);
      Valralio.DataTypes_v1.INTERN_Channel i11 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "CO2 target range (kg/km)", "CO2 target range (kg/km)", 0, 29, 1);
      Valralio.DataTypes_v1.INTERN_Channel i12 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Fuel distance remaining", "Fuel distance remaining", 0, 0, 0);
      // Created last, so i13 receives index 12 and leaves int_idx at 13.
      Valralio.DataTypes_v1.INTERN_Channel i13 = new Valralio.DataTypes_v1.INTERN_Channel((Byte)(int_idx++), "Intern5", "Intern5", 0, 29, 4);
      // Channels are added in the same order their indexes were handed out, so a channel's
      // position in INT_Channels equals its index whenever the list starts empty.
      this.INT_Channels.Add(i1);
      this.INT_Channels.Add(i2);
      this.INT_Channels.Add(i3);
      this.INT_Channels.Add(i4);
      this.INT_Channels.Add(i5);
      this.INT_Channels.Add(i6);
      this.INT_Channels.Add(i7);
      this.INT_Channels.Add(i8);
      this.INT_Channels.Add(i9);
      this.INT_Channels.Add(i10);
      this.INT_Channels.Add(i11);
      this.INT_Channels.Add(i12);
      this.INT_Channels.Add(i13);

      /********************************************************************/
      /* Engine_Log_Parameters                                            */
      /********************************************************************/
      Engine_Log_Item Engine_Log_Parameter_1 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      // Sixteen engine-log items are added one after another. Items 1 to 8 are built with
      // identical arguments (1, STR_EchannelSelect_Engine, STR_Info), so only their place in
      // ENG_LOG_Parameters tells them apart.
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_1);
      Engine_Log_Item Engine_Log_Parameter_2 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_2);
      Engine_Log_Item Engine_Log_Parameter_3 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_3);
      Engine_Log_Item Engine_Log_Parameter_4 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_4);
      Engine_Log_Item Engine_Log_Parameter_5 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_5);
      Engine_Log_Item Engine_Log_Parameter_6 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_6);
      Engine_Log_Item Engine_Log_Parameter_7 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_7);
      Engine_Log_Item Engine_Log_Parameter_8 = new Engine_Log_Item(1, STR_EchannelSelect_Engine, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_8);
      // Items 9 to 15 change the first argument from 1 to 3 and the middle text to
      // STR_Echcase_ECU.
      Engine_Log_Item Engine_Log_Parameter_9 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_9);
      Engine_Log_Item Engine_Log_Parameter_10 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_10);
      Engine_Log_Item Engine_Log_Parameter_11 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_11);
      Engine_Log_Item Engine_Log_Parameter_12 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_12);
      Engine_Log_Item Engine_Log_Parameter_13 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_13);
      Engine_Log_Item Engine_Log_Parameter_14 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_14);
      Engine_Log_Item Engine_Log_Parameter_15 = new Engine_Log_Item(3, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_15);
      // Item 16 pairs a first argument of 1 with STR_Echcase_ECU, a combination no other item
      // uses.
      Engine_Log_Item Engine_Log_Parameter_16 = new Engine_Log_Item(1, STR_Echcase_ECU, STR_Info);
      this.ENG_LOG_Parameters.Add(Engine_Log_Parameter_16);

      /********************************************************************/
      /* Settings                                                         */
      /********************************************************************/
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));   //0
      // Positions 1 to 7 all end in ADDR_SETTING_SENSOR_FUELLEVEL, while the text cycles through
      // the two shift modes, STR_TX_msg_destination and STR_Option.
      this.Settings.Add(new Valralio_Device_Setting(STR_mode_secmini_shift_tacho, ADDR_SETTING_SENSOR_FUELLEVEL));
      this.Settings.Add(new Valralio_Device_Setting(STR_mode_secmini_shift_gauge, ADDR_SETTING_SENSOR_FUELLEVEL));
      this.Settings.Add(new Valralio_Device_Setting(STR_TX_msg_destination, ADDR_SETTING_SENSOR_FUELLEVEL));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_FUELLEVEL));
      this.Settings.Add(new Valralio_Device_Setting(STR_TX_msg_destination, ADDR_SETTING_SENSOR_FUELLEVEL));   //5
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_FUELLEVEL));
      this.Settings.Add(new Valralio_Device_Setting(STR_TX_msg_destination, ADDR_SETTING_SENSOR_FUELLEVEL));
      // Position 8 is the first to use the three-argument form, placing
      // STR_Preset_Display_Updated_Info between the label and the value.
      this.Settings.Add(new Valralio_Device_Setting(STR_Display, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //10
      // Positions 11 to 13 pass the info text but still end in 0, so carrying the info text does
      // not imply a nonzero value.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //15
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //20
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //25
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      // Position 27 is the only entry from 11 to 29 whose value is not 0; it reuses the value that
      // reappears at 76 and 77.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_4));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      // Positions 30, 31 and 32 take the fuel-level, coolant and oil-pressure values in turn. The
      // same coolant and oil-pressure pair comes back at 56 and 57.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_FUELLEVEL));  //30
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_COOLANT));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILPRESSURE));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //35
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      // From here on, entries often come in pairs that share one value, the first with
      // STR_Preset_Display_Updated_Info and the next without, as at 40 and 41.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_SENSOR_COOLANT));  //40
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_COOLANT));
      // Positions 42 to 52 all use the oil-temperature value; only 42 carries the info text.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));  //45
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));  //50
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILTEMP));
      // Positions 53 and 54 form a battery pair in the usual with-info, without-info order.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_SENSOR_BATTERY));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_BATTERY));
      // The spare-1 group opens at 55. It is interrupted by coolant at 56, oil pressure at 57 and
      // 0 at 58, then resumes from 59 to 67.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_SENSOR_SPARE1));  //55
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_COOLANT));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_OILPRESSURE));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      // Positions 60 and 62 use STR_Display instead of STR_Option as their text but keep the
      // spare-1 value.
      this.Settings.Add(new Valralio_Device_Setting(STR_Display, ADDR_SETTING_SENSOR_SPARE1));  //60
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      this.Settings.Add(new Valralio_Device_Setting(STR_Display, ADDR_SETTING_SENSOR_SPARE1));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));  //65
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE1));
      // Spare 2 covers positions 68 and 69 as one with-info, without-info pair.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_SENSOR_SPARE2));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_SENSOR_SPARE2));
      // From 70 to 90 the internal values 1 to 11 take positions in rising order. Most take a
      // pair, but value 1 stands alone at 70, a 0 sits at 75, and value 11 stands alone at 90.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_1));  //70
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_2));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_2));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_3));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_3));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));  //75
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_4));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_4));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_5));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_5));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_6));  //80
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_6));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_7));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_7));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_8));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, ADDR_SETTING_INT_AVAILABLE_8));  //85
      // Positions 86 to 95 replace STR_Option with the two-second active texts, alternating high
      // then low throughout, so each value's pair is high at the even position and low at the odd
      // one.
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveHigh_2seconds, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_9));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveLow_2seconds, ADDR_SETTING_INT_AVAILABLE_9));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveHigh_2seconds, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_10));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveLow_2seconds, ADDR_SETTING_INT_AVAILABLE_10));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveHigh_2seconds, STR_Preset_Display_Updated_Info, ADDR_SETTING_INT_AVAILABLE_11));  //90
      // Position 91 is the first to pass a bare literal. The literals 22 to 25 each appear twice
      // across positions 91 to 98, and the first of each pair carries the info text.
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveLow_2seconds, STR_Preset_Display_Updated_Info, 22));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveHigh_2seconds, 22));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveLow_2seconds, STR_Preset_Display_Updated_Info, 23));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveHigh_2seconds, 23));
      this.Settings.Add(new Valralio_Device_Setting(STR_ActiveLow_2seconds, STR_Preset_Display_Updated_Info, 24));  //95
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 24));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 25));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 25));
      // Positions 99 to 102 return to value 0; only 99 and 100 carry the info text.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));  //100
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      // Literals 32 and 36 follow the same two-entry pattern, at 103 and 104 and at 105 and 106.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 32));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 32));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 36));  //105
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 36));
      // Positions 107 to 117 all pass 0 and mix both constructor forms.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));  //110
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));  //115
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, STR_Preset_Display_Updated_Info, 0));
      // Position 117 is the last, so Settings ends with 118 entries counted from 0.
      // DEVICE_settings_number further down is assigned 150 on its own and is not derived from
      // this list.
      this.Settings.Add(new Valralio_Device_Setting(STR_Option, 0));

      /********************************************************************/
      /* Display_Pages                                                    */
      /********************************************************************/
      Int32 displayIdx = 0;

      //////////////// "Main Pages"
      // Trip page
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_Trip, false, 0, true, STR_Info_DISPLAY_SCREEN_MAIN_TRIP_PAGE)); displayIdx++; //0
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalFactor, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalFactor, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Colour, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_ShowIcon, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_AlwaysAvailable, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Air fuel ratio
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_Air_Fuel_Ratio, false, 1, true, STR_Info_DISPLAY_SCREEN_MAIN_AFR)); displayIdx++; //1
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalFactor, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Multiple gauge
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_MultipleGauge, false, 2, true, STR_Info_DISPLAY_SCREEN_MAIN_MULTI_GAUGE)); displayIdx++;//2
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Screen Orientation
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_ScreenOrientation, false, 3, true, STR_Info_DISPLAY_SCREEN_MAIN_SCREEN_ORIGIN)); displayIdx++;//3
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Orientation, 0));
      // Stopwatch
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_COMPARISON_STOPWATCH, true, 6, true, STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH)); displayIdx++;//4
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Triggered_By, STR_DisplaySetting_Triggered_By_INFO));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Gauge Line
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_GaugeLine, false, 7, true, STR_Info_DISPLAY_SCREEN_MAIN_GAUGE_LINE)); displayIdx++;//5
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Reset Stopwatch without link line
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_COMPARISON_STOPWATCH_ResetFirst_WithoutLink, false, 8, true, STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH_RESET_FIRST_WITHOUT_LINK)); displayIdx++;//6
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Add multiple
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_AddMultiPages, false, 9, true, STR_Info_DISPLAY_SCREEN_MAIN_ADD_MULTPAGE)); displayIdx++;//7
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // 2 Value Graph
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_TwoValues_Graph, false, 10, true, STR_Info_DISPLAY_SCREEN_MAIN_TWOVALUES_GRAPH)); displayIdx++; //8
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalFactor, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      // Engine Parameter ECU
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_EngineParameter_ECU, false, 11, true, STR_Info_DISPLAY_SCREEN_MAIN_ENG_PARAM_ECU)); displayIdx++; //9
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_HorizontalOffsetMain, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalOffset, 0));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 0));
      //////////////// "Overlay Pages"
      // Trip page
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_Plus_Overlay, false, 20, true, STR_Info_DISPLAY_SCREEN_OVERLAY_TRIP_BAR)); displayIdx++;//10
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalOffset, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalOffset, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalFactor, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalFactor, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Colour, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_ShowIcon, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_AlwaysAvailable, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_NewWindow, 1));
      // GForce meter
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_GForceCircle, false, 21, true, STR_Info_DISPLAY_SCREEN_OVERLAY_GFORCE)); displayIdx++;//11
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_Offset_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_Offset_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_Diameter_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_Diameter_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Colour, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_Peak_Minimum, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_Peak_Minimum, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_Display_G_Grid_Maximum, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_Color_2, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_MaximumValue, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_MaximumValue, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_Type, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_ShowIcon, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_AlwaysAvailable, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_HorizontalFactor, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_VerticalFactor, 1));
      // Line Graph
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_GraphType_Line, false, 22, true, STR_Info_DISPLAY_SCREEN_OVERLAY_LINE_GRAPH)); displayIdx++;//12
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_Offset_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_Offset_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_MaximumValue, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_X_Diameter_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_Diameter_Percent, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Y_MaximumValue, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_Type, 1));
      ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[displayIdx - 1]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting(STR_DisplaySetting_Colour, 1));
      // Empty Page
      this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page(STR_EmptyPage, true, 200, false, STR_EmptyPage)); displayIdx++;//13

      // Pages_Selection now holds fourteen candidate pages. Each is built from a label, a flag, a
      // page number, a second flag and an info text, and each gets its own Display_Page_Setting
      // list, with second argument 0 on the main pages and 1 on the overlay pages. Page numbers
      // are not contiguous: 0 to 3, 6 to 11, 20 to 22, and 200 for the empty page. Because
      // displayIdx counts the Adds, displayIdx - 1 names the page just added only when
      // Pages_Selection started empty. Display_Pages begins with a page built from
      // Pages_Selection[0], the trip page.
      this.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[0]));
      // Runs only after Display_Pages holds that first page and every selection page exists, so
      // both lists are in place when it starts.
      Initialise_Display_Pages();

      /********************************************************************/
      /* Addresses                                                        */
      /********************************************************************/

      ADDR_SETTINGS = 0;
      // Each address is an absolute literal, not computed from the one before it, so growing a
      // region means moving every later address by hand. Parameter limits have 1456 - 1200 = 256
      // bytes before the chart labels.
      ADDR_PARAMETER_LIMITS = 1200;
      // Chart labels have 1968 - 1456 = 512 bytes before the pages list.
      ADDR_CHART_LABELS = 1456;
      ADDR_PAGES_LIST = 1968;
      ADDR_PAGES_CONFIG = DEVICE_TYPE_PCA2000;
      // The page total sits 16 bytes below the math channels at 2304.
      ADDR_PAGES_TOTAL = 2288;
      ADDR_MATH_CHANNELS = 2304;
      // ADDR_REVIEW_DATASETS, ADDR_REVIEW_GRAPH_FACTORS, ADDR_AUX, ADDR_ALARMS_CUSTOM and the
      // three accelerometer offsets all hold 32768, which is higher than every other absolute
      // address set here.
      ADDR_REVIEW_DATASETS = 32768;
      ADDR_REVIEW_GRAPH_FACTORS = 32768;
      // Math channels have 2720 - 2304 = 416 bytes before the analogs. From the analogs there are
      // 576 bytes to the digitals at 3296, 64 from there to the frequency inputs, and 176 from the
      // frequency inputs to the page names at 3536.
      ADDR_ANALOGS = 2720;
      ADDR_DIGITALS = 3296;
      ADDR_FREQUENCY = 3360;
      ADDR_AUX = 32768;
      ADDR_PAGE_NAMES = 3536;
      // The gap from CAN receive to CAN setup is 7840 - 3744 = 4096. With DEVICE_max_can_rx_items
      // at 128, 4096 / 128 = 32.
      ADDR_CAN_RX = 3744;
      ADDR_CAN_SETUP = 7840;
      // CAN transmit runs from 7872 to 8640, which is 768 bytes; DEVICE_max_can_tx_messages is 4,
      // and 768 / 4 = 192. CAN setup sits 32 bytes below at 7840.
      ADDR_CAN_TX = 7872;
      // Internal channels have 9280 - 8640 = 640 bytes before the custom RS232 block.
      ADDR_INTERNS = 8640;
      // The custom RS232 gap is 13376 - 9280 = 4096, the same as CAN receive, and
      // DEVICE_max_rs232_rx_items likewise equals 128.
      ADDR_CUSTOM_RS232 = 9280;
      ADDR_RS232_SETUP = 13376;
      ADDR_ECU_CAL_NAMES = 13408;
      // Notes run from 13600 to 13728, 128 bytes, which equals the two 64-element buffers added to
      // Notes above.
      ADDR_NOTES = 13600;
      ADDR_CAN_RS232_MODES = 13728;
      // The highest address set here other than the shared 32768 value.
      ADDR_ENG_LOG_PARAMETERS = 13744;
      ADDR_ALARMS_CUSTOM = 32768;
      ADDR_ACCEL_OFFSET_LONG = 32768;
      ADDR_ACCEL_OFFSET_LAT = 32768;
      ADDR_ACCEL_OFFSET_VERT = 32768;
      // The ADDR_ENGINE_LOG_OFFSET_ values restart at 0. Odometer, trip 1, trip 2 and engine hours
      // sit 4 apart at 0, 4, 8 and 12, followed by a gap up to the date-time at 28.
      ADDR_ENGINE_LOG_OFFSET_ODO = 0;
      ADDR_ENGINE_LOG_OFFSET_TRIP1 = 4;
      ADDR_ENGINE_LOG_OFFSET_TRIP2 = 8;
      ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 12;
      ADDR_ENGINE_LOG_OFFSET_DATETIME = 28;
      ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 32;
      // Worked example: 32 + 100 * 8 = 832. The 100 is written as a literal, not read from
      // DEVICE_alarms_log_cnt two lines below, so changing the alarm count means editing both
      // places.
      ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 32 + 100 * 8; // cnt * 8bytes
      // 848 = 832 + 16, which leaves 16 bytes between the alarm index and the accumulators.
      ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 848;
      DEVICE_alarms_log_cnt = 100;
      // The accumulator count is 32; 976 - 848 = 128 bytes lie before the max/min offset, and 128
      // / 32 = 4.
      DEVICE_alarms_log_accu = 32;
      // Max/min has 992 - 976 = 16 bytes before the accumulator offset.
      ADDR_ENGINE_LOG_OFFSET_MAXMIN = 976;
      ADDR_ENGINE_LOG_OFFSET_ACCU = 992;

      // Assigned on its own, without reference to the 118 entries in Settings.
      this.DEVICE_settings_number = 150;
      // The log buffer size is 62, while the empty position set next and the flag buffer size are
      // both 64.
      this.DEVICE_logbuffer_size = 62;
      // Logbuffer_empty_position is a static on Data_Item, so building this config changes it for
      // every Data_Item in the process, including those used with other configs, until another
      // assignment overwrites it.
      Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 64;
      this.DEVICE_flagbuffer_size = 64;
      // Zero here, as are the graph factors and the review dataset count below.
      this.DEVICE_display_channel_limits = 0;
      this.DEVICE_display_gauge_labels = 64;
      this.DEVICE_log_graph_factors = 0;
      // Up to 16 pages, with 18 bytes of configuration per page and 1 byte per page setting; 16 *
      // 18 = 288.
      this.DEVICE_max_pages_number = 16;
      this.DEVICE_bytes_per_page_configuration = 18;
      this.DEVICE_bytes_per_page_setting = 1;
      // Zero review datasets; the review addresses above both hold 32768.
      this.DEVICE_review_datasets_number = 0;
      // Receive items for CAN and RS232 are both capped at 128, while CAN transmit allows 4
      // messages.
      this.DEVICE_max_can_rx_items = 128;
      this.DEVICE_max_can_tx_messages = 4;
      this.DEVICE_max_rs232_rx_items = 128;
      this.DEVICE_display_type = 1;
      // System.Drawing.Size takes width then height, so the screen is 126 wide and 64 high.
      this.DEVICE_screen_size = new Size(126, 64);
      // Both flags are set to true together as the final step of the constructor.
      this.DEVICE_stream_realtime_channels = true;
      this.DEVICE_receive_simulation_channels = true;
    }
  }
}
