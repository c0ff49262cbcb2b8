/*
 * Runs the issue 17 screens end to end by invoking their private event handlers through reflection
 * against a fresh working folder. start copies the sample template into a new temp directory and
 * makes it current. It runs MainForm_Load, places a csLPG database and seeds customers 1 to 3.
 * exec and scalar open the named .mdb under ConfOpt.workdir\data as SQLite for setup and checks.
 * answering runs a handler while a timer closes any message box and records its text, so dialogs
 * never block the test thread. Every test except the ten-key one calls start first, because the
 * helpers build their paths from ConfOpt.workdir.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using csRalrotro;
using Xunit;

namespace csRalrotro.Tests
{
    // issue 17: csLPG からの取込、履歴の一括追加、タブレットへの転送 (USB)、テンキー、Bluetooth 送受信
    public class Issue17Tests
    {
        /// <summary>
        /// Repository root found by start; it is static and overwritten on each start, so a test
        /// that reads it must have called start first.
        /// </summary>
        static string repo;

        // 新しい作業フォルダで起動し (MainForm_Load)、保安管理に顧客 1～3、csLPG のデータベースも置く
        static MainForm start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holding 001_csRalrotro2 appears;
            // if none exists, GetDirectoryName finally returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "001_csRalrotro2"))) { dir = Path.GetDirectoryName(dir); }
            repo = dir;
            // A GUID-named temp folder keeps each test's databases apart from every other run.
            string work = Path.Combine(Path.GetTempPath(), "csralrotro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(dir, "001_csRalrotro2", "bin", "Debug", "net48", "sample"), Path.Combine(work, "sample"));
            // The current directory is switched before the form is created and loaded, so anything
            // resolved relative to it lands in the new folder.
            Directory.SetCurrentDirectory(work);
            MainForm f = new MainForm();
            // The load must run before the next line, which places the csLPG copy under
            // ConfOpt.workdir\data.
            call(f, "MainForm_Load", null, EventArgs.Empty);
            File.Copy(Path.Combine(dir, "002_csLPG", "bin", "Debug", "net48", "sample"), ConfOpt.workdir + "\\data\\cslpg.mdb");
            // Customers 1 to 3 give the import, batch-add and transfer tests existing rows, with
            // 住所1 and 住所2 both 0.
            exec("cshoan2", "insert into kihon (cstmid,氏名,住所1,住所2) values (1,'山田',0,0),(2,'鈴木',0,0),(3,'佐藤',0,0)");
            return f;
        }

        /// <summary>
        /// Runs each statement in order on one connection without a transaction, so earlier
        /// statements stay applied if a later one throws; db is the file name without .mdb.
        /// </summary>
        static void exec(string db, params string[] sqls)
        {
            using (var cn = new SqliteConnection("Data Source=" + ConfOpt.workdir + "\\data\\" + db + ".mdb"))
            {
                cn.Open();
                foreach (string s in sqls) { using (var c = cn.CreateCommand()) { c.CommandText = s; c.ExecuteNonQuery(); } }
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or null when the query returns no
        /// row.
        /// </summary>
        static string scalar(string db, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + ConfOpt.workdir + "\\data\\" + db + ".mdb"))
            {
                cn.Open();
                using (var c = cn.CreateCommand()) { c.CommandText = sql; object o = c.ExecuteScalar(); return o == null ? null : o.ToString(); }
            }
        }

        /// <summary>
        /// Finds a non-public instance method by name and invokes it; an overloaded name makes
        /// GetMethod throw, and an exception inside the handler arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object call(object f, string name, params object[] args)
        {
            return f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        static T field<T>(object f, string name)
        {
            // Reads a private instance field, usually a designer control, and casts it; a wrong
            // name leaves GetField null and throws NullReferenceException.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        // 手続きの中で出るメッセージボックスを閉じ、その文を集める
        static List<string> answering(Action act)
        {
            List<string> msgs = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            // A modal dialog keeps pumping messages, so ticks still run while act is blocked
            // waiting for the box to close.
            t.Tick += (s, e) =>
            {
                // ToList copies the forms first, because closing one changes Application.OpenForms
                // during the loop.
                foreach (Form b in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo fi = b.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Takes the text from a private msgbox_text field when the type has one,
                    // otherwise from the window caption.
                    msgs.Add(fi != null ? (string)fi.GetValue(b) : b.Text);
                    b.Close();
                }
            };
            t.Start();
            // The timer is stopped and disposed even if act throws; a handler that shows no box
            // yields an empty list, so Assert.Contains then fails.
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return msgs;
        }

        [Fact]
        public void LpgImportsRangeInOneGoCopiesBackAndNamesMissingSisterDb()
        {
            using (MainForm m = start())
            using (FormLPG f = new FormLPG())
            {
                // Customers 2 and 3 lie in the range 2 to 4 and must be imported, 4 has no row,
                // and 7 lies outside the range; customer 3 carries heisen 1.
                exec("cslpg", "insert into cstminfo (cstmid,name,tel,jzip,addr1,addr2,addr3,addr12,mapnum,heisen) values "
                    + "(2,'鈴木一郎','0123-45-6789','100-0001',0,0,'1-2-3','見本町','A-1',0),(3,'佐藤花子','099','100-0002',0,0,'4-5','見本町','B-2',1),(7,'外','1','1',0,0,'','','',0)");
                f.Show();
                // textBox1 and textBox2 hold the lower and upper customer numbers of the range.
                field<TextBox>(f, "textBox1").Text = "2";
                field<TextBox>(f, "textBox2").Text = "4";
                Assert.Contains("データを取り込みました\nデータを反映するために\ncsRalrotro2を終了してください",
                    answering(() => call(f, "buttonImportCstm_Click", null, EventArgs.Empty)));
                // The 氏名 seeded by start for customer 2 is replaced by the csLPG name.
                Assert.Equal("鈴木一郎", scalar("cshoan2", "select 氏名 from kihon where cstmid=2"));
                Assert.Equal("1", scalar("cshoan2", "select 閉栓 from kihon where cstmid=3"));
                Assert.Equal("0", scalar("cshoan2", "select count(*) from kihon where cstmid=7"));

                // 保安管理で直した電話番号を csLPG1 へ写す
                exec("cshoan2", "update kihon set 電話番号='011-222' where cstmid=2");
                // buttonCopy1 writes the other way, from kihon into the csLPG1 cstminfo table.
                Assert.Contains("コピーしました", answering(() => call(f, "buttonCopy1_Click", null, EventArgs.Empty)));
                Assert.Equal("011-222", scalar("cslpg", "select tel from cstminfo where cstmid=2"));

                // ガス灯油検針 (csLPG2) のデータベースはない
                Assert.Contains("ガス灯油検針のデータベースに接続できません",
                    answering(() => call(f, "buttonImport2_Click", null, EventArgs.Empty)));
                // The range 8 to 9 matches no csLPG row, so the import reports there was nothing
                // to take in.
                field<TextBox>(f, "textBox1").Text = "8";
                field<TextBox>(f, "textBox2").Text = "9";
                Assert.Contains("取り込むデータがありませんでした",
                    answering(() => call(f, "buttonImportCstm_Click", null, EventArgs.Empty)));
                f.Close();
            }
        }

        // csLPG の住所を取り込むと、住所のある顧客が埋設管台帳に載る
        [Fact]
        public void LpgAddressImportLetsMaisetuLedgerFindCustomerWithAddress()
        {
            using (MainForm m = start())
            using (FormLPG f = new FormLPG())
            using (FormPrtMaisetu p = new FormPrtMaisetu())
            {
                exec("cslpg", "insert into pre_jusyo1 (code,jusyo) values (1,'見本市')", "insert into pre_jusyo2 (city,code,jusyo) values (1,0,''),(1,2,'見本町')",
                    "insert into cstminfo (cstmid,name,tel,jzip,addr1,addr2,addr3,addr12,mapnum,heisen) values (2,'鈴木一郎','','',1,2,'1-2','','',0)");
                exec("cshoan2", "insert into maisetu (cstmid,区分,図面番号) values (2,5006,'Z-2')");
                f.Show();
                field<TextBox>(f, "textBox1").Text = "2";
                field<TextBox>(f, "textBox2").Text = "2";
                // The customer import runs first and its message boxes are discarded.
                answering(() => call(f, "buttonImportCstm_Click", null, EventArgs.Empty));
                Assert.Contains("csLPG の住所を取り込みました", answering(() => call(f, "buttonImportAddr_Click", null, EventArgs.Empty)));
                p.Show();
                // The private cstm2 field is set to 3 before mkdata(6); only customer 2 is
                // expected in cstms, written with five digits.
                typeof(FormPrtMaisetu).GetField("cstm2", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p, 3);
                call(p, "mkdata", 6);
                Assert.Equal(new[] { "00002" }, field<List<string>>(p, "cstms").ToArray());
                // The first entries of addr1 and addr2 together must give the address resolved
                // from the two code tables.
                Assert.Equal("見本市見本町", field<List<string>>(p, "addr1")[0] + field<List<string>>(p, "addr2")[0]);
                f.Close();
                p.Close();
            }
        }

        [Fact]
        public void AddSyutiTodayOrByMeterReadingDateAndAllGood()
        {
            using (MainForm m = start())
            using (FormAddSyuti f = new FormAddSyuti())
            {
                f.Show();
                field<TextBox>(f, "textBoxCstm1").Text = "1";
                field<TextBox>(f, "textBoxCstm2").Text = "2";
                field<ComboBox>(f, "comboBoxContent").Text = "定期保安点検 (Sato's)";
                // 実施者なしは断る
                Assert.Contains("実施者を指定してください", answering(() => call(f, "buttonAdd_Click", null, EventArgs.Empty)));
                // The refusal comes before any insert, so syuti stays empty.
                Assert.Equal("0", scalar("cshoan2", "select count(*) from syuti"));

                // With a person chosen, customers 1 and 2 each get id 1 dated today.
                field<ComboBox>(f, "comboBoxPerson").SelectedIndex = 1;
                Assert.Contains("追加しました", answering(() => call(f, "buttonAdd_Click", null, EventArgs.Empty)));
                // Only the first ten characters are compared, so any time part in 日付 is ignored.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), scalar("cshoan2", "select substr(日付,1,10) from syuti where cstmid=2 and id=1"));
                Assert.Equal("定期保安点検 (Sato's)", scalar("cshoan2", "select 内容 from syuti where cstmid=1 and id=1"));

                // ガス灯油検針 (csLPG2) で検針の年月を書き損じても、次に選ぶ検針配送管理は csLPG1 のまま
                File.Copy(Path.Combine(repo, "002_csLPG", "bin", "Debug", "net48", "sample"), "C:\\0csLpg2\\data\\cslpg2.mdb");
                field<CheckBox>(f, "checkBox1").Checked = true;
                field<ComboBox>(f, "comboBoxCsLpg").SelectedIndex = 2;
                // "2026/xx" is no valid month, so the add stops with an input-error message.
                field<TextBox>(f, "textBoxKdate").Text = "2026/xx";
                Assert.Contains("検針年月の入力ミスです", answering(() => call(f, "buttonAdd_Click", null, EventArgs.Empty)));

                // csLPG1 の検針日で: 顧客 2 は検針がないので追加できない
                exec("cslpg", "insert into data (cstmid,検針日) values (1,'2026-11-05 00:00:00')");
                // Index 1 chooses csLPG1; with 2026/11, customer 1 gets id 2 dated 2026-11-05,
                // while customer 2 has no reading and is listed in listBox1 instead.
                field<ComboBox>(f, "comboBoxCsLpg").SelectedIndex = 1;
                field<TextBox>(f, "textBoxKdate").Text = "2026/11";
                answering(() => call(f, "buttonAdd_Click", null, EventArgs.Empty));
                Assert.Equal("2026-11-05", scalar("cshoan2", "select substr(日付,1,10) from syuti where cstmid=1 and id=2"));
                Assert.Equal("0", scalar("cshoan2", "select count(*) from syuti where cstmid=2 and id=2"));
                Assert.Contains("顧客番号 2 は追加できませんでした", field<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()));
                // 検針の年月は 2026年11月 とも書ける
                field<TextBox>(f, "textBoxKdate").Text = "2026年11月";
                // Same reading again, so customer 1 gets id 3 with the same date: ids grow per
                // customer on each add.
                answering(() => call(f, "buttonAdd_Click", null, EventArgs.Empty));
                Assert.Equal("2026-11-05", scalar("cshoan2", "select substr(日付,1,10) from syuti where cstmid=1 and id=3"));

                // A reg row with 判定 77 is seeded; buttonAllGood must rewrite it to 76, which
                // MainFormTests shows maps to 良.
                exec("cshoan2", "insert into reg (cstmid,id,判定) values (1,1,77)");
                answering(() => call(f, "buttonAllGood_Click", null, EventArgs.Empty));
                Assert.Equal("76", scalar("cshoan2", "select 判定 from reg where cstmid=1"));
                f.Close();
            }
        }

        [Fact]
        public void UsbWritesTabletFilesToChosenDriveAndRefusesDriveNotReady()
        {
            using (MainForm m = start())
            using (FormUSB f = new FormUSB())
            {
                exec("cshoan2", "insert into meter (cstmid,id,型式,交換期限) values (2,1,'M''2','2030-03-01 00:00:00')");
                // Only drive H gets the app's Android data folder; G gets none, so the first
                // transfer is refused.
                Directory.CreateDirectory("H:/Android/data/com.example.ralrotro");
                f.Show();
                ComboBox drv = field<ComboBox>(f, "comboBox1");
                drv.Text = "G";
                // Disp lists the three customers seeded by start, and checking index 1 selects
                // customer 2.
                call(f, "buttonDisp_Click", null, EventArgs.Empty);
                CheckedListBox list = field<CheckedListBox>(f, "checkedListBox1");
                Assert.Equal(3, list.Items.Count);
                list.SetItemChecked(1, true);
                Assert.Contains("Tablet Data 作成先ドライブの準備ができていません",
                    answering(() => call(f, "button転送_Click", null, EventArgs.Empty)));

                drv.Text = "H";
                answering(() => call(f, "button転送_Click", null, EventArgs.Empty));
                // With H chosen, the files are written to 0FromTo under the app folder.
                string d = "H:/Android/data/com.example.ralrotro/0FromTo/";
                string data = File.ReadAllText(d + "tabletData.sql");
                // Each selected customer's rows are deleted and then reinserted, the id padded to
                // five digits and 2030-03-01 rewritten as 2030/03/01.
                Assert.Contains("delete from meter where cstmid=00002;", data);
                Assert.Contains("insert into meter values(2,1,0,0,'','M''2',0,0,'2030/03/01',", data);
                // Customer 1 was not checked and must not appear.
                Assert.DoesNotContain("where cstmid=00001;", data);
                Assert.Contains("insert into Msyuti_bunsyo values(2,'定期保安点検');", File.ReadAllText(d + "tabletCode.sql"));
                Assert.Contains("noPref,", File.ReadAllText(d + "option.txt"));
                // Closing saves the last drive letter into Moptions.zdrive.
                call(f, "buttonClose_Click", null, EventArgs.Empty);
                Assert.Equal("H", scalar("cshoan2", "select zdrive from Moptions"));
            }
        }

        // LAN: dataToHandy に書いたファイルを FormLAN がハンディの共有フォルダへ送る
        [Fact]
        public void UsbLanSendsTabletFilesThroughFormLanToSharedFolder()
        {
            using (MainForm m = start())
            using (FormUSB f = new FormUSB())
            {
                // A temp folder plays the handy's shared folder.
                string nas = Path.Combine(Path.GetTempPath(), "nas17-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(nas);
                f.Show();
                field<ComboBox>(f, "comboBox1").Text = "LAN";
                call(f, "buttonDisp_Click", null, EventArgs.Empty);
                // No customer is checked yet, so the transfer is refused first.
                Assert.Contains("顧客が選択されていません", answering(() => call(f, "button転送_Click", null, EventArgs.Empty)));
                field<CheckedListBox>(f, "checkedListBox1").SetItemChecked(0, true);

                string log = null;
                // The transfer call blocks while FormLAN is open, so this timer, ticking in that
                // form's message loop, finds it, points it at nas, sends, keeps the log text and
                // closes it.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    csLPG.FormLAN l = Application.OpenForms.OfType<csLPG.FormLAN>().FirstOrDefault();
                    if (l == null) return;
                    // Stopped at once so the send runs only once even if more ticks arrive.
                    t.Stop();
                    field<TextBox>(l, "textBoxPath").Text = nas;
                    call(l, "buttonTenso_Click", null, EventArgs.Empty);
                    log = field<TextBox>(l, "textBoxReceivedMessage").Text;
                    l.Close();
                };
                t.Start();
                call(f, "button転送_Click", null, EventArgs.Empty);
                t.Dispose();
                Assert.Contains("送信完了しました", log);
                // Only customer 1, checked at index 0, is in tabletData.sql.
                Assert.Contains("delete from kihon where cstmid=00001;", File.ReadAllText(Path.Combine(nas, "tabletData.sql")));
                Assert.DoesNotContain("cstmid=00002", File.ReadAllText(Path.Combine(nas, "tabletData.sql")));
                Assert.Contains("delete from Mlabel;", File.ReadAllText(Path.Combine(nas, "tabletCode.sql")));
                Assert.True(File.Exists(Path.Combine(nas, "option.txt")));
                f.Close();
            }
        }

        [Fact]
        public void TenKeysFillMdataAndCancelKeepsIt()
        {
            using (FormTenKey f = new FormTenKey("float"))
            {
                f.Mdata = "1";
                f.Show();
                Button dot = field<Button>(f, "buttonDot");
                Button two = f.Controls.OfType<Button>().First(b => b.Text == "2");
                // From "1": key 2 gives "12", the first dot "12.", the second dot is ignored, key
                // 2 gives "12.2", and OK keeps it.
                call(f, "buttonNum_Click", two, EventArgs.Empty);
                call(f, "buttonDot_Click", dot, EventArgs.Empty);
                call(f, "buttonDot_Click", dot, EventArgs.Empty);
                call(f, "buttonNum_Click", two, EventArgs.Empty);
                call(f, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal("12.2", f.Mdata);
            }
            using (FormTenKey f = new FormTenKey("int"))
            {
                Assert.False(field<Button>(f, "buttonDot").Enabled);
            }
            using (FormTenKeyAlp f = new FormTenKeyAlp())
            {
                f.Mdata = "A1";
                f.Show();
                // From "A1": Z gives "A1Z", BS removes it, B gives "A1B"; Cancel then restores
                // "A1", the value set before Show.
                call(f, "buttonNum_Click", f.Controls.OfType<Button>().First(b => b.Text == "Z"), EventArgs.Empty);
                call(f, "buttonBS_Click", null, EventArgs.Empty);
                call(f, "buttonNum_Click", f.Controls.OfType<Button>().First(b => b.Text == "B"), EventArgs.Empty);
                Assert.Equal("A1B", f.Mdata);
                call(f, "buttonCancel_Click", null, EventArgs.Empty);
                Assert.Equal("A1", f.Mdata);
            }
        }

        // Bluetooth の仮想 COM ポートの代わりに socat の擬似端末の組。向こうの端でタブレット役が答える
        [Fact]
        public void BtSendsTabletFilesAndStoresFilesSentBack()
        {
            using (MainForm m = start())
            {
                string a = Path.Combine(Path.GetTempPath(), "bt17a-" + Guid.NewGuid().ToString("N"));
                string b = a.Replace("bt17a-", "bt17b-");
                // socat links two pseudo-terminals at paths a and b: the form opens a as its port,
                // and the test plays the tablet on b.
                Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b);
                // The finally block kills socat if it is still running and waits, so no pty
                // process outlives the test.
                try
                {
                    // Waits up to 5 s (50 × 100 ms) for socat to create both links; if they never
                    // appear, opening b below fails.
                    for (int i = 0; i < 50 && !(File.Exists(a) && File.Exists(b)); i++) { Thread.Sleep(100); }
                    // Only these two files are placed in dataToHandy, so the send is expected to
                    // carry exactly them.
                    File.WriteAllText(ConfOpt.workdir + "\\dataToHandy" + Path.DirectorySeparatorChar + "tabletCode.sql", "delete from Mlabel;");
                    File.WriteAllText(ConfOpt.workdir + "\\dataToHandy" + Path.DirectorySeparatorChar + "tabletData.sql", "delete from kihon;");
                    using (FileStream peer = new FileStream(b, FileMode.Open, FileAccess.ReadWrite))
                    using (FormBT f = new FormBT { PortName = a })
                    {
                        StreamReader rd = new StreamReader(peer);
                        // say writes one ASCII line ending in \n and flushes it so the form sees
                        // it at once.
                        Action<string> say = (x) => { byte[] y = Encoding.ASCII.GetBytes(x + "\n"); peer.Write(y, 0, y.Length); peer.Flush(); };
                        // wait pumps the UI message loop up to 100 times, 50 ms apart, so UI
                        // updates from received data can happen; it returns the last check.
                        Func<Func<bool>, bool> wait = (c) => { for (int i = 0; i < 100 && !c(); i++) { Application.DoEvents(); Thread.Sleep(50); } return c(); };
                        f.Show();
                        TextBox log = field<TextBox>(f, "textBoxReceivedMessage");
                        Assert.Contains("Bluetooth サーバーを開始しました", log.Text);

                        // つながる前の送信は断る
                        Assert.Contains("Android との接続ができていません", answering(() => call(f, "buttonTenso_Click", null, EventArgs.Empty)));
                        // The BTconnect? line from the peer is what makes the form report a
                        // connection.
                        say("BTconnect?");
                        Assert.True(wait(() => log.Text.Contains("Android が接続しました")));

                        call(f, "buttonTenso_Click", null, EventArgs.Empty);
                        List<string> got = new List<string>();
                        // Reads on another thread so Join can bound the wait at 5 s, stopping at
                        // the line that starts with pcdone.
                        Thread t = new Thread(() => { string l; while ((l = rd.ReadLine()) != null) { got.Add(l); if (l.StartsWith("pcdone")) break; } });
                        t.Start();
                        Assert.True(t.Join(5000));
                        // Each line carries a file name and data; the order must be
                        // tabletCode.sql, tabletData.sql, then pcdone.
                        Assert.Equal(new[] { "tabletCode.sql", "tabletData.sql", "pcdone" }, got.Select(l => csLPG.ProtocolEncoder.GetFileNameFromStreamText(l)).ToArray());
                        Assert.Equal("delete from kihon;", Encoding.UTF8.GetString(csLPG.ProtocolEncoder.GetDataFromStreamText(got[1])));

                        // The peer sends kensa.txt in the same encoding and ends with done?, after
                        // which the form stores it in dataFromHandy.
                        say(csLPG.ProtocolEncoder.ToBase64EncodedData("kensa.txt", Encoding.UTF8.GetBytes("1,2,3")));
                        say("done?");
                        Assert.True(wait(() => log.Text.Contains("受信完了しました")));
                        Assert.Equal("1,2,3", File.ReadAllText(Path.Combine(ConfOpt.workdir + "\\dataFromHandy", "kensa.txt")));

                        // 送っている間に接続が切れたら「送信完了」とは出さない
                        call(f, "buttonClear_Click", null, EventArgs.Empty);
                        // With tabletCode.sql gone only tabletData.sql is left to send, and
                        // killing socat first drops the link, so the log names that file but must
                        // not claim completion.
                        File.Delete(ConfOpt.workdir + "\\dataToHandy" + Path.DirectorySeparatorChar + "tabletCode.sql");
                        socat.Kill(); socat.WaitForExit();
                        call(f, "buttonTenso_Click", null, EventArgs.Empty);
                        Assert.Contains("tabletData.sql", log.Text);
                        Assert.DoesNotContain("送信完了しました", log.Text);
                        call(f, "buttonCloseForm_Click", null, EventArgs.Empty);
                    }
                }
                finally { if (!socat.HasExited) { socat.Kill(); } socat.WaitForExit(); }
            }
        }
    }
}
