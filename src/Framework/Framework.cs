/*
 * Holds the shared enums and small helpers used by the forms. APTime gives today's date as a
 * fixed-format string. ExchTable wraps a DataTable, counting its rows and joining one column's
 * values. BaseForm carries two DataContainer properties for the form's header and detail data.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Obdalin.Controls;

namespace Obdalin.Framework
{
    public enum TagDBMoveMethod { First, Prior, Next, Last, DataSet }

    public enum TagEditMode { None, Insert, Edit }

    public enum TagDataType { String, DateTime, Enum }

    public enum TagSelectMode { None, DataCaption }

    public enum TagAlignment { LEFT, CENTER, RIGHT }

    public enum TagContainerType { Panel, DataGridView }

    public class APTime
    {
        public static string DateYmd
        {
            // The invariant culture keeps the slashes as written whatever the machine's locale is,
            // so stored dates compare equal to this string.
            get { return DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture); }
        }
    }

    /// <summary>
    /// The table passed between the forms and the client library.
    /// </summary>
    public class ExchTable
    {
        public ExchTable(DataTable table)
        {
            this.Table = table;
        }

        public DataTable Table { get; private set; }

        public int Count
        {
            get { return this.Table.Rows.Count; }
        }

        /// <summary>
        /// Values are joined in row order. For example, rows holding A, B and C give "A,B,C", and
        /// an empty table gives an empty string.
        /// </summary>
        public string ValueList(string column)
        {
            string[] values = new string[this.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = this.Table.Rows[i][column].ToString();
            }
            return string.Join(",", values);
        }
    }

    public class BaseForm : Form
    {
        public DataContainer SelectDataConH { get; set; }

        public DataContainer SelectDataConD { get; set; }
    }
}
