/*
 * Keeps program-wide settings in static fields with built-in defaults. setOptions overwrites some
 * of them from the Moptions row with id 0 and from the Mlabel names, then calls confNumCstm to
 * rebuild the customer-number formats from cstm_keta. setOptions runs on DbFunc.cmd and
 * DbFunc.reader, so DbFunc.open must have succeeded first.
 */
using System.IO;

namespace csRalrotro
{
    public class ConfOpt
    {
        public static int cstm_keta = 5;

        public static string zdrive = "F";

        public static bool jzip;

        public static string cstmidFmt;
        public static string numNameFmt;

        public static bool mysqlmode = false;
        public static bool sqlite3mode = false;

        // タブレットでは画面を最大化する
        public static bool tablet = false;

        // 点検結果の項目名 (Mlabel の id 1～13)
        public static string[] mLabel = new string[14];

        // 白紙の点検表に使う顧客番号 (検索から除く)
        public static int whitePaper = 0;

        // Bluetooth プリンタの機種と、選んだ番号
        public static string[] btptName = new string[] { "SP650V", "SP650V 1マーク", "SP650F", "SP650F 1マーク" };
        public static int btprinter = 0;

        // タブレットと Bluetooth で送受信する COM ポート (環境変数 CSRALROTRO_BT_PORT、例 /tmp/ttyA)
        public static string btport = System.Environment.GetEnvironmentVariable("CSRALROTRO_BT_PORT") ?? "COM3";

        public static string workdir = "C:\\0csLpg";

        // mdbからオプションと項目名を読み込む
        public static void setOptions()
        {
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // TryParse writes 0 when the text is not a number, so a blank cstm_keta,
                // whitePaper or btprinter column becomes 0 instead of keeping its default.
                int.TryParse(DbFunc.reader["cstm_keta"].ToString(), out cstm_keta);
                zdrive = DbFunc.reader["zdrive"].ToString();
                // Only the exact text "1" turns tablet mode on.
                tablet = DbFunc.reader["tablet"].ToString() == "1";
                int.TryParse(DbFunc.reader["whitePaper"].ToString(), out whitePaper);
                int.TryParse(DbFunc.reader["btprinter"].ToString(), out btprinter);
            }
            DbFunc.reader.Close();

            // Every slot starts empty so an id missing from Mlabel reads as "" instead of a stale
            // or null name. The query keeps id within 0–13, the array's index range.
            mLabel = new string[14];
            for (int i = 0; i < mLabel.Length; i++)
            {
                mLabel[i] = "";
            }
            DbFunc.cmd.CommandText = "select id,name from Mlabel where id between 0 and 13";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                mLabel[int.Parse(DbFunc.reader["id"].ToString())] = DbFunc.reader["name"].ToString();
            }
            DbFunc.reader.Close();

            confNumCstm();
        }

        // 顧客番号の書式 (設定の顧客番号の桁数) と郵便番号のデータベースの有無
        public static void confNumCstm()
        {
            jzip = File.Exists(workdir + "\\data\\jzip.mdb");

            // With cstm_keta 5, {0:D5} turns 42 into "00042", and numNameFmt gives "00042:name".
            cstmidFmt = "{0:D" + cstm_keta + "}";
            numNameFmt = "{0:D" + cstm_keta + "}:{1}";
        }
    }
}
