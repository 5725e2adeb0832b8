namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the preserved channels list (Engine_LogV2): the channel and the value the device
    /// kept for it, with the channel's units; the raw number when the source is not a DataChannel.
    /// </summary>
    public class Preserved_Channel_Review
    {
        int raw_value = 0;
        DataChannel channel = null;

        public Preserved_Channel_Review(int value, DataChannel dc)
        {
            raw_value = value;
            channel = dc;
        }

        public string Name
        {
            get { return channel != null ? channel.Source + ": " + channel.Label : "UNAVAILABLE"; }
        }

        public string Value
        {
            get { return channel != null ? DataChannel.Get_Real_Value_with_Units(raw_value, channel) : raw_value.ToString(); }
        }
    }
}
