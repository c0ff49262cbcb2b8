/*
 * Loads syuti rows for a range of customer ids into a shared static table, ordered by date, and
 * then reads out the rows for one id. mkDataTbl_S must run before selSyuti, because selSyuti reads
 * dtbl_S from index startS. Each returned row is four strings: id, short date, content and
 * performer name. When a run of matching rows ends, the index of the next row is stored in
 * startShold, but startS is not changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace csRalrotro
{
    public class MyVps1
    {
        static DataTable dtbl_S;
        public static int startS = 0;
        public static int startShold = 0;

        public static string[][] selSyuti(string cstmid)
        {
            string[][] ret;
            List<string[]> rows = new List<string[]>();
            int rowCount = 0;
            DateTime dt;
            int skipF1 = 0;
            for (int i = startS; i < dtbl_S.Rows.Count; i++)
            {
                string[] row = new string[4];
                int sts = 0;
                string hiduke = "";
                string naiyo = "";
                string jissisya = "";
                int.TryParse(dtbl_S.Rows[i][0].ToString(), out sts);
                // A row for another id is skipped until the first match and ends the scan after
                // it. For ids 5,7,7,9 and cstmid 7, rows 1 and 2 are returned and startShold
                // becomes 3.
                if (sts != int.Parse(cstmid))
                {
                    if (skipF1 != 1)
                        continue;
                    startShold = i;
                    break;
                }
                skipF1 = 1;
                int id_ = int.Parse(dtbl_S.Rows[i]["id"].ToString());
                // An unparseable date leaves hiduke empty.
                if (DateTime.TryParse(dtbl_S.Rows[i]["日付"].ToString(), out dt))
                    hiduke = dt.ToShortDateString();
                naiyo = dtbl_S.Rows[i]["内容"].ToString();
                int isyasya;
                if (int.TryParse(dtbl_S.Rows[i]["実施者"].ToString(), out isyasya))
                    MyHash.mySetubisi.TryGetValue(isyasya.ToString(), out jissisya);
                row[0] = id_.ToString();
                row[1] = hiduke;
                row[2] = naiyo;
                row[3] = jissisya;
                rows.Add(row);
                rowCount++;
            }
            // With no match, one placeholder row with id "0" is returned, so the result is never
            // empty.
            if (rowCount == 0)
            {
                ret = new string[1][];
                string[] row = { "0", "", "", "" };
                ret[0] = row;
                return ret;
            }
            ret = rows.ToArray();

            return ret;
        }

        public static void mkDataTbl_S(string cstm)
        {
            mkDataTbl_S(cstm, cstm);
        }
        public static void mkDataTbl_S(string cstm1, string cstm2)
        {
            startS = 0;
            startShold = 0;
            long id1, id2;
            // An id that does not parse becomes 0 in the range.
            long.TryParse(cstm1, out id1);
            long.TryParse(cstm2, out id2);
            string sql = "select * from syuti where cstmid between "
            + id1 + " and " + id2 + " order by 日付";
            dtbl_S = new DataTable();
            DbFunc.createAdapter(sql);
            DbFunc.adpt.Fill(dtbl_S);
        }
    }
}
