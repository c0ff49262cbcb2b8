/*
 * Loads the sen records of one customer into twelve-cell display rows, ordered by id. A count
 * query sizes the array, then the rows are read through the shared DbFunc.cmd2 and DbFunc.reader2.
 * Code columns become text through MyHash.myCode and the maker through MyHash.myMaker. 口数 and 流量
 * are shown blank when they are zero or do not parse. With no rows it returns one placeholder row
 * with id "0".
 */
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MySen
    {
        public static string[][] selSen(string cstm)
        {
            // Non-numeric customer text becomes "0", keeping the query's cstmid comparison
            // numeric.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from sen where cstmid=" + cstm;
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int i, index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Twelve cells, the width of a real row.
                string[] tmpStr = { "0", "", "", "", "", "", "", "", "", "", "", "" };
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from sen where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            i = 1;
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[12];
                string str0="";
                string str1 = "";
                string str2 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9="";
                string str10="";
                double dVal = 0;
                int iVal = 0;

                // int.Parse throws on a non-integer id.
                i = int.Parse(DbFunc.reader2["id"].ToString());

                int tmp;
                // コード5 and コード6 are read in this order, but the output reverses them: コード6 goes to
                // cell 1 and コード5 to cell 2.
                if (int.TryParse(DbFunc.reader2["コード5"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str0);
                }

                if (int.TryParse(DbFunc.reader2["コード6"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str1);
                }

                if (int.TryParse(DbFunc.reader2["未使用"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str5);
                }

                if(int.TryParse(DbFunc.reader2["安全装置"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }

                if(int.TryParse(DbFunc.reader2["ゴムキャップ等"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if(int.TryParse(DbFunc.reader2["プラグ止"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                if (int.TryParse(DbFunc.reader2["メーカー"].ToString(), out tmp))
                {
                    // The maker goes through MyHash.myMaker; an unparsable value leaves cell 4
                    // empty.
                    MyHash.myMaker.TryGetValue(tmp.ToString(), out str2);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str9);
                }

                // A value that does not parse stays 0 and is shown as a blank cell.
                double.TryParse(DbFunc.reader2["流量"].ToString(), out dVal);
                int.TryParse(DbFunc.reader2["口数"].ToString(), out iVal);

                if(DbFunc.reader2["型式"].ToString()!="")
                {
                    str10 = DbFunc.reader2["型式"].ToString();
                }

                // Cell order: id, コード6, コード5, 口数, メーカー, 型式, 流量, 未使用, 安全装置, ゴムキャップ等, プラグ止, 判定.
                tmpStr[0] = i.ToString();
                tmpStr[1] = str1;
                tmpStr[2] = str0;
                // 口数 is shown as a plain integer and 流量 with one decimal, so 3.25 becomes "3.3" or
                // "3.2" depending on binary rounding.
                tmpStr[3] = iVal == 0 ? "" : iVal.ToString();
                tmpStr[4] = str2;
                tmpStr[5] = str10;
                tmpStr[6] = dVal == 0 ? "" : dVal.ToString("0.0");
                tmpStr[7] = str5;
                tmpStr[8] = str6;
                tmpStr[9] = str7;
                tmpStr[10] = str8;
                tmpStr[11] = str9;
                res[index] = tmpStr;
                index++;
            }
            // The shared reader2 is closed so the next cmd2 query does not find it open.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
