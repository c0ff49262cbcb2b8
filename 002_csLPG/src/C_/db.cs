/*
 * Keeps two static OleDb connections, a main one and a 4hoan one, each with one shared command,
 * for use by the whole program. open or open4hoan must succeed before callers such as ConfOpt use
 * cmd or reader. The shared reader field is overwritten by each query, so each reader must be
 * closed before the next ExecuteReader on that command.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace csLPG
{
    class DbFunc
    {
        public static OleDbConnection cn;

        public static OleDbConnection cn4hoan;

        public static OleDbCommand cmd;

        public static OleDbCommand cmd4hoan;

        public static OleDbDataReader reader;

        public static OleDbDataReader reader4hoan;

        public static OleDbTransaction sTrans;

        public static OleDbDataAdapter adpt;

        public static bool open()
        {
            try
            {
                // On failure, a message box is shown and false is returned, while cmd keeps
                // whatever value it had before.
                cn = new OleDbConnection(CnStr.cnStr);
                cn.Open();
                cmd = cn.CreateCommand();

                return true;

            }
            catch
            {
                MessageBox.Show("データベースに接続できません");
                return false;
            }
        }
        public static bool open4hoan()
        {
            try
            {
                cn4hoan = new OleDbConnection(CnStr.cnStr4hoan);
                cmd4hoan = cn4hoan.CreateCommand();
                cn4hoan.Open();

                return true;
            }
            catch
            {
                MessageBox.Show("保安管理のデータベースに接続できません");
                return false;
            }
        }
        // データベースを閉じ、閉じた時点でトランザクションはロールバック
        public static void close()
        {
            cmd.Dispose();
            cn.Close();
            cn.Dispose();
        }
        public static void close4hoan()
        {
            cmd4hoan.Dispose();
            cn4hoan.Close();
            cn4hoan.Dispose();
        }

        /// <summary>
        /// Each value is bound in order to a positional "?" placeholder in sql.
        /// </summary>
        public static void createAdapter(string sql, params object[] values)
        {
            adpt = new OleDbDataAdapter(sql, cn);
            foreach (object v in values) adpt.SelectCommand.Parameters.AddWithValue("?", v);
        }

        // mdbに保存する際に、# で囲んで、空なら　NULL
        public static string dbdate(string dt)
        {
            // Removes any existing '#' first, so "#2021/07/07#" and "2021/07/07" both return
            // "#2021/07/07#"; an empty string returns the SQL literal NULL.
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

        public static string rmSharp(string dt)
        {
            return dt.Replace("#", "");
        }

        public static void cmbldr(OleDbDataAdapter adpt)
        {
            // Constructing the builder attaches it to the adapter, which lets Update generate
            // insert, update and delete commands even though the object is not stored.
            new OleDbCommandBuilder(adpt);
        }
    }
}
