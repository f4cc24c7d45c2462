/*
 * Holds small WinForms subclasses used by the screens. Labels maps the framework's TagAlignment
 * onto Label alignment. DataGridViews registers itself with a component container. TabTControl
 * hands a tab's data block to the owning BaseForm as its detail block and loads that block's first
 * row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class Labels : Label
    {
        private TagAlignment _textAlign;

        public string LableText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string DataColumnName { get; set; }

        /// <summary>
        /// This hides Label.TextAlign. LEFT and CENTER map to their middle alignments; any other
        /// value becomes MiddleRight.
        /// </summary>
        public new TagAlignment TextAlign
        {
            get { return this._textAlign; }
            set
            {
                this._textAlign = value;
                base.TextAlign = value == TagAlignment.LEFT ? ContentAlignment.MiddleLeft
                    : value == TagAlignment.CENTER ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            }
        }
    }

    public class DataGridViews : DataGridView
    {
        public DataGridViews(IContainer container)
        {
            // Registering with the container ties the grid to that container's lifetime.
            container.Add(this);
        }
    }

    /// <summary>
    /// On a tab change the page's DataContainer becomes the form's SelectDataConD and is loaded.
    /// </summary>
    public class TabTControl : TabControl
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            BaseForm form = this.FindForm() as BaseForm;
            // Only DataContainers placed directly on the tab page are found; the first one is
            // used.
            DataContainer container = this.SelectedTab == null ? null : this.SelectedTab.Controls.OfType<DataContainer>().FirstOrDefault();
            if (form != null && container != null)
            {
                form.SelectDataConD = container;
                // The new detail block is reloaded from its first row on each tab change.
                container.DBMove(TagDBMoveMethod.First);
            }
        }
    }
}
