using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obdalin.Tests
{
    /// <summary>
    /// SC40B as the program opens it, on the test database, with a user's hands: the toolbar,
    /// the boxes, the keys, and the answers to the dialogs it opens.
    /// </summary>
    public class Sheet : IDisposable
    {
        public SC40B Form;

        static Sheet()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        /// <summary>
        /// Empties the tables and writes the given rows: "table|value|value..." (an empty value is
        /// null, a number goes in as a number).
        /// </summary>
        public static void Rows(params string[] rows)
        {
            Clientlib.Execute("truncate messc40h, messc40d1, messc40d2, messc40d3, messc40d4, mespb04h, mesbo03h, mesel00h, sysenum");
            foreach (string row in rows)
            {
                string[] parts = row.Split('|');
                int number;
                object[] values = parts.Skip(1).Select(v => v == "" ? null : int.TryParse(v, out number) ? number : (object)v).ToArray();
                string places = string.Join(",", values.Select((v, i) => "@p" + i));
                Clientlib.Execute("insert into " + parts[0] + " values (" + places + ")", values);
            }
        }

        public Sheet(string guid = null)
        {
            this.Form = guid == null ? new SC40B() : new SC40B(guid);
            this.Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(SC40B).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
        }

        public static TextBox Box(InputTextBox box)
        {
            return box.Controls.OfType<TextBox>().Single();
        }

        public TextBox Box(string name)
        {
            return Box(this.Get<InputTextBox>(name));
        }

        public void Click(string caption)
        {
            ToolStrip strip = this.Get<FunButtons>("funButtons1").Controls.OfType<ToolStrip>().Single();
            strip.Items.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        public void Menu(string caption)
        {
            ToolStrip strip = this.Get<FunButtons>("funButtons1").Controls.OfType<ToolStrip>().Single();
            ToolStripDropDownButton query = strip.Items.OfType<ToolStripDropDownButton>().Single();
            query.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        public static void ClickCaption(InputTextBox box)
        {
            Label caption = box.Controls.OfType<Label>().Single(l => l.Dock == DockStyle.Left);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caption, new object[] { EventArgs.Empty });
        }

        public static void Press(Control control, Keys key)
        {
            Message msg = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            control.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Acts on the next modal dialog once it is open.
        /// </summary>
        public static void Answer(Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next lookup: chooses these rows and OK, or with none, Cancel. Listed is
        /// the number of rows it offered.
        /// </summary>
        public static void Choose(params int[] rows)
        {
            Answer(dialog =>
            {
                DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
                Listed = grid.Rows.Count;
                grid.ClearSelection();
                foreach (int row in rows)
                {
                    grid.Rows[row].Selected = true;
                }
                (rows.Length > 0 ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            });
        }

        public static int Listed;

        public void Dispose()
        {
            this.Form.Close();
            this.Form.Dispose();
        }
    }
}
