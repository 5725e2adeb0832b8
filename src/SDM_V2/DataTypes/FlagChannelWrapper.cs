namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Grid-facing view over one FlagChannel (the flag buffer list's columns Ref, Label, Invert
    /// and Enable); every property reads or writes the flag itself.
    /// </summary>
    public class FlagChannelWrapper
    {
        private FlagChannel doe;

        public FlagChannelWrapper(FlagChannel _refchannel)
        {
            doe = _refchannel;
        }

        public string Ref
        {
            get { return doe.Get_Source_Ref().ToString("X4"); }
        }

        public string Source
        {
            get { return doe.Source; }
        }

        public string Label
        {
            get { return doe.Label; }
            set { if (doe.label_editable) doe.Label = value; }
        }

        public bool Invert
        {
            get { return doe.invert; }
            set { doe.invert = value; doe.CHANGED = true; }
        }

        public bool Enable
        {
            get { return doe.add_to_flagbuffer; }
            set { doe.add_to_flagbuffer = value; doe.CHANGED = true; }
        }

        public string Used_In
        {
            get { return doe.usage_report; }
        }

        public void Edit()
        {
            doe.Edit();
        }
    }
}
