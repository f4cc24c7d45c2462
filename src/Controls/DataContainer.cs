/*
 * Binds one table to a panel of InputTextBox controls and any DataGridViews grids, all sharing one
 * BindingSource, so the boxes and grids follow the same current row. Loading, saving, cancelling
 * and deleting are raised as events that the form's handlers carry out; the block itself only
 * keeps its local DataTable, the row position and the edit mode. Edits go through a fixed
 * sequence. PreInsert or PreUpdate leaves read-only mode. WriteRow or PackRow copies the box text
 * into the row. DataSave, or its ExchTable overload taking back the server's row, accepts the
 * changes. DoCancel instead rejects them. DBMove is refused while a block is in an edit mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// The data-bound block: its InputTextBox children show the current row, its DataGridViews
    /// child (ContainerType = DataGridView) shows the whole table.
    /// </summary>
    public class DataContainer : Panel
    {
        /// <summary>
        /// The single BindingSource is what keeps the box row and the grid selection on the same
        /// position.
        /// </summary>
        private BindingSource _source = new BindingSource();
        private ExchTable _exchTable;
        /// <summary>
        /// Remembers the last load request so ReLoad can repeat it. Before any load, it repeats a
        /// First load with an empty key.
        /// </summary>
        private LoadBlockEventArgs _lastLoad = new LoadBlockEventArgs(TagDBMoveMethod.First, "");

        public event LoadBlockEventHandler LoadBlock;
        public event SaveRowEventHandler SaveRow;
        public event CancelEditEventHandler CancelEdit;
        public event BeforeActionEventHandler BeforeAction;
        public event BeforeDataDeleteEventHandler BeforeDataDelete;
        public event AfterDataDeleteEventHandler AfterDataDelete;
        public event BrowerChangeEventHandler BrowerChange;

        public TagContainerType ContainerType { get; set; }

        public bool SecurityBrow { get; set; }

        public TagEditMode DataEditMode { get; private set; }

        public ExchTable ExchTable
        {
            get { return this._exchTable; }
            set
            {
                this._exchTable = value;
                // A null value fails here, because the setter reads value.Table.
                this._source.DataSource = value.Table;
                foreach (DataGridViews grid in this.Grids())
                {
                    // The grid shows a new table only when it is bound again.
                    grid.DataSource = null;
                    grid.DataSource = this._source;
                }
                // Each new table starts on its first row, and the boxes are refreshed to show it.
                this._source.Position = 0;
                this.ShowRow();
            }
        }

        public object this[string column]
        {
            get
            {
                // The getter returns DBNull when the table has no current row. The setter needs a
                // current row and a column that exists in the table.
                DataRow row = this.CurrentRow;
                return row == null ? DBNull.Value : row[column];
            }
            set
            {
                this.CurrentRow[column] = value;
                foreach (InputTextBox box in this.Boxes())
                {
                    // After the value is stored, every box bound to the column, as either its data
                    // or its display column, is redrawn.
                    if (box.DataColumnName == column || box.DisplayColumnName == column)
                    {
                        this.ShowBox(box, this.CurrentRow);
                    }
                }
            }
        }

        private DataRow CurrentRow
        {
            get { return this._source.Current == null ? null : ((DataRowView)this._source.Current).Row; }
        }

        private IEnumerable<InputTextBox> Boxes()
        {
            return this.Controls.OfType<InputTextBox>();
        }

        private IEnumerable<DataGridViews> Grids()
        {
            return this.Controls.OfType<DataGridViews>();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Returning true marks F10 and Escape as handled, so they are not passed on to the
                // form.
                case Keys.F10:
                    this.DoSave();
                    return true;
                case Keys.Escape:
                    this.DoCancel();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static string Text(DataRow row, string column)
        {
            // A null column name becomes "", which no table contains, so the box shows empty text.
            return row != null && row.Table.Columns.Contains(column ?? "") ? row[column].ToString() : "";
        }

        private void ShowBox(InputTextBox box, DataRow row)
        {
            box.textBox.Text = Text(row, box.DataColumnName);
            box.displayLabel.Text = Text(row, box.DisplayColumnName);
        }

        private void ShowRow()
        {
            foreach (InputTextBox box in this.Boxes())
            {
                this.ShowBox(box, this.CurrentRow);
            }
            if (this.BrowerChange != null)
            {
                this.BrowerChange(this, new BrowerChangeEventArgs());
            }
        }

        private void SetMode(TagEditMode mode)
        {
            this.DataEditMode = mode;
            foreach (InputTextBox box in this.Boxes())
            {
                // Boxes and grids become editable together in any mode other than None.
                box.textBox.ReadOnly = mode == TagEditMode.None;
            }
            foreach (DataGridViews grid in this.Grids())
            {
                grid.ReadOnly = mode == TagEditMode.None;
            }
        }

        private void RaiseLoad(LoadBlockEventArgs e)
        {
            // The request is stored even when no LoadBlock handler is attached.
            this._lastLoad = e;
            if (this.LoadBlock != null)
            {
                this.LoadBlock(this, e);
            }
        }

        private void RaiseBeforeAction()
        {
            if (this.BeforeAction != null)
            {
                this.BeforeAction(this, new BeforeActionEventArgs());
            }
        }

        /// <summary>
        /// Requests are ignored while in Insert or Edit mode, which keeps a pending row from being
        /// replaced.
        /// </summary>
        public void DBMove(TagDBMoveMethod method)
        {
            if (this.DataEditMode != TagEditMode.None)
            {
                return;
            }
            string key = "";
            if (method == TagDBMoveMethod.Next || method == TagDBMoveMethod.Prior)
            {
                // In a Panel block, a Next or Prior move stays inside the loaded rows when it can.
                // For example, from position 2 of 5 rows, Next moves to 3 without any load. From
                // position 4, Next falls through to a load.
                int position = this._source.Position + (method == TagDBMoveMethod.Next ? 1 : -1);
                if (this.ContainerType == TagContainerType.Panel && position >= 0 && position < this._source.Count)
                {
                    this._source.Position = position;
                    this.ShowRow();
                    BaseForm form = this.FindForm() as BaseForm;
                    if (form != null && form.SelectDataConH == this)
                    {
                        // Moving the header row resets the detail block to its first row. This
                        // assumes the form has a SelectDataConD whenever this block is
                        // SelectDataConH.
                        form.SelectDataConD.DBMove(TagDBMoveMethod.First);
                    }
                    return;
                }
                DataRow row = this.CurrentRow;
                if (row != null && row.Table.PrimaryKey.Length > 0)
                {
                    // For Next or Prior, the key is the current row's first primary-key value,
                    // such as el_sno, so the handler can fetch the neighbouring row. Other methods
                    // send an empty key.
                    key = row[row.Table.PrimaryKey[0]].ToString();
                }
            }
            this.RaiseLoad(new LoadBlockEventArgs(method, key));
        }

        public string DBMoveKeys(LoadBlockEventArgs e)
        {
            return e.Key;
        }

        public void ReLoad()
        {
            this.RaiseLoad(this._lastLoad);
        }

        public void CreateDataSource(string columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns.Split(','))
            {
                // Only the first word of each entry becomes a column name, and every column is a
                // string. For example, "el_sno varchar, qty" gives the columns el_sno and qty.
                table.Columns.Add(column.Trim().Split(' ')[0], typeof(string));
            }
            this.ExchTable = new ExchTable(table);
        }

        public void PreInsert()
        {
            DataTable table = this._exchTable.Table;
            // The new row has RowState Added, which Clientlib.SaveRow later turns into an insert.
            table.Rows.Add(table.NewRow());
            this._source.Position = this._source.Count - 1;
            foreach (DataGridViews grid in this.Grids())
            {
                // The grid does not follow a first row added to an empty table by itself.
                grid.CurrentCell = grid.Rows[this._source.Position].Cells[0];
            }
            this.SetMode(TagEditMode.Insert);
            this.ShowRow();
            this.RaiseBeforeAction();
        }

        public void PreUpdate()
        {
            if (this.CurrentRow != null)
            {
                this.SetMode(TagEditMode.Edit);
                this.RaiseBeforeAction();
            }
        }

        private DataRow WriteRow()
        {
            foreach (DataGridViews grid in this.Grids())
            {
                // The grids are committed before the BindingSource, so cell edits reach the row
                // before the box text is written.
                grid.EndEdit();
            }
            this._source.EndEdit();
            DataRow row = this.CurrentRow;
            foreach (InputTextBox box in this.Boxes())
            {
                if (row.Table.Columns.Contains(box.DataColumnName))
                {
                    // Only columns bound to a box are overwritten, and an empty text box stores
                    // DBNull rather than "".
                    row[box.DataColumnName] = box.textBox.Text == "" ? (object)DBNull.Value : box.textBox.Text;
                }
            }
            return row;
        }

        /// <summary>
        /// Writes what was typed into the current row and returns that row alone, its row state kept.
        /// </summary>
        public ExchTable PackRow()
        {
            DataRow row = this.WriteRow();
            // Clone and ImportRow keep the row's Added or Modified state, which Clientlib.SaveRow
            // uses to choose between insert and update.
            DataTable table = row.Table.Clone();
            table.ImportRow(row);
            return new ExchTable(table);
        }

        public void DataSave()
        {
            // The row is accepted locally without any server result, so later reads show only what
            // was typed.
            this.WriteRow().AcceptChanges();
            this.SetMode(TagEditMode.None);
        }

        /// <summary>
        /// Takes the saved row's columns (as the server wrote them) into the current row.
        /// </summary>
        public void DataSave(ExchTable et)
        {
            DataRow row = this.CurrentRow;
            foreach (DataColumn column in et.Table.Columns)
            {
                // Columns the server returns that this table lacks are ignored. Only the first
                // returned row is read.
                if (row.Table.Columns.Contains(column.ColumnName))
                {
                    row[column.ColumnName] = et.Table.Rows[0][column];
                }
            }
            // Accepting here means a later DoCancel, which calls RejectChanges, cannot undo the
            // saved values.
            row.AcceptChanges();
            this.SetMode(TagEditMode.None);
            this.ShowRow();
        }

        public void DoSave()
        {
            // Saving happens only in SaveRow handlers; with none attached, F10 and 存档 do nothing.
            if (this.SaveRow != null)
            {
                this.SaveRow(this, new SaveRowEventArgs());
            }
        }

        public void DoCancel()
        {
            if (this.CancelEdit != null)
            {
                this.CancelEdit(this, new CancelEditEventArgs());
            }
            this._source.CancelEdit();
            // RejectChanges undoes every uncommitted change in the whole table, not just the
            // current row. Rows added since the last accept are removed.
            this._exchTable.Table.RejectChanges();
            this.SetMode(TagEditMode.None);
            this.ShowRow();
        }

        public void DoDelete()
        {
            BeforeDataDeleteEventArgs e = new BeforeDataDeleteEventArgs();
            if (this.BeforeDataDelete != null)
            {
                this.BeforeDataDelete(this, e);
            }
            // A handler can set CalcelDelete to stop the delete.
            if (e.CalcelDelete)
            {
                return;
            }
            // Rows.Remove detaches the row from the local table only. No server delete happens
            // here, and a later RejectChanges does not bring the row back.
            this._exchTable.Table.Rows.Remove(this.CurrentRow);
            this.ShowRow();
            if (this.AfterDataDelete != null)
            {
                this.AfterDataDelete(this, new AfterDataDeleteEventArgs());
            }
        }

        /// <summary>
        /// The status text of the current row: the display column of the block's Enum box.
        /// </summary>
        public string SureString()
        {
            // Only the first Enum box in control order is used; with none, "" is returned.
            foreach (InputTextBox box in this.Boxes())
            {
                if (box.DataType == TagDataType.Enum)
                {
                    return Text(this.CurrentRow, box.DisplayColumnName);
                }
            }
            return "";
        }
    }
}
