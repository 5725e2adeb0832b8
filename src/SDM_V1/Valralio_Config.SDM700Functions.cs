/*
 * Builds the SDM700 channel-function table as two lists read from Data_Item, where
 * Channel_Functions holds the function names and Channel_Default_Values holds a ten-element short
 * array for each name. The method clears both lists and then appends to them in lockstep, so
 * position i of one list always pairs with position i of the other. The integer constants declared
 * here double as plain numbers inside several default arrays, so their values shape the defaults
 * as well as naming device types.
 */
using Valralio.DataTypes_v1;
using System;
using System.Collections.Generic;
using static Valralio.QuickFix;

namespace Valralio.SDM_V1
{
    public partial class Valralio_Config
    {
        /// <summary>
        /// Device-type codes whose values equal the number in each name. Because they are const
        /// ints within short range, C# lets them appear directly in the short[] initializers below.
        /// Changing any of them to a value above 32767 would stop those initializers from
        /// compiling, and changing one within range silently changes every default array that uses
        /// it.
        /// </summary>
        public const int DEVICE_TYPE_EXPa8 = 50;
        public const int DEVICE_TYPE_RCI = 60;
        public const int DEVICE_TYPE_SDM100 = 100;
        public const int DEVICE_TYPE_SDM300 = 300;
        public const int DEVICE_TYPE_SDM500 = 500;
        public const int DEVICE_TYPE_SDM700 = 700;
        public const int DEVICE_TYPE_VMU900 = 900;
        public const int DEVICE_TYPE_PCA2000 = 2000;


