/*
 * Static read-only string properties, each returning a literal equal to its own member name, so
 * cn.name_X and the text "name_X" can stand for each other wherever the value is compared or
 * stored. No state is kept: each getter returns a compile-time literal, which C# interns, so
 * repeated reads give the same string instance. Members are declared in ordinal character-code
 * order of their names, so related names sit apart and name_EXTERNAL_ALARM_10 to _19 come between
 * _1 and _2. Renaming a member without its literal, or the reverse, breaks the name-equals-value
 * pairing.
 */
namespace Valralio.SDM_V2
{
    /// <summary>
    /// Named labels of the SDM550 model (channel, flag and unit names); each value is the member's
    /// own name.
    /// </summary>
    public static class cn
    {
        /// <summary>
        /// ADD, SUBTRACT, MULTIPLY and DIVIDE, like SINE, COSINE, TANGENT and SQR_ROOT, sit at
        /// their sorted places rather than side by side, so look members up by name, not by
        /// position in this list.
        /// </summary>
        public static string name_ADD { get { return "name_ADD"; } }
        /// <summary>
        /// Thirteen names end in _executed (BEST_LAP, CLEAR_WIDOW, LAPS_LEDS, LAP_RESET,
        /// MANUAL_LAP, MANUAL_STINT, RESET_BEST, RESET_TIMER, RESET_WORST, SLOW_ZONE, TRACK_SLAVE,
        /// WORST_LAP, YELLOW_FLAG); the suffix is part of the returned text and must be kept when
        /// matching.
        /// </summary>
        public static string name_BEST_LAP_executed { get { return "name_BEST_LAP_executed"; } }
        public static string name_CAUTION { get { return "name_CAUTION"; } }
        public static string name_CLEAR_WIDOW_executed { get { return "name_CLEAR_WIDOW_executed"; } }
        public static string name_COSINE { get { return "name_COSINE"; } }
        /// <summary>
        /// Only two current alarm names exist, numbered 1 and 2.
        /// </summary>
        public static string name_CURRENT_ALARM_1 { get { return "name_CURRENT_ALARM_1"; } }
        public static string name_CURRENT_ALARM_2 { get { return "name_CURRENT_ALARM_2"; } }
        public static string name_DIVIDE { get { return "name_DIVIDE"; } }
        /// <summary>
        /// The six comparison names are EQUALS, NOT_EQUAL, GREATER, GREATER_EQUAL, LESS and
        /// LESS_EQUAL.
        /// </summary>
        public static string name_EQUALS { get { return "name_EQUALS"; } }
        /// <summary>
        /// External alarm names run from 1 to 22 with no gaps; numbers carry no leading zeros, so
        /// text order puts 10 to 19 before 2.
        /// </summary>
        public static string name_EXTERNAL_ALARM_1 { get { return "name_EXTERNAL_ALARM_1"; } }
        public static string name_EXTERNAL_ALARM_10 { get { return "name_EXTERNAL_ALARM_10"; } }
        public static string name_EXTERNAL_ALARM_11 { get { return "name_EXTERNAL_ALARM_11"; } }
        public static string name_EXTERNAL_ALARM_12 { get { return "name_EXTERNAL_ALARM_12"; } }
        public static string name_EXTERNAL_ALARM_13 { get { return "name_EXTERNAL_ALARM_13"; } }
        public static string name_EXTERNAL_ALARM_14 { get { return "name_EXTERNAL_ALARM_14"; } }
        public static string name_EXTERNAL_ALARM_15 { get { return "name_EXTERNAL_ALARM_15"; } }
        public static string name_EXTERNAL_ALARM_16 { get { return "name_EXTERNAL_ALARM_16"; } }
        public static string name_EXTERNAL_ALARM_17 { get { return "name_EXTERNAL_ALARM_17"; } }
        public static string name_EXTERNAL_ALARM_18 { get { return "name_EXTERNAL_ALARM_18"; } }
        public static string name_EXTERNAL_ALARM_19 { get { return "name_EXTERNAL_ALARM_19"; } }
        public static string name_EXTERNAL_ALARM_2 { get { return "name_EXTERNAL_ALARM_2"; } }
        public static string name_EXTERNAL_ALARM_20 { get { return "name_EXTERNAL_ALARM_20"; } }
        public static string name_EXTERNAL_ALARM_21 { get { return "name_EXTERNAL_ALARM_21"; } }
        public static string name_EXTERNAL_ALARM_22 { get { return "name_EXTERNAL_ALARM_22"; } }
        public static string name_EXTERNAL_ALARM_3 { get { return "name_EXTERNAL_ALARM_3"; } }
        public static string name_EXTERNAL_ALARM_4 { get { return "name_EXTERNAL_ALARM_4"; } }
        public static string name_EXTERNAL_ALARM_5 { get { return "name_EXTERNAL_ALARM_5"; } }
        public static string name_EXTERNAL_ALARM_6 { get { return "name_EXTERNAL_ALARM_6"; } }
        public static string name_EXTERNAL_ALARM_7 { get { return "name_EXTERNAL_ALARM_7"; } }
        public static string name_EXTERNAL_ALARM_8 { get { return "name_EXTERNAL_ALARM_8"; } }
        public static string name_EXTERNAL_ALARM_9 { get { return "name_EXTERNAL_ALARM_9"; } }
        /// <summary>
        /// A separate name from the numbered alarms, yet it shares the name_EXTERNAL_ALARM_ prefix,
        /// so a prefix match on that text also catches it.
        /// </summary>
        public static string name_EXTERNAL_ALARM_FLAGS { get { return "name_EXTERNAL_ALARM_FLAGS"; } }
        public static string name_EXT_LOGGING { get { return "name_EXT_LOGGING"; } }
        public static string name_FILTER { get { return "name_FILTER"; } }
        /// <summary>
        /// This name and name_TrackType keep mixed case in both member and value; a case-sensitive
        /// comparison needs these exact spellings.
        /// </summary>
        public static string name_FI_pulse_per_rev_correction { get { return "name_FI_pulse_per_rev_correction"; } }
        public static string name_GEAR_RATIO_correction { get { return "name_GEAR_RATIO_correction"; } }
        public static string name_GREATER { get { return "name_GREATER"; } }
        public static string name_GREATER_EQUAL { get { return "name_GREATER_EQUAL"; } }
        public static string name_INTEGRATE { get { return "name_INTEGRATE"; } }
        public static string name_INVERT { get { return "name_INVERT"; } }
        public static string name_LAPS_LEDS_executed { get { return "name_LAPS_LEDS_executed"; } }
        public static string name_LAP_RESET_executed { get { return "name_LAP_RESET_executed"; } }
        public static string name_LESS { get { return "name_LESS"; } }
        public static string name_LESS_EQUAL { get { return "name_LESS_EQUAL"; } }
        public static string name_MANUAL_LAP_executed { get { return "name_MANUAL_LAP_executed"; } }
        public static string name_MANUAL_STINT_executed { get { return "name_MANUAL_STINT_executed"; } }
        public static string name_MULTIPLY { get { return "name_MULTIPLY"; } }
        public static string name_NOT_EQUAL { get { return "name_NOT_EQUAL"; } }
        public static string name_RANGE2 { get { return "name_RANGE2"; } }
        public static string name_RANGE3 { get { return "name_RANGE3"; } }
        public static string name_RESET_BEST_executed { get { return "name_RESET_BEST_executed"; } }
        public static string name_RESET_TIMER_executed { get { return "name_RESET_TIMER_executed"; } }
        public static string name_RESET_WORST_executed { get { return "name_RESET_WORST_executed"; } }
        public static string name_SINE { get { return "name_SINE"; } }
        public static string name_SLOW_ZONE_executed { get { return "name_SLOW_ZONE_executed"; } }
        public static string name_SQR_ROOT { get { return "name_SQR_ROOT"; } }
        public static string name_SUBTRACT { get { return "name_SUBTRACT"; } }
        public static string name_TANGENT { get { return "name_TANGENT"; } }
        public static string name_TIME { get { return "name_TIME"; } }
        public static string name_TRACK_SLAVE_executed { get { return "name_TRACK_SLAVE_executed"; } }
        public static string name_TrackType { get { return "name_TrackType"; } }
        /// <summary>
        /// The four user flag names split the numbers 1 to 128 into consecutive blocks of 32, as
        /// their suffixes state.
        /// </summary>
        public static string name_USER_FLAGS_1_32 { get { return "name_USER_FLAGS_1_32"; } }
        public static string name_USER_FLAGS_33_64 { get { return "name_USER_FLAGS_33_64"; } }
        public static string name_USER_FLAGS_65_96 { get { return "name_USER_FLAGS_65_96"; } }
        public static string name_USER_FLAGS_97_128 { get { return "name_USER_FLAGS_97_128"; } }
        public static string name_USR_BEEP { get { return "name_USR_BEEP"; } }
        public static string name_WORST_LAP_executed { get { return "name_WORST_LAP_executed"; } }
        public static string name_YELLOW_FLAG_executed { get { return "name_YELLOW_FLAG_executed"; } }
        /// <summary>
        /// The only two members with the unit_ prefix instead of name_; they sort after every name_
        /// member.
        /// </summary>
        public static string unit_FLAG { get { return "unit_FLAG"; } }
        public static string unit_TIME { get { return "unit_TIME"; } }
    }
}
