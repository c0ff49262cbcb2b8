/*
 * Tests database backup and restore, customer import from CSV, the sales CSV export, the version
 * box and the licence key screen. Backup tests point ConfOpt.bu_drive at fresh temp folders from
 * buDir. The three backup and restore tests that change bu_drive all leave it as "G" at their end.
 * Paths under ConfOpt.workdir are built with backslashes, as the asserts expect the program to
 * build them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 14: バックアップ・復元、CSV 取込、弥生販売用 CSV、バージョン情報、ライセンスキーの入力
    public class Issue14Tests
    {
        /// <summary>
        /// A Guid in the name gives each call its own empty folder, so no earlier backup can
        /// satisfy Single.
        /// </summary>
        static string buDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "cslpg-bu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Runs three times. First the "-none" folder is never created and a missing-folder message
        /// is expected. Then a real folder must get exactly one cslpg*.mdb, byte for byte equal to
        /// the database. Finally a drive letter is given: DriveInfo above maps G to the folder "G:"
        /// in the current folder and counts it ready once it exists.
        /// </summary>
        [Fact]
        public void BackupCopiesTheDatabaseToTheBackupFolder()
        {
            TestDb.Fresh();
            ConfOpt.bu_drive = buDir() + "-none";
            using (FormBackup f = new FormBackup("backup"))
            {
                TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
                Assert.Contains("がありません", TestDb.Field<Label>(f, "label2").Text);
            }
            ConfOpt.bu_drive = buDir();
            using (FormBackup f = new FormBackup("backup"))
            {
                TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
            }
            string[] fs = Directory.GetFiles(ConfOpt.bu_drive, "cslpg*.mdb");
            Assert.Single(fs);
            Assert.Equal(File.ReadAllBytes(ConfOpt.workdir + "\\data\\cslpg.mdb"), File.ReadAllBytes(fs[0]));
            ConfOpt.bu_drive = "G";
            Directory.CreateDirectory("G:");   // ドライブ G は今のフォルダの G: (DriveInfo と同じ)
            using (FormBackup f = new FormBackup("backup")) { TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty); }
            Assert.Single(Directory.GetFiles("G:", "cslpg*.mdb"));
        }

        /// <summary>
        /// Customer 7 is written and the database closed, then the file is copied in as a backup
        /// named like the program's own. After the customers are deleted, running restore with
        /// nothing selected must ask for a choice. Restoring the first entry brings customer 7
        /// back.
        /// </summary>
        [Fact]
        public void RestoreCopiesTheChosenBackupOverTheDatabase()
        {
            TestDb.Fresh();
            ConfOpt.bu_drive = buDir();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(7,'復元')");
            DbFunc.close();
            File.Copy(ConfOpt.workdir + "\\data\\cslpg.mdb", Path.Combine(ConfOpt.bu_drive, "cslpg20240101000000.mdb"));
            DbFunc.open();
            TestDb.Exec("delete from cstminfo");
            using (FormBackup f = new FormBackup("restore"))
            {
                TestDb.Call(f, "FormBackup_Load", null, EventArgs.Empty);
                TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
                Assert.Contains("選んでください", TestDb.Field<Label>(f, "label2").Text);
                TestDb.Field<ListBox>(f, "listBox1").SelectedIndex = 0;
                TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
            }
            DbFunc.cmd.CommandText = "select name from cstminfo where cstmid=7";
            Assert.Equal("復元", DbFunc.cmd.ExecuteScalar());
            DbFunc.close();
            ConfOpt.bu_drive = "G";
        }

        /// <summary>
        /// The main form loads its customer list while the customer number is 6. Restoring the
        /// backup, which holds number 7, from the menu must refresh ConfOpt.numCstms without
        /// reloading the main form.
        /// </summary>
        [Fact]
        public void RestoreFromTheMenuReloadsTheCustomerListAtOnce()
        {
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(7,'復元')");
            DbFunc.close();
            string bu = buDir();
            File.Copy(ConfOpt.workdir + "\\data\\cslpg.mdb", Path.Combine(bu, "cslpg20240101000000.mdb"));
            DbFunc.open();
            // Renumbering after the copy makes the backup and the live database differ only in
            // this customer number.
            TestDb.Exec("update cstminfo set cstmid=6 where cstmid=7");
            DbFunc.close();
            using (MainForm m = TestDb.NewMainForm())
            {
                TestDb.Call(m, "MainForm_Load", null, EventArgs.Empty);
                Assert.Equal(new[] { "00006:復元" }, ConfOpt.numCstms);
                ConfOpt.bu_drive = bu;
                // The menu handler does not return while FormBackup is open. A form Timer
                // therefore ticks inside that wait, finds the visible FormBackup, restores the
                // first backup and closes the form, and only then does the menu call return.
                Timer t = new Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    FormBackup f = Application.OpenForms.OfType<FormBackup>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    t.Stop();
                    TestDb.Field<ListBox>(f, "listBox1").SelectedIndex = 0;
                    TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
                    f.Close();
                };
                t.Start();
                TestDb.Call(m, "復元ToolStripMenuItem_Click", null, EventArgs.Empty);
                t.Dispose();
            }
            Assert.Equal(new[] { "00007:復元" }, ConfOpt.numCstms);
            ConfOpt.bu_drive = "G";
        }

        [Fact]
        public void ImportStoresNewCustomersAndReportsANumberInUse()
        {
            TestDb.Fresh();
            File.WriteAllText("list.csv",
                "No.,備考,氏名,電話番号,本数,振替,郵便番号,住所,\r\n" +
                "00001,,\"重複\",0,2,,,,\r\n" +
                "00002,P1,\"山田 太郎\",099-000-0000,2,,890-0001,鹿児島市 1-2,閉栓\r\n",
                Encoding.GetEncoding("Shift_JIS"));
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(1,'先客')");
            using (FormImport f = new FormImport())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "list.csv";
                TestDb.Call(f, "btnImport_Click", null, EventArgs.Empty);
                Assert.Equal("2行目 : 顧客番号 1 は登録済みです", TestDb.Field<ListBox>(f, "listBox1").Items[0]);
            }
            // || is SQLite's string concatenation; the OleDb classes above pass queries to SQLite.
            DbFunc.cmd.CommandText = "select name||'/'||tel||'/'||bomb||'/'||posCode||'/'||heisen from cstminfo where cstmid=2";
            Assert.Equal("山田 太郎/099-000-0000/2/P1/1", DbFunc.cmd.ExecuteScalar());
            DbFunc.cmd.CommandText = "select name from cstminfo where cstmid=1";
            Assert.Equal("先客", DbFunc.cmd.ExecuteScalar());
            DbFunc.close();
        }

        /// <summary>
        /// A start after the end is refused first. For the valid period, customer 3's earlier row
        /// falls outside, and its amount is 料金 5000 plus oth1 300 = 5300. Customer 4's name has its
        /// quote doubled inside the quoted CSV field. The second column numbers the rows 1 and 2.
        /// </summary>
        [Fact]
        public void YayoiCsvHoldsTheBilledAmountsOfThePeriod()
        {
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(3,'佐藤')");
            TestDb.Exec("insert into data (cstmid,検針日,消費量,料金,oth1,lastflag) values(3,#2024/05/10#,12.5,5000,300,1)");
            TestDb.Exec("insert into data (cstmid,検針日,消費量,料金) values(3,#2024/04/10#,10,4000)");
            TestDb.Exec("insert into cstminfo (cstmid,name) values(4,'大\"山')");
            TestDb.Exec("insert into data (cstmid,検針日,消費量,料金,lastflag) values(4,#2024/05/20#,8,3000,1)");
            using (Form4yayoi f = new Form4yayoi())
            {
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 1);
                TestDb.Field<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2024, 5, 31);
                TestDb.Call(f, "btnCsv_Click", null, EventArgs.Empty);
                Assert.Equal("期間の指定が正しくありません", TestDb.Field<Label>(f, "label3").Text);
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 5, 1);
                TestDb.Call(f, "btnCsv_Click", null, EventArgs.Empty);
            }
            DbFunc.close();
            string[] lines = File.ReadAllLines(ConfOpt.workdir + "\\csv\\弥生販売売上.csv", Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal(new[] { "2024/05/10,1,3,\"佐藤\",LPガス,12.5,m3,5300", "2024/05/20,2,4,\"大\"\"山\",LPガス,8,m3,3000" }, lines);
        }

        [Fact]
        public void AboutBoxShowsTheProductAndVersionOfTheAssembly()
        {
            using (AboutBox1 f = new AboutBox1())
            {
                Assert.Equal("csLPG", TestDb.Field<Label>(f, "labelProductName").Text);
                // The label is expected to carry the assembly's version, not a fixed text.
                Assert.Equal("バージョン " + typeof(MainForm).Assembly.GetName().Version, TestDb.Field<Label>(f, "labelVersion").Text);
            }
        }

        /// <summary>
        /// A key that cannot be decrypted must leave the trial message, keep LicenseCheck.ok false
        /// and write no lkeyL file.
        /// </summary>
        [Fact]
        public void LicenceKeyThatDoesNotDecryptLeavesTheTrialEdition()
        {
            TestDb.Fresh();
            using (FormLisence f = new FormLisence())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "not-a-key";
                TestDb.Call(f, "btnOk_Click", null, EventArgs.Empty);
                Assert.Contains("体験版のままです", TestDb.Field<Label>(f, "label2").Text);
            }
            Assert.False(LicenseCheck.ok);
            Assert.False(File.Exists(ConfOpt.workdir + "\\program\\lkeyL"));
        }
    }
}
