/*
 * Builds the toolbar from a FunbarRange, in which a character mask picks the buttons and a menu
 * string fills the 查询 drop-down. A button click is first offered to ButtonClick handlers. Unless a
 * handler sets ClickOK, the click then goes to the BaseForm's blocks: moves always go to
 * SelectDataConH, and edit actions go to the detail block if it holds the focus, otherwise to the
 * header block. After each routed click, IsEdit follows the target's edit mode, so only 存档 and 取消
 * stay enabled while editing.
 */
using System;
using System.Windows.Forms;

using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// Each value is its position in the FunbarRange mask.
    /// </summary>
    public enum FunButtonsEventType
    {
        /// <summary>
        /// The numbers also index Captions. First to Last are turned into a TagDBMoveMethod by
        /// subtracting First, giving 0 to 3.
        /// </summary>
        Insert = 0, Edit = 1, Delete = 2, Save = 3, Cancel = 4, Query = 5,
        Review = 8, Close = 10, First = 12, Prior = 13, Next = 14, Last = 15
    }

    public class FunbarRange
    {
        /// <param name="mask">'1' shows the button at that position, '0' hides it.</param>
        /// <param name="menus">"key,caption,enabled;..." dropping from 查询.</param>
        public FunbarRange(string name, string mask, string rights, string extra, string menus)
        {
            // Only mask and menus are kept; name, rights and extra are not stored.
            this.Mask = mask;
            this.Menus = menus;
        }

        public string Mask { get; private set; }

        public string Menus { get; private set; }
    }

    /// <summary>
    /// The toolbar. A click raises ButtonClick; unless ClickOK, moves go to the form's
    /// SelectDataConH and the rest to the container holding the focus.
    /// </summary>
    public class FunButtons : UserControl
    {
        /// <summary>
        /// The empty captions fill positions 6, 7, 9 and 11, which have no button.
        /// </summary>
        private static readonly string[] Captions = { "新增", "修改", "删除", "存档", "取消", "查询", "", "", "审核", "", "结案", "", "首笔", "上笔", "下笔", "末笔" };
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripLabel captionLabel = new ToolStripLabel();
        private FunbarRange _editFunButton;
        private bool _isEdit;

        public event FunButtonsEventHangler ButtonClick;
        public event FunMenusEventHangler MenuQueryClick;

        public FunButtons()
        {
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.captionLabel.Alignment = ToolStripItemAlignment.Right;
            this.Controls.Add(this.toolStrip);
        }

        public string Caption
        {
            get { return this.captionLabel.Text; }
            set { this.captionLabel.Text = value; }
        }

        public FunbarRange EditFunButton
        {
            get { return this._editFunButton; }
            set
            {
                this._editFunButton = value;
                this.toolStrip.Items.Clear();
                foreach (FunButtonsEventType type in Enum.GetValues(typeof(FunButtonsEventType)))
                {
                    // Enum values are visited by number. For example, mask "1111110010" shows
                    // Insert to Query and Review, while Close (10) is past the mask's end and is
                    // skipped.
                    if ((int)type >= value.Mask.Length || value.Mask[(int)type] != '1') continue;
                    ToolStripItem item = type == FunButtonsEventType.Query ? new ToolStripDropDownButton() : (ToolStripItem)new ToolStripButton();
                    item.Text = Captions[(int)type];
                    item.Tag = type;
                    item.Click += new EventHandler(item_Click);
                    this.toolStrip.Items.Add(item);
                    if (type == FunButtonsEventType.Query)
                    {
                        foreach (string menu in value.Menus.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] parts = menu.Split(',');
                            // Each menu entry needs at least three comma parts. For example,
                            // "k1,按日期,true" becomes an enabled item 按日期 tagged k1. bool.Parse
                            // throws on anything other than true or false.
                            ToolStripMenuItem menuItem = new ToolStripMenuItem(parts[1]);
                            menuItem.Tag = parts[0];
                            menuItem.Enabled = bool.Parse(parts[2]);
                            menuItem.Click += new EventHandler(menuItem_Click);
                            ((ToolStripDropDownButton)item).DropDownItems.Add(menuItem);
                        }
                    }
                }
                // The caption label is added last and aligned right; its null Tag keeps IsEdit
                // from touching it.
                this.toolStrip.Items.Add(this.captionLabel);
                // Applying IsEdit again sets the enabled state of the newly built buttons.
                this.IsEdit = this._isEdit;
            }
        }

        /// <summary>
        /// While true only 存档 and 取消 are enabled.
        /// </summary>
        public bool IsEdit
        {
            get { return this._isEdit; }
            set
            {
                this._isEdit = value;
                foreach (ToolStripItem item in this.toolStrip.Items)
                {
                    if (item.Tag is FunButtonsEventType)
                    {
                        FunButtonsEventType type = (FunButtonsEventType)item.Tag;
                        // Save and Cancel are enabled only when value is true; every other button
                        // is enabled only when it is false.
                        item.Enabled = (type == FunButtonsEventType.Save || type == FunButtonsEventType.Cancel) == value;
                    }
                }
            }
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            if (this.MenuQueryClick != null)
            {
                this.MenuQueryClick(this, new FunMenusEventArgs((string)((ToolStripItem)sender).Tag));
            }
        }

        void item_Click(object sender, EventArgs e)
        {
            FunButtonsEventArgs args = new FunButtonsEventArgs((FunButtonsEventType)((ToolStripItem)sender).Tag);
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, args);
            }
            BaseForm form = this.FindForm() as BaseForm;
            if (args.ClickOK || form == null)
            {
                return;
            }
            // The detail block is used only while it contains the focus; otherwise the header
            // block is used.
            DataContainer target = form.SelectDataConD != null && form.SelectDataConD.ContainsFocus ? form.SelectDataConD : form.SelectDataConH;
            switch (args.EventType)
            {
                case FunButtonsEventType.Insert:
                    target.PreInsert();
                    break;
                case FunButtonsEventType.Edit:
                    target.PreUpdate();
                    break;
                case FunButtonsEventType.Delete:
                    target.DoDelete();
                    break;
                case FunButtonsEventType.Save:
                    target.DoSave();
                    break;
                case FunButtonsEventType.Cancel:
                    target.DoCancel();
                    break;
                case FunButtonsEventType.First:
                case FunButtonsEventType.Prior:
                case FunButtonsEventType.Next:
                case FunButtonsEventType.Last:
                    target = form.SelectDataConH;
                    target.DBMove((TagDBMoveMethod)(args.EventType - FunButtonsEventType.First));
                    break;
            }
            // The toolbar follows the target's mode. For example, after Insert the target is in
            // Insert mode, so only 存档 and 取消 remain enabled.
            this.IsEdit = target.DataEditMode != TagEditMode.None;
        }
    }
}
