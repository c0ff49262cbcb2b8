/*
 * Loads the meter records of one customer into fourteen-cell string rows, ordered by id, for
 * display. It counts the matching rows to size the result, then reads them through the shared
 * DbFunc.cmd2 and DbFunc.reader2. Code columns become text through MyHash.myCode and the maker
 * through MyHash.myMaker. Numbers and dates are cut to short display strings. With no rows it
 * returns one placeholder row with id "0" and blank cells.
 */
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MyMeter
    {
        public static string[][] selMeter(string cstm)
        {
            // Non-numeric customer text becomes "0", so the query always compares cstmid with an
            // integer.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from meter where cstmid=" + cstm;
            // The array is sized from this count, so the read loop expects the second query to
            // return the same number of rows.
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int i, index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Fourteen cells, the same width as real rows, so callers can index placeholder
                // and real rows alike.
                string[] tmpStr = { "0","", "", "", "", "", "", "", "", "", "", "", "", ""};
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from meter where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            i = 1;
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[14];
                string str0="";
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9="";
                string str10="";
                string str11="";
                double dVal = 0;

                // int.Parse throws if an id is not an integer; there is no fallback here.
                i = int.Parse(DbFunc.reader2["id"].ToString());

                int tmp;
                if (int.TryParse(DbFunc.reader2["種別"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str0);
                }
                
                if (int.TryParse(DbFunc.reader2["メーカー"].ToString(), out tmp))
                {
                    // The maker code is looked up in its own table, MyHash.myMaker, not in myCode.
                    MyHash.myMaker.TryGetValue(tmp.ToString(), out str1);
                }
                
                if(int.TryParse(DbFunc.reader2["腐食"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }

                if(int.TryParse(DbFunc.reader2["割れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if(int.TryParse(DbFunc.reader2["漏れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                if(int.TryParse(DbFunc.reader2["緩み"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str9);
                }

                if(int.TryParse(DbFunc.reader2["警報表示"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str10);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str11);
                }

                // A value that does not parse leaves dVal at 0, and 0 is shown as an empty cell
                // below.
                double.TryParse(DbFunc.reader2["最大流量"].ToString(), out dVal);

                if (int.TryParse(DbFunc.reader2["入口"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str2);
                }

                str3 = DbFunc.reader2["製造番号"].ToString();

                // Keeps only the first seven characters. A value of seven characters or fewer
                // leaves the cell empty rather than being copied.
                if (DbFunc.reader2["交換期限"].ToString().Length > 7)
                {
                    str4 = DbFunc.reader2["交換期限"].ToString().Substring(0, 7);
                }

                if(DbFunc.reader2["型式"].ToString()!="")
                {
                    str5 = DbFunc.reader2["型式"].ToString();
                }

                // Cell order: id, 種別, メーカー, 製造番号, 型式, 入口, 最大流量, 交換期限, then 腐食, 割れ, 漏れ, 緩み, 警報表示
                // and 判定.
                tmpStr[0] = i.ToString();
                tmpStr[1] = str0;
                tmpStr[2] = str1;
                tmpStr[3] = str3;
                tmpStr[4] = str5;
                tmpStr[5] = str2;
                // Zero means blank. Any other value gets one decimal place in the current culture,
                // so 12.34 shows as "12.3".
                tmpStr[6] = dVal == 0 ? "" : dVal.ToString("0.0");
                tmpStr[7] = str4;
                tmpStr[8] = str6;
                tmpStr[9] = str7;
                tmpStr[10] = str8;
                tmpStr[11] = str9;
                tmpStr[12] = str10;
                tmpStr[13] = str11;
                res[index] = tmpStr;
                index++;
            }
            // The shared reader2 is closed so that the next query on cmd2 starts without a reader
            // still open.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
