/*
 * Brings an older SQLite database up to the template file sample. Each check attaches the template
 * as smpl, compares its catalog with main, gathers CREATE TABLE or ALTER TABLE statements for what
 * main lacks, and runs them after detaching. checkTbl must run before checkTbl2, and compressDb
 * vacuums.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace csLPG
{
    //----------------------------------------------------------
    // データベースの点検と最適化
    // ひな形 sample と比べて、古いデータベースに足りないテーブルと列を加える
    //----------------------------------------------------------
    class MainFormSub
    {
        // ひな形をつなぐ
        static void attachSample()
        {
            // 'sample' is a path relative to the working directory, and the shared DbFunc.cmd must
            // already be on an open connection.
            DbFunc.cmd.CommandText = "attach database 'sample' as smpl";
            DbFunc.cmd.ExecuteNonQuery();
        }

        // ひな形を外して、集めた SQL を流す
        static void detachSample(List<string> sqls)
        {
            DbFunc.cmd.CommandText = "detach database smpl";
            DbFunc.cmd.ExecuteNonQuery();
            foreach (string s in sqls)
            {
                DbFunc.cmd.CommandText = s;
                DbFunc.cmd.ExecuteNonQuery();
            }
        }

        // 足りないテーブルを作る
        public static void checkTbl()
        {
            attachSample();
            List<string> sqls = new List<string>();
            DbFunc.cmd.CommandText = "select sql from smpl.sqlite_master where type='table' " +
                "and name not in (select name from main.sqlite_master where type='table')";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                sqls.Add(DbFunc.reader[0].ToString());
            }
            // Closed before detachSample, because SQLite will not detach a database while a
            // statement on it is still active.
            DbFunc.reader.Close();
            detachSample(sqls);
        }

        // 足りない列を加える
        public static void checkTbl2()
        {
            attachSample();
            List<string> sqls = new List<string>();
            // A table absent from main lists all of its columns here, so unless checkTbl runs
            // first, the ALTER on that table fails.
            DbFunc.cmd.CommandText = "select m.name, p.name, p.type, p.dflt_value " +
                "from smpl.sqlite_master m, pragma_table_info(m.name, 'smpl') p where m.type='table' " +
                "and p.name not in (select q.name from pragma_table_info(m.name, 'main') q)";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                string s = "alter table " + DbFunc.reader[0] + " add column " + DbFunc.reader[1] + " " + DbFunc.reader[2];
                // dflt_value is SQL text, so template column c text default '0' in table t gives
                // alter table t add column c text default '0'; a null default adds no clause.
                if (DbFunc.reader[3].ToString() != "") { s += " default " + DbFunc.reader[3]; }
                sqls.Add(s);
            }
            DbFunc.reader.Close();
            detachSample(sqls);
        }

        // データベース最適化
        public static void compressDb()
        {
            if (!DbFunc.open()) { return; }
            DbFunc.cmd.CommandText = "vacuum";
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.close();
            MessageBox.Show("データベースを最適化しました");
        }
    }
}
