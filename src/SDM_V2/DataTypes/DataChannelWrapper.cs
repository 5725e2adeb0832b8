/*
 * Exposes a DataChannel through properties that read from it and, for most, write straight back to
 * it, so edits made through the wrapper change the shared channel object itself. REF_IDX, Source,
 * Display_Units_items, Log_Rate, Used_In, CHANGED and DIFFERENT are read-only here. DIF turns the
 * DIFFERENT flag into a one-character marker or an empty string. Edit and Edit_Visual pass
 * straight through to the channel.
 */
namespace Valralio.SDM_V2.DataTypes
{
    public class DataChannelWrapper
    {
        /// <summary>
        /// The wrapped channel. Every property reads it on each access, so nothing is cached here,
        /// and a null passed to the constructor fails only on the first property or method use.
        /// </summary>
        private DataChannel refchannel;

        public DataChannelWrapper(DataChannel _refchannel)
        { 
            refchannel = _refchannel;
        }

        public string REF_IDX
        {
            get { return refchannel.REF_IDX; }
        }

        public string Source
        {
            get { return refchannel.Source; }
        }

        /// <summary>
        /// Virtual, like Internal_Units, so a subclass can override how this value is read or
        /// written while the other properties stay fixed pass-throughs.
        /// </summary>
        public virtual string Label
        {
            get { return refchannel.Label; }
            set { refchannel.Label = value; }
        }

        public string Functions
        {
            get { return refchannel.Functions; }
            set { refchannel.Functions = value; }
        }

        public virtual string Internal_Units
        {
            get { return refchannel.Internal_Units; }
            set { refchannel.Internal_Units = value; }
        }

        public string Display_Units
        {
            get { return refchannel.Display_Units; }
            set { refchannel.Display_Units = value; }
        }

        public string Display_Units_items
        {
            get { return refchannel.Display_Units_items; }
        }

        public string Display_Format
        {
            get { return refchannel.Display_Format; }
            set { refchannel.Display_Format = value; }
        }
        
        public string Low
        {
            get { return refchannel.Low; }
            set { refchannel.Low = value; }
        }

        public string High
        {
            get { return refchannel.High; }
            set { refchannel.High = value; }
        }

        public string Gauge_Min
        {
            get { return refchannel.Gauge_Min; }
            set { refchannel.Gauge_Min = value; }
        }

        public string Gauge_Max
        {
            get { return refchannel.Gauge_Max; }
            set { refchannel.Gauge_Max = value; }
        }
        public string Review_Min
        {
            get { return refchannel.Review_Min; }
            set { refchannel.Review_Min = value; }
        }

        public string Review_Max
        {
            get { return refchannel.Review_Max; }
            set { refchannel.Review_Max = value; }
        }

        public string Log_Rate
        {
            get { return refchannel.Log_Rate; }
        }

        public string Display_Refresh
        {
            get { return refchannel.Display_Refresh; }
            set { refchannel.Display_Refresh = value; }
        }

        public string Display_Filter
        {
            get { return refchannel.Display_Filter; }
            set { refchannel.Display_Filter = value; }
        }

        /// <summary>
        /// Exposes the channel's usage_report under a different name, with no setter.
        /// </summary>
        public string Used_In
        {
            get { return refchannel.usage_report; }
        }

        public bool CHANGED 
        {
            get { return refchannel.CHANGED; }
        }

        public bool DIFFERENT
        {
            get { return refchannel.DIFFERENT; }
        }

        /// <summary>
        /// Recomputed on every read from DIFFERENT, so it tracks the channel's current state
        /// without any separate update.
        /// </summary>
        public string DIF
        {
            get { return GetDifferenceMarker(); }
        }

        public void Edit()
        {
            refchannel.Edit();
        }

        public void Edit_Visual()
        {
            refchannel.Edit_Visual();
        }

        private string GetDifferenceMarker()
        {
            // A true DIFFERENT gives a one-character marker and false gives an empty string, so a
            // display shows a symbol only for channels that differ.
            if (DIFFERENT)
                return "●";
            else
                return "";

        }




    }
}
