using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// Combustion trigger setup (PCA). post_trigger_correction is held in tenths of a degree.
    /// </summary>
    [Serializable]
    public class TRIGGER_Setup
    {
        public short post_trigger_correction;
        public byte fix_status;
        public short crank_offset;
        public int trigger_offset_resolution = 1;

        public string Get_Trigger_Info()
        {
            return "\tCorrection (1/10):" + post_trigger_correction;
        }
    }
}
