namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Grid-facing view over one FlagChannel (the flag buffer list's columns Ref, Label, Invert
    /// and Enable); every property reads or writes the flag itself.
    /// </summary>
    public class FlagChannelWrapper
    {
        private FlagChannel refchannel;

        public FlagChannelWrapper(FlagChannel _refchannel)
        {
            refchannel = _refchannel;
        }

        public string Ref
        {
            get { return refchannel.Get_Source_Ref().ToString("X4"); }
        }

        public string Source
        {
            get { return refchannel.Source; }
        }

        public string Label
        {
            get { return refchannel.Label; }
            set { if (refchannel.label_editable) refchannel.Label = value; }
        }

        public bool Invert
        {
            get { return refchannel.invert; }
            set { refchannel.invert = value; refchannel.CHANGED = true; }
        }

        public bool Enable
        {
            get { return refchannel.add_to_flagbuffer; }
            set { refchannel.add_to_flagbuffer = value; refchannel.CHANGED = true; }
        }

        public string Used_In
        {
            get { return refchannel.usage_report; }
        }

        public void Edit()
        {
            refchannel.Edit();
        }
    }
}
