/*
 * Runs the customer-list and automatic-reading screens against a fresh test database, reaching
 * their private members through TestDb.Field and TestDb.Call instead of clicking. Each test calls
 * Open first and closes the shared DbFunc connection at its end. Open rebuilds the database and
 * seeds two customers, each with one last reading. Several tests change static ConfOpt settings
 * that outlive the test, so a value one test leaves behind can reach the next. The
 * automatic-reading tests feed FormAutoFromFile.saveLine one split line at a time, then read the
 * stored data row back with Scalar.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // 宛名シール、ポイント一覧、灯油顧客リスト、自動検針の顧客登録と検針結果の取込
    public class Issue13Tests
    {
        /// <summary>
        /// Reuses the shared DbFunc.cmd by overwriting its CommandText, so it needs the connection
        /// that Open opened and that the test has not yet closed.
        /// </summary>
        static object Scalar(string sql)
        {
            DbFunc.cmd.CommandText = sql;
            return DbFunc.cmd.ExecuteScalar();
        }

        /// <summary>
        /// Seeds customers 1 and 2, both rank 0, each with one data row marked lastflag=1. Customer
        /// 1 has reading 100, a balance of 500 and 15 points. Customer 2 has reading 200, no
        /// balance and 3 points. Later tests trace their expected values from these numbers.
        /// </summary>
        static void Open()
        {
            TestDb.Fresh();
            DbFunc.open();
            ConfOpt.jzip = true;
            // The format$ pattern turns cstmid 1 into the text "00001", which the lists return in
            // the cid column.
            ConfOpt.cstmIdSql = "format$(c.cstmid,'00000') as cid ";
            TestDb.Exec("insert into cstminfo (cstmid,name,jzip,addr12,addr3,rank) values (1,'甲','100-0001','東京都千代田区','1-1',0)");
            TestDb.Exec("insert into cstminfo (cstmid,name,jzip,addr12,addr3,rank) values (2,'乙','100-0002','東京都港区','2-2',0)");
            TestDb.Exec("insert into data (cstmid,検針日,指針,差引残,prePt,addPt,point,lastflag) values (1,#2024/01/10#,100,500,10,5,15,1)");
            TestDb.Exec("insert into data (cstmid,検針日,指針,差引残,prePt,addPt,point,lastflag) values (2,#2024/01/10#,200,0,0,3,3,1)");
        }

        /// <summary>
        /// Customer 9 was never inserted, so checkInput returns the not-registered message.
        /// Customer 2 exists, so buttonAdd_Click puts it in dtbl and marks it in cstminfo.
        /// </summary>
        [Fact]
        public void AutoKenCustomerIsRegistered()
        {
            Open();
            using (Form4AutoKen f = new Form4AutoKen())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "9";
                Assert.Equal("顧客番号 9 は登録されていません", TestDb.Call(f, "checkInput"));
                TestDb.Field<TextBox>(f, "textBox1").Text = "2";
                TestDb.Call(f, "buttonAdd_Click", null, EventArgs.Empty);
                Assert.Equal(1, TestDb.Field<DataTable>(f, "dtbl").Rows.Count);
            }
            // Read after the form is disposed, so autokensin=1 must have reached the database and
            // not only the form's table.
            Assert.Equal(1L, Convert.ToInt64(Scalar("select autokensin from cstminfo where cstmid=2")));
            DbFunc.close();
        }

        /// <summary>
        /// "a" is not a number, so checkInput rejects the range. With 1 to 2, both customers are
        /// listed in order: row 0 is customer 1 with its 15 points as 累計ポイント, and row 1 is customer
        /// 2 with its 3 points as 今回ポイント.
        /// </summary>
        [Fact]
        public void PointsAreListed()
        {
            Open();
            using (FormPointPrint f = new FormPointPrint())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "a";
                Assert.Equal("顧客の範囲の入力ミスです", TestDb.Call(f, "checkInput"));
                TestDb.Field<TextBox>(f, "textBox1").Text = "1";
                TestDb.Field<TextBox>(f, "textBox2").Text = "2";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal("00001", t.Rows[0]["cid"]);
                Assert.Equal(15, Convert.ToInt32(t.Rows[0]["累計ポイント"]));
                Assert.Equal(3, Convert.ToInt32(t.Rows[1]["今回ポイント"]));
            }
            DbFunc.close();
        }

        /// <summary>
        /// Customer 50 is outside 1 to 10, so only customer 5 is listed. addr gives its addr12
        /// followed by addr3, which here is "東京都" then "5".
        /// </summary>
        [Fact]
        public void OilCustomersAreListedInRange()
        {
            Open();
            TestDb.Exec("insert into cstminfo4oil (cstmid,name,vol,yobi,jzip,addr12,addr3) values (5,'丙',18,200,'100-0005','東京都','5')");
            TestDb.Exec("insert into cstminfo4oil (cstmid,name,vol,yobi) values (50,'丁',18,200)");
            using (FormOilCstmListPrint f = new FormOilCstmListPrint())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "1";
                TestDb.Field<TextBox>(f, "textBox2").Text = "10";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("東京都5", TestDb.Call(f, "addr", t.Rows[0]));
            }
            DbFunc.close();
        }

        /// <summary>
        /// Forty-five customers do not fit on one landscape page, so the first PrintPage call is
        /// expected to ask for another page. It must also keep every row above the page's bottom
        /// edge.
        /// </summary>
        [Fact]
        public void OilCustomerListPrintsEveryRowOnTheLandscapePage()
        {
            Open();
            for (int i = 1; i <= 45; i++)
                TestDb.Exec(string.Format("insert into cstminfo4oil (cstmid,name,vol,yobi,addr12) values ({0},'灯油 {0}',200,20,'大分市')", i));
            using (FormOilCstmListPrint f = new FormOilCstmListPrint())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "1";
                TestDb.Field<TextBox>(f, "textBox2").Text = "45";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                // A4 横 (1169 x 827) の 1 ページを縦長の画像に描き、ページの下端より下に何も描かないことを見る
                using (Bitmap b = new Bitmap(1169, 1200))
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    // Margin and page bounds are both the whole 1169 x 827 page, the same height
                    // the pixel scan below treats as the bottom edge.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 1169, 827), new Rectangle(0, 0, 1169, 827), new PageSettings());
                    TestDb.Call(f, "printDocument1_PrintPage", null, e);
                    Assert.True(e.HasMorePages);
                    // Scans rows 827 to 1199 of the left 400 columns. A red value of 128 or less
                    // counts as ink printed past the page.
                    for (int y = 827; y < 1200; y++)
                        for (int x = 0; x < 400; x++)
                            Assert.True(b.GetPixel(x, y).R > 128, "行 " + y + " に印字");
                }
            }
            DbFunc.close();
        }

        /// <summary>
        /// The range 2 to 2 selects customer 2 only, whose addr12 is expected under 住所１.
        /// </summary>
        [Fact]
        public void LabelsAreListedForTheRange()
        {
            Open();
            using (FormAtena f = new FormAtena())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "2";
                TestDb.Field<TextBox>(f, "textBox2").Text = "2";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("東京都港区", t.Rows[0]["住所１"]);
            }
            DbFunc.close();
        }

        /// <summary>
        /// Traces one automatic reading for customer 1. The new reading of 112.5 minus the last
        /// reading of 100 gives 12.5 m3. The two reading dates are 31 days apart. The balance
        /// becomes the old 500 plus the rank 0 charge for 12.5 m3, and the payment plan takes the
        /// same amount.
        /// </summary>
        [Fact]
        public void AutoReadingIsStoredForTheBill()
        {
            Open();
            // Runs before the asserts that compute expected charges with CalcRate.calcRate(0,
            // ...), rank 0 being the seeded customers' rank.
            CalcRate.confRate();
            // Every row is now an automatic customer, so customer 9 gets the not-automatic message
            // only because it has no cstminfo row at all.
            TestDb.Exec("update cstminfo set autokensin=1");
            // Gives the last row the values the new row must carry over: the 140 that stays as
            // 切指針, and the transfer day and amount that come back as 振替済日 and 振替済額.
            TestDb.Exec("update data set 切指針=140, 振替日=#2024/01/27#, 振替額=500 where cstmid=1");
            using (FormAutoFromFile f = new FormAutoFromFile(0))
            {
                // An empty string means the line was stored; any other text is the reason it was
                // refused.
                Assert.Equal("自動検針の顧客ではありません", TestDb.Call(f, "saveLine", (object)new[] { "9", "2024/02/10", "120" }));
                Assert.Equal("前回の検針より前です", TestDb.Call(f, "saveLine", (object)new[] { "1", "2024/01/01", "120" }));
                Assert.Equal("", TestDb.Call(f, "saveLine", (object)new[] { "1", "2024/02/10", "112.5" }));
            }
            Assert.Equal(12.5, Convert.ToDouble(Scalar("select 消費量 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(31L, Convert.ToInt64(Scalar("select 期間 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(500 + CalcRate.calcRate(0, 12.5), Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(500 + CalcRate.calcRate(0, 12.5), Convert.ToInt32(Scalar("select nyukin_plan from data where lastflag=1 and cstmid=1")));
            // 切指針は前の行のまま、予想日は 31 日で 12.5 m3 の割合で 140 まで: 68 日後
            Assert.Equal(140.0, Convert.ToDouble(Scalar("select 切指針 from data where lastflag=1 and cstmid=1")));
            // 140 − 112.5 = 27.5 m3 remain; at 12.5 m3 per 31 days that is 27.5 / 12.5 × 31 = 68.2
            // days. Counting from the new reading across the leap February gives the expected
            // date.
            Assert.Equal(new DateTime(2024, 4, 18), Scalar("select 予想日 from data where lastflag=1 and cstmid=1"));
            // 前の行の振替は請求書の領収に出す振替済に
            Assert.Equal("01/27", Scalar("select 振替済日 from data where lastflag=1 and cstmid=1"));
            Assert.Equal(500, Convert.ToInt32(Scalar("select 振替済額 from data where lastflag=1 and cstmid=1")));
            // 請求 (FormBill) は点検の最後の行と組むので、点検の行のない顧客にも 1 行おく
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from tenken where lastflag=1 and cstmid=1")));
            DbFunc.close();
        }

        /// <summary>
        /// Customer 2 moves from 200 to 210, so 10 m3 at the rank 0 rates set here. The 500 on top
        /// of the charge is oth1's fixed 300 plus oth2's 200 for the reading month; the older
        /// other3 entry leaves oth3 at 0. The second part bills customer 1 with tax added on top of
        /// the charge.
        /// </summary>
        [Fact]
        public void AutoReadingBillsLikeKensin()
        {
            Open();
            ConfOpt.sotoZei = 0;   // 内税 (ほかのテストが外税にしたままでも)
            // Rank 0 gets a nonzero base fee and unit price before CalcRate.confRate runs, so the
            // charge, addPt and the tax come out above zero as the later asserts require.
            TestDb.Exec("update Mryokinsyubetu set 基本料金=1500 where rank=0");
            TestDb.Exec("update Tryokin set tanka=500 where rank=0 and \"index\"=1");
            CalcRate.confRate();
            TestDb.Exec("update cstminfo set autokensin=1");
            // 顧客 2: その他1 は固定額 300、その他2 は検針月の予定 200 (前の月の予定は入らない)
            TestDb.Exec("update cstminfo set ofix1=300 where cstmid=2");
            TestDb.Exec("insert into other2 (cstmid,odate,oth2) values (2,#2024/02/01#,200)");
            TestDb.Exec("insert into other3 (cstmid,odate,oth3) values (2,#2024/01/01#,900)");
            // 顧客 1 は翌月入金: 入金予定は前月残だけ
            TestDb.Exec("update cstminfo set nyukin_plan_month=1 where cstmid=1");
            using (FormAutoFromFile f = new FormAutoFromFile(0))
            {
                Assert.Equal("", TestDb.Call(f, "saveLine", (object)new[] { "2", "2024/02/10", "210" }));
            }
            int ryokin = CalcRate.calcRate(0, 10);
            Assert.Equal(300, Convert.ToInt32(Scalar("select oth1 from data where lastflag=1 and cstmid=2")));
            Assert.Equal(200, Convert.ToInt32(Scalar("select oth2 from data where lastflag=1 and cstmid=2")));
            Assert.Equal(0, Convert.ToInt32(Scalar("select oth3 from data where lastflag=1 and cstmid=2")));
            Assert.Equal(ryokin + 500, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=2")));
            Assert.Equal(ryokin + 500, Convert.ToInt32(Scalar("select nyukin_plan from data where lastflag=1 and cstmid=2")));
            // ポイントは前回の 3 に今回の分を足す
            int addPt = ((ConfOpt.calc_point == 0) ? ryokin : ryokin + 500) / ConfOpt.per_point;
            Assert.True(addPt > 0);
            Assert.Equal(addPt, Convert.ToInt32(Scalar("select addPt from data where lastflag=1 and cstmid=2")));
            Assert.Equal(3 + addPt, Convert.ToInt32(Scalar("select point from data where lastflag=1 and cstmid=2")));
            // 外税: 料金は税抜き、その他4 が消費税
            ConfOpt.sotoZei = 1;
            // The finally block puts sotoZei back to 0 even when an assert fails, so later tests
            // do not run with tax added on top.
            try
            {
                using (FormAutoFromFile f = new FormAutoFromFile(0))
                {
                    Assert.Equal("", TestDb.Call(f, "saveLine", (object)new[] { "1", "2024/02/10", "112.5" }));
                }
                // tax − 1 is used as the rate, and the int cast drops any fraction.
                int tax = (int)(CalcRate.calcRate(0, 12.5) * (ConfOpt.tax - 1));
                Assert.True(tax > 0);
                Assert.Equal(tax, Convert.ToInt32(Scalar("select oth4 from data where lastflag=1 and cstmid=1")));
                Assert.Equal(500 + CalcRate.calcRate(0, 12.5) + tax, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
                // With payment in the next month, the plan holds only the 500 carried from before,
                // not this month's charge and tax.
                Assert.Equal(500, Convert.ToInt32(Scalar("select nyukin_plan from data where lastflag=1 and cstmid=1")));
            }
            finally
            {
                ConfOpt.sotoZei = 0;
            }
            DbFunc.close();
        }

        /// <summary>
        /// In mode 1, the first line is stored and the second is refused for its reading "x", so
        /// the label reports one line. The 130 goes into 配送指針 of the existing last row, and
        /// customer 1 still has a single data row, so no new reading row is added.
        /// </summary>
        [Fact]
        public void AutoReadingForTheForecastOnlyMarksTheLastRow()
        {
            Open();
            TestDb.Exec("update cstminfo set autokensin=1");
            string fname = Path.GetFullPath("auto.csv");
            File.WriteAllText(fname, "1,2024/02/10,130\n2,2024/02/11,x\n");
            using (FormAutoFromFile f = new FormAutoFromFile(1))
            {
                TestDb.Call(f, "readFile", fname);
                Assert.StartsWith("1 件取り込みました", TestDb.Field<Label>(f, "labelKekka").Text);
            }
            Assert.Equal(130.0, Convert.ToDouble(Scalar("select 配送指針 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from data where cstmid=1")));
            DbFunc.close();
        }
    }
}
