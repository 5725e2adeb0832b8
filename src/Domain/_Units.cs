/*
 * Turns raw integer channel readings into real numbers in a chosen display unit, and names those
 * units, under two encodings. The first uses a numeric code laid out like IntUnitsV1 (optionally
 * offset by 100) plus a display index: Get_Real_Value_from_Base_v1 applies one fixed factor per
 * code and display pair, and Get_Base_Units_from_Internal_and_Display turns the same pair into a
 * UNITS member. The second packs a unit index, a decimal count and a display index into a 16-bit
 * field: Get_Real_Value_from_Base_v2 first scales by a power of ten and then applies a factor
 * chosen by the IntUnits member. Get_Units_Strings_v2 looks up the category and display label for
 * that same unit index in IntUnitNames, which lines up entry for entry with IntUnits. All members
 * are static, the only shared state is the IntUnitNames table, and Convert_Values hands back the
 * array it receives.
 */
using System;

namespace Valralio.Domain
{
    /// <summary>
    /// Every member is static, so nothing here is constructed; the conversion methods depend only
    /// on their arguments and on the IntUnitNames table.
    /// </summary>
    public static class _UNITS
    {
        /// <summary>
        /// The integer position of each member is the code that Get_Real_Value_from_Base_v1 and
        /// Get_Base_Units_from_Internal_and_Display switch on as plain ints, counting from 0
        /// (COUNTx1) to 50 (FLOAT_IEEE); inserting, removing or reordering a member shifts every
        /// later code and breaks both switches without any compile error.
        /// </summary>
        public enum IntUnitsV1
        {

            /// <summary>
            /// Codes 0 to 3; for any of displays 0 to 3 the v1 converter multiplies them by 1, 0.1,
            /// 0.01 and 0.001 respectively, and any other display gives 0.
            /// </summary>
            COUNTx1 = 0,
            COUNTx01,
            COUNTx001,
            COUNTx0001,

            /// <summary>
            /// Codes 4 and 5. For code 4 the v1 converter returns data times 100 for display 0,
            /// data for display 1 and data times 0.1 for display 2, which the UNITS mapping names
            /// rpm, rpmx100 and rpmx1000.
            /// </summary>
            RPMx100,
            RPMx1,

            FREQUENCYx1Hz,
            FREQUENCYx01Hz,

            POSITIONx1perc,
            POSITIONx01perc,

            /// <summary>
            /// Codes 10, 11 and 12 share one display list in both v1 switches: 0 to 3 bar, 4 and 5
            /// kPa, 6 mbar, 7 and 8 psi.
            /// </summary>
            PRESSUREx1bar,
            PRESSUREx1kPa,
            PRESSUREx1mbar,

            /// <summary>
            /// Codes 13 and 14; displays 0 and 1 stay in degrees Celsius and displays 2 and 3 are
            /// converted to Fahrenheit.
            /// </summary>
            TEMPERATUREx1degC,
            TEMPERATUREx01degC,

            LAMBDA0001eq,

            SPEEDx1kph,
            SPEEDx01kph,

            /// <summary>
            /// Codes 18, 19 and 20 share the display list 0 to 2 km, 3 m, 4 and 5 mm, 6 and 7
            /// miles, 8 feet, 9 and 10 inches.
            /// </summary>
            DISTANCEx1km,
            DISTANCEx1m,
            DISTANCEx1mm,

            ANGLEx1deg,
            ANGLEx01deg,
            ANGLEx0000001deg,

            VOLTAGEx01V,
            VOLTAGEx1mV,
            CURRENTx01A,

            /// <summary>
            /// Codes 27 to 31 convert into seconds for displays 0 to 4, milliseconds for 5 and
            /// microseconds for 6.
            /// </summary>
            TIMEx1min,
            TIMEx1sec,
            TIMEx10ms,
            TIMEx01ms,
            TIMEx1us,

            GFORCEx1mg,
            PERCENTRATEx01percsec,
            ANGLERATEx01degsec,
            FLOWMASSx1gsec,
            FLOWMASSx01gsec,
            FLOWVOLUMEx1litsec,
            FLOWVOLUMEx1lithr,
            FLOWVOLUMEx01lhr,
            FLOWVOLUMEx1ccmin,
            CONSUMPTIONx01l100km,

            VOLUMEx1lit,
            VOLUMEx01lt,
            TORQUEx01Nm,
            POWERx01kW,

            /// <summary>
            /// Codes 46 to 48 pass through unscaled for displays 0 to 2; code 49 (FLAG) has no case
            /// of its own in either v1 switch and so reaches their default branches.
            /// </summary>
            STATUS,
            DIAGNOSTIC,
            WARNING,
            FLAG,

            /// <summary>
            /// Code 50: the v1 converter treats the low 32 bits of the raw value as an IEEE 754
            /// single-precision bit pattern instead of scaling it.
            /// </summary>
            FLOAT_IEEE

        }


        /// <summary>
        /// Unit index for the packed v2 format. Members 0 to 38 are consecutive and match the
        /// entries of IntUnitNames one for one, so a new member needs a matching entry at the same
        /// position; the ushort overloads read the index from a 6-bit field, so only 0 to 63 can
        /// arrive that way.
        /// </summary>
        public enum IntUnits
        {
            UNITLESS = 0,
            ANGLE_deg,
            ANGLE_RATE_degsec,
            CONSUMPTION_l100km,
            CURRENT_A,
            DISTANCE_km,
            DISTANCE_m,
            DISTANCE_mm,
            ENERGY_kJ,
            ENERGY_kWh,
            ERROR,
            FLOW_MASS_gsec,
            FLOW_VOLUME_ccmin,
            FLOW_VOLUME_lithr,
            FLOW_VOLUME_litsec,
            FORCE_N,
            FRACTION,
            FRACTION_RATE_percsec,
            FREQUENCY_Hz,
            GFORCE_g,
            LAMBDA_eq,
            MASS_kg,
            POWER_kW,
            PRESSURE_bar,
            PRESSURE_kPa,
            PRESSURE_mbar,
            RPM,
            SPEED_kph,
            STATUS,
            STATUS2,
            TEMPERATURE_degC,
            TIME_min,
            TIME_sec,
            TIME_ms,
            TIME_us,
            TORQUE_Nm,
            VOLTAGE_V,
            VOLUME_lit,
            WARNING,


            /// <summary>
            /// Sits at 127, outside the run 0 to 38 and above what a 6-bit field can hold; the
            /// string lookup keeps 127 after masking with 0x7F, finds it past the end of
            /// IntUnitNames and returns empty strings, and the v2 converter has no case for it, so
            /// only the decimal scaling applies.
            /// </summary>
            FLAG = 127
        }


        /// <summary>
        /// Numbered 0 to 3, which is not the numbering of the like-named IntUnits members (ERROR is
        /// 3 here and 10 there), so casting between the two enums picks a different member.
        /// </summary>
        public enum FlagDisplayType
        {
            STATUS = 0,
            STATUS2,
            WARNING,
            ERROR,
        }



