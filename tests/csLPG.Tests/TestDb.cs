/*
 * Shared helpers for the csLPG tests: per-test working folders, a MainForm factory, SQL through
 * DbFunc.cmd, and reflection access to private methods and fields. Parallel runs are disabled
 * because the current directory, DbFunc and ConfOpt are process-wide.
 */
using System;
using System.IO;
using System.Reflection;
using csLPG;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace csLPG.Tests
{
    // 新しい作業フォルダにひな形 sample をおいて、そこで動かす
    static class TestDb
    {
        public static void Fresh(bool withDb = true)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder to the one holding the 002_csLPG project.
            while (!Directory.Exists(Path.Combine(dir, "002_csLPG"))) { dir = Path.GetDirectoryName(dir); }
            string sample = Path.Combine(dir, "002_csLPG", "bin", "Debug", "net48", "sample");
            string work = Path.Combine(Path.GetTempPath(), "cslpg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.Copy(sample, Path.Combine(work, "sample"));
            // The relative "sample" path below resolves against this new current directory.
            Directory.SetCurrentDirectory(work);
            Directory.CreateDirectory(ConfOpt.workdir + "\\data");
            if (withDb) { File.Copy("sample", ConfOpt.workdir + "\\data\\cslpg.mdb"); }
        }

        // MainForm は 1 プロセスに 1 つの前提 (fwdH に毎回足す) なので、作り直す前に空にする
        public static MainForm NewMainForm()
        {
            MainForm.fwdH.Clear();
            return new MainForm();
        }

        public static void Exec(string sql)
        {
            DbFunc.cmd.CommandText = sql;
            DbFunc.cmd.ExecuteNonQuery();
        }

        // 画面のイベントや private メンバを呼ぶ
        public static object Call(object o, string name, params object[] args)
        {
            // Finds only non-public instance members; a wrong name makes GetMethod or GetField
            // return null, and the call then throws.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
