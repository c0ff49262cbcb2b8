/*
 * Exercises MainForm's settings, simple-gas tariff, rate menu, print and font-size screens against
 * a fresh test database. Each test resets the database with TestDb.Fresh and may seed data with
 * twoCstms. It then opens MainForm through start and presses a button handler inside onDialogs.
 * onDialogs uses a timer to find each modal form as it opens, runs a per-form action on it and
 * closes it. The assertions read results back from the database via scalar, from CSV files under
 * ConfOpt.workdir, from PrintPage counts taken by countPages, or from static ConfOpt state.
 * Private handlers and controls are reached by name through TestDb.Call and TestDb.Field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 6: 各種設定、簡易ガス、料金改定、容器台帳・顧客リスト・顧客情報の印刷、文字の大きさ
    public class Issue6Tests
    {
        // 開いた画面 (ダイアログ) ごとに act を呼び、閉じる。閉じた画面の名前を返す
        static List<string> onDialogs(Action run, Action<Form> act = null)
        {
            // Holds one entry per modal form, in the order they open: type name, caption, and the
            // body for message boxes. Exceptions thrown by the per-form action are added as
            // entries starting with "error:".
            List<string> seen = new List<string>();
            // A closed form can stay in OpenForms and stay visible until the close takes effect.
            // This set makes sure each form is recorded and acted on only once.
            HashSet<Form> done = new HashSet<Form>();
            // This is a Windows Forms timer, so Tick runs on the UI thread. The message loop of
            // the ShowDialog inside run keeps pumping, so the timer fires while run is blocked in
            // a dialog.
            Timer t = new Timer();
            t.Interval = 300;
            t.Tick += (s, e) =>
            {
                // The last visible modal form in OpenForms is the newest one, so with nested
                // dialogs the innermost is handled first.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                if (top == null || !done.Add(top)) { return; }
                // MessageBox (Mono の MessageBoxForm) は本文も記録する
                System.Reflection.FieldInfo msg = top.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                seen.Add(top.GetType().Name + ":" + top.Text + (msg == null ? "" : ":" + msg.GetValue(top)));
                // 画面の中でさらにダイアログが開いても次の Tick で閉じられるように、後で動かす
                top.BeginInvoke((Action)(() =>
                {
                    // An exception here would surface inside the message loop, not in the test
                    // method. It is recorded instead, and the assertion after run turns it into a
                    // failure.
                    try { if (act != null) { act(top); } }
                    catch (Exception ex) { seen.Add("error:" + (ex.InnerException ?? ex).ToString().Replace("\n", " | ")); }
                    finally { if (top.DialogResult == DialogResult.None) { top.Close(); } }
                }));
            };
            t.Start();
            // The timer is stopped and disposed even when run throws, so it cannot fire into a
            // later test.
            try { run(); } finally { t.Stop(); t.Dispose(); }
            Assert.DoesNotContain(seen, x => x.StartsWith("error:"));
            return seen;
        }

        /// <summary>
        /// MainForm is never shown, so its Load handler is called by hand to run its set-up before
        /// any button handler is used.
        /// </summary>
        static MainForm start()
        {
            MainForm m = TestDb.NewMainForm();
            TestDb.Call(m, "MainForm_Load", null, EventArgs.Empty);
            return m;
        }

        /// <summary>
        /// Seeds one city and ward, and two customers: customer 1 with rank 0 and customer 2 with
        /// rank 1. Also adds two cylinders, rate kinds 0 to 2 with their Tryokin rows, one latest
        /// reading per customer and one inspection for customer 1.
        /// </summary>
        static void twoCstms()
        {
            // TestDb.Exec runs on DbFunc's shared connection, so it is opened around the inserts
            // and closed before the form opens it again.
            DbFunc.open();
            TestDb.Exec("insert into pre_jusyo1 values(1,'札幌市')");
            TestDb.Exec("insert into pre_jusyo2 values(1,1,'中央区')");
            TestDb.Exec("insert into cstminfo (cstmid,name,tel,jzip,addr1,addr2,addr3,bomb,koza,rank) values(1,'山田 太郎','011-1','0600001',1,1,'1-2',2,0,0)");
            TestDb.Exec("insert into cstminfo (cstmid,name,tel,jzip,addr1,addr2,addr3,bomb,koza,rank) values(2,'鈴木 花子','011-2','0600002',1,1,'3-4',2,0,1)");
            TestDb.Exec("insert into bomb values('A001',20,'AB','1','2015/04/01','2020/04/01','R7.4','2025/04/01',1)");
            TestDb.Exec("insert into bomb values('A002',50,'CD','2','2016/05/01','2021/05/01','R8.5','2026/05/01',2)");
            // The two rate tables are emptied first, so exactly the three kinds inserted below
            // exist, whatever the fresh database held.
            TestDb.Exec("delete from Mryokinsyubetu");
            TestDb.Exec("delete from Tryokin");
            TestDb.Exec("insert into Mryokinsyubetu values(0,'一般',0,0,1800,0,'2024/04/01')");
            TestDb.Exec("insert into Mryokinsyubetu values(1,'業務',0,0,2000,0,'2024/04/01')");
            TestDb.Exec("insert into Mryokinsyubetu values(2,'予備',0,0,2500,0,'2024/04/01')");
            TestDb.Exec("insert into Tryokin values(0,0,5,600)");
            TestDb.Exec("insert into Tryokin values(0,1,-1,500)");
            TestDb.Exec("insert into Tryokin values(1,0,-1,450)");
            TestDb.Exec("insert into Tryokin values(2,0,-1,400)");
            TestDb.Exec("insert into data (cstmid,検針日,指針,消費量,平均,料金,lastflag) values(1,'2024/05/01',120.5,10.5,0.35,7480,1)");
            TestDb.Exec("insert into data (cstmid,検針日,指針,消費量,平均,料金,lastflag) values(2,'2024/05/01',80.2,8.2,0.27,6200,1)");
            TestDb.Exec("insert into tenken (cstmid,tdate,t0,lastflag) values(1,'2024/05/01',1,1)");
            DbFunc.close();
        }

        static object scalar(string sql)
        {
            // Opens and closes its own connection for each query, so it also works after the form
            // has been disposed.
            DbFunc.open();
            DbFunc.cmd.CommandText = sql;
            object o = DbFunc.cmd.ExecuteScalar();
            DbFunc.close();
            return o;
        }

        [Fact]
        public void OptionsAreStoredAndCustomerDigitsTakeEffect()
        {
            TestDb.Fresh();
            twoCstms();
            using (MainForm m = start())
            {
                // The action ignores every form except FormOptions, so any message box opened by
                // saving is only recorded and closed.
                List<string> seen = onDialogs(() => TestDb.Call(m, "btnSet1_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormOptions)) { return; }
                    TestDb.Field<ComboBox>(f, "cstm_ketaComboBox").Text = "6";
                    TestDb.Field<TextBox>(f, "plan_daysTextBox").Text = "12";
                    TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                });
                // Reads the stored setting back from row id 0 of Moptions to prove the save
                // reached the database.
                Assert.Equal(12, Convert.ToInt32(scalar("select plan_days from Moptions where id=0")));
                Assert.Equal(6, ConfOpt.cstm_keta);
                // With six digits, customer 1 becomes "000001", followed by a colon and the name,
                // in the customer list.
                Assert.Equal("000001:山田 太郎", ConfOpt.numCstms[0]);
            }
        }

        // 印刷プレビューで何ページ描いたか数える
        static int[] countPages(Form f, string doc)
        {
            // A one-element array is returned so the caller sees increments made by the event
            // handler after this method has returned.
            int[] n = { 0 };
            // The counter runs alongside the form's own PrintPage handler. It must be attached
            // before the print button is pressed.
            TestDb.Field<PrintDocument>(f, doc).PrintPage += (s, e) => n[0]++;
            return n;
        }

        // プレビュー画面に出ているページの数
        static int shownPages(PrintPreviewDialog d)
        {
            // GeneratePreview and page_infos are private members of PrintPreviewControl, so they
            // are reached by reflection.
            System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Forces the preview to render now, so the page list is filled before it is read.
            typeof(PrintPreviewControl).GetMethod("GeneratePreview", bf).Invoke(d.PrintPreviewControl, null);
            return ((Array)typeof(PrintPreviewControl).GetField("page_infos", bf).GetValue(d.PrintPreviewControl)).Length;
        }

        [Fact]
        public void OptionsRefuseEmptyInput()
        {
            TestDb.Fresh();
            using (MainForm m = start())
            {
                // The space-only text must count as empty, just as a blank box would.
                List<string> seen = onDialogs(() => TestDb.Call(m, "btnSet1_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormOptions)) { return; }
                    TestDb.Field<TextBox>(f, "plan_daysTextBox").Text = " ";
                    TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                });
                Assert.Contains(seen, x => x.Contains("未入力の項目があります"));
                // Nothing was saved, so plan_days still holds the value the fresh database started
                // with.
                Assert.Equal(10, Convert.ToInt32(scalar("select plan_days from Moptions where id=0")));
            }
        }

        [Fact]
        public void KaniTariffIsPrintedAndNotSavedInTheTrialEdition()
        {
            TestDb.Fresh();
            // Set inside the dialog action and read after onDialogs returns.
            int[] pages = null;
            using (MainForm m = start())
            {
                List<string> seen = onDialogs(() => TestDb.Call(m, "btnKani_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormKani)) { return; }
                    TestDb.Field<TextBox>(f, "textBoxKihon1").Text = "1500";
                    TestDb.Call(f, "buttonSave_Click", null, EventArgs.Empty);
                    // The counter is attached after the refused save but before printing. It shows
                    // that printing still works in the trial edition.
                    pages = countPages(f, "printDocument1");
                    TestDb.Call(f, "buttonPrint_Click", null, EventArgs.Empty);
                });
                // The test environment runs without a license, which is why saving is refused.
                Assert.False(LicenseCheck.ok);
                Assert.Contains(seen, x => x.Contains("体験版では、保存できません"));
                // kihon1 for id 1 stays 0 because the 1500 typed above was never written.
                Assert.Equal(0.0, Convert.ToDouble(scalar("select kihon1 from MkaniGas where id=1")));
                Assert.True(pages[0] > 0);
            }
        }

        [Fact]
        public void RateMenuListsPrintsWritesCsvAndDeletesTheLastKind()
        {
            TestDb.Fresh();
            twoCstms();
            int[] pages = null;
            int rows = 0;
            using (MainForm m = start())
            {
                onDialogs(() => TestDb.Call(m, "btnRateMenu_Click", null, EventArgs.Empty), f =>
                {
                    // Setting DialogResult on a modal form closes it. onDialogs then skips its own
                    // Close, because the result is no longer None.
                    if (f is DialogYesNo) { f.DialogResult = DialogResult.Yes; }
                    if (!(f is FormRateMenu)) { return; }
                    rows = TestDb.Field<DataGridView>(f, "dataGridView1").Rows.Count;
                    pages = countPages(f, "printDocument1");
                    TestDb.Call(f, "btnPrint1_Click", null, EventArgs.Empty);
                    TestDb.Call(f, "btnCSV1_Click", null, EventArgs.Empty);
                    // Deletion removes the last kind, rank 2, which no seeded customer uses, after
                    // the Yes answer above.
                    TestDb.Call(f, "btnRm_Click", null, EventArgs.Empty);
                });
            }
            // One grid row for each of the three seeded kinds.
            Assert.Equal(3, rows);
            Assert.True(pages[0] > 0);
            string[] csv = File.ReadAllLines(ConfOpt.workdir + "\\csv\\料金000.csv", Encoding.GetEncoding("shift_jis"));
            Assert.Equal("一般", csv[0]);
            Assert.StartsWith("10,", csv[11]);
            Assert.Equal(2L, Convert.ToInt64(scalar("select count(*) from Mryokinsyubetu")));
            // Deleting a kind also removes its tier rows from Tryokin.
            Assert.Equal(0L, Convert.ToInt64(scalar("select count(*) from Tryokin where rank=2")));
        }

        [Fact]
        public void RateMenuKeepsAKindThatACustomerUses()
        {
            TestDb.Fresh();
            twoCstms();
            DbFunc.open();
            // With rank 2 gone, the last kind is rank 1, which customer 2 uses, so deletion must
            // be refused.
            TestDb.Exec("delete from Mryokinsyubetu where rank=2");
            DbFunc.close();
            List<string> seen;
            using (MainForm m = start())
            {
                seen = onDialogs(() => TestDb.Call(m, "btnRateMenu_Click", null, EventArgs.Empty), f =>
                {
                    if (f is DialogYesNo) { f.DialogResult = DialogResult.Yes; }
                    if (f is FormRateMenu) { TestDb.Call(f, "btnRm_Click", null, EventArgs.Empty); }
                });
            }
            // The refusal message names the customer who uses the kind.
            Assert.Contains(seen, x => x.Contains("鈴木 花子"));
            Assert.Equal(2L, Convert.ToInt64(scalar("select count(*) from Mryokinsyubetu")));
        }

        // 料金種別が 0 から 99 まであると新規登録は断る (100 は簡易ガスの番号)
        [Fact]
        public void RateMenuRefusesAKindAfter99()
        {
            TestDb.Fresh();
            twoCstms();
            DbFunc.open();
            // Kinds 3 to 99 are added, so with the seeded 0 to 2 all 100 numbers from 0 to 99 are
            // taken.
            for (int i = 3; i < 100; i++) { TestDb.Exec("insert into Mryokinsyubetu values(" + i + ",'種別" + i + "',0,0,1800,0,'2024/04/01')"); }
            DbFunc.close();
            List<string> seen;
            using (MainForm m = start())
            {
                seen = onDialogs(() => TestDb.Call(m, "btnRateMenu_Click", null, EventArgs.Empty), f =>
                {
                    if (f is FormRateMenu) { TestDb.Call(f, "btnNew_Click", null, EventArgs.Empty); }
                });
            }
            Assert.Contains(seen, x => x.Contains("料金種別は、99までしか作成できません"));
            // onDialogs records a FormRate as "FormRate:" plus its caption, so no such entry means
            // the edit form never opened.
            Assert.DoesNotContain(seen, x => x.StartsWith("FormRate:"));
        }

        [Fact]
        public void BombRegisterIsShownWithExpiryAndPreviewed()
        {
            TestDb.Fresh();
            twoCstms();
            int[] pages = null;
            DataTable t = null;
            List<int> shown = new List<int>();
            using (MainForm m = start())
            {
                onDialogs(() => TestDb.Call(m, "btnBombPrint_Click", null, EventArgs.Empty), f =>
                {
                    // Records how many pages each preview rendered. Two previews of one page each
                    // give { 1, 1 }.
                    if (f is SelectPrintPreviewDialog) { shown.Add(shownPages((SelectPrintPreviewDialog)f)); }
                    if (!(f is FormPrintBomb)) { return; }
                    TestDb.Call(f, "buttonDisp1_Click", null, EventArgs.Empty);
                    // The grid's DataSource is the DataTable the register was built from, so its
                    // columns can be checked by name.
                    t = (DataTable)TestDb.Field<DataGridView>(f, "dataGridView1").DataSource;
                    pages = countPages(f, "printDocument1");
                    // 印刷せずに閉じたプレビューの後、同じ文書の次のプレビューにもページが出る
                    TestDb.Call(f, "buttonPrint1_Click", null, EventArgs.Empty);
                    TestDb.Call(f, "buttonPrintWithCstm_Click", null, EventArgs.Empty);
                });
            }
            Assert.Equal(new[] { 1, 1 }, shown);
            Assert.Equal(2, t.Rows.Count);
            // The first row is cylinder A001: its expiry text and the same date in Western form.
            Assert.Equal("R7.4", t.Rows[0]["期限"]);
            Assert.Equal(new DateTime(2025, 4, 1), t.Rows[0]["（西暦）"]);
            // A001's last seeded value is 1, and its location shows customer 1's name.
            Assert.Equal("山田 太郎", t.Rows[0]["現在地"]);
            Assert.True(pages[0] > 0);
        }

        [Fact]
        public void CustomerListInBothLayoutsAndCsv()
        {
            TestDb.Fresh();
            twoCstms();
            int[] p1 = null, p2 = null;
            System.Drawing.SizeF addrPage = System.Drawing.SizeF.Empty;
            using (MainForm m = start())
            {
                onDialogs(() => TestDb.Call(m, "btnPrintCstmList_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormCstmListPrint)) { return; }
                    // Customer range 1 to 2 covers both seeded customers.
                    TestDb.Field<TextBox>(f, "textBox1").Text = "1";
                    TestDb.Field<TextBox>(f, "textBox2").Text = "2";
                    TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                    p1 = countPages(f, "printDocument1");
                    // VisibleClipBounds of the page Graphics gives the page size as drawn. Only
                    // the last page's size is kept.
                    TestDb.Field<PrintDocument>(f, "printDocument1").PrintPage += (s, e) => addrPage = e.Graphics.VisibleClipBounds.Size;
                    p2 = countPages(f, "printDocument2");
                    TestDb.Call(f, "buttonPrint_Click", null, EventArgs.Empty);
                    TestDb.Call(f, "buttonPrintAddr_Click", null, EventArgs.Empty);
                    TestDb.Call(f, "buttonCSV_Click", null, EventArgs.Empty);
                });
            }
            Assert.True(p1[0] > 0 && p2[0] > 0);
            Assert.True(addrPage.Width > addrPage.Height);   // 住所有は横置き: プレビューのページも横長に描く
            string[] csv = File.ReadAllLines(ConfOpt.workdir + "\\csv\\顧客リスト.csv", Encoding.GetEncoding("shift_jis"));
            // Three lines for two customers: customer 2 is on the last line, after one earlier
            // line.
            Assert.Equal(3, csv.Length);
            // The customer number is padded to five digits, the name is quoted, and koza 0 is
            // written as a word, not a number.
            Assert.StartsWith("00002,,\"鈴木 花子\",011-2,2,集金,0600002,", csv[2]);
        }

        [Fact]
        public void CustomerListRefusesABadRange()
        {
            TestDb.Fresh();
            List<string> seen;
            using (MainForm m = start())
            {
                seen = onDialogs(() => TestDb.Call(m, "btnPrintCstmList_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormCstmListPrint)) { return; }
                    // A non-numeric start of the range must be rejected with the range-error
                    // message.
                    TestDb.Field<TextBox>(f, "textBox1").Text = "a";
                    TestDb.Field<TextBox>(f, "textBox2").Text = "2";
                    TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                });
            }
            Assert.Contains(seen, x => x.Contains("顧客の範囲の入力ミスです"));
        }

        // 印刷範囲の終わりが 1 行目のページ (1 ページ 1 行) を描いて、次のページを求めたかを返す
        static bool moreAfterFirstPage(Form f, string handler)
        {
            foreach (string n in new[] { "pos", "endPos", "line4page" })
            {
                f.GetType().GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, n == "pos" ? 0 : 1);
            }
            // The handler is called directly with a Graphics drawn onto a bitmap, so no printer or
            // preview dialog is needed.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1169, 827))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, 1169, 827);
                // The same rectangle is passed as both margin bounds and page bounds.
                PrintPageEventArgs e = new PrintPageEventArgs(g, r, r, new PageSettings());
                // For a range that fits on this one page, HasMorePages must stay false after the
                // handler runs.
                TestDb.Call(f, handler, null, e);
                return e.HasMorePages;
            }
        }

        [Fact]
        public void OneCustomerRecordAndCheckArePreviewed()
        {
            TestDb.Fresh();
            twoCstms();
            DbFunc.open();
            // A second, older reading and inspection (lastflag 0) give customer 1 more than one
            // row to print.
            TestDb.Exec("insert into data (cstmid,検針日,指針,消費量,平均,料金,lastflag) values(1,'2024/06/01',130.5,10,0.33,7000,0)");
            TestDb.Exec("insert into tenken (cstmid,tdate,t0,lastflag) values(1,'2024/06/01',0,0)");
            DbFunc.close();
            int[] p1 = null, p2 = null;
            bool more1 = true, more2 = true;
            using (MainForm m = start())
            {
                onDialogs(() => TestDb.Call(m, "btnCstmPrint_Click", null, EventArgs.Empty), f =>
                {
                    if (!(f is FormCstmPrint)) { return; }
                    // Index 0 selects the first customer in the combo box, which both print
                    // buttons then use.
                    TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                    p1 = countPages(f, "printDocument1");
                    p2 = countPages(f, "printDocumentTnkn");
                    TestDb.Call(f, "button1_Click", null, EventArgs.Empty);
                    more1 = moreAfterFirstPage(f, "printDocument1_PrintPage");
                    TestDb.Call(f, "button2_Click", null, EventArgs.Empty);
                    more2 = moreAfterFirstPage(f, "printDocumentTnkn_PrintPage");
                });
            }
            Assert.True(p1[0] > 0 && p2[0] > 0);
            // 印刷範囲の後に見出しだけのページを足さない
            Assert.False(more1);
            Assert.False(more2);
        }

        [Fact]
        public void FontSizeIsKeptForTheNextStart()
        {
            TestDb.Fresh();
            using (MainForm m = start())
            {
                TestDb.Field<ToolStripComboBox>(m, "toolStripComboBox1").Text = "15";
                // The closing handler is called directly with UserClosing. It is what saves the
                // font size.
                TestDb.Call(m, "MainForm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            // A second MainForm started from the same database must restore the saved size, both
            // in the combo box and in its Font.
            using (MainForm m = start())
            {
                Assert.Equal("15", TestDb.Field<ToolStripComboBox>(m, "toolStripComboBox1").Text);
                Assert.Equal(15f, m.Font.Size);
            }
        }
    }
}
