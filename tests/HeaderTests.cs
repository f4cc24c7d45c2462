/*
 * Tests SC40B's header records: browsing, adding, editing, cancelling, deleting, and the status
 * label. Each test seeds the tables through Sheet.Rows and opens the form through Sheet. It then
 * checks what the form shows and reads back the database rows with Clientlib.Query. From the
 * assertions, the seeded headers include S001, S002 and S003.
 */
using System.Data;

using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace Obdalin.Tests
{
    public class HeaderTests
    {
        /// <summary>
        /// Returns the first header row with that serial number, or null when there is none, so
        /// tests can prove a row was never written or was deleted.
        /// </summary>
        private static DataRow Saved(string el_sno)
        {
            DataTable table = Clientlib.Query("select * from messc40h where el_sno = @p0", el_sno).Table;
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        [Fact]
        public void BrowseMovesByElSnoAndStopsAtTheEnds()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // The form opens on S001, and Prior there keeps it on S001, so browsing does not
                // move past the first header.
                sheet.Click("上笔");
                Assert.Equal("S001", sheet.Box("txhEL_SNO").Text);
                sheet.Click("下笔");
                Assert.Equal("S002", sheet.Box("txhEL_SNO").Text);
                // The routing grid reloads for each header: S002 has a step named 检验, and S003 has
                // none.
                Assert.Equal("检验", sheet.Get<DataGridViews>("grdSC40D1").Rows[0].Cells["op_name"].Value);
                // Two Next clicks from S002 both land on S003, the last header.
                sheet.Click("下笔");
                sheet.Click("下笔");
                Assert.Equal("S003", sheet.Box("txhEL_SNO").Text);
                Assert.Equal(0, sheet.Get<DataGridViews>("grdSC40D1").Rows.Count);
                sheet.Click("首笔");
                Assert.Equal("S001", sheet.Box("txhEL_SNO").Text);
                sheet.Click("末笔");
                Assert.Equal("S003", sheet.Box("txhEL_SNO").Text);
            }
        }

        [Fact]
        public void AddEditAndCancelAHeader()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // A new header starts with sc_frozen "2". Saving also fills sc_date with today's
                // date and sc_qty with 1, though neither was typed.
                sheet.Click("新增");
                Assert.Equal("2", sheet.Box("txhSC_FROZEN").Text);
                Assert.True(sheet.Get<FunButtons>("funButtons1").IsEdit);
                sheet.Box("txhEL_SNO").Text = "S009";
                sheet.Box("txhSC_ODNO").Text = "OD9";
                sheet.Click("存档");
                DataRow row = Saved("S009");
                Assert.Equal("OD9", row["sc_odno"]);
                Assert.Equal(APTime.DateYmd, row["sc_date"]);
                Assert.Equal("2", row["sc_frozen"]);
                Assert.Equal(1m, row["sc_qty"]);
                // After a save, the container is out of edit mode.
                Assert.Equal(TagEditMode.None, sheet.Get<DataContainer>("dataSC40H").DataEditMode);

                sheet.Click("修改");
                sheet.Box("txhSC_ODNO").Text = "OD10";
                sheet.Click("存档");
                Assert.Equal("OD10", Saved("S009")["sc_odno"]);
                // An edit keeps the row's guid, so saving updates the header instead of inserting
                // a second one.
                Assert.Equal(row["guid"], Saved("S009")["guid"]);

                sheet.Click("新增");
                sheet.Box("txhEL_SNO").Text = "S010";
                // Cancelling an unsaved insert writes nothing and returns the form to the header
                // that was current before, S009.
                sheet.Click("取消");
                Assert.Null(Saved("S010"));
                Assert.Equal("S009", sheet.Box("txhEL_SNO").Text);
                Assert.False(sheet.Get<FunButtons>("funButtons1").IsEdit);
            }
        }

        [Fact]
        public void DeleteRemovesTheHeaderAndReloadsUnlessTheServerRefuses()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // Deleting S001 also removes its messc40d1 steps, then reloads and shows S002.
                sheet.Click("删除");
                Assert.Null(Saved("S001"));
                Assert.Equal(0, Clientlib.Query("select * from messc40d1 where el_sno = 'S001'").Count);
                Assert.Equal("S002", sheet.Box("txhEL_SNO").Text);

                // S002 is removed straight from the database, so the form's delete acts on a row
                // that no longer exists, and the form stays on S002.
                Clientlib.Execute("delete from messc40h where el_sno = @p0", "S002");
                sheet.Click("删除");
                Assert.Equal("S002", sheet.Box("txhEL_SNO").Text);
            }
        }

        [Fact]
        public void StatusLabelShowsTheHeadersStatusText()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // The label text follows the current header's status, and changes when the form
                // moves to the next header.
                Assert.Equal("未审核", sheet.Get<Labels>("lblSure").LableText);
                sheet.Click("下笔");
                Assert.Equal("已审核", sheet.Get<Labels>("lblSure").LableText);
            }
        }

        [Fact]
        public void DeleteIsRefusedOnEveryTabButTheFirst()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // With the second tab selected, Delete leaves S001 in the database and on screen.
                sheet.Get<TabTControl>("tabTControl1").SelectedIndex = 1;
                sheet.Click("删除");
                Assert.NotNull(Saved("S001"));
                Assert.Equal("S001", sheet.Box("txhEL_SNO").Text);
            }
        }
    }
}