        /// <summary>
        /// Rebuilds the table in a fixed order of 63 name/default pairs, from detected_input at
        /// position 0 to Level_IN at position 62. Code that reads the lists by index relies on this
        /// order, so inserting or removing a pair shifts the position of every function after it.
        /// </summary>
        protected void Add_SDM700_Functions()
        {
            // The local alias is used only to clear the list. The additions below go through
            // Data_Item.Channel_Functions directly.
            List<String> list = Data_Item.Channel_Functions;
            list.Clear();

            // Both lists are emptied before any Add, so a rebuild starts from empty lists rather
            // than appending after entries from an earlier call.
            List<short[]> list1 = Data_Item.Channel_Default_Values;
            list1.Clear();

            // Position 0 pairs detected_input with an all-zero array. It is the only entry whose
            // index 1 is not set to a nonzero value.
            Data_Item.Channel_Default_Values.Add(new short[10]);
            Data_Item.Channel_Functions.Add(detected_input);

            // The constant resolves to its number, so this entry is stored as {0, 48, 5, 500,
            // 8000, 0, 4000, 8000, 0, 10000}. Here index 9 differs from index 7, while in most
            // later entries the two are equal.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 5, DEVICE_TYPE_SDM500, 8000, 0, 4000, 8000, 0, 10000 });
            Data_Item.Channel_Functions.Add(monitoring_signal_current);

            // With the constants substituted, this entry becomes {0, 48, 8, 5, 90, 0, 50, 100, 0,
            // 100}. The same 50/100 pairing recurs for Controllable_Gain and several offset and
            // ALC entries further down.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 8, 5, 90, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });
            Data_Item.Channel_Functions.Add(monitoring_signal_current_dBm);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, 80, 250, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(average_level);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 10, 1, 8, 0, 5, 10, 0, 10 });
            Data_Item.Channel_Functions.Add(pilot_level);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 10, 2, 8, 0, 5, 10, 0, 10 });
            Data_Item.Channel_Functions.Add(pilot_frequency);

            // The two normalized entries share identical values, which after substitution are {0,
            // 48, 15, 750, 950, 700, 900, 1100, 700, 1100}. In this pair, index 5 and index 8 both
            // hold 700 rather than 0.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 15, 750, 950, DEVICE_TYPE_SDM700, DEVICE_TYPE_VMU900, 1100, DEVICE_TYPE_SDM700, 1100 });
            Data_Item.Channel_Functions.Add(C1_SL_Normalized);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 15, 750, 950, DEVICE_TYPE_SDM700, DEVICE_TYPE_VMU900, 1100, DEVICE_TYPE_SDM700, 1100 });
            Data_Item.Channel_Functions.Add(C2_SL_Normalized);

            // The four gain entries for C1, C2, A1 and A2 carry the same array, which expands to
            // {0, 48, 0, 10, 100, 0, 100, 200, 0, 200}. Each Add builds its own array instance, so
            // changing one entry later does not affect the others.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });
            Data_Item.Channel_Functions.Add(C1_SL_Gain);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });
            Data_Item.Channel_Functions.Add(C2_SL_Gain);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });
            Data_Item.Channel_Functions.Add(A1_SL_Gain);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100, 200, 0, 200 });
            Data_Item.Channel_Functions.Add(A2_SL_Gain);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, DEVICE_TYPE_EXPa8, 250, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(C1_SL_Atten);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, DEVICE_TYPE_SDM500, 950, 0, 600, 1200, 0, 1200 });
            Data_Item.Channel_Functions.Add(C2_SL_Atten);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, DEVICE_TYPE_SDM500, 950, 0, 600, 1200, 0, 1200 });
            Data_Item.Channel_Functions.Add(A1_SL_Atten);

            // Unlike the other attenuation entries, A2_SL_Atten uses DEVICE_TYPE_RCI and
            // DEVICE_TYPE_SDM100, giving {0, 48, 13, 60, 100, 0, 60, 120, 0, 120}.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, DEVICE_TYPE_RCI, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_RCI, 120, 0, 120 });
            Data_Item.Channel_Functions.Add(A2_SL_Atten);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 70, 120, 0, 75, 150, 0, 150 });
            Data_Item.Channel_Functions.Add(C1_Offset);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 12, DEVICE_TYPE_SDM700, 1200, 0, 1000, DEVICE_TYPE_PCA2000, 0, DEVICE_TYPE_PCA2000 });
            Data_Item.Channel_Functions.Add(C2_Offset);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 15, 70, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });
            Data_Item.Channel_Functions.Add(A1_Offset);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 15, DEVICE_TYPE_EXPa8, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100});
            Data_Item.Channel_Functions.Add(A2_Offset);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 24, 1200, 1600, 0, 800, 1600, 0, 1600 });
            Data_Item.Channel_Functions.Add(Gain_Setting);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 8, 20, 90, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });
            Data_Item.Channel_Functions.Add(Controllable_Gain);

            // The four on/off-style entries starting here end in 32767, which is short.MaxValue
            // and the largest value a short element can hold. Index 3 is negative (-10) in these
            // entries.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });
            Data_Item.Channel_Functions.Add(LO_Short);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });
            Data_Item.Channel_Functions.Add(RF_Auto_Mute);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });
            Data_Item.Channel_Functions.Add(Pilot_Peak);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -10, 1, 0, 0, 1, 0, 32767 });
            Data_Item.Channel_Functions.Add(Single_Channel_Protection);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 42, 10, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });
            Data_Item.Channel_Functions.Add(ALC_Deviation);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, DEVICE_TYPE_EXPa8, 0, DEVICE_TYPE_EXPa8, DEVICE_TYPE_SDM100, 0, DEVICE_TYPE_SDM100 });
            Data_Item.Channel_Functions.Add(ALC_Setpoint);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });
            Data_Item.Channel_Functions.Add(ALC_Target);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, 80, 0, 75, 150, 0, 150 });
            Data_Item.Channel_Functions.Add(ALC_Window);

            // The next six entries (Unevenness through C2_P_AVOFF) share the same values, {0, 48,
            // 16, -10, 200, 0, 150, 300, 0, 300}. The four A-channel AVOFF entries that follow
            // share a different array.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(Unevenness);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(P_Unevenness);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(C1_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(C1_P_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(C2_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 16, -10, 200, 0, 150, DEVICE_TYPE_SDM300, 0, DEVICE_TYPE_SDM300 });
            Data_Item.Channel_Functions.Add(C2_P_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(A1_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(A1_P_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(A2_AVOFF);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 11, 200, 400, 0, 200, 400, 0, 400 });
            Data_Item.Channel_Functions.Add(A2_P_AVOFF);

            // The four formula entries use DEVICE_TYPE_RCI as the number 60, expanding to {0, 48,
            // 13, 20, 60, 0, 60, 120, 0, 120}.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });
            Data_Item.Channel_Functions.Add(C1_Formula);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });
            Data_Item.Channel_Functions.Add(C2_Formula);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });
            Data_Item.Channel_Functions.Add(A1_Formula);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 13, 20, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI, 120, 0, 120 });
            Data_Item.Channel_Functions.Add(A2_Formula);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -1, 8, 0, 4, 8, 0, 8 });
            Data_Item.Channel_Functions.Add(Enhancer_Gain);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 25, DEVICE_TYPE_EXPa8, 4950, 0, 2500, 5000, 0, 5000 });
            Data_Item.Channel_Functions.Add(Signal_Filter_Offset);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 20, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(Auto_Reset_Time);

            // RFFreq and P_RFFreq are the only entries with negative values at index 5 and index
            // 8. Both expand to {0, 48, 32, -500, 1000, -2000, 0, 2000, -2000, 2000}, with 2000
            // coming from DEVICE_TYPE_PCA2000.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 32, -500, 1000, -2000, 0, DEVICE_TYPE_PCA2000, -2000, DEVICE_TYPE_PCA2000 });
            Data_Item.Channel_Functions.Add(RFFreq);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 32, -500, 1000, -2000, 0, DEVICE_TYPE_PCA2000, -2000, DEVICE_TYPE_PCA2000 });
            Data_Item.Channel_Functions.Add(P_RFFreq);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, -1, 55, 0, 30, DEVICE_TYPE_RCI, 0, DEVICE_TYPE_RCI });
            Data_Item.Channel_Functions.Add(Level_Out);

            // Values up to 30000 still fit in a short. Raising any of these past 32767 would be
            // rejected at compile time as a constant out of range.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000 });
            Data_Item.Channel_Functions.Add(DroopValue);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 29, 0, 30000, 0, 15000, 30000, 0, 30000 });
            Data_Item.Channel_Functions.Add(P_DroopValue);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 24, 0, 12, 24, 0, 24 });
            Data_Item.Channel_Functions.Add(IFBandWidth);

            // The next four entries carry a 0/1 range, {0, 48, 0, 0, 1, 0, 0, 1, 0, 1}.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 1, 0, 0, 1, 0, 1 });
            Data_Item.Channel_Functions.Add(Enable_StandBy_Tone);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 1, 0, 0, 1, 0, 1 });
            Data_Item.Channel_Functions.Add(P_Enable_StandBy_Tone);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 1, 0, 0, 1, 0, 1 });
            Data_Item.Channel_Functions.Add(Enable_Pilot_Amplifier);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 1, 0, 0, 1, 0, 1 });
            Data_Item.Channel_Functions.Add(P_Enable_Pilot_Amplifier);

            // Enable_RF_Output is the only entry after position 0 whose index 1 is 1 instead of
            // 48. Its other values match the preceding 0/1 entries.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 1, 0, 0, 1, 0, 0, 1, 0, 1 });
            Data_Item.Channel_Functions.Add(Enable_RF_Output);

            // The last five entries share {0, 48, 0, 0, 0, 0, 6, 12, 0, 12}, where index 3 and
            // index 4 are both 0.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 0, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(AE_SD);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 0, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(P_AE_SD);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 0, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(Double_Out);

            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 0, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(P_Double_Out);

            // Level_IN is appended last, at position 62. Any new function added after it takes
            // position 63, and its default array must be added in the same step so that both lists
            // keep equal length.
            Data_Item.Channel_Default_Values.Add(new short[10] { 0, 48, 0, 0, 0, 0, 6, 12, 0, 12 });
            Data_Item.Channel_Functions.Add(Level_IN);
        }


        
    }
}
