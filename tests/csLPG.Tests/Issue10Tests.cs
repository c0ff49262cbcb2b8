/*
 * Drives csLPG's transfer and payment forms end to end against a test database. The forms cover
 * writing the bank transfer file, importing its results, entering payments by hand, from the
 * transfer file, from CSV and for collection customers, moving a transfer date, changing charges
 * and listing open balances. Every test begins with start, which seeds one bank, two transfer
 * customers and one collection customer, runs MainForm_Load and leaves DbFunc open so that scalar
 * can read results back. makeTrns writes the transfer file for 2024/06/27 to fdFile. The import
 * tests then edit that file's fixed-width records before the forms read it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 10: 振替データ・振替結果・入金処理・残高リスト・集金の集計
    public class Issue10Tests
    {
        // 振替の顧客 2 人 (銀行 1)、集金の顧客 1 人
        static MainForm start()
        {
            TestDb.Fresh();
            DbFunc.open();
            // The bank's 振替日 of 2024/05/27 is the value Trns2RefusesAMissingFolder expects to
            // survive, and fd10.txt is the file name fdFile points at.
            TestDb.Exec("insert into Mginko (id,銀行名,銀行番号,銀行名半角カナ,口座名半角カナ,口座番号,事業主番号,振替日,FDFile名,kaigyo,endoffile) values(1,'みどり銀行',1234,'ﾐﾄﾞﾘ','ｶ)ﾔﾏﾀﾞｶﾞｽ','012-1-7654321','987654',#2024/05/27#,'fd10.txt',1,1)");
            TestDb.Exec("insert into cstminfo (cstmid,name,koza,k_name,k_num) values(1,'山田 太郎',1,'ﾔﾏﾀﾞ ﾀﾛｳ','101-1-1111111')");
            TestDb.Exec("insert into cstminfo (cstmid,name,koza,k_name,k_num) values(2,'鈴木 一郎',1,'ｽｽﾞｷ ｲﾁﾛｳ','102-2-2222222')");
            // Customer 3 has koza 0 and no account, so the transfer file leaves it out and its 振替日
            // stays null.
            TestDb.Exec("insert into cstminfo (cstmid,name,koza) values(3,'佐藤 花子',0)");
            // Customer 1 owes 10000 (a charge of 5000 plus 5000 carried over) and customer 2 owes
            // 4000. These are the two transferred amounts, 14000 in all.
            TestDb.Exec("insert into data (cstmid,検針日,料金,前月残,差引残,nyukin_plan,lastflag) values(1,#2024/05/10#,5000,5000,10000,10000,1)");
            TestDb.Exec("insert into data (cstmid,検針日,料金,差引残,nyukin_plan,lastflag) values(2,#2024/05/12#,4000,4000,4000,1)");
            TestDb.Exec("insert into data (cstmid,検針日,料金,差引残,nyukin_plan,lastflag) values(3,#2024/05/13#,3000,3000,3000,1)");
            DbFunc.close();
            MainForm f = TestDb.NewMainForm();
            TestDb.Call(f, "MainForm_Load", null, EventArgs.Empty);
            DbFunc.open();
            return f;
        }

        /// <summary>
        /// Replaces the CommandText of the shared DbFunc.cmd; the tests call it while the
        /// connection opened by start is still open.
        /// </summary>
        static object scalar(string sql)
        {
            DbFunc.cmd.CommandText = sql;
            return DbFunc.cmd.ExecuteScalar();
        }

        /// <summary>
        /// The path where the tests expect makeTrns's output: the bank's FDFile名 under
        /// ConfOpt.workdir.
        /// </summary>
        static string fdFile { get { return ConfOpt.workdir + "\\fd10.txt"; } }

        /// <summary>
        /// Chooses the first bank and transfer date 2024/06/27, then runs btnMake_Click; that date
        /// appears as 0627 in the header record and in data.振替日.
        /// </summary>
        static void makeTrns()
        {
            using (FormTrns2 f = new FormTrns2())
            {
                TestDb.Call(f, "FormTrns2_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 27);
                TestDb.Call(f, "btnMake_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void Trns2WritesZenginFileAndKeepsDate()
        {
            using (MainForm m = start())
            {
                makeTrns();
                byte[] b = File.ReadAllBytes(fdFile);
                // Five records of 120 characters each, plus CRLF (header, two data records,
                // trailer, end record), then one 0x1A byte: 5 * 122 + 1 = 611. The half-width kana
                // take one byte each in Shift_JIS.
                Assert.Equal(5 * 122 + 1, b.Length);
                Assert.Equal(0x1a, b[b.Length - 1]);
                Encoding sjis = Encoding.GetEncoding("shift_jis");
                // The trailing 0x1A is cut off before decoding, and the empty entry after the last
                // CRLF is dropped, so rec holds exactly the five records.
                string[] rec = sjis.GetString(b, 0, b.Length - 1).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                // The header carries 事業主番号 987654 zero-padded to ten digits and the kana account
                // name padded to 40, then the date 0627 and bank 1234 with its name padded to 15.
                // Branch 012 comes from 012-1-7654321 with a blank name, followed by account type
                // 1 and number 7654321.
                Assert.Equal("19100000987654ｶ)ﾔﾏﾀﾞｶﾞｽ" + new string(' ', 31) + "06271234ﾐﾄﾞﾘ" + new string(' ', 11) + "012" + new string(' ', 15) + "17654321" + new string(' ', 17), rec[0]);
                // Customer 1's record splits account 101-1-1111111 into branch 101, type 1 and
                // number 1111111, and gives the amount 10000 in ten digits. The 20-digit customer
                // number sits at offsets 91 to 110 and the result code at 111, the offsets the
                // import tests overwrite.
                Assert.Equal("21234ﾐﾄﾞﾘ" + new string(' ', 11) + "101" + new string(' ', 19) + "11111111ﾔﾏﾀﾞ ﾀﾛｳ" + new string(' ', 22) + "00000100000" + "00000000000000000001" + "0" + new string(' ', 8), rec[1]);
                // The trailer is 8, then the count 000002 and the total 000000014000 (10000 +
                // 4000); customer 3 is not counted.
                Assert.Equal("8000002000000014000", rec[3].Substring(0, 19));
                Assert.Equal("9", rec[4].Trim());
                // The transfer date is written to the transferred customers' data rows but not to
                // customer 3's.
                Assert.Equal(new DateTime(2024, 6, 27), scalar("select 振替日 from data where cstmid=2 and lastflag=1"));
                Assert.Equal(DBNull.Value, scalar("select 振替日 from data where cstmid=3"));
            }
        }

        [Fact]
        public void Trns2RefusesAMissingFolder()
        {
            using (MainForm m = start())
            using (FormTrns2 f = new FormTrns2())
            {
                TestDb.Call(f, "FormTrns2_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                // A folder that does not exist under the current directory, so btnMake_Click has
                // to refuse.
                TestDb.Field<TextBox>(f, "tBxFolder").Text = Path.Combine(Directory.GetCurrentDirectory(), "nofolder", "fd");
                // 出たメッセージ (Mono の MessageBoxForm) の本文を読んで閉じる
                string shown = null;
                // The refusal shows a modal box that would block btnMake_Click. This timer ticks
                // on the box's own message loop, so it can close the box and let the call return.
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (box == null) return;
                    t.Stop();
                    shown = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box) as string;
                    box.Close();
                };
                t.Start();
                TestDb.Call(f, "btnMake_Click", null, EventArgs.Empty);
                // Stopped again in case no box appeared, so that the timer cannot fire after the
                // test.
                t.Stop();
                Assert.Equal("出力先のフォルダがありません", shown);
                // The refusal must leave the bank's 振替日 at its seeded 2024/05/27.
                Assert.Equal(new DateTime(2024, 5, 27), scalar("select 振替日 from Mginko where id=1"));
            }
        }

        [Fact]
        public void KekkaImportStoresPaidAndReportsUnknownCustomer()
        {
            using (MainForm m = start())
            {
                makeTrns();
                // 顧客 2 は振替不能 (1)、顧客 9 は登録のない顧客
                Encoding sjis = Encoding.GetEncoding("shift_jis");
                string s = sjis.GetString(File.ReadAllBytes(fdFile));
                string[] rec = s.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Offset 111 is customer 2's one-character result code, right after the customer
                // number at 91 to 110; 1 marks the transfer as failed.
                rec[2] = rec[2].Substring(0, 111) + "1" + rec[2].Substring(112);
                // A copy of that record with customer number 9, who has no row in cstminfo.
                string r9 = rec[2].Substring(0, 91) + "00000000000000000009" + rec[2].Substring(111);
                // The records are written back run together, without CRLF and without the 0x1A
                // that sat in rec[5].
                File.WriteAllText(fdFile, rec[0] + rec[1] + rec[2] + r9 + rec[3] + rec[4], sjis);
                using (FormKekka f = new FormKekka("import"))
                {
                    TestDb.Call(f, "FormKekka_Load", null, EventArgs.Empty);
                    TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                    TestDb.Call(f, "btnImport_Click", null, EventArgs.Empty);
                    Assert.Contains("該当しない顧客番号: 9", TestDb.Field<Label>(f, "lblMsg").Text);
                }
                // Customer 1's transfer went through: 振替済日 reads back as the text 06/27 and 振替済額
                // as 10000, while failed customer 2 keeps 0.
                Assert.Equal("06/27", scalar("select 振替済日 from data where cstmid=1"));
                Assert.Equal(10000, scalar("select 振替済額 from data where cstmid=1"));
                Assert.Equal(0, scalar("select 振替済額 from data where cstmid=2"));
            }
        }
            [Fact]
        public void NyukinEachLowersBalanceAndRefusesUnknown()
        {
            using (MainForm m = start())
            using (FormNyukinEach f = new FormNyukinEach())
            {
                // Customer 8 has no data row, so Return must only report the missing meter data.
                TestDb.Field<TextBox>(f, "tBxCstm").Text = "8";
                TestDb.Call(f, "tBxCstm_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Contains("8 の検針データがありません", TestDb.Field<Label>(f, "lblMsg").Text);
                TestDb.Field<TextBox>(f, "tBxCstm").Text = "3";
                // Loads customer 3, balance 3000, before the date and amount are filled in.
                TestDb.Call(f, "tBxCstm_KeyDown", null, new KeyEventArgs(Keys.Return));
                TestDb.Field<TextBox>(f, "tBxDate").Text = "2024/06/05";
                TestDb.Field<TextBox>(f, "tBxGaku").Text = "2000";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(2000, scalar("select 集金額 from data where cstmid=3"));
                // The balance falls from 3000 to 3000 - 2000 = 1000.
                Assert.Equal(1000, scalar("select 差引残 from data where cstmid=3"));
                Assert.Equal(new DateTime(2024, 6, 5), scalar("select 集金日 from data where cstmid=3"));
                // 同じ期の 2 回目の入金は入金済の額に足す
                TestDb.Call(f, "tBxCstm_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Contains("今期の入金済 2000円", TestDb.Field<Label>(f, "lblCstm").Text);
                TestDb.Field<TextBox>(f, "tBxGaku").Text = "600";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(2600, scalar("select 集金額 from data where cstmid=3"));
                Assert.Equal(400, scalar("select 差引残 from data where cstmid=3"));
            }
        }

        [Fact]
        public void NyukinFromFilePaysTransferredOnly()
        {
            using (MainForm m = start())
            {
                makeTrns();
                Encoding sjis = Encoding.GetEncoding("shift_jis");
                string s = sjis.GetString(File.ReadAllBytes(fdFile));
                string[] rec = s.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Customer 2's result code set to 1 (failed), as in the import test.
                rec[2] = rec[2].Substring(0, 111) + "1" + rec[2].Substring(112);
                File.WriteAllText(fdFile, rec[0] + rec[1] + rec[2] + rec[3] + rec[4], sjis);
                using (FormNyukinFromFile f = new FormNyukinFromFile())
                {
                    TestDb.Call(f, "FormNyukinFromFile_Load", null, EventArgs.Empty);
                    TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                    TestDb.Call(f, "btnExe_Click", null, EventArgs.Empty);
                }
                // Only customer 1, whose transfer went through, gets 振替額 10000, which brings its
                // balance of 10000 to 0.
                Assert.Equal(10000, scalar("select 振替額 from data where cstmid=1"));
                Assert.Equal(0, scalar("select 差引残 from data where cstmid=1"));
                Assert.Equal(0, scalar("select 振替額 from data where cstmid=2"));
            }
        }

        [Fact]
        public void NyukinFromCsvPaysByKindAndReportsUnknown()
        {
            using (MainForm m = start())
            using (FormNyukinFromFileCsv f = new FormNyukinFromFileCsv())
            {
                // Each line holds a customer number, a date and an amount. Transfer customer 2 is
                // expected in 振替額, collection customer 3 in 集金額, and customer 7, who has no data,
                // in the message. The file goes to the path already in tBxFile.
                File.WriteAllText(TestDb.Field<TextBox>(f, "tBxFile").Text, "2,2024/06/10,4000\r\n3,2024/06/11,3000\r\n7,2024/06/11,100\r\n");
                TestDb.Call(f, "btnExe_Click", null, EventArgs.Empty);
                Assert.Equal("2 件入金しました。 入金できない顧客番号: 7", TestDb.Field<Label>(f, "lblMsg").Text);
                Assert.Equal(4000, scalar("select 振替額 from data where cstmid=2"));
                Assert.Equal(3000, scalar("select 集金額 from data where cstmid=3"));
                Assert.Equal(0, scalar("select 差引残 from data where cstmid=3"));
                // Two more payments for customer 3 in one file: 3000 + 500 + 200 = 3700 collected,
                // leaving a balance of 3000 - 3700 = -700.
                File.WriteAllText(TestDb.Field<TextBox>(f, "tBxFile").Text, "3,2024/06/20,500\r\n3,2024/06/21,200\r\n");
                TestDb.Call(f, "btnExe_Click", null, EventArgs.Empty);
                Assert.Equal(3700, scalar("select 集金額 from data where cstmid=3"));   // 2 回目の入金も、同じファイルの 2 行目も足す
                Assert.Equal(-700, scalar("select 差引残 from data where cstmid=3"));
            }
        }
            [Fact]
        public void NyukinSyukinPaysCollectionCustomersOnly()
        {
            using (MainForm m = start())
            using (FormNyukinSyukin f = new FormNyukinSyukin())
            {
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                // Only customer 3 has koza 0, so one row is listed.
                Assert.Equal(1, TestDb.Field<DataGridView>(f, "dataGridView1").Rows.Count);
                TestDb.Field<TextBox>(f, "tBxDate").Text = "2024/06/15";
                // Customer 3's balance of 3000 is paid on 2024/06/15 and falls to 0, while
                // transfer customer 1's 集金額 stays 0.
                TestDb.Call(f, "btnIkkatu_Click", null, EventArgs.Empty);
                Assert.Equal(3000, scalar("select 集金額 from data where cstmid=3"));
                Assert.Equal(0, scalar("select 差引残 from data where cstmid=3"));
                Assert.Equal(0, scalar("select 集金額 from data where cstmid=1"));
            }
        }

        [Fact]
        public void ModTrnsDateMovesRowsAndRefusesBadDate()
        {
            using (MainForm m = start())
            using (FormModTrnsDate f = new FormModTrnsDate())
            {
                makeTrns();
                TestDb.Field<TextBox>(f, "tBxOld").Text = "2024/06/27";
                // An unparsable new date must change nothing, so 振替日 stays 2024/06/27.
                TestDb.Field<TextBox>(f, "tBxNew").Text = "x";
                TestDb.Call(f, "btnExe_Click", null, EventArgs.Empty);
                Assert.Equal(new DateTime(2024, 6, 27), scalar("select 振替日 from data where cstmid=1"));
                TestDb.Field<TextBox>(f, "tBxNew").Text = "2024/06/26";
                TestDb.Call(f, "btnExe_Click", null, EventArgs.Empty);
                // Both transferred rows (customers 1 and 2) move to 2024/06/26, and so does the
                // bank's 振替日.
                Assert.Equal("2 件訂正しました。", TestDb.Field<Label>(f, "lblMsg").Text);
                Assert.Equal(new DateTime(2024, 6, 26), scalar("select 振替日 from data where cstmid=2"));
                Assert.Equal(new DateTime(2024, 6, 26), scalar("select 振替日 from Mginko where id=1"));
            }
        }

        [Fact]
        public void ModRyokinChangesPlanAndOtherWithBalance()
        {
            using (MainForm m = start())
            using (FormModRyokin f = new FormModRyokin())
            {
                TestDb.Field<TextBox>(f, "tBxCstm").Text = "2";
                TestDb.Call(f, "tBxCstm_KeyDown", null, new KeyEventArgs(Keys.Return));
                // Index 0 sets nyukin_plan and index 2 sets oth2, as the asserts below read back.
                TextBox[] t = TestDb.Field<TextBox[]>(f, "tBxs");
                t[0].Text = "5000";
                t[2].Text = "1000";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(5000, scalar("select nyukin_plan from data where cstmid=2"));
                Assert.Equal(1000, scalar("select oth2 from data where cstmid=2"));
                // The balance goes from 4000 to 4000 + 1000 = 5000, so the 1000 in oth2 is added
                // to what customer 2 owes.
                Assert.Equal(5000, scalar("select 差引残 from data where cstmid=2"));
            }
        }
            [Fact]
        public void ZanListShowsOpenBalancesOnly()
        {
            using (MainForm m = start())
            using (FormZanList f = new FormZanList())
            {
                // With customer 2's balance cleared, only customers 1 (10000) and 3 (3000) remain:
                // two rows and 13000 in all.
                TestDb.Exec("update data set 差引残=0 where cstmid=2");
                TestDb.Call(f, "FormZanList_Load", null, EventArgs.Empty);
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal("3", g.Rows[1].Cells[0].Value);
                Assert.Equal("残高のある顧客 2 件　残高合計 13000 円", TestDb.Field<Label>(f, "lblMsg").Text);
                // 印刷の見出し (y=65) は値と同じ x=300/420/540 から書く
                using (Bitmap b = new Bitmap(700, 120))
                using (Graphics gr = Graphics.FromImage(b))
                {
                    gr.Clear(Color.White);
                    // Prints one page onto the 700 × 120 bitmap, with both margin and page bounds
                    // covering the whole image and no page settings.
                    TestDb.Call(f, "printDocument1_PrintPage", null, new PrintPageEventArgs(gr, new Rectangle(0, 0, 700, 120), new Rectangle(0, 0, 700, 120), null));
                    // ink reports whether any pixel in columns x0 to x1 - 1 and rows 62 to 81 is
                    // dark (red below 128); that band covers the heading line.
                    Func<int, int, bool> ink = (x0, x1) => Enumerable.Range(x0, x1 - x0).Any(x => Enumerable.Range(62, 20).Any(y => b.GetPixel(x, y).R < 128));
                    // Each heading must have ink in the 24 pixels from its x and none in the 8
                    // pixels before it, so it starts at 300, 420 or 540 and not to the left.
                    Assert.All(new[] { 300, 420, 540 }, x => Assert.True(ink(x, x + 24) && !ink(x - 8, x)));
                }
            }
        }
    }
}
