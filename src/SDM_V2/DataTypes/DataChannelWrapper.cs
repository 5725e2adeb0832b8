namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Grid-facing view over one DataChannel: every property reads or writes straight through to
    /// the wrapped channel, so edits in the grid change the channel itself.
    /// </summary>
    public class DataChannelWrapper
    {
        private DataChannel doe;

        public DataChannelWrapper(DataChannel _refchannel)
        { 
            doe = _refchannel;
        }

        public string REF_IDX
        {
            get { return doe.REF_IDX; }
        }

        public string Source
        {
            get { return doe.Source; }
        }

        public virtual string Label
        {
            get { return doe.Label; }
            set { doe.Label = value; }
        }

        public string Functions
        {
            get { return doe.Functions; }
            set { doe.Functions = value; }
        }

        public virtual string Internal_Units
        {
            get { return doe.Internal_Units; }
            set { doe.Internal_Units = value; }
        }

        public string Display_Units
        {
            get { return doe.Display_Units; }
            set { doe.Display_Units = value; }
        }

        public string Display_Units_items
        {
            get { return doe.Display_Units_items; }
        }

        public string Display_Format
        {
            get { return doe.Display_Format; }
            set { doe.Display_Format = value; }
        }
        
        public string Low
        {
            get { return doe.Low; }
            set { doe.Low = value; }
        }

        public string High
        {
            get { return doe.High; }
            set { doe.High = value; }
        }

        public string Gauge_Min
        {
            get { return doe.Gauge_Min; }
            set { doe.Gauge_Min = value; }
        }

        public string Gauge_Max
        {
            get { return doe.Gauge_Max; }
            set { doe.Gauge_Max = value; }
        }
        public string Review_Min
        {
            get { return doe.Review_Min; }
            set { doe.Review_Min = value; }
        }

        public string Review_Max
        {
            get { return doe.Review_Max; }
            set { doe.Review_Max = value; }
        }

        /// <summary>
        /// Read-only here, so the grid cannot edit the log rate even though the channel exposes it.
        /// </summary>
        public string Log_Rate
        {
            get { return doe.Log_Rate; }
        }

        public string Display_Refresh
        {
            get { return doe.Display_Refresh; }
            set { doe.Display_Refresh = value; }
        }

        public string Display_Filter
        {
            get { return doe.Display_Filter; }
            set { doe.Display_Filter = value; }
        }

        /// <summary>
        /// Shows the channel's usage_report under the name Used_In.
        /// </summary>
        public string Used_In
        {
            get { return doe.usage_report; }
        }

        public bool CHANGED 
        {
            get { return doe.CHANGED; }
        }

        public bool DIFFERENT
        {
            get { return doe.DIFFERENT; }
        }

        /// <summary>
        /// Display column that marks channels differing from the stored version, so the grid can
        /// show it without formatting logic.
        /// </summary>
        public string DIF
        {
            get { return GetDifferenceMarker(); }
        }

        public void Edit()
        {
            doe.Edit();
        }

        public void Edit_Visual()
        {
            doe.Edit_Visual();
        }

        /// <summary>
        /// A dot when DIFFERENT is true, otherwise an empty string so the cell stays blank.
        /// </summary>
        private string GetDifferenceMarker()
        {
            if (DIFFERENT)
                return "●";
            else
                return "";

        }




    }
}