        /// <summary>
        /// Each entry is comma-separated: field 0 is the category and fields 1 onward are display
        /// labels, so display index n reads field n + 1. Entry k belongs to IntUnits member k;
        /// entry 5, "DISTANCE,km,m,cm,mm,mile,feet,inch", gives display 3 the label "mm", the same
        /// order the v2 distance conversion uses. No category field contains a space.
        /// </summary>
        public static string[] IntUnitNames = new string[]
        {
            "UNITLESS,No units",
            "ANGLE,deg",
            "ANGLE_RATE,deg/sec",
            "CONSUMPTION,l/100km",
            "CURRENT,A,mA",
            "DISTANCE,km,m,cm,mm,mile,feet,inch",
            "DISTANCE,m,km,cm,mm,mile,feet,inch",
            "DISTANCE,mm,km,m,cm,mile,feet,inch",
            "ENERGY,kJ,kWh",
            "ENERGY,kWh,kJ",
            "ERROR,bits",
            "FLOW_MASS,g/sec",
            "FLOW_VOLUME,cc/min",
            "FLOW_VOLUME,l/h",
            "FLOW_VOLUME,l/s",
            "FORCE,N",
            "FRACTION,ratio,%",
            "FRACTION_RATE,%/sec",
            "FREQUENCY,Hz,RPM",
            "GFORCE,g,mg",
            "LAMBDA,eq",
            "MASS,kg,g,lbs,oz",
            "POWER,kW,hp",
            "PRESSURE,bar,kPa,mbar,psi,mmHg",
            "PRESSURE,kPa,bar,mbar,psi,mmHg",
            "PRESSURE,mbar,bar,kPa,psi,mmHg",
            "RPM,rpm,rpmx100,rpmx1000",
            "SPEED,kph,m/sec,mph",
            "STATUS,bits",
            "STATUS2,bits",
            "TEMPERATURE,degC,degF,degK",
            "TIME,min",
            "TIME,sec,ms,us",
            "TIME,ms",
            "TIME,us",
            "TORQUE,Nm,ftlb",
            "VOLTAGE,V,mV",
            "VOLUME,lit,cbft,cbin,mL",
            "WARNING,bits"



        };

        /// <summary>
        /// Resolved unit names produced by Get_Base_Units_from_Internal_and_Display from a v1 code
        /// and display index, and taken in pairs by Convert_Values. That mapping returns only part
        /// of the list; members such as datetime, degK, knots, hour and min never come out of it.
        /// </summary>
        public enum UNITS
        {

            none,
            datetime,
            rpm,
            rpmx100,
            rpmx1000,
            Hz,
            ratio,
            percent,
            bar,
            kPa,
            mbar,
            psi,
            degC,
            degF,
            degK,
            lambda_eq,
            afr_gasoline,
            afr_ethanol,
            afr_methanol,
            kph,
            mph,
            m_per_sec,
            knots,
            km,
            m,
            mm,
            nm,
            mi,
            ft,
            inch,
            deg,
            V,
            mV,
            A,
            mA,
            g_accel,
            mg_accel,
            m_per_sec2,
            hour,
            min,
            sec,
            ms,
            us,
            perc_per_sec,
            deg_per_sec,
            kg_per_hour,
            gr_per_sec,
            lb_per_h,
            oz_per_sec,
            lt_per_sec,
            lt_per_hour,
            cc_per_min,
            lt_per_100km,
            mpg,
            lt,
            cbft,
            cbin,
            Nm,
            kW,
            hp,
            ftlb,
            bitfield_status,
            bitfield_warning,
            bitfield_error

        }



        /// <summary>
        /// Converts a raw v1 reading: base_units picks the IntUnitsV1 code and display_units the
        /// index into that code's own display list, and the pair selects one fixed factor or
        /// formula. Codes outside the switch return data unchanged, but a known code with a display
        /// index it does not list returns 0. The unit of the result for a given pair is named by
        /// Get_Base_Units_from_Internal_and_Display with the same arguments.
        /// </summary>
        public static double Get_Real_Value_from_Base_v1(long data, int base_units, int display_units)
        {
            // Stays 0 whenever an inner switch has no case for display_units, which is how
            // unsupported code and display pairs come back.
            double converted_value = 0;

            // Codes 100 to 150 fold onto 0 to 50, so 114 converts exactly like 14; 151 and above
            // are reduced only once and land in the default branch.
            if (base_units >= 100)
                base_units = base_units - 100;

            // Each case below goes from the step size of the code to the unit named by the display
            // index; the case numbers are IntUnitsV1 positions.
            switch (base_units)
            {
                // Codes 0 to 3 ignore which of displays 0 to 3 is chosen; they differ only in the
                // power of ten applied.
                case 0:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = data;
                            break;
                    }
                    break;

                case 1:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = 0.1 * data;
                            break;

                        case 1:
                            converted_value = 0.1 * data;
                            break;

                        case 2:
                            converted_value = 0.1 * data;
                            break;

                        case 3:
                            converted_value = 0.1 * data;
                            break;
                    }
                    break;

                case 2:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = 0.01 * data;
                            break;

                        case 1:
                            converted_value = 0.01 * data;
                            break;

                        case 2:
                            converted_value = 0.01 * data;
                            break;

                        case 3:
                            converted_value = 0.01 * data;
                            break;
                    }
                    break;

                case 3:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = 0.001 * data;
                            break;

                        case 1:
                            converted_value = 0.001 * data;
                            break;

                        case 2:
                            converted_value = 0.001 * data;
                            break;

