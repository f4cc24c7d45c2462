/*
 * Tests the lookup dialogs SC40B opens from its query menu and from the field captions.
 * Sheet.Choose queues the answer before the click that opens the dialog. It either selects given
 * rows and presses OK or, with no rows, presses Cancel. The tests then check the box texts, their
 * description labels, and the saved header.
 */
using System.Linq;
using System.Windows.Forms;

using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace Obdalin.Tests
{
    public class LookupTests
    {
        [Fact]
        public void QueryBySerialNumberBrowsesTheChosenHeaders()
        {
            Sheet.Rows(OpenTests.Headers);
            using (Sheet sheet = new Sheet())
            {
                // Choose with no rows cancels the query, and the form stays on S002.
                sheet.Click("下笔");
                Sheet.Choose();
                sheet.Menu("产品序号查询");
                Assert.Equal("S002", sheet.Box("txhEL_SNO").Text);

                // Choosing rows 0 and 2 limits browsing to those headers: the form moves to S001,
                // Next jumps to S003, and Prior comes back to S001.
                Sheet.Choose(0, 2);
                sheet.Menu("产品序号查询");
                Assert.Equal("S001", sheet.Box("txhEL_SNO").Text);
                Assert.Equal(2, sheet.Get<DataGridViews>("grdSC40D1").Rows.Count);
                sheet.Click("下笔");
                Assert.Equal("S003", sheet.Box("txhEL_SNO").Text);
                Assert.Equal(0, sheet.Get<DataGridViews>("grdSC40D1").Rows.Count);
                sheet.Click("上笔");
                Assert.Equal("S001", sheet.Box("txhEL_SNO").Text);
            }
        }

        /// <summary>
        /// Reads the label docked Fill inside the box, which shows the looked-up description. The
        /// caption label docked Left is the one ClickCaption clicks.
        /// </summary>
        private static string Display(InputTextBox box)
        {
            return box.Controls.OfType<Label>().Single(l => l.Dock == DockStyle.Fill).Text;
        }

        [Fact]
        public void FieldLookupsFillTheEditedHeader()
        {
            // Adds lookup rows to the seed data: two entries in mespb04h, two in mesel00h, an
            // extra sysenum row, and one in mesbo03h.
            Sheet.Rows(OpenTests.Headers.Concat(new string[]
            {
                "mespb04h|L1|一线", "mespb04h|L2|二线", "mesel00h|E2|螺母|M4|只|A", "mesel00h|A0|原料|X|kg|M",
                "sysenum|other|9|别的", "mesbo03h|R2|特殊途程",
            }).ToArray());
            using (Sheet sheet = new Sheet())
            {
                DataContainer header = sheet.Get<DataContainer>("dataSC40H");
                sheet.Click("修改");
                // Picks the second offered row, so the code becomes L2 and the description 二线.
                Sheet.Choose(1);
                Sheet.ClickCaption(sheet.Get<InputTextBox>("txhSC_PRNO"));
                Assert.Equal("L2", sheet.Box("txhSC_PRNO").Text);
                Assert.Equal("二线", Display(sheet.Get<InputTextBox>("txhSC_PRNO")));

                Sheet.Choose(1);
                Sheet.ClickCaption(sheet.Get<InputTextBox>("txhEL_NO"));
                Assert.Equal(2, Sheet.Listed);
                Assert.Equal("E2", sheet.Box("txhEL_NO").Text);
                // Choosing E2 fills txhR_EL_NO with its two text columns joined, "螺母" and "M4",
                // and the container's r_el_unit with "只".
                Assert.Equal("螺母M4", sheet.Box("txhR_EL_NO").Text);
                Assert.Equal("只", header["r_el_unit"]);

                Sheet.Choose(0);
                Sheet.ClickCaption(sheet.Get<InputTextBox>("txhBO_RUNO"));
                Assert.Equal("R2", sheet.Box("txhBO_RUNO").Text);
                Assert.Equal("特殊途程", Display(sheet.Get<InputTextBox>("txhBO_RUNO")));

                Sheet.Choose(0);
                // The status lookup offers two rows. Row 0 shows 已审核 and is saved as "1".
                Sheet.ClickCaption(sheet.Get<InputTextBox>("txhSC_FROZEN"));
                Assert.Equal(2, Sheet.Listed);
                Assert.Equal("已审核", Display(sheet.Get<InputTextBox>("txhSC_FROZEN")));

                sheet.Click("存档");
                ExchTable et = Clientlib.Query("select sc_prno, el_no, bo_runo, sc_frozen from messc40h where el_sno = 'S001'");
                // The saved row holds the chosen codes, not the displayed descriptions.
                Assert.Equal(new object[] { "L2", "E2", "R2", "1" }, et.Table.Rows[0].ItemArray);
            }
        }
    }
}
