using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;

using Npgsql;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    /// <summary>
    /// Talks to the database named "mes" in the application's configuration.
    /// Values go in as parameters @p0, @p1, ...; only table and column names are joined into SQL.
    /// </summary>
    public class Clientlib
    {
        private static NpgsqlCommand Command(NpgsqlConnection con, string sql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, con);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static NpgsqlConnection Open()
        {
            NpgsqlConnection con = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["mes"].ConnectionString);
            con.Open();
            return con;
        }

        public static ExchTable Query(string sql, params object[] values)
        {
            using (NpgsqlConnection con = Open())
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Command(con, sql, values)))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return new ExchTable(table);
            }
        }

        public static int Execute(string sql, params object[] values)
        {
            using (NpgsqlConnection con = Open())
            {
                return Command(con, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The next number of column over the rows of table whose keyColumn is keyValue.
        /// </summary>
        public static int NoSEQ(string column, string table, string keyColumn, string keyValue)
        {
            ExchTable et = Query("select coalesce(max(" + column + "), 0) + 1 from " + table + " where " + keyColumn + " = @p0", keyValue);
            return Convert.ToInt32(et.Table.Rows[0][0]);
        }

        /// <summary>
        /// Writes the row a container packed into table: an added row is inserted with a new guid,
        /// any other is updated by its guid. Only the table's own columns are written.
        /// Returns the row's guid, null when no row was written.
        /// </summary>
        public static string SaveRow(string table, ExchTable et)
        {
            DataRow row = et.Table.Rows[0];
            bool insert = row.RowState == DataRowState.Added;
            string guid = insert ? Guid.NewGuid().ToString() : row["guid"].ToString();
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (DataColumn column in Query("select * from " + table + " where false").Table.Columns)
            {
                if (column.ColumnName != "guid" && et.Table.Columns.Contains(column.ColumnName))
                {
                    names.Add(column.ColumnName);
                    values.Add(row[column.ColumnName]);
                }
            }
            values.Add(guid);
            string sql;
            if (insert)
            {
                sql = "insert into " + table + " (" + string.Join(",", names) + ",guid) values (@p0";
                for (int i = 1; i < values.Count; i++)
                {
                    sql += ",@p" + i;
                }
                sql += ")";
            }
            else
            {
                for (int i = 0; i < names.Count; i++)
                {
                    names[i] += " = @p" + i;
                }
                sql = "update " + table + " set " + string.Join(",", names) + " where guid = @p" + names.Count;
            }
            return Execute(sql, values.ToArray()) > 0 ? guid : null;
        }
    }
}
