// Stand-in for DevExpress (not served by any registry here): the filter put on a grid column, as a
// criteria string such as "[NAME] like '%x%' OR [NAME] like '%y%'".
using DevExpress.Data.Filtering;

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }

        public ColumnFilterInfo(string filterString)
        {
            Criteria = CriteriaFilter.Parse(filterString);
        }

        internal CriteriaFilter Criteria { get; }
    }
}
