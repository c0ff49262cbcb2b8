/*
 * Tests the csRalrotro screens for code registration, Shift_JIS CSV import, meter and regulator
 * search with printing, and the buried-pipe ledger. start copies the sample template into a new
 * temp folder, runs MainForm_Load and seeds customers 1 to 3 with meters, regulators, one stzk row
 * and maisetu rows. exec and scalar each open their own Mono.Data.Sqlite connection to
 * cshoan2.mdb, while call, field and set reach private members by reflection. preview replays
 * PrintPage handlers on a bitmap, after tests set paging fields such as line4page and endPos.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using csRalrotro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csRalrotro.Tests
{
    // issue 16: コード登録、CSV 取込、ガスメータ・調整器の検索、埋設管台帳
    public class Issue16Tests
    {
        // 新しい作業フォルダで起動し (MainForm_Load)、顧客 3 人とメータ・調整器・埋設管を入れる
        static MainForm start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Same upward search as TestDb.Fresh, here for the 001_csRalrotro2 project.
            while (!Directory.Exists(Path.Combine(dir, "001_csRalrotro2"))) { dir = Path.GetDirectoryName(dir); }
            string work = Path.Combine(Path.GetTempPath(), "csralrotro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            File.Copy(Path.Combine(dir, "001_csRalrotro2", "bin", "Debug", "net48", "sample"), Path.Combine(work, "sample"));
            Directory.SetCurrentDirectory(work);
            MainForm f = new MainForm();
            // Seeding runs after MainForm_Load, so the database file must exist under
            // ConfOpt.workdir by then.
            call(f, "MainForm_Load", null, EventArgs.Empty);
            // Seeded facts the tests rely on: meter deadlines of 2030/03, 2031/05 and 2030/03 for
            // customers 1 to 3, and regulator validities of 2030, 2032 and 2033. Customers 1 and 2
            // get maisetu category 5006 and customer 3 gets 5001.
            exec("insert into kihon (cstmid,氏名,住所1,住所2) values (1,'山田',0,0),(2,'鈴木',0,0),(3,'佐藤',0,0)",
                "insert into meter (cstmid,id,種別,メーカー,型式,交換期限) values (1,1,50,300,'M1','2030-03-01 00:00:00'),(2,1,51,300,'M2','2031-05-01 00:00:00'),(3,1,50,300,'M3','2030-03-01 00:00:00')",
                "insert into reg (cstmid,id,種別,メーカー,型式,有効年月) values (1,1,0,100,'R1','2030-01-01 00:00:00'),(2,1,0,100,'R2','2032-01-01 00:00:00'),(3,1,0,100,'R3','2033-01-01 00:00:00')",
                "insert into stzk (cstmid,id,コード2,有効年月) values (1,1,0,'2029-01-01 00:00:00')",
                "insert into maisetu (cstmid,区分,図面番号) values (1,5006,'Z-1'),(2,5006,'Z-2'),(3,5001,'Z-3')");
            return f;
        }

        static void exec(params string[] sqls)
        {
            // Opening a connection per call commits each statement at once and holds nothing open
            // between the form's own reads.
            using (var cn = new SqliteConnection("Data Source=" + ConfOpt.workdir + "\\data\\cshoan2.mdb"))
            {
                cn.Open();
                foreach (string s in sqls) { using (var c = cn.CreateCommand()) { c.CommandText = s; c.ExecuteNonQuery(); } }
            }
        }

        static string scalar(string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + ConfOpt.workdir + "\\data\\cshoan2.mdb"))
            {
                cn.Open();
                // A query with no matching row returns null, which the tests use to confirm
                // deletes.
                using (var c = cn.CreateCommand()) { c.CommandText = sql; object o = c.ExecuteScalar(); return o == null ? null : o.ToString(); }
            }
        }

        static object call(object f, string name, params object[] args)
        {
            return f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        static T field<T>(object f, string name)
        {
            // Unlike call and set, this also finds public fields.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f);
        }

        static void set(object f, string name, object v)
        {
            f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, v);
        }

        // 印刷ダイアログもプリンタもなしに、画面の PrintPage でページを描く。描いたページ数を返す
        static int preview(Form f, string printPage)
        {
            int pages = 0;
            // Each pass builds new event args on the same Graphics and counts one page. The cap of
            // 100 stops a handler that keeps setting HasMorePages.
            using (var bmp = new System.Drawing.Bitmap(1169, 827))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                var r = new System.Drawing.Rectangle(0, 0, 1169, 827);
                PrintPageEventArgs e;
                do
                {
                    e = new PrintPageEventArgs(g, r, r, new PageSettings());
                    call(f, printPage, null, e);
                    pages++;
                } while (e.HasMorePages && pages < 100);
            }
            return pages;
        }

        [Fact]
        public void RegCodeAddsChangesDeletesInItsRangeAndRefusesOthers()
        {
            using (MainForm m = start())
            using (RegCode f = new RegCode("ガスメータ種別"))
            {
                f.Show();
                Assert.Equal(3, field<DataGridView>(f, "dataGridView1").Rows.Count);   // 50-52
                field<TextBox>(f, "textBoxCode").Text = "53";
                // The apostrophe checks that the saved SQL keeps the name intact, both in Mcodetbl
                // and in the MyHash.myCode cache keyed by the code string.
                field<TextBox>(f, "textBoxName").Text = "超音波メータ (Kaz's)";
                call(f, "buttonReg_Click", null, EventArgs.Empty);
                Assert.Equal("超音波メータ (Kaz's)", scalar("select name from Mcodetbl where code=53"));
                Assert.Equal("超音波メータ (Kaz's)", MyHash.myCode["53"]);
                Assert.Equal(4, field<DataGridView>(f, "dataGridView1").Rows.Count);

                field<TextBox>(f, "textBoxName").Text = "膜式";
                // Code 52 already exists, so this registration renames it. The delete then removes
                // the code in textBoxCode from both the table and the cache.
                field<TextBox>(f, "textBoxCode").Text = "52";
                call(f, "buttonReg_Click", null, EventArgs.Empty);
                Assert.Equal("膜式", scalar("select name from Mcodetbl where code=52"));
                call(f, "buttonDel_Click", null, EventArgs.Empty);
                Assert.Null(scalar("select name from Mcodetbl where code=52"));
                Assert.False(MyHash.myCode.ContainsKey("52"));

                // 範囲外 (入口のコード) は受け付けない
                field<TextBox>(f, "textBoxCode").Text = "61";
                field<TextBox>(f, "textBoxName").Text = "x";
                call(f, "buttonReg_Click", null, EventArgs.Empty);
                // Code 61 keeps its stored name, and labelMsg states the allowed range.
                Assert.Equal("左入口", scalar("select name from Mcodetbl where code=61"));
                Assert.Contains("50～59", field<Label>(f, "labelMsg").Text);
                f.Close();
            }
        }

        [Fact]
        public void RegSogoHanteiSavesTextsWithCallersFontAndDeletesEmptied()
        {
            using (MainForm m = start())
            using (RegSogoHantei f = new RegSogoHantei(9020))
            {
                // The caller-supplied font size string is applied to the grid when the form is
                // shown.
                f.MyFontSize = "20.25";
                f.Show();
                DataGridView g = field<DataGridView>(f, "dataGridView1");
                Assert.Equal(20.25f, g.Font.Size);
                Assert.Equal("9020", g.Rows[0].Cells[0].Value);
                // Row 1 holds code 9021, the code after the base 9020 shown in row 0.
                g.Rows[1].Cells[1].Value = "ガス漏れ警報器を設置してください (Sato's)";
                call(f, "buttonReg_Click", null, EventArgs.Empty);
                Assert.Equal("ガス漏れ警報器を設置してください (Sato's)", scalar("select name from Mcodetbl where code=9021"));
                Assert.Equal("ガス漏れ警報器を設置してください (Sato's)", MyHash.myCode["9021"]);

                // 空にした行は削除
                g.Rows[1].Cells[1].Value = "";
                call(f, "buttonReg_Click", null, EventArgs.Empty);
                Assert.Null(scalar("select name from Mcodetbl where code=9021"));
                f.Close();
            }
        }

        [Fact]
        public void CsvMeterAndRegImportShiftJisAndReportUnknownCustomer()
        {
            using (MainForm m = start())
            {
                Encoding sj = Encoding.GetEncoding("shift_jis");
                // Both files are written in Shift_JIS to the csv folder. Customer 9 does not exist
                // and customer 1's line lacks its last date field, so both lines appear in the
                // error list.
                File.WriteAllText(ConfOpt.workdir + "\\csv\\gasMeter.csv", "2,2,52,300,A'123,マイコン形,61,2.5,2034/06/01\r\n9,1,50,300,X,Y,61,1.0,2034/06/01\r\n1,2,50,300,X,Y,61,1.0\r\n", sj);
                File.WriteAllText(ConfOpt.workdir + "\\csv\\reg.csv", "3,2,0,100,単段式'A,5.0,2035/01/01\r\n9,1,0,100,X,1.0,2035/01/01\r\n1,2,0,100,X,1.0\r\n", sj);
                using (FormCsvMeter f = new FormCsvMeter())
                {
                    f.Show();
                    call(f, "buttonImport_Click", null, EventArgs.Empty);
                    var items = field<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    Assert.Contains("取込成功　2", items);
                    Assert.Contains("9 という顧客番号は存在しませんでした", items);
                    Assert.Contains("1 の交換期限のミス", items);   // 期限の欄がない
                    // The fifth and sixth CSV fields land in 製造番号 and 型式 with the apostrophe
                    // intact; SQLite's || joins them for a single check.
                    Assert.Equal("A'123|マイコン形", scalar("select 製造番号||'|'||型式 from meter where cstmid=2 and id=2"));
                    Assert.Null(scalar("select 型式 from meter where cstmid=9"));
                    f.Close();
                }
                using (FormCsvReg f = new FormCsvReg())
                {
                    f.Show();
                    call(f, "buttonImport_Click", null, EventArgs.Empty);
                    Assert.Contains("9 という顧客番号は存在しませんでした", field<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Contains("1 の有効年月のミス", field<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()));
                    // In the regulator file, the fifth field becomes 型式.
                    Assert.Equal("単段式'A", scalar("select 型式 from reg where cstmid=3 and id=2"));
                    f.Close();
                }
            }
        }

        [Fact]
        public void SearchMeterByCustomerRangeAndDeadlineListsAndPrints()
        {
            using (MainForm m = start())
            using (FormSearchMeter f = new FormSearchMeter())
            {
                f.Show();
                // With customers 1 to 2 and deadlines 2030/3 to 2030/12, customer 2's 2031/05
                // meter falls out and customer 3 is outside the range, leaving customer 1.
                field<RadioButton>(f, "radioButtonCstm2").Checked = true;
                field<TextBox>(f, "textBoxCstm1").Text = "1";
                field<TextBox>(f, "textBoxCstm2").Text = "2";
                field<RadioButton>(f, "radioButtonKigen2").Checked = true;
                field<ComboBox>(f, "comboBoxYear1").Text = "2030";
                field<ComboBox>(f, "comboBoxMon1").Text = "3";
                field<ComboBox>(f, "comboBoxYear2").Text = "2030";
                field<ComboBox>(f, "comboBoxMon2").Text = "12";
                call(f, "buttonSearch_Click", null, EventArgs.Empty);
                DataGridView g = field<DataGridView>(f, "dataGridView1");
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal("山田", g.Rows[0].Cells[2].Value);
                // Cell 7 shows a name for 種別 50 rather than the number, and cell 9 shows the
                // deadline as year/month.
                Assert.Equal("マイコンメータS", g.Rows[0].Cells[7].Value);
                Assert.Equal("2030/03", g.Rows[0].Cells[9].Value);
                set(f, "line4page", 35); set(f, "endPos", 10000);
                Assert.Equal(1, preview(f, "printDocument1_PrintPage"));

                // 該当のない範囲: 印刷するデータなし
                field<TextBox>(f, "textBoxCstm1").Text = "2";
                // With customers 2 to 2 nothing matches; prncommon still returns true and marks
                // the empty result with -1 in data[0][0].
                Assert.True((bool)call(f, "prncommon"));
                Assert.Equal("-1", field<string[][]>(f, "data")[0][0]);
                f.Close();
            }
        }

        [Fact]
        public void SearchRegByValidityWithPipesListsAndPrintsBothLayouts()
        {
            using (MainForm m = start())
            using (FormSearchReg f = new FormSearchReg())
            {
                f.Show();
                // Validity 2030/1 to 2032/1 keeps customers 1 and 2 and drops customer 3's 2033,
                // so both ends are inclusive.
                field<RadioButton>(f, "radioButtonKigen2").Checked = true;
                field<ComboBox>(f, "comboBoxYear1").Text = "2030";
                field<ComboBox>(f, "comboBoxMon1").Text = "1";
                field<ComboBox>(f, "comboBoxYear2").Text = "2032";
                field<ComboBox>(f, "comboBoxMon2").Text = "1";
                call(f, "buttonSearch2_Click", null, EventArgs.Empty);
                DataGridView g = field<DataGridView>(f, "dataGridView1");
                Assert.Equal(2, g.Rows.Count);
                Assert.True(g.Columns[10].ReadOnly);   // 接続管の有効年月も書き換えられない
                Assert.Equal("山田", g.Rows[0].Cells[2].Value);
                set(f, "line4page", 35); set(f, "endPos", 10000);
                Assert.Equal(1, preview(f, "printDocument1_PrintPage"));
                set(f, "pos", 0);
                Assert.Equal(1, preview(f, "printDocument2_PrintPage"));

                // 有効年月の範囲に該当がなければデータなし
                field<ComboBox>(f, "comboBoxYear1").Text = "2040";
                field<ComboBox>(f, "comboBoxYear2").Text = "2040";
                // mkDataTbl is called directly with the 2040 range and marks the empty result with
                // -1.
                Assert.True((bool)call(f, "mkDataTbl", 0));
                Assert.Equal("-1", field<string[][]>(f, "data")[0][0]);
                f.Close();
            }
        }

        [Fact]
        public void SearchRegListsTwoLikeRegulatorsOfOneCustomerEachWithItsValidity()
        {
            using (MainForm m = start())
            using (FormSearchReg f = new FormSearchReg())
            {
                // Adds a second regulator of the same model for customer 1, with its own validity.
                exec("insert into reg (cstmid,id,種別,メーカー,型式,有効年月) values (1,2,0,100,'R1','2031-01-01 00:00:00')");
                f.Show();
                call(f, "buttonSearch_Click", null, EventArgs.Empty);
                DataGridView g = field<DataGridView>(f, "dataGridView1");
                // An unfiltered search lists all four regulators, and customer 1's two rows keep
                // 2030/01 and 2031/01 apart.
                Assert.Equal(4, g.Rows.Count);
                Assert.Equal("2030/01", g.Rows[0].Cells[8].Value);
                Assert.Equal("00001", g.Rows[1].Cells[1].Value);
                Assert.Equal("2031/01", g.Rows[1].Cells[8].Value);
                f.Close();
            }
        }

        [Fact]
        public void PrtMaisetuPreviewsLedgerOfCategoryAndRange()
        {
            using (MainForm m = start())
            using (FormPrtMaisetu f = new FormPrtMaisetu())
            {
                f.Show();
                set(f, "cstm1", 1); set(f, "cstm2", 3);
                call(f, "mkdata", 6);
                Assert.Equal(new[] { "00001", "00002" }, field<System.Collections.Generic.List<string>>(f, "cstms").ToArray());
                set(f, "line4page", 20); set(f, "endPos", 10000);
                Assert.Equal(1, preview(f, "printDocumentList_PrintPage"));

                // 区分 2 (病院) の埋設管はない
                call(f, "mkdata", 2);
                Assert.Empty(field<System.Collections.Generic.List<string>>(f, "cstms"));
                f.Close();
            }
        }
    }
}