                        case 3:
                            converted_value = 0.001 * data;
                            break;
                    }
                    break;

                // Code 4 counts in hundreds of rpm: a raw 65 gives 6500 for display 0, 65 for
                // display 1 and 6.5 for display 2.
                case 4:
                    switch (display_units)
                    {
                        case 0:
                            // data is already a long, so the product is formed in 64-bit integer
                            // arithmetic and only then converted to double; the same pattern
                            // recurs for every whole-number multiplier below.
                            converted_value = (long)data * 100;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data * 0.1;
                            break;
                    }
                    break;

                // Code 5 counts single rpm: raw 6500 gives 6500, 65 and 6.5 for displays 0, 1 and
                // 2, the same three scales as code 4.
                case 5:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data * 0.01;
                            break;

                        case 2:
                            converted_value = data * 0.001;
                            break;
                    }
                    break;

                // Code 6 keeps data for displays 0 and 1 and multiplies by 0.001 for displays 2
                // and 3.
                case 6:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data * 0.001;
                            break;

                        case 3:
                            converted_value = data * 0.001;
                            break;
                    }
                    break;

                // Code 7 is code 6 with one extra decimal: 0.1 for displays 0 and 1 and 0.0001 for
                // displays 2 and 3.
                case 7:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.0001;
                            break;

                        case 3:
                            converted_value = data * 0.0001;
                            break;
                    }
                    break;

                // Codes 8 and 9 accept only displays 0 and 1 and scale by 1 and 0.1; any other
                // display gives 0.
                case 8:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;
                    }
                    break;

                case 9:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;
                    }
                    break;

                // Code 10 holds whole bar. With a raw 2: displays 0 to 3 give 2 bar, 4 and 5 give
                // 200 kPa, 6 gives 2000 mbar, 7 and 8 give about 29.0076 psi.
                case 10:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = data;
                            break;

                        case 4:
                            converted_value = (long)data * 100;
                            break;

                        case 5:
                            converted_value = (long)data * 100;
                            break;

                        case 6:
                            converted_value = (long)data * 1000;
                            break;

                        case 7:
                            converted_value = data * 14.5038000;
                            break;

                        case 8:
                            converted_value = data * 14.5038000;
                            break;
                    }
                    break;

                // Code 11 holds whole kPa: raw 250 gives 2.5 bar, 250 kPa, 2500 mbar or about
                // 36.26 psi.
                case 11:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.01;
                            break;

                        case 1:
                            converted_value = data * 0.01;
                            break;

                        case 2:
                            converted_value = data * 0.01;
                            break;

                        case 3:
                            converted_value = data * 0.01;
                            break;

                        case 4:
                            converted_value = data;
                            break;

                        case 5:
                            converted_value = data;
                            break;

                        case 6:
                            converted_value = (long)data * 10;
                            break;

                        case 7:
                            converted_value = data * 0.145038;
                            break;

                        case 8:
                            converted_value = data * 0.145038;
                            break;
                    }
                    break;

                // Code 12 holds whole mbar: raw 1013 gives 1.013 bar, 101.3 kPa, 1013 mbar or
                // about 14.69 psi.
                case 12:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.001;
                            break;

                        case 1:
                            converted_value = data * 0.001;
                            break;

                        case 2:
                            converted_value = data * 0.001;
                            break;

                        case 3:
                            converted_value = data * 0.001;
                            break;

                        case 4:
                            converted_value = data * 0.1;
                            break;

                        case 5:
                            converted_value = data * 0.1;
                            break;

                        case 6:
                            converted_value = data;
                            break;

                        case 7:
                            converted_value = data * 0.0145038;
                            break;

                        case 8:
                            converted_value = data * 0.0145038;
                            break;
                    }
                    break;

                // Code 13 holds whole degrees Celsius; displays 2 and 3 apply F = C x 1.8 + 32, so
                // raw 100 gives 212.
                case 13:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = (data * 1.8) + 32;
                            break;

                        case 3:
                            converted_value = (data * 1.8) + 32;
                            break;
                    }
                    break;

                // Code 14 holds tenths of a degree, so the 0.1 step is folded into the Fahrenheit
                // factor: raw 250 is 25.0 for displays 0 and 1 and 250 x 0.18 + 32 = 77 for
                // displays 2 and 3.
                case 14:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = (data * 0.18) + 32;
                            break;

                        case 3:
                            converted_value = (data * 0.18) + 32;
                            break;
                    }
                    break;

                // Code 15 holds lambda in thousandths. Displays 2, 3 and 4 fold the 0.001 step
                // into the ratios 14.7, 6.45 and 9.77, so raw 1000 (lambda 1.0) gives 14.7, 6.45
                // and 9.77; the UNITS mapping calls these gasoline, methanol and ethanol.
                case 15:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.001;
                            break;

                        case 1:
                            converted_value = data * 0.001;
                            break;

                        case 2:
                            converted_value = data * 0.0147;
                            break;

                        case 3:
                            converted_value = data * 0.00645;
                            break;

                        case 4:
                            converted_value = data * 0.00977;
                            break;
                    }

                    break;

                // Code 16 holds whole km/h: raw 100 gives 100 for displays 0 and 1, about 27.78
                // m/s for display 2 and about 62.14 mph for displays 3 and 4.
                case 16:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data * 0.277778;
                            break;

                        case 3:
                            converted_value = data * 0.621371;
                            break;

                        case 4:
                            converted_value = data * 0.621371;
                            break;
                    }
                    break;

                // Code 17 is code 16 in tenths of km/h, so each factor carries an extra 0.1.
                case 17:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.0277778;
                            break;

                        case 3:
                            converted_value = data * 0.0621371;
                            break;

                        case 4:
                            converted_value = data * 0.0621371;
                            break;
                    }
                    break;

                // Code 18 holds whole km. A raw 2 gives 2 km for displays 0 to 2, 2000 m for 3,
                // 2000000 mm for 4 and 5, about 1.243 miles for 6 and 7, about 6561.68 ft for 8
                // and about 78740.2 in for 9 and 10.
                case 18:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = (long)data * 1000;
                            break;

                        case 4:
                            converted_value = (long)data * 1000000;
                            break;

                        case 5:
                            converted_value = (long)data * 1000000;
                            break;

                        case 6:
                            converted_value = data * 0.621371;
                            break;

                        case 7:
                            converted_value = data * 0.621371;
                            break;

                        case 8:
                            converted_value = data * 3280.84;
                            break;

                        case 9:
                            converted_value = data * 39370.1;
                            break;

                        case 10:
                            converted_value = data * 39370.1;
                            break;
                    }
                    break;

                // Code 19 holds whole metres: raw 1500 gives 1.5 km, 1500 m, 1500000 mm, about
                // 0.932 miles, about 4921.26 ft or about 59055.15 in.
                case 19:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.001;
                            break;

                        case 1:
                            converted_value = data * 0.001;
                            break;

                        case 2:
                            converted_value = data * 0.001;
                            break;

                        case 3:
                            converted_value = data;
                            break;

                        case 4:
                            converted_value = (long)data * 1000;
                            break;

                        case 5:
                            converted_value = (long)data * 1000;
                            break;

                        case 6:
                            converted_value = data * 0.000621371;
                            break;

                        case 7:
                            converted_value = data * 0.000621371;
                            break;

                        case 8:
                            converted_value = data * 3.28084;
                            break;

                        case 9:
                            converted_value = data * 39.3701;
                            break;

                        case 10:
                            converted_value = data * 39.3701;
                            break;
                    }
                    break;

                // Code 20 holds whole millimetres: raw 2540 gives 0.00254 km, 2.54 m, 2540 mm,
                // about 0.00158 miles, about 8.333 ft or about 100 in.
                case 20:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.000001;
                            break;

                        case 1:
                            converted_value = data * 0.000001;
                            break;

                        case 2:
                            converted_value = data * 0.000001;
                            break;

                        case 3:
                            converted_value = data * 0.001;
                            break;

                        case 4:
                            converted_value = data;
                            break;

                        case 5:
                            converted_value = data;
                            break;

                        case 6:
                            converted_value = data * 0.000000621371;
                            break;

                        case 7:
                            converted_value = data * 0.000000621371;
                            break;

                        case 8:
                            converted_value = data * 0.00328084;
                            break;

                        case 9:
                            converted_value = data * 0.0393701;
                            break;

                        case 10:
                            converted_value = data * 0.0393701;
                            break;
                    }
                    break;

                // Codes 21 to 23 are angles scaled by 1, 0.1 and 0.0000001; codes 21 and 22 accept
                // displays 0 to 2 and code 23 only 0 and 1.
                case 21:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;
                    }
                    break;

                case 22:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.1;
                            break;
                    }
                    break;

                case 23:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.0000001;
                            break;

                        case 1:
                            converted_value = data * 0.0000001;
                            break;
                    }
                    break;

                // Code 24 multiplies by 0.01 for displays 0 to 2 and by 10 for display 3; the
                // UNITS mapping labels 0 to 2 as V and 3 as mV. Raw 1234 thus gives 12.34 or
                // 12340.
                case 24:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.01;
                            break;

                        case 1:
                            converted_value = data * 0.01;
                            break;

                        case 2:
                            converted_value = data * 0.01;
                            break;

                        case 3:
                            converted_value = (long)data * 10;
                            break;
                    }
                    break;

                // Code 25 holds whole millivolts: raw 1234 gives 1.234 for displays 0 to 2 (V) and
                // 1234 for display 3 (mV).
                case 25:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.001;
                            break;

                        case 1:
                            converted_value = data * 0.001;
                            break;

                        case 2:
                            converted_value = data * 0.001;
                            break;

                        case 3:
                            converted_value = data;
                            break;
                    }
                    break;

                // Code 26 uses the same factors as code 24, 0.01 for displays 0 to 2 and 10 for
                // display 3, which the UNITS mapping names A and mA.
                case 26:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.01;
                            break;

                        case 1:
                            converted_value = data * 0.01;
                            break;

                        case 2:
                            converted_value = data * 0.01;
                            break;

                        case 3:
                            converted_value = (long)data * 10;
                            break;
                    }
                    break;

                // Code 27 holds whole minutes: raw 2 gives 120 s for displays 0 to 4, 120000 ms
                // for 5 and 120000000 microseconds for 6.
                case 27:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = (long)data * 60;
                            break;

                        case 1:
                            converted_value = (long)data * 60;
                            break;

                        case 2:
                            converted_value = (long)data * 60;
                            break;

                        case 3:
                            converted_value = (long)data * 60;
                            break;

                        case 4:
                            converted_value = (long)data * 60;
                            break;

                        case 5:
                            converted_value = (long)data * 60000;
                            break;

                        case 6:
                            converted_value = (long)data * 60000000;
                            break;
                    }
                    break;

                // Code 28 holds whole seconds; displays 5 and 6 multiply by 1000 and 1000000.
                case 28:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = data;
                            break;

                        case 4:
                            converted_value = data;
                            break;

                        case 5:
                            converted_value = (long)data * 1000;
                            break;

                        case 6:
                            converted_value = (long)data * 1000000;
                            break;
                    }
                    break;

                // Code 29 steps in 10 ms: raw 150 gives 1.5 s for displays 0 to 4, 1500 ms for 5
                // and 1500000 microseconds for 6.
                case 29:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.01;
                            break;

                        case 1:
                            converted_value = data * 0.01;
                            break;

                        case 2:
                            converted_value = data * 0.01;
                            break;

                        case 3:
                            converted_value = data * 0.01;
                            break;

                        case 4:
                            converted_value = data * 0.01;
                            break;

                        case 5:
                            converted_value = (long)data * 10;
                            break;

                        case 6:
                            converted_value = (long)data * 10000;
                            break;
                    }
                    break;

                // Code 30 steps in 0.1 ms: raw 150 gives 0.015 s, 15 ms or 15000 microseconds.
                case 30:
                    switch (display_units)
                    {
                        // Displays 0 and 1 share one body by falling through the empty case label.
                        case 0:
                        case 1:
                            converted_value = data * 0.0001;
                            break;

                        case 2:
                            converted_value = data * 0.0001;
                            break;

                        case 3:
                            converted_value = data * 0.0001;
                            break;

                        case 4:
                            converted_value = data * 0.0001;
                            break;

                        case 5:
                            converted_value = data * 0.1;
                            break;

                        case 6:
                            converted_value = (long)data * 100;
                            break;
                    }
                    break;

                // Code 31 holds whole microseconds: raw 1500 gives 0.0015 s, 1.5 ms or 1500
                // microseconds.
                case 31:
                    switch (display_units)
                    {
                        case 0:
                        case 1:
                            converted_value = data * 0.000001;
                            break;

                        case 2:
                            converted_value = data * 0.000001;
                            break;

                        case 3:
                            converted_value = data * 0.000001;
                            break;

                        case 4:
                            converted_value = data * 0.000001;
                            break;

                        case 5:
                            converted_value = data * 0.001;
                            break;

                        case 6:
                            converted_value = data;
                            break;
                    }
                    break;

                // Code 32 holds thousandths of g: display 0 gives g (raw 981 becomes 0.981) and
                // display 1 leaves the count as is.
                case 32:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.001;
                            break;

                        case 1:
                            converted_value = data;
                            break;
                    }
                    break;

                // Codes 33 and 34 have no inner switch, so every display index yields data times
                // 0.1, including indexes that give 0 for other codes.
                case 33:
                    converted_value = data * 0.1;
                    break;

                case 34:
                    converted_value = data * 0.1;
                    break;

                // Code 35 holds whole g/s: raw 10 gives 36 kg/h for display 0, 10 g/s for 1 and 2,
                // about 79.37 lb/h for 3 and about 0.353 oz/s for 4.
                case 35:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 3.6;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = data * 7.93664;
                            break;

                        case 4:
                            converted_value = data * 0.035274;
                            break;
                    }
                    break;

                // Code 36 is code 35 in tenths of g/s, so each factor is a tenth of the one above.
                case 36:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.36;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.1;
                            break;

                        case 3:
                            converted_value = data * 0.793664;
                            break;

                        case 4:
                            converted_value = data * 0.0035274;
                            break;
                    }
                    break;

                // Code 37 holds whole litres per second: raw 2 gives 2 l/s, 7200 l/h for displays
                // 1 and 2 and 120000 cc/min for display 3.
                case 37:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = (long)data * 3600;
                            break;

                        case 2:
                            converted_value = (long)data * 3600;
                            break;

                        case 3:
                            converted_value = (long)data * 60000;
                            break;
                    }
                    break;

                // Code 38 holds whole litres per hour: raw 3600 gives about 1.0 l/s, 3600 l/h or
                // about 60001 cc/min, since 16.667 is a rounded 1000/60.
                case 38:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.000277778;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data;
                            break;

                        case 3:
                            converted_value = data * 16.667;
                            break;
                    }
                    break;

                // Code 39 is code 38 in tenths of a litre per hour.
                case 39:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.0000277778;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.1;
                            break;

                        case 3:
                            converted_value = data * 1.6667;
                            break;
                    }
                    break;

                // Code 40 holds whole cc/min: raw 1000 gives about 0.0167 l/s, 60 l/h for displays
                // 1 and 2 and 1000 cc/min for display 3.
                case 40:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.0000166667;
                            break;

                        case 1:
                            converted_value = data * 0.06;
                            break;

                        case 2:
                            converted_value = data * 0.06;
                            break;

                        case 3:
                            converted_value = data;
                            break;
                    }
                    break;

                // Code 41 holds tenths of l/100km; display 0 gives l/100km and display 1 inverts
                // it into miles per US gallon through the constant 235.214.
                case 41:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            // Without the guard a raw 0 would make the division produce infinity;
                            // it yields 0 instead. Raw 80 is 8.0 l/100km and gives 235.214 / 8.0,
                            // about 29.40.
                            if (data != 0)
                                converted_value = 235.214 / (data * 0.1);
                            break;
                    }
                    break;

                // Code 42 holds whole litres: raw 10 gives 10 for displays 0 and 1, about 0.353
                // cubic feet for 2 and about 610.24 cubic inches for 3.
                case 42:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;

                        case 1:
                            converted_value = data;
                            break;

                        case 2:
                            converted_value = data * 0.0353147;
                            break;

                        case 3:
                            converted_value = data * 61.0237;
                            break;
                    }
                    break;

                // Code 43 is code 42 in tenths of a litre.
                case 43:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1;
                            break;

                        case 2:
                            converted_value = data * 0.00353147;
                            break;

                        case 3:
                            converted_value = data * 6.10237;
                            break;
                    }
                    break;


                // Code 44 holds tenths of N m: raw 1000 gives 100 N m or about 73.76 lb ft, the
                // 0.1 step being folded into 0.0737562149.
                case 44:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.0737562149;
                            break;
                    }
                    break;

                // Code 45 holds tenths of kW: raw 1000 gives 100 kW or about 135.96 metric
                // horsepower.
                case 45:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data * 0.1;
                            break;

                        case 1:
                            converted_value = data * 0.1359622;
                            break;
                    }
                    break;


                // Codes 46 to 48 hold bit sets and are passed through unscaled for displays 0 to
                // 2.
                case 46:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;
                        case 1:
                            converted_value = data;
                            break;
                        case 2:
                            converted_value = data;
                            break;
                    }
                    break;

                case 47:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;
                        case 1:
                            converted_value = data;
                            break;
                        case 2:
                            converted_value = data;
                            break;
                    }
                    break;

                case 48:
                    switch (display_units)
                    {
                        case 0:
                            converted_value = data;
                            break;
                        case 1:
                            converted_value = data;
                            break;
                        case 2:
                            converted_value = data;
                            break;
                    }
                    break;


                // Builds the four bytes low-first and hands them to BitConverter.ToSingle, which
                // on a little-endian machine reads them back as the same 32-bit pattern; bits
                // above 31 are dropped and the float is widened to double.
                case 50:
                    converted_value = BitConverter.ToSingle(
                        new byte[] { (byte)data, (byte)(data >> 8), (byte)(data >> 16), (byte)(data >> 24) }, 0
                        );
                    break;


                // Any code without a case, including 49, negative codes and anything above 50
                // after the 100 fold, returns the raw value unscaled.
                default:
                    converted_value = data;
                    break;

            }

            return converted_value;
        }



        /// <summary>
        /// Unpacks a 16-bit v2 descriptor and forwards its three fields to the four-argument
        /// overload. Bits 0 to 2, bits 6 to 11 and bits 12 to 14 are read; bits 3 to 5 and 15 are
        /// ignored.
        /// </summary>
        public static double Get_Real_Value_from_Base_v2(long data, ushort units_field)
        {
            // Bits 12 to 14, range 0 to 7; the shift binds tighter than the &, so it happens
            // before the mask.
            byte internal_units = (byte)(units_field >> 12 & 0x7);
            // Bits 6 to 11, range 0 to 63.
            byte int_decimals = (byte)(units_field >> 6 & 0x3F);
            // Bits 0 to 2, range 0 to 7.
            byte display_units = (byte)(units_field & 0x7);

            // Arguments bind by position, so the bits 6 to 11 value is received as internal_units
            // (the IntUnits index) and the bits 12 to 14 value as int_decimals. With units_field
            // 0x1603 that is unit 24 (PRESSURE_kPa), 1 decimal and display 3, so raw 1013 becomes
            // 101.3 kPa and then about 14.69 psi.
            return Get_Real_Value_from_Base_v2(data, int_decimals, internal_units, display_units);
        }









        /// <summary>
        /// Converts in two independent stages: int_decimals first shifts the decimal point, then
        /// the IntUnits member picked by internal_units applies a display factor. A display index
        /// not listed for its unit leaves the decimal-scaled value as is, and so do units with no
        /// display options; unlike the v1 converter, nothing here produces 0 for an unknown
        /// display.
        /// </summary>
        public static double Get_Real_Value_from_Base_v2(long data, byte internal_units, byte int_decimals, byte display_units)
        {
            double converted_value = 0;
            // int_decimals counts implied decimal places: raw 12345 with 2 decimals is 123.45.
            switch (int_decimals)
            {
                case 0x0: converted_value = data; break;
                case 0x1: converted_value = data * 0.1; break;
                case 0x2: converted_value = data * 0.01; break;
                case 0x3: converted_value = data * 0.001; break;
                case 0x4: converted_value = data * 0.0001; break;
                case 0x5: converted_value = data * 0.00001; break;
                case 0x6: converted_value = data * 0.000001; break;
                case 0x7: converted_value = data * 0.0000001; break;
                // Values above 7 are not treated as more decimals; the raw value is kept unscaled.
                default: converted_value = data; break;
            }

            // Any byte value converts to IntUnits without error; numbers with no named member,
            // such as 39 to 126, reach the default branch.
            IntUnits base_unit = (IntUnits)internal_units;


            switch (base_unit)
            {
                // UNITLESS, both angle units, consumption, flow mass, the three flow-volume units,
                // force and the whole-minute and whole-second time units return the decimal-scaled
                // value for every display index.
                case IntUnits.UNITLESS:
                    break;

                case IntUnits.ANGLE_deg:
                    break;

                case IntUnits.ANGLE_RATE_degsec:
                    break;

                case IntUnits.CONSUMPTION_l100km:
                    break;

                // Display 1 turns amperes into milliamperes: 2.5 becomes 2500.
                case IntUnits.CURRENT_A:  // displayed in Amps by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1000.0); break;    // to mA
                        }
                    }
                    break;

                // Display order km, m, cm, mm, mi, ft, in matches the labels of entry 5 in
                // IntUnitNames; 2 km becomes 2000, 200000, 2000000, about 1.243, 6561.68 or
                // 78740.2.
                case IntUnits.DISTANCE_km:  // displayed in km by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1000.0); break;    // to meters
                            case 2: converted_value *= (100000.0); break;    // to cm
                            case 3: converted_value *= (1000000.0); break;    // to mm
                            case 4: converted_value *= (0.621371); break;    // to mi
                            case 5: converted_value *= (3280.84); break;    // to ft
                            case 6: converted_value *= (39370.1); break;    // to in
                        }
                    }
                    break;

                // Same display order from metres: 1500 m becomes 1.5 km, 150000 cm, 1500000 mm,
                // about 0.932 mi, 4921.26 ft or 59055.15 in.
                case IntUnits.DISTANCE_m:  // displayed in meters by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.001); break;    // to km
                            case 2: converted_value *= (100.0); break;    // to cm
                            case 3: converted_value *= (1000.0); break;    // to mm
                            case 4: converted_value *= (0.000621371); break;    // to mi
                            case 5: converted_value *= (3.28084); break;    // to ft
                            case 6: converted_value *= (39.3701); break;    // to in
                        }
                    }
                    break;

                // Same display order from millimetres: 2540 mm becomes 0.00254 km, 2.54 m, 254 cm,
                // about 0.00158 mi, 8.333 ft or 100 in.
                case IntUnits.DISTANCE_mm:  // displayed in mm by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.000001); break;    // to km
                            case 2: converted_value *= (0.001); break;    // to m
                            case 3: converted_value *= (0.1); break;    // to cm
                            case 4: converted_value *= (0.000000621371); break;    // to mi
                            case 5: converted_value *= (0.00328084); break;    // to ft
                            case 6: converted_value *= (0.0393701); break;    // to in
                        }
                    }
                    break;

                // Display 1 multiplies by 0.000277778, about 1/3600, since 1 kWh is 3600 kJ; 7200
                // kJ becomes about 2.0 kWh.
                case IntUnits.ENERGY_kJ:  // displayed in kJ by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.000277778); break;    // to kWh
                        }
                    }
                    break;

                // Display 1 is the inverse of the kJ case: 2 kWh becomes 7200 kJ.
                case IntUnits.ENERGY_kWh:  // displayed in kWh by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (3600.0); break;    // to kJ
                        }
                    }
                    break;

                case IntUnits.FLOW_MASS_gsec:  // displayed in gr/sec by default, change here if more options
                    break;

                case IntUnits.FLOW_VOLUME_ccmin:  // displayed in cc/min by default, change here if more options
                    break;

                case IntUnits.FLOW_VOLUME_lithr:  // displayed in l/h by default, change here if more options
                    break;

                case IntUnits.FLOW_VOLUME_litsec:  // displayed in l/s by default, change here if more options
                    break;

                case IntUnits.FORCE_N:  // displayed in N by default, change here if more options
                    break;

                // Display 1 multiplies by 0.01, so 45 becomes 0.45; display 0 returns the scaled
                // value untouched.
                case IntUnits.FRACTION:  // displayed in % by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.01); break;    // to ratio
                        }
                    }
                    break;

                // Applies the same 0.01 factor for display 1 as FRACTION does.
                case IntUnits.FRACTION_RATE_percsec:  // displayed in %/s by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.01); break;    // to ratio
                        }
                    }
                    break;

                // Displays 1 and 2 both multiply by 60, turning cycles per second into cycles per
                // minute: 50 Hz becomes 3000.
                case IntUnits.FREQUENCY_Hz:  // displayed in Hz by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (60.0); break;    // RPM
                            case 2: converted_value *= (60.0); break;    // RPM
                        }
                    }
                    break;

                // Display 1 multiplies by 1000: 0.981 g becomes 981 mg.
                case IntUnits.GFORCE_g:  // displayed in g by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1000.0); break;    // mg
                        }
                    }
                    break;

                // Displays 1 to 3 multiply lambda by the fixed ratios 14.7, 9.77 and 6.45, so
                // lambda 1.02 on display 1 becomes about 14.99. The v1 lambda code puts 14.7, 6.45
                // and 9.77 at displays 2, 3 and 4, so the two numberings differ.
                case IntUnits.LAMBDA_eq:  // displayed in Lambda by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (14.7); break;    // Gasoline
                            case 2: converted_value *= (9.77); break;    // Ethanol
                            case 3: converted_value *= (6.45); break;    // Methanol
                        }
                    }
                    break;

                // Displays 1 to 3 give grams, pounds and ounces in the order of the MASS labels: 2
                // kg becomes 2000, about 4.409 or about 70.548.
                case IntUnits.MASS_kg:  // displayed in kg by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1000.0); break;    // gr
                            case 2: converted_value *= (2.20462); break;    // lbs
                            case 3: converted_value *= (35.274); break;    // oz
                        }
                    }
                    break;

                // Display 1 multiplies by 1.359622, the factor the v1 power code applies after its
                // 0.1 step: 100 kW becomes about 135.96.
                case IntUnits.POWER_kW:  // displayed in kW by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1.359622); break;    // HP
                        }
                    }
                    break;

                // Displays 1 to 5 multiply by 100, 1000, 14.5038, 750.062 and 29.53: 2 bar becomes
                // 200, 2000, about 29.01, about 1500.12 or 59.06.
                case IntUnits.PRESSURE_bar:  // displayed in bar by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (100.0); break;        // kPa
                            case 2: converted_value *= (1000.0); break;        // mbar
                            case 3: converted_value *= (14.5038); break;       // psi
                            case 4: converted_value *= (750.062); break;       // mmHg
                            case 5: converted_value *= (29.53); break;         // inHg
                        }
                    }
                    break;

                // Factors are the bar ones divided by 100: 250 kPa becomes 2.5, 2500, about 36.26,
                // about 1875.16 or about 73.83.
                case IntUnits.PRESSURE_kPa:  // displayed in kPa by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.01); break;    // bar
                            case 2: converted_value *= (10.0); break;    // mbar
                            case 3: converted_value *= (0.145038); break;    // psi
                            case 4: converted_value *= (7.50062); break;    // mmHg
                            case 5: converted_value *= (0.2953); break;    // inHg
                        }
                    }
                    break;

                // Factors are the bar ones divided by 1000: 1013 mbar becomes 1.013, 101.3, about
                // 14.69, about 759.81 or about 29.91.
                case IntUnits.PRESSURE_mbar:  // displayed in mbar by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.001); break;    // bar
                            case 2: converted_value *= (0.1); break;    // kPa
                            case 3: converted_value *= (0.0145038); break;    //psi
                            case 4: converted_value *= (0.750062); break;    // mmHg
                            case 5: converted_value *= (0.02953); break;    // inHg
                        }
                    }
                    break;

                // Display 1 divides by 60 to go from revolutions per minute to per second: 3000
                // becomes 50.
                case IntUnits.RPM:  // displayed in RPM by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value /= (60.0); ; break;    // Hz
                        }
                    }
                    break;

                // Displays 1 to 3 give m/s, mph and knots: 100 km/h becomes about 27.78, 62.14 or
                // 54.00.
                case IntUnits.SPEED_kph:  // displayed in kph by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.277778); break;    // m/s
                            case 2: converted_value *= (0.621371); break;    // mph
                            case 3: converted_value *= (0.539957); break;    // knots
                        }
                    }
                    break;

                // Display 1 applies F = C x 9 / 5 + 32 in double arithmetic (25 becomes 77) and
                // display 2 adds 273.15 (25 becomes 298.15).
                case IntUnits.TEMPERATURE_degC:  // displayed in C by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value = (converted_value * 9 / 5) + 32; break;    // Fahrenheit
                            case 2: converted_value += 273.15; break; //  Kelvin
                        }
                    }
                    break;

                case IntUnits.TIME_min:  // displayed in min by default, change here if more options
                    break;

                case IntUnits.TIME_sec:  // displayed in sec by default, change here if more options
                    break;

                // Display 1 divides by 1000, giving seconds: 1500 ms becomes 1.5; the int literal
                // is promoted to double, so no integer division happens.
                case IntUnits.TIME_ms:  // displayed in ms by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value /= (1000); break;    // sec
                        }
                    }
                    break;

                // Display 1 divides by 1000, giving milliseconds: 1500 microseconds becomes 1.5.
                case IntUnits.TIME_us:  // displayed in us by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value /= (1000); break;    // ms
                        }
                    }
                    break;

                // Display 1 multiplies by 0.737562149: 100 N m becomes about 73.76 lb ft.
                case IntUnits.TORQUE_Nm:  // displayed in Nm by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (0.737562149); break;    // ftlb
                        }
                    }
                    break;

                // Display 1 multiplies by 1000: 12.34 V becomes 12340 mV.
                case IntUnits.VOLTAGE_V:  // displayed in V by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value *= (1000.0); break;    // mV
                        }
                    }
                    break;

                // Display 1 multiplies by 1000 and display 2 by 0.264172: 10 litres becomes 10000
                // or about 2.642.
                case IntUnits.VOLUME_lit:  // displayed in lit by default, change here if more options
                    {
                        switch (display_units)
                        {
                            case 0: break;
                            case 1: converted_value = converted_value * 1000; break;    // ml
                            case 2: converted_value = converted_value * 0.264172; break;    // gal
                        }
                    }
                    break;



                // Catches ERROR, STATUS, STATUS2, WARNING, FLAG and every unnamed index, leaving
                // the decimal-scaled value.
                default:
                    break;


            }




            return converted_value;
        }



        //to retrieve the text that must be showed to the user based on selection
        public static void Get_Units_Strings_v2(int base_units, int output_units, out string units_category, out string internal_units, out string display_units)
        {
            // All three outputs start empty, so an out-of-range index still leaves the caller with
            // defined strings.
            units_category = "";
            internal_units = "";
            display_units = "";

            // Clears bit 7 and every higher bit, so 0x80 + n reads the same entry as n and the
            // result lies in 0 to 127.
            int unit_no = base_units & 0x7F;        // mask out bit 7 for type 0x7F flag     

            // unit_no is never negative after the mask, so the check only rejects indexes past the
            // last entry (39 to 127 with the table as it stands, FLAG among them); those leave all
            // three strings empty.
            if (unit_no >= 0 && unit_no < IntUnitNames.Length)
            {
                // Field 0 becomes the category and fields 1 onward the display labels:
                // "TEMPERATURE,degC,degF,degK" splits into four parts.
                var s = IntUnitNames[unit_no].Split(',');
                // Splitting the category on a space allows an optional second word; no entry in
                // the table has one, so SubCat has a single element and internal_units stays
                // empty.
                var SubCat = s[0].Split(' ');            // now sub cat e.g DISTANCE  KM,m,mm,mile,ft,in  or TIME  s,ms,us
                units_category = SubCat[0];

                if (SubCat.Length > 1)          // if more than one e.g. DISTANCE sub cat do not exist, ;
                    internal_units = SubCat[1];

                // The bound check turns a display index past the last label into an empty string;
                // output_units of -1 reads field 0 and so returns the category, and anything below
                // -1 indexes before the array and throws. Entry 30 with output_units 1 gives
                // "degF".
                if (output_units + 1 < s.Length)
                    display_units = s[output_units+1];  //  0 is mandatory internal unit l/100km fir example, the next are the actually user available displays
            }
        }


        /// <summary>
        /// Reads the unit index from bits 6 to 11 and the display index from bits 0 to 2, the same
        /// fields the packed conversion overload ends up using for unit and display, and passes
        /// them to the integer overload; bits 12 to 14 play no part in the strings.
        /// </summary>
        public static void Get_Units_Strings_v2(ushort units_field, out string units_category, out string internal_units, out string display_units)
        {
            // Bits 6 to 11, range 0 to 63, so the 0x7F mask in the integer overload never changes
            // it.
            byte int_decimals_byte = (byte)(units_field >> 6 & 0x3F);
            byte display_units_byte = (byte)(units_field & 0x7);

            // With units_field 0x1603 this reads entry 24 and display 3, giving category
            // "PRESSURE" and label "psi", matching the psi factor the packed converter applies for
            // the same field.
            Get_Units_Strings_v2(int_decimals_byte, display_units_byte, out units_category, out internal_units, out display_units); ;
        }





        /// <summary>
        /// Names the unit a v1 reading ends up in after Get_Real_Value_from_Base_v1 with the same
        /// code and display index. Codes that carry no unit return none, and so does any pair whose
        /// display index the inner switch does not list, through the final return after the switch.
        /// </summary>
        public static UNITS Get_Base_Units_from_Internal_and_Display(byte internalunits, byte displayunits)
        {
            // Same 100 offset as the v1 converter; because internalunits is a byte, 100 to 255
            // fold to 0 to 155.
            if (internalunits >= 100)
            {
                internalunits = (byte)(internalunits - 100);
            }

            switch (internalunits)
            {
                // Codes 0 to 3 are plain counts and have no unit.
                case 0:
                    return UNITS.none;

                case 1:
                    return UNITS.none;

                case 2:
                    return UNITS.none;


                case 3:
                    return UNITS.none;

                // Code 4 names the display by its scale: rpm, rpmx100 or rpmx1000, matching the
                // factors 100, 1 and 0.1 the converter applies.
                case 4:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.rpm;
                        case 1:
                            return UNITS.rpmx100;
                        case 2:
                            return UNITS.rpmx1000;
                    }
                    break;


                // Code 5 reaches the same three scales through factors 1, 0.01 and 0.001, so it
                // shares code 4's names.
                case 5:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.rpm;
                        case 1:
                            return UNITS.rpmx100;
                        case 2:
                            return UNITS.rpmx1000;
                    }
                    break;


                // Codes 6 and 7 return Hz whatever the display index.
                case 6:
                    return UNITS.Hz;

                case 7:
                    return UNITS.Hz;

                // Codes 8 and 9 return percent whatever the display index.
                case 8:
                    return UNITS.percent;

                case 9:
                    return UNITS.percent;

                // Pressure codes 10 to 12 share one list: displays 0 to 3 bar, 4 and 5 kPa, 6
                // mbar, 7 and 8 psi, the grouping the converter also uses.
                case 10:
                case 11:
                case 12:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.bar;
                        case 1:
                            return UNITS.bar;
                        case 2:
                            return UNITS.bar;
                        case 3:
                            return UNITS.bar;
                        case 4:
                        case 5:
                            return UNITS.kPa;

                        case 6:
                            return UNITS.mbar;

                        case 7:
                        case 8:
                            return UNITS.psi;

                    }
                    break;

                // Display 0 or 1 gives degC and 2 or 3 gives degF; 4 and above fall out to the
                // final none. The comparison against test_value amounts to display <= 1.
                case 13:
                case 14:
                    {
                        byte flag = displayunits;
                        byte test_value = 1;

                        if (flag <= test_value)
                        {
                            return UNITS.degC;

                        }
                        else
                        {
                            if (displayunits == 2 || displayunits == 3)
                                return UNITS.degF;
                        }
                    }
                    break;

                // Displays 2, 3 and 4 name the ratios the converter folds in as 0.0147, 0.00645
                // and 0.00977.
                case 15:
                    switch (displayunits)
                    {
                        case 0:
                        case 1:
                            return UNITS.lambda_eq;

                        case 2:
                            return UNITS.afr_gasoline;

                        case 3:
                            return UNITS.afr_methanol;

                        case 4:
                            return UNITS.afr_ethanol;

                    }
                    break;

                // Displays 0 and 1 give kph, 2 gives m/s and 3 or 4 give mph, the same grouping as
                // converter codes 16 and 17.
                case 16:
                case 17:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.kph;

                        case 1:
                            return UNITS.kph;

                        case 2:
                            return UNITS.m_per_sec;

                        case 3:
                        case 4:
                            return UNITS.mph;
                    }
                    break;

                // One list serves all three distance codes, with the same grouping as the
                // converter.
                case 18:
                case 19:
                case 20:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.km;

                        case 1:
                            return UNITS.km;

                        case 2:
                            return UNITS.km;

                        case 3:
                            return UNITS.m;

                        case 4:
                        case 5:
                            return UNITS.mm;

                        case 6:
                        case 7:
                            return UNITS.mi;

                        case 8:
                            return UNITS.ft;

                        case 9:
                        case 10:
                            return UNITS.inch;
                    }
                    break;

                // Angle codes return deg whatever the display index.
                case 21:
                case 22:
                case 23:
                    return UNITS.deg;

                // Displays 0 to 2 give V and 3 gives mV; above 3 the inner break leaves the switch
                // and the method returns none.
                case 24:
                case 25:
                    if (displayunits > 2)
                    {
                        if (displayunits == 3)
                            return UNITS.mV;
                        break;
                    }
                    return UNITS.V;

                // Same shape as the voltage codes, giving A or mA.
                case 26:
                    if (displayunits > 2)
                    {
                        if (displayunits == 3)
                            return UNITS.mA;
                        break;
                    }
                    return UNITS.A;

                // All five time codes return sec for displays 0 to 4, ms for 5 and us for 6, the
                // units the converter produces for them.
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                    switch (displayunits)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            return UNITS.sec;

                        case 5:
                            return UNITS.ms;

                        case 6:
                            return UNITS.us;
                    }
                    break;

                // Code 32 returns g_accel whatever the display index.
                case 32:
                    return UNITS.g_accel;

                // Codes 33 and 34 ignore the display index here as they do in the converter.
                case 33:
                    return UNITS.perc_per_sec;

                case 34:
                    return UNITS.deg_per_sec;

                // Flow mass codes: display 0 kg/h, 1 and 2 g/s, 3 lb/h, 4 oz/s.
                case 35:
                case 36:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.kg_per_hour;

                        case 1:
                        case 2:
                            return UNITS.gr_per_sec;

                        case 3:
                            return UNITS.lb_per_h;

                        case 4:
                            return UNITS.oz_per_sec;
                    }
                    break;

                // Flow volume codes 37 to 40: display 0 l/s, 1 and 2 l/h, 3 cc/min.
                case 37:
                case 38:
                case 39:
                case 40:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.lt_per_sec;

                        case 1:
                        case 2:
                            return UNITS.lt_per_hour;

                        case 3:
                            return UNITS.cc_per_min;
                    }
                    break;

                // Code 41: display 0 l/100km, display 1 mpg.
                case 41:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.lt_per_100km;

                        case 1:
                            return UNITS.mpg;
                    }
                    break;

                // Volume codes: displays 0 and 1 litres, 2 cubic feet, 3 cubic inches.
                case 42:
                case 43:
                    switch (displayunits)
                    {
                        case 0:
                        case 1:
                            return UNITS.lt;

                        case 2:
                            return UNITS.cbft;

                        case 3:
                            return UNITS.cbin;
                    }
                    break;

                // Codes 44 and 45 each offer two displays: Nm or ftlb here, kW or hp below.
                case 44:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.Nm;

                        case 1:
                            return UNITS.ftlb;
                    }
                    break;

                case 45:
                    switch (displayunits)
                    {
                        case 0:
                            return UNITS.kW;

                        case 1:
                            return UNITS.hp;
                    }
                    break;

                // Codes 46 to 48 map to bitfield_status, bitfield_error and bitfield_warning in
                // that order, whatever the display index.
                case 46:
                    return UNITS.bitfield_status;

                case 47:
                    return UNITS.bitfield_error;

                case 48:
                    return UNITS.bitfield_warning;

                // Code 50, the float code, has no unit.
                case 50:
                    return UNITS.none;

                // Covers 49, negative-free unknown codes and codes above 50 after the fold.
                default:
                    return UNITS.none;

            }

            // Reached only when an inner switch or if finds no match and breaks out.
            return UNITS.none;
        }




        /// <summary>
        /// Takes the values and two UNITS members but, along every branch, returns the same array
        /// object it was given, unmodified; the result is never a copy, so writing into it writes
        /// into the caller's input.
        /// </summary>
        public static double[] Convert_Values(double[] values, UNITS baseunits, UNITS userunits)
        {
            // Equal units return at once, before the switch is consulted.
            if (userunits == baseunits)
                return values;

            switch (baseunits)
            {
                case UNITS.none:
                    return values;

                case UNITS.datetime:
                    return values;

                case UNITS.rpm:
                    return values;

                case UNITS.rpmx100:
                    return values;

                case UNITS.rpmx1000:
                    return values;

                case UNITS.Hz:
                    return values;

                case UNITS.ratio:
                    return values;

                case UNITS.percent:
                    return values;

                case UNITS.bar:
                    return values;

                case UNITS.kPa:
                    return values;

                case UNITS.mbar:
                    return values;

                case UNITS.psi:
                    return values;

                case UNITS.degC:
                    return values;

                case UNITS.degF:
                    return values;

                case UNITS.degK:
                    return values;

                case UNITS.lambda_eq:
                    return values;

                case UNITS.afr_gasoline:
                    return values;

                case UNITS.afr_ethanol:
                    return values;

                case UNITS.afr_methanol:
                    return values;

                case UNITS.kph:
                    return values;

                case UNITS.mph:
                    return values;

                case UNITS.m_per_sec:
                    return values;

                case UNITS.knots:
                    return values;

                case UNITS.km:
                    return values;

                case UNITS.m:
                    return values;

                case UNITS.mm:
                    return values;

                case UNITS.nm:
                    return values;

                case UNITS.mi:
                    return values;

                case UNITS.ft:
                    return values;

                case UNITS.inch:
                    return values;

                case UNITS.deg:
                    return values;

                case UNITS.V:
                    return values;

                case UNITS.mV:
                    return values;

                case UNITS.A:
                    return values;

                case UNITS.mA:
                    return values;

                case UNITS.g_accel:
                    return values;

                case UNITS.mg_accel:
                    return values;

                case UNITS.m_per_sec2:
                    return values;

                case UNITS.hour:
                    return values;

                case UNITS.min:
                    return values;

                case UNITS.sec:
                    return values;

                case UNITS.ms:
                    return values;

                case UNITS.us:
                    return values;

                case UNITS.perc_per_sec:
                    return values;

                case UNITS.deg_per_sec:
                    return values;

                case UNITS.kg_per_hour:
                    return values;

                case UNITS.gr_per_sec:
                    return values;

                case UNITS.lb_per_h:
                    return values;

                case UNITS.oz_per_sec:
                    return values;

                case UNITS.lt_per_sec:
                    return values;

                case UNITS.lt_per_hour:
                    return values;

                case UNITS.cc_per_min:
                    return values;

                case UNITS.lt_per_100km:
                    return values;

                case UNITS.mpg:
                    return values;

                case UNITS.lt:
                    return values;

                case UNITS.cbft:
                    return values;

                case UNITS.cbin:
                    return values;

                case UNITS.Nm:
                    return values;

                case UNITS.kW:
                    return values;

                case UNITS.hp:
                    return values;

                case UNITS.ftlb:
                    return values;

                case UNITS.bitfield_status:
                    return values;

                case UNITS.bitfield_warning:
                    return values;

                case UNITS.bitfield_error:
                    return values;

                default:
                    return values;
            }
        }












    }


}
