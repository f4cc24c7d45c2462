/*
 * Loads and saves the product routing sheet data through Clientlib's static query helpers, exposed
 * through one shared Instance. Header reads all go through Header, which adds lookup columns to
 * messc40h rows and keys the result on el_sno. GetDataH turns a move request into a single-row or
 * keyed read. The save methods write one packed row, then read it back by the guid that SaveRow
 * returns. The messc40d1..d4 detail tables are read by el_sno and written or deleted one row at a
 * time by guid.
 */
using System.Data;

using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    /// <summary>
    /// The data of the product routing sheet: headers messc40h and their detail tables.
    /// </summary>
    public class SC40Client
    {
        public static readonly SC40Client Instance = new SC40Client();

        /// <summary>
        /// Every join is a left join, so a header whose el_no, sc_prno, bo_runo or sc_frozen has no
        /// match is still returned, with a null r_ column. The trailing space lets Header append a
        /// where or order by clause directly.
        /// </summary>
        private const string SelectH = "select h.*, e.el_name || e.el_size r_el_no, e.el_unit r_el_unit, p.sc_prna r_sc_prno,"
            + " b.bo_remk r_bo_runo, s.enm_text r_sc_frozen from messc40h h"
            + " left join mesel00h e on e.el_no = h.el_no left join mespb04h p on p.sc_prno = h.sc_prno"
            + " left join mesbo03h b on b.bo_runo = h.bo_runo"
            + " left join sysenum s on s.enm_key = 'enmsc_frozen' and s.enm_value = h.sc_frozen ";

        private ExchTable Header(string where, params object[] values)
        {
            ExchTable et = Clientlib.Query(SelectH + where, values);
            // el_sno is the block's move key; a new row starts without one.
            et.Table.PrimaryKey = new DataColumn[] { et.Table.Columns["el_sno"] };
            et.Table.Columns["el_sno"].AllowDBNull = true;
            return et;
        }

        public ExchTable GetDataH(string whereText, TagDBMoveMethod method)
        {
            switch (method)
            {
                case TagDBMoveMethod.First:
                    return this.Header("order by h.el_sno limit 1");
                case TagDBMoveMethod.Last:
                    return this.Header("order by h.el_sno desc limit 1");
                case TagDBMoveMethod.DataSet:
                    // The cast to object keeps the string[] from being taken as the params array
                    // itself. "A,B" is then bound as one array parameter, so @p0 matches el_sno A
                    // or B.
                    return this.Header("where h.el_sno = any(@p0) order by h.el_sno", (object)whereText.Split(','));
            }
            // Any method other than First, Last, DataSet or Next takes the "less than" branch.
            // From key K, Next gives the smallest el_sno above K and Prior gives the largest below
            // it.
            ExchTable et = method == TagDBMoveMethod.Next
                ? this.Header("where h.el_sno > @p0 order by h.el_sno limit 1", whereText)
                : this.Header("where h.el_sno < @p0 order by h.el_sno desc limit 1", whereText);
            // Only Next and Prior return null when nothing is found; First, Last and DataSet
            // return a table that may be empty.
            return et.Count > 0 ? et : null;
        }

        public ExchTable GetGuid(string guid)
        {
            ExchTable et = this.Header("where h.guid = @p0", guid);
            return et.Count > 0 ? et : null;
        }

        public ExchTable SaveDataH(ExchTable et)
        {
            string guid = Clientlib.SaveRow("messc40h", et);
            // The header is re-read through Header, so the joined r_ columns match what was saved.
            return guid == null ? null : this.GetGuid(guid);
        }

        public ExchTable SaveDataD1(ExchTable et)
        {
            string guid = Clientlib.SaveRow("messc40d1", et);
            return guid == null ? null : Clientlib.Query("select * from messc40d1 where guid = @p0", guid);
        }

        public bool DeleteH(string guid)
        {
            return Clientlib.Execute("delete from messc40h where guid = @p0", guid) > 0;
        }

        public bool DeleteD1(string guid)
        {
            return Clientlib.Execute("delete from messc40d1 where guid = @p0", guid) > 0;
        }

        public ExchTable GetDataD1(string el_sno)
        {
            return Clientlib.Query("select * from messc40d1 where el_sno = @p0 order by seq_no", el_sno);
        }

        public ExchTable GetDataD2(string el_sno)
        {
            return Clientlib.Query("select * from messc40d2 where el_sno = @p0 order by seq_no", el_sno);
        }

        public ExchTable GetDataD3(string el_sno)
        {
            return Clientlib.Query("select * from messc40d3 where el_sno = @p0 order by seq_no", el_sno);
        }

        public ExchTable GetDataD4(string el_sno)
        {
            // D4 is ordered by el_no, whereas D1 to D3 are ordered by seq_no.
            return Clientlib.Query("select * from messc40d4 where el_sno = @p0 order by el_no", el_sno);
        }
    }
}
