/*
 * Shows a modal pick list built from a SQL query and returns the picked rows as an ExchTable. The
 * query runs once through Clientlib.Query, and a read-only, full-row-select grid is bound to the
 * result. Closing with OK or a double-click copies every selected grid row into an empty clone of
 * the result, so the returned table always has the query's columns.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public static partial class Client
    {
        /// <summary>
        /// Modal lookup of sql ordered by orderKey, its columns captioned and sized from the comma
        /// lists title and widths. Returns the rows chosen with OK or a double-click; Cancel gives none.
        /// </summary>
        public static ExchTable OpenWin(string title, string widths, string sql, string orderKey, params object[] values)
        {
            // orderKey is joined into the SQL text; only values are bound as @p parameters.
            DataTable table = Clientlib.Query(sql + " order by " + orderKey, values).Table;
            // Clone copies the columns but not the rows, so Cancel returns an empty table rather
            // than null.
            DataTable chosen = table.Clone();
            string[] captions = title.Split(',');
            string[] sizes = widths.Split(',');
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.AutoGenerateColumns = false;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DataPropertyName = table.Columns[i].ColumnName;
                    // Captions and widths match columns by position; for example, "代号,名称" with
                    // "60,120" gives column 0 the caption 代号 and width 60. Columns beyond either
                    // list get the column name or width 100.
                    column.HeaderText = i < captions.Length ? captions[i] : table.Columns[i].ColumnName;
                    // int.Parse throws when a width entry is not a whole number, for example an
                    // empty entry.
                    column.Width = i < sizes.Length ? int.Parse(sizes[i]) : 100;
                    grid.Columns.Add(column);
                }
                grid.DataSource = table;
                // A double-click closes the dialog as OK, keeping whatever rows are selected at
                // that moment.
                grid.CellDoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                Button ok = new Button();
                ok.Text = "确定";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                Button cancel = new Button();
                cancel.Text = "取消";
                cancel.Dock = DockStyle.Bottom;
                cancel.DialogResult = DialogResult.Cancel;
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // The whole comma list in title also becomes the window caption.
                form.Text = title;
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (row.Selected)
                        {
                            // ImportRow copies the row into chosen, so the result does not depend
                            // on the grid or the form, which is disposed on return.
                            chosen.ImportRow(((DataRowView)row.DataBoundItem).Row);
                        }
                    }
                }
            }
            return new ExchTable(chosen);
        }
    }
}
