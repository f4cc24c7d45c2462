/*
 * Tests SC40B's detail grids. The routing-step tab supports adding, editing and deleting rows in
 * messc40d1. The other tabs are read-only grids that reload with the current serial number. Rows
 * are seeded through Sheet.Rows, and results are read from the grids and by querying the database.
 */
using System.Windows.Forms;

using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace Obdalin.Tests
{
    public class StepTests
    {
        /// <summary>
        /// Returns the step name at that serial and sequence number, or null when no such row
        /// exists.
        /// </summary>
        private static string OpName(string el_sno, int seq_no)
        {
            ExchTable et = Clientlib.Query("select op_name from messc40d1 where el_sno = @p0 and seq_no = @p1", el_sno, seq_no);
            return et.Count == 0 ? null : et.Table.Rows[0][0].ToString();
        }

        [Fact]
        public void AddEditAndDeleteRoutingSteps()
        {
            // S001 starts with no steps. S002 has one step, number 5, which must survive the
            // deletes below.
            Sheet.Rows("messc40h|g1|S001|||||2|||1", "messc40h|g2|S002|||||2|||1", "messc40d1|d9|S002|5|包装");
            using (Sheet sheet = new Sheet())
            {
                DataGridView grid = sheet.Get<DataGridViews>("grdSC40D1");
                // Focusing the routing grid before clicking makes the toolbar's add, save and
                // delete act on its rows.
                sheet.Form.Activate();
                grid.Focus();
                Application.DoEvents();
                sheet.Click("新增");
                // A new step takes its el_sno from the current header.
                Assert.Equal("S001", grid.CurrentRow.Cells["el_sno"].Value);
                grid.CurrentRow.Cells["op_name"].Value = "切割";
                sheet.Click("存档");
                Assert.Equal(2, grid.Rows.Count);
                // The first save stores the step as number 1 and opens another new row numbered 2,
                // so adding continues until Cancel.
                Assert.Equal(2, grid.CurrentRow.Cells["seq_no"].Value);
                grid.CurrentRow.Cells["op_name"].Value = "组装";
                sheet.Click("存档");
                // Cancel after the second save ends adding without leaving an empty third row.
                sheet.Click("取消");
                Assert.Equal("切割", OpName("S001", 1));
                Assert.Equal("组装", OpName("S001", 2));
                Assert.Equal(2, grid.Rows.Count);

                grid.CurrentCell = grid.Rows[0].Cells["op_name"];
                sheet.Click("修改");
                grid.CurrentRow.Cells["op_name"].Value = "下料";
                sheet.Click("存档");
                sheet.Click("取消");
                Assert.Equal("下料", OpName("S001", 1));

                // Deleting the first step leaves one row in the grid.
                sheet.Click("删除");
                Assert.Null(OpName("S001", 1));
                Assert.Equal(1, grid.Rows.Count);
                // S001's steps are gone from the database, so the second delete changes nothing:
                // the grid keeps its row and S002's step remains.
                Clientlib.Execute("delete from messc40d1 where el_sno = @p0", "S001");
                sheet.Click("删除");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("包装", OpName("S002", 5));
            }
        }

        [Fact]
        public void ReadOnlyTabsShowTheRowsOfTheCurrentSerialNumber()
        {
            Sheet.Rows("messc40h|g1|S001|||||2|||1", "messc40h|g2|S002|||||2|||1",
                "messc40d2|S001|1|08:00", "messc40d2|S001|2|09:00", "messc40d2|S002|1|10:00",
                "messc40d3|S001|1|合格", "messc40d3|S002|1|不合格",
                "messc40d4|S002|E1|2", "messc40d4|S002|E2|3");
            using (Sheet sheet = new Sheet())
            {
                TabTControl tabs = sheet.Get<TabTControl>("tabTControl1");
                // Tab 1 shows only S001's two rows, with 08:00 first. Tab 2 shows S001's one
                // result, and tab 3 is empty until Next moves to S002, which has two rows.
                tabs.SelectedIndex = 1;
                Assert.Equal(2, sheet.Get<DataGridViews>("grdSC40D2").Rows.Count);
                Assert.Equal("08:00", sheet.Get<DataGridViews>("grdSC40D2").Rows[0].Cells["sw_time"].Value);
                tabs.SelectedIndex = 2;
                Assert.Equal("合格", sheet.Get<DataGridViews>("grdSC40D3").Rows[0].Cells["qc_result"].Value);
                Assert.Equal(1, sheet.Get<DataGridViews>("grdSC40D3").Rows.Count);
                tabs.SelectedIndex = 3;
                Assert.Equal(0, sheet.Get<DataGridViews>("grdSC40D4").Rows.Count);
                sheet.Click("下笔");
                Assert.Equal(2, sheet.Get<DataGridViews>("grdSC40D4").Rows.Count);
            }
        }
    }
}
