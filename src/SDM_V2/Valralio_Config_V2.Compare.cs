using System.Collections.Generic;
using System.Linq;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Compare with another configuration (compare_config): the settings and the channels that
    /// differ are flagged DIFFERENT.
    /// </summary>
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// A channel differs when the channel at its place in the compared configuration has
        /// another label or raw form, or is missing; with no compared configuration none does.
        /// </summary>
        public void Evaluate_Differences()
        {
            Refresh_Function_Settings_Difference_Flags();
            Mark_Differences(AN_Inputs, compare_config?.AN_Inputs);
            Mark_Differences(DI_Inputs, compare_config?.DI_Inputs);
            Mark_Differences(FREQ_Inputs, compare_config?.FREQ_Inputs);
            Mark_Differences(INT_Channels, compare_config?.INT_Channels);
            Mark_Differences(COMBUSTION_Channels, compare_config?.COMBUSTION_Channels);
            Mark_Differences(MATH_Channels, compare_config?.MATH_Channels);
            Mark_Differences(MATH_2D_Tables, compare_config?.MATH_2D_Tables);
            Mark_Differences(USER_Bitfields, compare_config?.USER_Bitfields);
            Mark_Differences(USER_Counters, compare_config?.USER_Counters);
            foreach (CAN_Protocol bus in CAN_Buses)
                foreach (CAN_DataChannel ch in bus.rx_list)
                    ch.Evaluate_Difference();
        }

        private static void Mark_Differences(List<object> items, List<object> others)
        {
            for (int n = 0; n < items.Count; n++)
            {
                DataChannel d = (DataChannel)items[n];
                DataChannel o = others != null && n < others.Count ? others[n] as DataChannel : null;
                d.DIFFERENT = others != null && (o == null || o.label != d.label || !o.Get_Bytes().SequenceEqual(d.Get_Bytes()));
            }
        }
    }
}
