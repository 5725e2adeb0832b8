// Stand-in for DevExpress (not served by any registry here): the rows a grid view shows.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo
    {
        internal GridViewInfo(int rowCount)
        {
            for (int i = 0; i < rowCount; i++) RowsInfo.Add(i);
        }

        /// <summary>The handles of the rows shown.</summary>
        public List<int> RowsInfo { get; } = new List<int>();
    }
}
