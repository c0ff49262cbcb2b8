/*
 * Reads the maisetu2 rows of one customer into a jagged string array for display, with one
 * ten-cell row per record, ordered by id. A count query sizes the array first. The shared
 * DbFunc.cmd2 command and DbFunc.reader2 reader then fetch the rows. The bit flags in 埋設部 become
 * slash-joined names, and each other code column is turned into text through MyHash.myCode. With
 * no rows it returns two blank placeholder rows numbered 1 and 2.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace csRalrotro
{
    class MyMaisetu2
    {
        public static string[][] selMaisetu2(string cstm)
        {
            // Non-numeric customer text becomes "0", so the value spliced into both queries is
            // always an integer.
            cstm = MySub.non4int(cstm);
            //文字の置き換え
            string[] pstr = new string[] { "無", "土中", "基礎", "床下", "隠ぺい", "犬走り", "その他" };

            //対象データの件数を確認
            DbFunc.cmd2.CommandText = "select count(*) from maisetu2 where cstmid=" + cstm;
            // The array length comes from this count, and the read loop below fills the slots one
            // by one in the order the rows arrive.
            int recNo = int.Parse(DbFunc.cmd2.ExecuteScalar().ToString());

            string[][] res;
            int index;
            if (recNo == 0)
            {   //指定なしの場合は仮で2行作る
                res = new string[2][];
                // Cell 0 holds the row number and the other nine cells stay empty, matching the
                // ten-cell width of real rows.
                string[] tmpStr = { "1", "", "", "", "", "", "", "", "", "" };
                res[0]=tmpStr;
                string[] tmpStr2 = { "2", "", "", "", "", "", "", "", "", "" };
                res[1] = tmpStr2;

                return res;
            }

            res = new string[recNo][];
            DbFunc.cmd2.CommandText = "select * from maisetu2 where cstmid=" + cstm + " order by id";
            DbFunc.reader2 = DbFunc.cmd2.ExecuteReader();
            index = 0;
            while (DbFunc.reader2.Read())
            {
                string[] tmpStr = new string[10];
                
                string str1="";
                string str2="";
                string str3="";
                string str4="";
                string str5="";
                string str6 = "";
                string str7 = "";
                string str8 = "";
                string str9 = "";

                int tmpId=0;
                // A non-numeric id becomes 0 here instead of throwing.
                int.TryParse(DbFunc.reader2["id"].ToString(), out tmpId);

                int tmp;
                tmp = 0;
                int.TryParse(DbFunc.reader2["埋設部"].ToString(), out tmp);
                // Bit k of the value, counted from the least significant bit, selects pstr[k]. For
                // example, 6 is "110": the loop from the right skips 無, then collects 土中 and 基礎.
                string binstr = Convert.ToString(tmp, 2);
                int cnt = 0;
                for (int i = binstr.Length - 1; i >= 0; i--)
                {
                    if (binstr.Substring(i, 1) == "1")
                    {
                        str1 = str1 + " " + pstr[cnt];
                    }
                    cnt++;
                }
                // Names were added with a leading space, so trimming and swapping spaces for
                // slashes gives "土中/基礎". A value of 0 sets no bit and leaves the cell empty.
                str1 = str1.Trim().Replace(" ", "/");

                // Each code column is parsed as an integer and its text is looked up in
                // MyHash.myCode. A value that does not parse leaves its cell empty.
                if(int.TryParse(DbFunc.reader2["ガス管"].ToString(),out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str9);
                }

                if (int.TryParse(DbFunc.reader2["腐食"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str2);
                }

                if (int.TryParse(DbFunc.reader2["割れ"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str4);
                }

                if (int.TryParse(DbFunc.reader2["防食"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str5);
                }

                if (int.TryParse(DbFunc.reader2["土壌影響"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str3);
                }

                if (int.TryParse(DbFunc.reader2["地盤沈下"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str7);
                }

                if (int.TryParse(DbFunc.reader2["地下ピット"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str8);
                }

                if (int.TryParse(DbFunc.reader2["判定"].ToString(), out tmp))
                {
                    MyHash.myCode.TryGetValue(tmp.ToString(), out str6);
                }

                // The cells are written in a different order from the reads: id, 埋設部 names, 地盤沈下,
                // 地下ピット, 土壌影響, 腐食, 割れ, 防食, 判定, ガス管.
                tmpStr[0] = tmpId.ToString();
                tmpStr[1] = str1;
                tmpStr[2] = str7;
                tmpStr[3] = str8;
                tmpStr[4] = str3;
                tmpStr[5] = str2;
                tmpStr[6] = str4;
                tmpStr[7] = str5;
                tmpStr[8] = str6;
                tmpStr[9] = str9;
                
                res[index] = tmpStr;
                index++;
            }
            // DbFunc.reader2 is shared by every method that queries through cmd2, so it is closed
            // before the array is returned.
            DbFunc.reader2.Close();
            return res;
        }

    }
}
