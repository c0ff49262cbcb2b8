/*
 * Holds static connections, commands and readers shared across the program: one set for the main
 * database and another for the LPG database. open or open4lpg must return true before the matching
 * commands are used, and close or close4lpg releases them. The date helpers build literal date
 * text for SQL strings.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace csRalrotro
{
    class DbFunc
    {
        // 保安管理のデータベース (cshoan2.mdb)
        public static OleDbConnection cn;

        // 検針配送管理のデータベース (CnStr.cnStr4lpg1)
        public static OleDbConnection cn4lpg;

        public static OleDbCommand cmd;

        // 同じ cn の２つめのコマンド。reader を開いたまま My*.sel* を呼ぶため
        public static OleDbCommand cmd2;

        public static OleDbCommand cmd4lpg;

        /// <summary>
        /// Reassigned by each query on cmd; each shown caller closes it before the next query
        /// replaces it.
        /// </summary>
        public static OleDbDataReader reader;

        public static OleDbDataReader reader2;

        public static OleDbDataReader reader4lpg;

        public static OleDbTransaction sTrans;

        public static OleDbDataAdapter adpt;

        public static bool open()
        {
            try
            {
                cn = new OleDbConnection(CnStr.cnStr);
                cn.Open();
                cmd = cn.CreateCommand();
                cmd2 = cn.CreateCommand();

                return true;

            }
            catch
            {
                // On failure the user is told here and false is returned, so callers only need to
                // stop.
                MessageBox.Show("データベースに接続できません");
                return false;
            }
        }
        // 接続できないときのメッセージは呼び出し側が出す
        public static bool open4lpg()
        {
            try
            {
                cn4lpg = new OleDbConnection(CnStr.cnStr4lpg1);
                cmd4lpg = cn4lpg.CreateCommand();
                cn4lpg.Open();

                return true;
            }
            catch
            {
                return false;
            }
        }
        // データベースを閉じ、閉じた時点でトランザクションはロールバック
        public static void close()
        {
            // Assumes open succeeded. The commands are disposed before the connection they belong
            // to.
            cmd.Dispose();
            cmd2.Dispose();
            cn.Close();
            cn.Dispose();
        }
        public static void close4lpg()
        {
            cmd4lpg.Dispose();
            cn4lpg.Close();
            cn4lpg.Dispose();
        }

        public static void createAdapter(string sql)
        {
            adpt = new OleDbDataAdapter(sql, cn);
        }

        // mdbに保存する際に、# で囲んで、空なら　NULL
        public static string dbdate(string dt)
        {
            // Stripping # first keeps an already wrapped value from being wrapped twice: "#x#"
            // becomes "x" and then "#x#".
            dt = dt.Replace("#", "");

            if (dt == "")
            {
                return "NULL";
            }
            else
            {
                return "#" + dt + "#";
            }
        }

        // タブレット (SQLite) へ送る SQL に書く日付。' で囲んで、空なら NULL
        public static string dbdate4acc(string dt)
        {
            dt = dt.Replace("#", "");

            if (dt == "")
            {
                return "NULL";
            }
            else
            {
                return "'" + dt + "'";
            }
        }
    }
}
