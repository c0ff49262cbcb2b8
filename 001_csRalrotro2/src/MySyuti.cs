/*
 * Queries the syuti table of one customer through the shared DbFunc.cmd and DbFunc.reader, not the
 * cmd2 pair the other readers use. One method finds an entry's id by date and inspection kind.
 * Another returns the largest id. A third builds four-cell display rows ordered by 日付. Each method
 * closes the reader before returning.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MySyuti
    {
        public static int getTymd(string cstm, string strDate,int tnknID)
        {
            //問い合わせたデータのidを返す。無い場合は0
            int res=0;
            // Non-numeric customer text becomes "0" before it goes into the query.
            cstm = MySub.non4int(cstm);
            //対象日付と施設と対象の検査コードで呼び出して、戻り値のidを返す
            if(tnknID==4)
            {
                // strDate goes into the SQL text unchanged, so it must already be a literal the
                // database accepts. tnknID 4 and 3 select the two 内容 values; any other value
                // returns 0 without querying.
                DbFunc.cmd.CommandText = string.Format("select id from syuti where cstmid={0} and 日付={1} and 内容='定期点検調査'",cstm,strDate);
            }
            else if(tnknID==3)
            {
                DbFunc.cmd.CommandText = string.Format("select id from syuti where cstmid={0} and 日付={1} and 内容='供給開始時点検調査'",cstm,strDate);
            }
            else
            {
                return 0;
            }

            DbFunc.reader = DbFunc.cmd.ExecuteReader();

            // If several rows match, the last one read wins; with none, res stays 0. A non-numeric
            // id also gives 0, because TryParse writes 0 on failure.
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader[0].ToString(), out res);
            }
            DbFunc.reader.Close();

            return res;
        }

        public static int getLastId(string cstm)
        {
            int res=0;
            cstm = MySub.non4int(cstm);
            //idの大きい値を返す
            DbFunc.cmd.CommandText = "select id from syuti where cstmid=" + cstm + " order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                int.TryParse(DbFunc.reader[0].ToString(), out res);
            }
            DbFunc.reader.Close();

            return res;
        }

        public static string[][] selSyuti(string cstm)
        {
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd.CommandText = "select count(*) from syuti where cstmid=" + cstm;
            // This count sizes the result array that the read loop fills in order.
            int recNo = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());

            string[][] res;
            int i, index;
            DateTime dt;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Placeholder row with id "0" and three blanks, the width of a real row.
                string[] tmpStr = { "0", "", "", "" };
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            // Ordered by 日付 rather than id, so the rows read in date order.
            DbFunc.cmd.CommandText = "select * from syuti where cstmid=" + cstm +" order by 日付";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            i = 1;
            index = 0;
            while (DbFunc.reader.Read())
            {
                string[] tmpStr = new string[4];
                string str1 = "";
                string str2 = "";
                int tmp=0;
                string str3 = "";

                // int.Parse throws on a non-integer id.
                i = int.Parse(DbFunc.reader["id"].ToString());
                // The date is shown in the current culture's short date format, and is left empty
                // if it does not parse.
                if (DateTime.TryParse(DbFunc.reader["日付"].ToString(), out dt))
                {
                    str1 = dt.ToShortDateString();
                }

                str2 = DbFunc.reader["内容"].ToString();

                // 実施者 is a numeric code resolved through mySetubisi; an unparsable value leaves
                // the cell empty.
                if (int.TryParse(DbFunc.reader["実施者"].ToString(), out tmp))
                {
                    MyHash.mySetubisi.TryGetValue(tmp.ToString(), out str3);
                }

                tmpStr[0] = i.ToString();
                tmpStr[1] = str1;
                tmpStr[2] = str2;
                tmpStr[3] = str3;
                res[index] = tmpStr;
                index++;
            }
            // The shared reader is closed so the next cmd query starts without a reader still
            // open.
            DbFunc.reader.Close();
            return res;
        }
    }
}
