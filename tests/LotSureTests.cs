/*
 * Tests the frmLotSure dialog. Because ShowDialog blocks, each test first queues its actions with
 * Sheet.Answer, which runs them once the modal dialog is open. It then checks the DialogResult and
 * the DataSure container's values.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Obdalin.Controls;
using Obdalin.Forms;
using Obdalin.Framework;
using Xunit;

namespace Obdalin.Tests
{
    public class LotSureTests
    {
        /// <summary>
        /// Finds the InputTextBox in DataSure bound to the given column and returns the TextBox
        /// inside it.
        /// </summary>
        private static TextBox Box(Form dialog, string column)
        {
            return Sheet.Box(((frmLotSure)dialog).DataSure.Controls.OfType<InputTextBox>().Single(b => b.DataColumnName == column));
        }

        [Fact]
        public void OpensPrefilledAndF10ConfirmsWhatWasTyped()
        {
            string[] shown = null;
            // The second and third arguments prefill both the low and high bounds: OD1 for sc_odno
            // and L1 for sc_prno. sc_date starts as today's date.
            frmLotSure sure = new frmLotSure("P1", "OD1", "L1");
            Sheet.Answer(dialog =>
            {
                shown = new string[] { "sc_odnol", "sc_odnoh", "sc_prnol", "sc_prnoh", "sc_date" }.Select(c => Box(dialog, c).Text).ToArray();
                Box(dialog, "sc_odnoh").Text = "OD5";
                Sheet.Press(Box(dialog, "sc_odnoh"), Keys.F10);
            });
            Assert.Equal(DialogResult.OK, sure.ShowDialog());
            Assert.Equal(new string[] { "OD1", "OD1", "L1", "L1", APTime.DateYmd }, shown);
            // F10 keeps what was typed: only the high work-order bound changes to OD5.
            Assert.Equal("OD5", sure.DataSure["sc_odnoh"]);
            Assert.Equal("OD1", sure.DataSure["sc_odnol"]);
        }

        [Fact]
        public void AnEmptyWorkOrderBoundIsRefusedAndEscCancels()
        {
            string message = null;
            TagEditMode mode = TagEditMode.None;
            frmLotSure sure = new frmLotSure("P1", "OD1", "L1");
            Sheet.Answer(dialog =>
            {
                Box(dialog, "sc_odnol").Text = "";
                // This inner answer is queued before F10 so that it catches the message box F10
                // opens. It reads the message from the box's private string fields and closes it.
                Sheet.Answer(box =>
                {
                    // Mono's message box draws its text itself and keeps it in a field.
                    message = string.Concat(box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                    box.Close();
                });
                Sheet.Press(Box(dialog, "sc_odnol"), Keys.F10);
                // After the refusal, DataSure is still in Edit mode, and Escape then closes the
                // dialog with Cancel.
                mode = ((frmLotSure)dialog).DataSure.DataEditMode;
                Sheet.Press(Box(dialog, "sc_odnol"), Keys.Escape);
            });
            Assert.Equal(DialogResult.Cancel, sure.ShowDialog());
            Assert.Contains("请输入工单号吗!", message);
            Assert.Equal(TagEditMode.Edit, mode);
        }
    }
}
