/*
 * Loads the stzk records of one customer into eleven-cell display rows, ordered by id. It counts
 * the rows to size the array, then reads through the shared DbFunc.cmd2 and DbFunc.reader2. Code
 * columns are mapped to text through MyHash.myCode. 長さ and 本数 are shown blank when zero, and two
 * date-like columns are cut to seven characters. With no rows it returns one placeholder row with
 * id "0".
 */
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MyStzk
    {
        public static string[][] selStzk(string cstm)
        {
            // Non-numeric customer text becomes "0", so the query compares cstmid with an integer.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from stzk where cstmid=" + cstm;
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Eleven cells, the same width as a real row.
                string[] tmpStr = { "0", "", "", "", "", "", "", "", "", "", "" };
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from stzk where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[11];
                int id;
                int iVal=0;
                double dVal = 0;
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";

                // int.Parse throws if the id is not an integer.
                id = int.Parse(DbFunc.reader2["id"].ToString());

                int tmp;
                if (int.TryParse(DbFunc.reader2["コード2"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str1);
                }

                // 長さ and 本数 stay 0 when they do not parse, and 0 is shown as a blank cell.
                double.TryParse(DbFunc.reader2["長さ"].ToString(), out dVal);
                int.TryParse(DbFunc.reader2["本数"].ToString(), out iVal);

                // Keeps the first seven characters. Text of seven characters or fewer leaves the
                // cell empty.
                if (DbFunc.reader2["製造年月"].ToString().Length > 7)
                {
                    str2 = DbFunc.reader2["製造年月"].ToString().Substring(0, 7);
                }
                if (DbFunc.reader2["有効年月"].ToString().Length > 7)
                {
                    str3 = DbFunc.reader2["有効年月"].ToString().Substring(0, 7);
                }

                if(int.TryParse(DbFunc.reader2["腐食"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str4);
                }

                if(int.TryParse(DbFunc.reader2["割れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str5);
                }

                if(int.TryParse(DbFunc.reader2["漏れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }

                if(int.TryParse(DbFunc.reader2["老朽化"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                // Cell order: id, コード2, 長さ, 本数, 製造年月, 有効年月, 腐食, 割れ, 漏れ, 老朽化, 判定.
                tmpStr[0] = id.ToString();
                tmpStr[1] = str1;
                // 長さ gets two decimals, so 1.5 becomes "1.50"; 本数 is written as a plain integer.
                tmpStr[2] = dVal == 0 ? "" : dVal.ToString("0.00");
                tmpStr[3] = iVal == 0 ? "" : iVal.ToString();
                tmpStr[4] = str2;
                tmpStr[5] = str3;
                tmpStr[6] = str4;
                tmpStr[7] = str5;
                tmpStr[8] = str6;
                tmpStr[9] = str7;
                tmpStr[10] = str8;
                res[index] = tmpStr;
                index++;
            }
            // The shared reader2 is closed before the rows are returned.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
