namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the live values list: a data channel's source, label, present value and units.
    /// </summary>
    public class RealTime_Channel
    {
        private string source;
        private string label;
        private double value;
        private string value_text;
        private string units;

        public RealTime_Channel(string _source, string _label, double _value, string _units)
        {
            source = _source;
            label = _label;
            value = _value;
            value_text = _value.ToString();
            units = _units;
        }

        public string Source { get { return source; } }
        public string Label { get { return label; } }
        public string Value { get { return value_text; } }
        public string Units { get { return units; } }

        public double Get_Value()
        {
            return value;
        }

        /// <summary>
        /// fstring is the value already formatted with the channel's display decimals.
        /// </summary>
        public void Refresh_Value(double _value, string fstring)
        {
            value = _value;
            value_text = fstring;
        }
    }
}
