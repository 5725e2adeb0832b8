namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One entry of the channel function table: a label shown to the user, the function code
    /// (the numbers of Valralio.Domain.FUNC) and whether the function may also be given to a flag.
    /// </summary>
    public class Channel_FUNCTION
    {
        private string label;
        private byte index;
        private bool allow_flag;

        public Channel_FUNCTION(string _label, byte _index)
        {
            label = _label;
            index = _index;
        }

        public Channel_FUNCTION(string _label, byte _index, bool _allow_flag)
        {
            label = _label;
            index = _index;
            allow_flag = _allow_flag;
        }

        public string Get_Label()
        {
            return label;
        }

        /// <summary>
        /// The name of the function code in Valralio.Domain.FUNC.
        /// </summary>
        public string Get_Description()
        {
            return ((Valralio.Domain.FUNC)index).ToString();
        }

        public byte Get_Index()
        {
            return index;
        }

        public bool Allow_Assing_to_Flag()
        {
            return allow_flag;
        }
    }
}
