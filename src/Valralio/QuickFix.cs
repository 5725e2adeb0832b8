namespace Valralio
{
    /// <summary>
    /// The 63 channel function names that Add_SDM700_Functions adds to Data_Item.Channel_Functions
    /// (SDM_700_Config.functionnames holds the same 63 as hidden strings). The first commit lacks
    /// their values, so each name is its own value.
    /// </summary>
    public static class QuickFix
    {
        /// <summary>
        /// Each value repeats its identifier exactly, case and underscores included. Code that
        /// matches on these strings sees only the value, so renaming a constant without its string,
        /// or the reverse, breaks that pairing. Being const, each string is copied into every
        /// assembly that uses it at compile time, so a changed value reaches another assembly only
        /// once that assembly is rebuilt.
        /// </summary>
        public const string detected_input = "detected_input";
        public const string monitoring_signal_current = "monitoring_signal_current";
        public const string monitoring_signal_current_dBm = "monitoring_signal_current_dBm";
        public const string average_level = "average_level";
        public const string pilot_level = "pilot_level";
        public const string pilot_frequency = "pilot_frequency";
        public const string C1_SL_Normalized = "C1_SL_Normalized";
        public const string C2_SL_Normalized = "C2_SL_Normalized";
        public const string C1_SL_Gain = "C1_SL_Gain";
        public const string C2_SL_Gain = "C2_SL_Gain";
        public const string A1_SL_Gain = "A1_SL_Gain";
        public const string A2_SL_Gain = "A2_SL_Gain";
        public const string C1_SL_Atten = "C1_SL_Atten";
        public const string C2_SL_Atten = "C2_SL_Atten";
        public const string A1_SL_Atten = "A1_SL_Atten";
        public const string A2_SL_Atten = "A2_SL_Atten";
        public const string C1_Offset = "C1_Offset";
        public const string C2_Offset = "C2_Offset";
        public const string A1_Offset = "A1_Offset";
        public const string A2_Offset = "A2_Offset";
        public const string Gain_Setting = "Gain_Setting";
        public const string Controllable_Gain = "Controllable_Gain";
        public const string LO_Short = "LO_Short";
        public const string RF_Auto_Mute = "RF_Auto_Mute";
        public const string Pilot_Peak = "Pilot_Peak";
        public const string Single_Channel_Protection = "Single_Channel_Protection";
        public const string ALC_Deviation = "ALC_Deviation";
        public const string ALC_Setpoint = "ALC_Setpoint";
        public const string ALC_Target = "ALC_Target";
        public const string ALC_Window = "ALC_Window";
        public const string Unevenness = "Unevenness";
        /// <summary>
        /// Names with the P_ prefix are separate strings from their unprefixed partners. Nothing
        /// here derives one from the other, so each member of a pair must be added or renamed on
        /// its own.
        /// </summary>
        public const string P_Unevenness = "P_Unevenness";
        public const string C1_AVOFF = "C1_AVOFF";
        public const string C1_P_AVOFF = "C1_P_AVOFF";
        public const string C2_AVOFF = "C2_AVOFF";
        public const string C2_P_AVOFF = "C2_P_AVOFF";
        public const string A1_AVOFF = "A1_AVOFF";
        public const string A1_P_AVOFF = "A1_P_AVOFF";
        public const string A2_AVOFF = "A2_AVOFF";
        public const string A2_P_AVOFF = "A2_P_AVOFF";
        public const string C1_Formula = "C1_Formula";
        public const string C2_Formula = "C2_Formula";
        public const string A1_Formula = "A1_Formula";
        public const string A2_Formula = "A2_Formula";
        public const string Enhancer_Gain = "Enhancer_Gain";
        public const string Signal_Filter_Offset = "Signal_Filter_Offset";
        public const string Auto_Reset_Time = "Auto_Reset_Time";
        public const string RFFreq = "RFFreq";
        public const string P_RFFreq = "P_RFFreq";
        public const string Level_Out = "Level_Out";
        public const string DroopValue = "DroopValue";
        public const string P_DroopValue = "P_DroopValue";
        public const string IFBandWidth = "IFBandWidth";
        public const string Enable_StandBy_Tone = "Enable_StandBy_Tone";
        public const string P_Enable_StandBy_Tone = "P_Enable_StandBy_Tone";
        public const string Enable_Pilot_Amplifier = "Enable_Pilot_Amplifier";
        public const string P_Enable_Pilot_Amplifier = "P_Enable_Pilot_Amplifier";
        public const string Enable_RF_Output = "Enable_RF_Output";
        public const string AE_SD = "AE_SD";
        public const string P_AE_SD = "P_AE_SD";
        public const string Double_Out = "Double_Out";
        public const string P_Double_Out = "P_Double_Out";
        /// <summary>
        /// The upper-case IN is part of the value, unlike the Out of Level_Out. An ordinal
        /// comparison must use this exact spelling.
        /// </summary>
        public const string Level_IN = "Level_IN";
    }
}
