namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the alarms log list (Engine_LogV2): the alarm, the channel it watches, how often
    /// and how long (seconds) it tripped, the value and the last trip.
    /// </summary>
    public class Alarm_Log_Review_Item
    {
        string alarm_name = "";
        string notable_value = "";
        ushort alarm_count = 0;
        double alarm_duration = 0;
        string alarm_value = "";
        string last_trip = "";

        public Alarm_Log_Review_Item(string name, string notable, ushort count, double duration, string value, string time)
        {
            alarm_name = name;
            notable_value = notable;
            alarm_count = count;
            alarm_duration = duration;
            alarm_value = value;
            last_trip = time;
        }

        public string Alarm
        {
            get { return alarm_name; }
        }

        /// <summary>
        /// True once the alarm has tripped.
        /// </summary>
        public bool Active
        {
            get { return alarm_count > 0; }
        }

        public int Count
        {
            get { return alarm_count; }
        }

        public string Value
        {
            get { return alarm_value; }
        }

        public string Limit
        {
            get { return notable_value; }
        }

        public double Duration
        {
            get { return alarm_duration; }
        }

        public string Last_Trip
        {
            get { return last_trip; }
        }
    }
}
