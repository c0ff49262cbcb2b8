/*
 * Loads the reg records of one customer into eighteen-cell display rows, ordered by id. A count
 * query sizes the array, then the rows are read through the shared DbFunc.cmd2 and DbFunc.reader2.
 * Code columns are mapped to text through MyHash.myCode and the maker through MyHash.myMaker. Five
 * numeric columns are formatted with fixed decimals, and two date-like columns are cut to seven
 * characters. With no rows it returns one placeholder row with id "0".
 */
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MyReg
    {
        public static string[][] selReg(string cstm)
        {
            // Non-numeric customer text becomes "0", so both queries receive an integer.
            cstm = MySub.non4int(cstm);
            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from reg where cstmid=" + cstm;
            // This count fixes the number of result rows that the read loop fills in order.
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int i, index;
            if (recNo == 0)
            {   //指定なしの場合は仮で1行作る
                res = new string[1][];
                // Eighteen cells, the same width as a real row.
                string[] tmpStr = { "0", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""};
                res[0]=tmpStr;
                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from reg where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            i = 1;
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[18];
                string str0="";
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";
                string str10 = "";
                string str17 = "";
                double dVal1 = 0;
                double dVal2 = 0;
                double dVal3 = 0;
                double dVal4 = 0;
                double dVal5 = 0;

                // int.Parse throws on a non-integer id.
                i = int.Parse(DbFunc.reader2["id"].ToString());

                int tmp;
                if (int.TryParse(DbFunc.reader2["種別"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str0);
                }
                
                if (int.TryParse(DbFunc.reader2["メーカー"].ToString(), out tmp))
                {
                    // Makers use the separate MyHash.myMaker table; every other code column here
                    // uses myCode.
                    MyHash.myMaker.TryGetValue(tmp.ToString(), out str1);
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

                if(int.TryParse(DbFunc.reader2["緩み"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if (int.TryParse(DbFunc.reader2["老朽化"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                if (int.TryParse(DbFunc.reader2["容量不足"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str9);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str10);
                }

                // Each of the five numbers stays 0 when it does not parse, and 0 is later shown as
                // a blank cell.
                double.TryParse(DbFunc.reader2["流量"].ToString(), out dVal1);
                double.TryParse(DbFunc.reader2["燃焼器入口"].ToString(), out dVal2);
                double.TryParse(DbFunc.reader2["調整圧力"].ToString(), out dVal3);
                double.TryParse(DbFunc.reader2["閉塞圧"].ToString(), out dVal4);
                double.TryParse(DbFunc.reader2["調整器出口"].ToString(), out dVal5);


                // Both date columns keep their first seven characters. Text of seven characters or
                // fewer leaves the cell empty.
                if (DbFunc.reader2["製造年月"].ToString().Length > 7)
                {
                    str2 = DbFunc.reader2["製造年月"].ToString().Substring(0, 7);
                }
                if (DbFunc.reader2["有効年月"].ToString().Length > 7)
                {
                    str3 = DbFunc.reader2["有効年月"].ToString().Substring(0, 7);
                }

                if(DbFunc.reader2["型式"].ToString()!="")
                {
                    str17 = DbFunc.reader2["型式"].ToString();
                }

                // Cell order: id, 種別, メーカー, 型式, the four numbers, 製造年月, 有効年月, the seven code
                // columns ending with 判定, and finally 調整器出口.
                tmpStr[0] = i.ToString();
                tmpStr[1] = str0;
                tmpStr[2] = str1;
                tmpStr[3] = str17;
                // 流量 gets one decimal and the other numbers get two, so 2.8 becomes "2.80". Zero
                // in any of them gives a blank.
                tmpStr[4] = dVal1 == 0 ? "" : dVal1.ToString("0.0");
                tmpStr[5] = dVal2 == 0 ? "" : dVal2.ToString("0.00");
                tmpStr[6] = dVal3 == 0 ? "" : dVal3.ToString("0.00");
                tmpStr[7] = dVal4 == 0 ? "" : dVal4.ToString("0.00");
                tmpStr[8] = str2;
                tmpStr[9] = str3;
                tmpStr[10] = str4;
                tmpStr[11] = str5;
                tmpStr[12] = str6;
                tmpStr[13] = str7;
                tmpStr[14] = str8;
                tmpStr[15] = str9;
                tmpStr[16] = str10;
                // 調整器出口 sits in the last cell, after 判定, not beside the other two-decimal values.
                tmpStr[17] = dVal5 == 0 ? "" : dVal5.ToString("0.00");
                res[index] = tmpStr;
                index++;
            }
            // The shared reader2 is closed before returning, since every cmd2 query in these
            // readers assigns it again.
            DbFunc.reader2.Close();
            return res;
        }
    }
}
