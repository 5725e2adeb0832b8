/*
 * Measures the pixel size a DataGridView needs to show all of its columns and rows. It clears Dock
 * for the duration of the measurement and restores it before returning. It sums column widths,
 * row-header width, row heights and column-header height, and adds a 3-pixel margin each way. Past
 * 600 pixels of height it also adds a vertical scrollbar's width.
 */
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using DevExpress.XtraRichEdit.Layout;

namespace Valralio.SDM_V2.DataTypes
{
    public static class DataGrid_Functions
    {


        public static Size GetDataGridViewContentsSize(DataGridView generic_grid)
        {
            var originalDock = generic_grid.Dock;
            generic_grid.Dock = DockStyle.None;
            // Unlike Dock, AutoSize is not restored afterwards.
            generic_grid.AutoSize = false; // Disable auto sizing.

            Size size = generic_grid.Size;
            size.Height = 0;
            size.Width = 0;
            // Calculate the width. 
            size.Width += generic_grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width);
            size.Width += generic_grid.RowHeadersVisible ? generic_grid.RowHeadersWidth : 0;
            size.Width = size.Width + 3;
            // Calculate the height. 
            for (var i = 0; i < generic_grid.RowCount; i++)
            {
                size.Height += generic_grid.Rows[i].Height;
            }
            size.Height = size.Height + 3;
            size.Height += generic_grid.ColumnHeadersVisible ? generic_grid.ColumnHeadersHeight : 0;
            // Tall results get extra width for a scrollbar: for example, 20 rows of 30 plus 3 plus
            // a 25-pixel header gives 628, which adds the scrollbar width.
            if (size.Height > 600)
                size.Width += SystemInformation.VerticalScrollBarWidth;


            generic_grid.Dock = originalDock;       // Restore original Dock property.
            return size;
        }



    }



}
