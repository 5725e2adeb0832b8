using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Changes of many CAN receive channels at once (the CAN RX form's mass change).
    /// </summary>
    public static class ModifyItem
    {
        /// <summary>
        /// Forces (locks) the positions of the channels whose CAN id lies from first to last, so that
        /// rearranging the frames leaves them in place.
        /// </summary>
        public static void Mass_Change(uint first, uint last, List<CAN_DataChannel> rx_list)
        {
            foreach (CAN_DataChannel ch in rx_list)
            {
                if (ch.id >= first && ch.id <= last)
                {
                    ch.CAN_Item_ReadOnly = 1;
                    ch.CHANGED = true;
                }
            }
        }
    }
}
