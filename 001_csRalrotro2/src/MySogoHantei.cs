/*
 * Builds six-cell display rows from the sogohantei records of one customer. Each row holds the
 * inspection date, the inspector looked up in MyHash.mySetubisi, and four code columns turned into
 * text by MyHash.myCode. Rows are counted to size the array, then read through the shared
 * DbFunc.cmd2 and DbFunc.reader2. The rows carry no id cell, and the query sets no order, so rows
 * come back in whatever order the database returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MySogoHantei
    {
        public static string[][] selSogoHantei(string cstm)
        {
            // Non-numeric customer text becomes "0" before it goes into the queries.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from sogohantei where cstmid=" + cstm;
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // The placeholder is six blanks with no id cell, matching the width of real rows
                // here.
                string[] tmpStr = { "", "", "", "", "", "" };
                res[0]=tmpStr;

                return res;
            }

            res = new string[recNo][];
            // There is no order by clause here, unlike the id-ordered readers.
            DbFunc.cmd2.CommandText = "select * from sogohantei where cstmid=" + cstm;
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[6];
                DateTime dt;
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";

                int tmp = 0;

                // The date is shown in the current culture's short date format. A value that does
                // not parse as a date leaves the cell empty.
                if (DateTime.TryParse(DbFunc.reader2["点検調査実施日"].ToString(), out dt))
                {
                    str1 = dt.ToShortDateString();
                }

                // 点検調査員名 holds a numeric code resolved through mySetubisi rather than myCode.
                if (int.TryParse(DbFunc.reader2["点検調査員名"].ToString(), out tmp))
                {
                    MyHash.mySetubisi.TryGetValue(tmp.ToString(), out str2);
                }

                if (int.TryParse(DbFunc.reader2["総合判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str3);
                }

                if(int.TryParse(DbFunc.reader2["改善通知事項1"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str4);
                }

                if(int.TryParse(DbFunc.reader2["改善通知事項2"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str5);
                }

                if(int.TryParse(DbFunc.reader2["改善通知事項3"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }


                // Cell order: date, inspector, 総合判定, then 改善通知事項1 to 3.
                tmpStr[0] = str1;
                tmpStr[1] = str2;
                tmpStr[2] = str3;
                tmpStr[3] = str4;
                tmpStr[4] = str5;
                tmpStr[5] = str6;
                res[index] = tmpStr;
                index++;
            }
            // Closes the shared reader2 before returning.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
