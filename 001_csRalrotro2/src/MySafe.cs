/*
 * Loads the safe records of one customer into ten-cell display rows, ordered by id. It counts the
 * rows, allocates the array, then reads through the shared DbFunc.cmd2 and DbFunc.reader2. Codes
 * are mapped to text through MyHash.myCode, the maker through MyHash.myMaker, and two date-like
 * columns are cut to seven characters. With no rows it returns a single placeholder row with id
 * "0".
 */
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MySafe
    {
        public static string[][] selSafe(string cstm)
        {
            // Non-numeric customer text is replaced by "0" before it is put into the queries.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from safe where cstmid=" + cstm;
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int i, index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Ten cells, matching the width of real rows.
                string[] tmpStr = { "0", "", "", "", "", "", "", "", "", "" };
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from safe where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            i = 1;
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[10];
                string str0="";
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8="";
                string str9="";

                // int.Parse throws if the id is not an integer.
                i = int.Parse(DbFunc.reader2["id"].ToString());

                int tmp;
                // A code that does not parse as an integer leaves its cell empty; the same holds
                // for every lookup below.
                if (int.TryParse(DbFunc.reader2["コード3"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str0);
                }
                
                if (int.TryParse(DbFunc.reader2["メーカー"].ToString(), out tmp))
                {
                    MyHash.myMaker.TryGetValue(tmp.ToString(), out str1);
                }
                
                if(int.TryParse(DbFunc.reader2["腐食"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str5);
                }

                if(int.TryParse(DbFunc.reader2["割れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }

                if(int.TryParse(DbFunc.reader2["漏れ"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if(int.TryParse(DbFunc.reader2["老朽化"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str9);
                }

                // Only the first seven characters are kept. A value of seven characters or fewer
                // leaves the cell empty.
                if (DbFunc.reader2["製造年月"].ToString().Length > 7)
                {
                    str2 = DbFunc.reader2["製造年月"].ToString().Substring(0, 7);
                }
                if (DbFunc.reader2["有効年月"].ToString().Length > 7)
                {
                    str3 = DbFunc.reader2["有効年月"].ToString().Substring(0, 7);
                }

                // Cell order: id, コード3, メーカー, 製造年月, 有効年月, 腐食, 割れ, 漏れ, 老朽化, 判定.
                tmpStr[0] = i.ToString();
                tmpStr[1] = str0;
                tmpStr[2] = str1;
                tmpStr[3] = str2;
                tmpStr[4] = str3;
                tmpStr[5] = str5;
                tmpStr[6] = str6;
                tmpStr[7] = str7;
                tmpStr[8] = str8;
                tmpStr[9] = str9;
                res[index] = tmpStr;
                index++;
            }
            // Closes the shared reader2 before returning the rows.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
