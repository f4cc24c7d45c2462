/*
 * One labelled field of a DataContainer, made of a caption label, a text box and an optional
 * display label. The parent container writes the text box and display label directly through the
 * internal fields and reads the column names to bind them. Clicking the caption, when SelectMode
 * is DataCaption and the parent block is editing, opens Client.OpenWin. The first chosen row then
 * goes through the container's indexer, which updates the row and redraws the affected boxes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// Caption, text box and display text of one column of its DataContainer. With
    /// SelectMode = DataCaption a click on the caption opens a lookup while the block is edited.
    /// </summary>
    public class InputTextBox : UserControl
    {
        private Label captionLabel = new Label();
        /// <summary>
        /// These are internal so DataContainer can fill them from the current row and toggle
        /// ReadOnly.
        /// </summary>
        internal TextBox textBox = new TextBox();
        internal Label displayLabel = new Label();
        private string _displayColumnName;

        public InputTextBox()
        {
            this.captionLabel.Dock = DockStyle.Left;
            this.captionLabel.Width = 64;
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.captionLabel.Click += new EventHandler(captionLabel_Click);
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Width = 90;
            // The box starts read-only; DataContainer.SetMode unlocks it when editing starts.
            this.textBox.ReadOnly = true;
            this.displayLabel.Dock = DockStyle.Fill;
            this.displayLabel.Visible = false;
            this.displayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.displayLabel);
            this.Controls.Add(this.textBox);
            // Docking runs from the last-added control back, so the caption takes the left edge
            // first, then the text box, and the display label fills the rest.
            this.Controls.Add(this.captionLabel);
        }

        public string DataCaption
        {
            get { return this.captionLabel.Text; }
            set { this.captionLabel.Text = value; }
        }

        public string DataColumnName { get; set; }

        public string DisplayColumnName
        {
            get { return this._displayColumnName; }
            set
            {
                this._displayColumnName = value;
                this.displayLabel.Visible = !string.IsNullOrEmpty(value);
                // With a display column, the text box keeps its 90-pixel width at the left and the
                // label takes the remaining space; without one, the text box fills it.
                this.textBox.Dock = string.IsNullOrEmpty(value) ? DockStyle.Fill : DockStyle.Left;
            }
        }

        public TagDataType DataType { get; set; }

        public TagSelectMode SelectMode { get; set; }

        public string DataText { get; set; }

        public string Expression { get; set; }

        public NumberFormatInfo FormatInt { get; set; }

        public NumberFormatInfo FormatNumber { get; set; }

        public object FormatValue { get; set; }

        public string WinTitle { get; set; }

        public string WinColumnWidth { get; set; }

        public string WinSelectSource { get; set; }

        public string WinOrderKey { get; set; }

        public string WinSelectVal { get; set; }

        void captionLabel_Click(object sender, EventArgs e)
        {
            DataContainer container = this.Parent as DataContainer;
            // The lookup opens only when the caption is enabled for it and the parent block is in
            // Insert or Edit mode.
            if (this.SelectMode != TagSelectMode.DataCaption || container == null || container.DataEditMode == TagEditMode.None)
            {
                return;
            }
            ExchTable et;
            if (this.DataType == TagDataType.Enum)
            {
                // For Enum boxes, WinOrderKey supplies the sysenum key bound to @p0, and the list
                // is always ordered by enm_value.
                et = Client.OpenWin("代号,名称", "60,120", "select enm_value,enm_text from sysenum where enm_key = @p0", "enm_value", this.WinOrderKey);
            }
            else
            {
                et = Client.OpenWin(this.WinTitle, this.WinColumnWidth, this.WinSelectSource, this.WinOrderKey);
            }
            // If nothing is chosen, or the dialog is cancelled, the row is left unchanged.
            if (et.Count <= 0) return;
            // The lookup's columns fill, in order, the columns named by WinSelectVal, or else the
            // box's own column and its display column.
            string[] names = string.IsNullOrEmpty(this.WinSelectVal)
                ? new string[] { this.DataColumnName, this.DisplayColumnName }
                : this.WinSelectVal.Split(',');
            // Only the first chosen row is used. Names and lookup columns pair up by position, and
            // the shorter list decides how many are copied. For example, WinSelectVal
            // "el_no,,el_unit" over lookup columns (el_no, el_name, el_unit) sets el_no and
            // el_unit and skips el_name.
            for (int i = 0; i < names.Length && i < et.Table.Columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(names[i]))
                {
                    // Writing through the container's indexer also redraws every box bound to that
                    // column.
                    container[names[i]] = et.Table.Rows[0][i];
                }
            }
        }
    }
}
