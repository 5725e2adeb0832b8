/*
 * Shows a list of MATH_Table_2D.Breakpoint objects in TableEdit2D inside an XtraForm on Sta's UI
 * thread. Each test edits through the window's controls and then reads the list, the grid or the
 * chart. The grid has one row per field, found by its header text, and one column per breakpoint.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared.EditHelpers;
using Xunit;

namespace IxriTro.Tests.Shared.EditHelpers
{
    public class TableEdit2DTests
    {
        [Fact]
        public void Source_is_kept_increasing_an_edited_value_reaches_the_list_and_the_chart_follows()
        {
            // Sources are 0, 10, 20, 15, so the last one drops below the third. Outputs are 1 to
            // 4.
            List<object> table = new[] { 0.0, 10, 20, 15 }.Select((s, i) => (object)new MATH_Table_2D.Breakpoint { ID = i, SRC = s, Output = i + 1 }).ToList();
            List<double> chart_outputs = null;
            Edit(table, f =>
            {
                DataGridView cells = Sta.Find<DataGridView>(f);
                // Cells[1] is the second breakpoint's output, since columns are breakpoints.
                cells.CurrentCell = cells.Rows.Cast<DataGridViewRow>().First(r => (string)r.HeaderCell.Value == "Output").Cells[1];
                cells.BeginEdit(true);
                cells.EditingControl.Text = "7";
                cells.EndEdit();
                // The chart is read inside the window, before Edit closes it.
                chart_outputs = Sta.Find<ChartControl>(f).Series[0].Points.Select(p => p.Values[0]).ToList();
            });
            MATH_Table_2D.Breakpoint[] rows = table.Cast<MATH_Table_2D.Breakpoint>().ToArray();
            // The fourth source, 15, is raised to 20. Its output, 4, becomes 3, the same as the
            // third's.
            Assert.Equal(new double?[] { 0, 10, 20, 20 }, rows.Select(r => r.SRC));
            Assert.Equal(new double?[] { 1, 7, 3, 3 }, rows.Select(r => r.Output));
            Assert.Equal(new double[] { 1, 7, 3, 3 }, chart_outputs);
        }

        [Fact]
        public void Fewer_breakpoints_hide_the_rows_past_the_count()
        {
            List<object> table = new[] { 0.0, 10, 20, 30 }.Select((s, i) => (object)new MATH_Table_2D.Breakpoint { ID = i, SRC = s, Output = i + 1 }).ToList();
            int records = 0;
            Edit(table, f =>
            {
                Sta.Find<SpinEdit>(f).Value = 2;
                // The spin edit sets the breakpoint count to 2, so only two breakpoint columns are
                // left.
                records = Sta.Find<DataGridView>(f).ColumnCount;
            });
            Assert.Equal(2, records);
        }

        /// <summary>Shows the table in its editor, runs act on the window and closes it.</summary>
        static void Edit(List<object> table, System.Action<Form> act)
        {
            Sta.Run(() =>
            {
                XtraForm form = new XtraForm { Text = "Table" };
                form.Controls.Add(new TableEdit2D(table, form));
                // The form's title "Table" is how When_Shown finds it. Closing it ends ShowDialog,
                // and with it Sta.Run.
                Sta.When_Shown("Table", f => { act(f); f.Close(); });
                form.ShowDialog();
            });
        }
    }
}
