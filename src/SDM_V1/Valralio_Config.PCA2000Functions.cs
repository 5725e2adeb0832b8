/*
 * Builds the fixed tables this config class offers for a logger device and formats device details
 * as text. Add_PCA2000_Functions refills two parallel lists on Data_Item with channel function
 * names and their ten-value default arrays. Add_SDM_builtin_ALARMSFLAGS appends named bit flags to
 * a caller's list, and Add_CustomColors_Options refills the CustomColors palette. The Get_ methods
 * turn stored fields (device_type, device_serial, firmwareversion2bytes, settings, trigger setup
 * and high-speed analog inputs) into display strings. The static helpers group device type numbers
 * into families and map an icon index to a name for the SDM300/500 and SDM700 families.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Valralio.DataTypes_v1;
using Valralio.Domain;
using Valralio.SDM_V1.Display_Pages;

namespace Valralio.SDM_V1 {
    public partial class Valralio_Config {

        /// <summary>
        /// Refills the channel function catalogue by clearing both lists and adding one name and
        /// one ten-element short array per function, always in pairs. Because Channel_Functions[i]
        /// and Channel_Default_Values[i] must describe the same function, any new entry has to add
        /// to both lists in the same step. Otherwise every later name would pair with the wrong
        /// defaults.
        /// </summary>
        protected void Add_PCA2000_Functions() {
            // Both lists are cleared together so repeated calls rebuild the catalogue rather than
            // appending a second copy, and so the two stay the same length.
            Data_Item.Channel_Functions.Clear();
            Data_Item.Channel_Default_Values.Clear();

            // The first entry takes index 0 with a ten-zero array, so the named functions start at
            // index 1.
            Data_Item.Channel_Functions.Add("dummy");
            // new short[10] gives ten zeros, which matches the length of every other default array
            // in this table.
            Data_Item.Channel_Default_Values.Add(new short[10]);

            Data_Item.Channel_Functions.Add("Manual Fuel Flow");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 5, (short)DEVICE_TYPE_SDM500, 8000, 0, 4000, 8000, 0, 10000 });

            Data_Item.Channel_Functions.Add("TPS");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 8, 5, 90, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Manual Air Flow");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 80, 250, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Brake Balance");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 10, 1, 8, 0, 5, 10, 0, 10 });

            Data_Item.Channel_Functions.Add("Brake Balance2");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 10, 2, 8, 0, 5, 10, 0, 10 });

            Data_Item.Channel_Functions.Add("WAP");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 15, 750, 950, (short)DEVICE_TYPE_SDM700, (short)DEVICE_TYPE_VMU900, 1100, (short)DEVICE_TYPE_SDM700, 1100 });

            Data_Item.Channel_Functions.Add("Rear Pressure");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 15, 750, 950, (short)DEVICE_TYPE_SDM700, (short)DEVICE_TYPE_VMU900, 1100, (short)DEVICE_TYPE_SDM700, 1100 });

            Data_Item.Channel_Functions.Add("AFR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100, 200, 0, 200 });

            Data_Item.Channel_Functions.Add("Lambda");
            // Lambda, Lambda1 and Lambda2 use the same values as AFR. Each call still creates its
            // own array, so changing one entry's defaults at runtime leaves the others unchanged.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100, 200, 0, 200 });

            Data_Item.Channel_Functions.Add("Lambda1");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100, 200, 0, 200 });

            Data_Item.Channel_Functions.Add("Lambda2");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 10, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100, 200, 0, 200 });

            Data_Item.Channel_Functions.Add("IMAP");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, (short)DEVICE_TYPE_EXPa8, 250, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Fuel Pressure");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, (short)DEVICE_TYPE_SDM500, 950, 0, 600, 1200, 0, 1200 });

            Data_Item.Channel_Functions.Add("Oil Pressure");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, (short)DEVICE_TYPE_SDM500, 950, 0, 600, 1200, 0, 1200 });

            Data_Item.Channel_Functions.Add("Fuel Level");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, (short)DEVICE_TYPE_RCI, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_RCI, 120, 0, 120 });

            Data_Item.Channel_Functions.Add("Fuel Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 70, 120, 0, 75, 150, 0, 150 });

            Data_Item.Channel_Functions.Add("Oil Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 12, (short)DEVICE_TYPE_SDM700, 1200, 0, 1000, (short)DEVICE_TYPE_PCA2000, 0, (short)DEVICE_TYPE_PCA2000 });

            Data_Item.Channel_Functions.Add("Intercooler Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 15, 70, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Manifold Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 15, (short)DEVICE_TYPE_EXPa8, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Turbo Speed");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 24, 1200, 1600, 0, 800, 1600, 0, 1600 });

            Data_Item.Channel_Functions.Add("Air Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 8, 20, 90, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Gear");
            // Gear, Traction, ABS and SEM share one layout whose last value is 32767, which is
            // short.MaxValue.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });

            Data_Item.Channel_Functions.Add("Traction");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });

            Data_Item.Channel_Functions.Add("ABS");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });

            Data_Item.Channel_Functions.Add("SEM");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });

            Data_Item.Channel_Functions.Add("S-Battery");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 42, 10, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Oil Level");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, (short)DEVICE_TYPE_EXPa8, 0, (short)DEVICE_TYPE_EXPa8, (short)DEVICE_TYPE_SDM100, 0, (short)DEVICE_TYPE_SDM100 });

            Data_Item.Channel_Functions.Add("Brake Temp");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });

            Data_Item.Channel_Functions.Add("Brake Temp_FL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });

            Data_Item.Channel_Functions.Add("WheelSpeed_FL");
            // The four wheel speed entries, rr_ride_height and Unnamed_Channel all get identical
            // default arrays.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("WheelSpeed_FR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("WheelSpeed_RL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("WheelSpeed_RR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("rr_ride_height");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("Unnamed_Channel");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });

            Data_Item.Channel_Functions.Add("Susp_pos_FL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Susp_pos_FR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Susp_pos_RL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Susp_pos_RR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });

            Data_Item.Channel_Functions.Add("Tyre_pre_FL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, (short)DEVICE_TYPE_RCI, 0, (short)DEVICE_TYPE_RCI, 120, 0, 120 });

            Data_Item.Channel_Functions.Add("Tyre_pre_FR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, (short)DEVICE_TYPE_RCI, 0, (short)DEVICE_TYPE_RCI, 120, 0, 120 });

            Data_Item.Channel_Functions.Add("Tyre_pre_RL");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, (short)DEVICE_TYPE_RCI, 0, (short)DEVICE_TYPE_RCI, 120, 0, 120 });

            Data_Item.Channel_Functions.Add("Tyre_pre_RR");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 13, 20, (short)DEVICE_TYPE_RCI, 0, (short)DEVICE_TYPE_RCI, 120, 0, 120 });

            Data_Item.Channel_Functions.Add("Max G LF");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -1, 8, 0, 4, 8, 0, 8 });

            Data_Item.Channel_Functions.Add("Manual G Long");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 25, (short)DEVICE_TYPE_EXPa8, 4950, 0, 2500, 5000, 0, 5000 });

            Data_Item.Channel_Functions.Add("Air Intake Pressure");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, 0, 20, 0, 6, 12, 0, 12 });

            Data_Item.Channel_Functions.Add("Max G");
            // These rows hold negative values (-500, -2000), so the array elements are signed and
            // cannot be treated as unsigned.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 32, -500, 1000, -2000, 0, DEVICE_TYPE_PCA2000, -2000, DEVICE_TYPE_PCA2000 });

            Data_Item.Channel_Functions.Add("Manual G Lat");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 32, -500, 1000, -2000, 0, DEVICE_TYPE_PCA2000, -2000, DEVICE_TYPE_PCA2000 });

            Data_Item.Channel_Functions.Add("G-Y");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 0, -1, 55, 0, 30, (short)DEVICE_TYPE_RCI, 0, (short)DEVICE_TYPE_RCI });

            Data_Item.Channel_Functions.Add("Oneshot_Timer");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000 });

            Data_Item.Channel_Functions.Add("Oneshot_Timer1");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000 });

            Data_Item.Channel_Functions.Add("Voltmeter");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 22, 0, 24, 0, 12, 24, 0, 24 });

            Data_Item.Channel_Functions.Add("Voltmeter1");
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 48, 22, 0, 1, 0, 0, 1, 0, 1 });

            Data_Item.Channel_Functions.Add("Launch_PadB");
            // This is the last entry and the only one whose second value is 1 rather than 48.
            Data_Item.Channel_Default_Values.Add(new short[] { 0, 1, 0, 0, 1, 0, 0, 1, 0, 1 });
        }



        /// <summary>
        /// Appends the built-in alarm and status flags to the caller's list without clearing it
        /// first, so calling it twice adds every flag twice. Each flag is a name, a single-bit mask
        /// and DTYPEV1.INTERN. The list is passed by ref, but the method only adds to it and never
        /// replaces it.
        /// </summary>
        public void Add_SDM_builtin_ALARMSFLAGS(ref List<Object> mylist) {
            // The first group uses the sixteen single-bit values from 1 (bit 0) to 32768 (bit 15),
            // one bit per flag.
            mylist.Add(new FLAG_Item("NO OIL PRESSURE", 1, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("ABS ON", 2, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("RICH AN1 RANGE", 4, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("LEAN AN1 RANGE", 8, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("RICH AN2 RANGE", 16, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("LEAN AN2 RANGE", 32, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("O2 FUEL CUT ON", 64, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("FUEL CUT", 128, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("TRACTION ON", 256, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("SEM ON", 512, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("CLUTCH ON", 1024, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("LAUNCH ON", 2048, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("LAP BTN", 4096, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("REVERSE", 8192, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("RADIO TX", 16384, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("RADIO RX", 32768, DTYPEV1.INTERN));

            // The second group starts again at 1 and goes up to 32. Its masks therefore repeat
            // values from the first group, for example YAW ON and NO OIL PRESSURE are both 1, so
            // the mask alone does not say which group a flag belongs to.
            mylist.Add(new FLAG_Item("YAW ON", 1, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("high noise", 2, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("GPS ON", 4, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("PIT LANE", 8, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("TL LAP", 16, DTYPEV1.INTERN));
            mylist.Add(new FLAG_Item("TL SES", 32, DTYPEV1.INTERN));
        }


        /// <summary>
        /// Rebuilds the CustomColors palette as 15 named colours. is565 is passed unchanged to
        /// every CustomColorValue, so the whole palette is built in the same mode. Clearing first
        /// keeps repeated calls from growing the list.
        /// </summary>
        protected void Add_CustomColors_Options(bool is565) {
            CustomColors.Clear();

            CustomColors.Add(new CustomColorValue("BLACK", Color.Black, is565));
            CustomColors.Add(new CustomColorValue("DIM GRAY", Color.DimGray, is565));
            CustomColors.Add(new CustomColorValue("Light gray", Color.LightGray, is565));
            CustomColors.Add(new CustomColorValue("GRAY", Color.Gray, is565));
            CustomColors.Add(new CustomColorValue("Light blue", Color.LightBlue, is565));
            CustomColors.Add(new CustomColorValue("Light green", Color.LightGreen, is565));
            CustomColors.Add(new CustomColorValue("Orange Red", Color.OrangeRed, is565));
            CustomColors.Add(new CustomColorValue("WHITE", Color.White, is565));

            // A second group of seven begins here. BLACK and Light green also appear in the first
            // group, so names are not unique across the palette and a lookup by name finds the
            // first group's entry.
            CustomColors.Add(new CustomColorValue("BLACK", Color.Black, is565));
            CustomColors.Add(new CustomColorValue("Violet", Color.Violet, is565));
            CustomColors.Add(new CustomColorValue("Light Goldenrod Yellow", Color.LightGoldenrodYellow, is565));
            CustomColors.Add(new CustomColorValue("Light green", Color.LightGreen, is565));
            CustomColors.Add(new CustomColorValue("RED", Color.Red, is565));
            CustomColors.Add(new CustomColorValue("YELLOW", Color.Yellow, is565));
            CustomColors.Add(new CustomColorValue("BLUE", Color.Blue, is565));
        }

        public string Get_Device_Type() {
            // Gives the numeric device type as a decimal string.
            return device_type.ToString();
        }

        /// <summary>
        /// Packs the four serial elements big-endian, with element 0 as the most significant byte,
        /// then formats the result as upper-case hex. X4 sets a minimum of four digits, not a fixed
        /// width. Elements {0,0,0x12,0x34} give "1234", and {1,2,3,4} give 0x01020304, which prints
        /// as "1020304" because leading zeros are not kept beyond four digits.
        /// </summary>
        public string Get_Device_Serial() {
            uint temp = (uint)((device_serial[0] << 24) | (device_serial[1] << 16) | (device_serial[2] << 8) | device_serial[3]);
            return temp.ToString("X4");
        }

        public string Get_Device_Firmware_Version() {
            // The high byte is shown as two hex digits and the low byte in decimal. For example,
            // 0x0105 gives "V01.5" and 0x0A14 gives "V0A.20".
            return "V" + (firmwareversion2bytes >> 8).ToString("X2") + "." + (firmwareversion2bytes & 0xFF).ToString();
        }

        /// <summary>
        /// Builds a multi-line summary of the configuration, but only for device type 1000, PCA2000
        /// or PCA2001. Any other type returns an empty string. The text has a platform header, the
        /// CFG version, selected settings read through Search_For_Setting_Value and
        /// Search_For_Setting, the trigger info and post correction, and then one indented block
        /// for each high-speed analog input, in list order.
        /// </summary>
        public string Get_Config_Info_Text() {
            string ret = "";

            if (device_type != 1000 && device_type != DEVICE_TYPE_PCA2000 && device_type != DEVICE_TYPE_PCA2001)
                return ret;

            string temp;

            if (device_type == 1000)
                ret += "SDM Mini Platform Ver: " + device_type + "\n";
            else
                ret += "SDM Logger Platform Ver: " + device_type + "\n";
            // Unlike the firmware string, the major part uses X0, so it has no zero padding, and
            // the minor part is decimal. 0x0105 gives "CFG 1.5".
            ret += "CFG " + (firmwareversion2bytes >> 8).ToString("X0") + "." + (firmwareversion2bytes & 0xFF);

            Search_For_Setting_Value(this, "Rate_Fast", out temp);
            ret += "\nReports Rate:" + temp;

            int val;

            Search_For_Setting(this, "Max_G_FORWARD_ANGLE", out val);
            // Angle settings are stored in tenths of a degree and shown with one or two decimals
            // plus "D". A stored value of 125 gives "12.5D".
            ret += "\nMax_G_FORWARD_ANGLE:" + ((double)val / 10).ToString("0.0#") + "D";

            Search_For_Setting(this, "Max_G_SIDE_ANGLE", out val);
            // Only the side angle is cast to short first, so it is read as a signed 16-bit value.
            // For example, 65526 becomes -10 and shows as "-1.0D".
            ret += "\nMax_G_SIDE_ANGLE:" + ((double)((short)val) / 10).ToString("0.0#") + "D";

            Search_For_Setting(this, "Max_G_VERTICAL_ANGLE", out val);
            ret += "\nMax_G_VERTICAL_ANGLE:" + ((double)val / 10).ToString("0.0#") + "D";

            Search_For_Setting(this, "ACCEL_MAX_AB", out val);
            ret += "\nACCEL_MAX_AB:" + ((double)val / 10).ToString("0.0#") + "D";

            Search_For_Setting_Value(this, "SLEEP_TIMEOUT", out temp);
            ret += "\nSLEEP_TIMEOUT:" + temp;

            Search_For_Setting_Value(this, "Fast Timer Fix", out temp);
            ret += "\nFast Timer Fix:" + temp;

            Search_For_Setting_Value(this, "Slow Timer Fix", out temp);
            ret += "\nSlow Timer Fix:" + temp;

            ret += "\nTRIGGER Para:\n";
            ret += TRIGGER_setup.Get_Trigger_Info();
            // post_trigger_correction is also in tenths, so 15 shows as "1.5".
            ret += "\n Post Correction:" + ((double)TRIGGER_setup.post_trigger_correction / 10).ToString("0.0#");

            for (int i = 0; i < HS_AN_Inputs.Count; i++) {
                // The direct cast throws InvalidCastException if any element of HS_AN_Inputs is
                // not an HS_ANALOG_Input.
                HS_ANALOG_Input itm = (HS_ANALOG_Input)HS_AN_Inputs[i];

                // Inputs are labelled from 1 (HG_AN1 for index 0). The fields are separated by "!"
                // and indented with tabs under each label.
                string val1 = "\n\tHG_AN" + (i + 1) + ":";
                val1 += itm.DATA_SOURCE + "!";
                val1 += itm.FUNCTION + "!";
                val1 += "\n\t\tCyl:" + itm.CYLINDER + "!";
                val1 += "\n\t\tAngl:" + itm.ANGLE_OFFSET + "!";
                val1 += "\n\t\tCfg:" + itm.FACTORS;

                ret += "\n" + val1;

            }

            return ret;
        }



        /// <summary>
        /// Returns true when the type falls in either inclusive range, SDM300 to SDM301 or SDM500
        /// to SDM500GPS, and false otherwise.
        /// </summary>
        public static bool isSDM300500(int type) {
            if ((type >= DEVICE_TYPE_SDM300) && (type <= DEVICE_TYPE_SDM301))
                return true;

            if ((type >= DEVICE_TYPE_SDM500) && (type <= DEVICE_TYPE_SDM500GPS))
                return true;

            return false;
        }

        /// <summary>
        /// Returns true for DEVICE_TYPE_SDM700 up to 702 inclusive, or for exactly
        /// DEVICE_TYPE_SDM550.
        /// </summary>
        public static bool isSDM700(int type) {
            if ((type >= DEVICE_TYPE_SDM700) && (type <= 702))
                return true;

            if (type == DEVICE_TYPE_SDM550)
                return true;

            return false;
        }

        /// <summary>
        /// Maps an icon index to its name for the device's family. The comma-separated name string
        /// is split again on every call. The SDM300/500 family is checked before the SDM700 family.
        /// </summary>
        public static string Icon_Type(int devtype, int idx) {
            if (isSDM300500(devtype)) {//SDM300 / SDM301 / 500 / SDM500GPS
                string[] names = SDM300500_Icons_Names.Split(',');
                // A negative index or an index past the last name falls through to the empty
                // string, as does a device type outside both families.
                if (idx >= 0)
                    if (idx < names.Length)
                        return names[idx];
            }
            else if (isSDM700(devtype)) {
                string[] names = SDM700_Icons_Names.Split(',');
                if (idx >= 0)
                    if (idx < names.Length)
                        return names[idx];
            }
            return "";
        }

    }
}
