/*
 * Enumerates the channel functions the domain recognises, each tied to a fixed integer code. Codes
 * 0 through 88 run without gaps; 89 through 125 are unassigned, and the list resumes at 126 and
 * ends at 146.
 */
namespace Valralio.Domain
{
    /// <summary>
    /// No underlying type is named, so it is int. Because every member carries an explicit value,
    /// adding or reordering members leaves existing codes unchanged, and casts between int and FUNC
    /// keep their meaning.
    /// </summary>
    public enum FUNC
    {
        /// <summary>
        /// Zero is the default of any unassigned FUNC field or array element, so none also stands
        /// for an unset function.
        /// </summary>
        none = 0,
        time = 1,
        distance = 2,
        rpm = 3,
        tps1 = 4,
        tps2 = 5,
        pps = 6,
        map1 = 7,
        map2 = 8,
        baro = 9,
        oil_pres = 10,
        fuel_pres1 = 11,
        fuel_pres2 = 12,
        lambda1 = 13,
        lambda2 = 14,
        knock_level1 = 15,
        knock_level2 = 16,
        knock_count1 = 17,
        knock_count2 = 18,
        water_pres = 19,
        egt1 = 20,
        egt2 = 21,
        water_temp1 = 22,
        water_temp2 = 23,
        oil_temp = 24,
        crankcase_pres = 25,
        air_temp1 = 26,
        air_temp2 = 27,
        fuel_temp = 28,
        battery_V = 29,
        injector_duty = 30,
        sensor_fault1 = 31,
        sensor_fault2 = 32,
        sensor_fault3 = 33,
        sensor_fault4 = 34,
        fuel_level = 35,
        fuel_level2 = 36,
        ecu_temp = 37,
        gear_temp = 38,
        diff_temp = 39,
        ground_speed = 40,
        drive_speed = 41,
        vehicle_speed = 42,
        FL_wheel_speed = 43,
        FR_wheel_speed = 44,
        RL_wheel_speed = 45,
        RR_wheel_speed = 46,
        FL_tyre_pres = 47,
        FR_tyre_pres = 48,
        RL_tyre_pres = 49,
        RR_tyre_pres = 50,
        FL_tyre_temp = 51,
        FR_tyre_temp = 52,
        RL_tyre_temp = 53,
        RR_tyre_temp = 54,
        steering_angle = 55,
        brake_pres_front = 56,
        brake_pres_rear = 57,
        gear = 58,
        gear_mode = 59,
        gear_force = 60,
        clutch_pres = 61,
        calibration = 62,
        calibration2 = 63,
        calibration3 = 64,
        accel_long = 65,
        accel_lat = 66,
        accel_comb = 67,
        roll = 68,
        pitch = 69,
        yaw = 70,
        lap_count = 71,
        prev_lap_time = 72,
        cur_lap_time = 73,
        gps_lat = 74,
        gps_long = 75,
        gps_bearing = 76,
        gps_sats = 77,
        gps_fix = 78,
        gps_prec = 79,
        rpm_speed_ratio = 80,
        driveshaft_speed = 81,
        clutch_slip = 82,
        intake_valve_timing = 83,
        exhaust_valve_timing = 84,
        FL_damper_pot = 85,
        FR_damper_pot = 86,
        RL_damper_pot = 87,
        RR_damper_pot = 88,
        /// <summary>
        /// Casting any number from 89 to 125 gives a FUNC with no name: Enum.IsDefined returns
        /// false for it, and ToString prints the bare number.
        /// </summary>
        ambient_temp = 126,
        humidity = 127,
        /// <summary>
        /// From here the entries are named for display pages, logging, commands, brightness and a
        /// marker rather than for measured quantities.
        /// </summary>
        page_selection = 128,
        page_override1 = 129,
        page_override2 = 130,
        page_override3 = 131,
        page_override4 = 132,
        logging_start = 133,
        logging_stop = 134,
        logging_fast_rate = 135,
        perf_start = 136,
        perf_stop = 137,
        command_back = 138,
        command_enter = 139,
        command_up = 140,
        command_down = 141,
        command_encoder = 142,
        command_ack = 143,
        display_brightness = 144,
        led_brightness = 145,
        marker = 146,
    }
}
