/*
 * Tests how FormFromHandy imports handheld results in "kensin" (readings), "syukin" (payments) and
 * "rescue" modes, and how the common and per-customer comment forms save. Open resets the
 * database, creates the incoming data and tenken folders, and seeds customer 1 with a last reading
 * of 100, a balance of 500 and lastflag 1. HandyFile writes one 43-field result line into the data
 * folder. Run only invokes btnExec_Click on a new form and hands the form back for the caller to
 * dispose. The asserts read the newest row (lastflag=1), and the worked numbers build on the
 * seeded 100 and 500.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // ハンディからの検針・集金結果の取込、レスキューモード、共通・個別のコメント
    public class Issue12Tests
    {
        // 受信したファイルは FormBT が workdir\dataFromHandy\data というフォルダの中に置く
        static string dataDir = ConfOpt.workdir + "\\dataFromHandy\\data";

        static object Scalar(string sql)
        {
            DbFunc.cmd.CommandText = sql;
            return DbFunc.cmd.ExecuteScalar();
        }

        static void Open()
        {
            TestDb.Fresh();
            DbFunc.open();
            Directory.CreateDirectory(dataDir);
            Directory.CreateDirectory(ConfOpt.workdir + "\\dataFromHandy\\tenken");
            TestDb.Exec("insert into cstminfo (cstmid,name,rank) values (1,'甲',0)");
            // The seeded previous row (meter 100, balance 500) is what the later asserts add to or
            // subtract from.
            TestDb.Exec("insert into data (cstmid,検針日,指針,差引残,point,lastflag) values (1,#2024/01/10#,100,500,15,1)");
        }

        // FormToHandyData が書く 1 行 43 項目を、ハンディが書き換えて返したもの
        static void HandyFile(string name, string kdate, string meter, string ryokin, string sdate, string syukin)
        {
            string[] d = Enumerable.Repeat("0", 43).ToArray();
            // The reading date uses dots (2024.02.10), while the collection date in d[17] is
            // month/day.
            d[0] = kdate; d[1] = meter; d[2] = "30.0"; d[4] = ryokin; d[11] = "500.0";
            d[17] = sdate; d[18] = syukin; d[40] = "20"; d[41] = "5";
            File.WriteAllText(Path.Combine(dataDir, name), string.Join(",", d) + "\r\n");
        }

        static FormFromHandy Run(string mode)
        {
            // The form is never shown; only the import handler runs.
            FormFromHandy f = new FormFromHandy(mode);
            TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
            return f;
        }

        [Fact]
        public void ReadingsAndChecksAreStoredUnknownCustomerReported()
        {
            Open();
            // Puts meter-exchange values on the previous row so the import has to carry them into
            // the new reading.
            TestDb.Exec("update data set chng='chng',交換日=#2024/01/20#,前検針日4chng=#2024/01/10#,旧前指針=100,旧指針=110,新指針=12.5,旧消費量=10 where cstmid=1");
            HandyFile("00001", "2024.02.10", "130.0", "3000", "", "0");
            // Customer 9 does not exist, so this file is reported in the list and left in the data
            // folder.
            HandyFile("00009", "2024.02.10", "130.0", "3000", "", "0");
            // Check line: customer, date, then check flags from field 3 on, so field 4 (value 1)
            // is expected in t2 and field 11 in t9.
            File.WriteAllText(Path.Combine(ConfOpt.workdir + "\\dataFromHandy\\tenken", "1700000000000"), "1,2024/02/10,0,0,1,0,0,0,0,0,0,0\r\n");
            using (FormFromHandy f = Run("kensin"))
            {
                Assert.Contains("00009 : 顧客番号 9 は登録されていません", TestDb.Field<ListBox>(f, "listBox1").Items.Cast<string>());
            }
            Assert.Equal(new DateTime(2024, 2, 10), Scalar("select 検針日 from data where lastflag=1 and cstmid=1"));
            // The charge of 3000 plus the previous balance of 500 gives 3500.
            Assert.Equal(3500, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(100.0, Convert.ToDouble(Scalar("select 前指針 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select t2 from tenken where lastflag=1 and cstmid=1")));
            // メータ交換の後の検針は交換の値を持つ (請求に出る)
            Assert.Equal(12.5, Convert.ToDouble(Scalar("select 新指針 from data where lastflag=1 and cstmid=1")));
            Assert.True(File.Exists(Path.Combine(dataDir, "00009")));
            // The imported file is expected in handyDataTmp afterwards.
            Assert.True(File.Exists(Path.Combine(ConfOpt.workdir + "\\handyDataTmp", "00001")));
            DbFunc.close();
        }

        [Fact]
        public void CheckLineWithAnEmptyCheckIsNotPutIntoSql()
        {
            Open();
            File.WriteAllText(Path.Combine(ConfOpt.workdir + "\\dataFromHandy\\tenken", "1700000000000"),
                "1,2024/02/10,0,0,,0,0,0,0,0,0,0\r\n1,2024/02/11,0,0,0,0,0,0,0,0,0,1\r\n");
            Run("kensin").Dispose();
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from tenken")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select t9 from tenken where lastflag=1 and cstmid=1")));
            DbFunc.close();
        }

        [Fact]
        public void ReadingCarriesTheLastTransferAsDone()
        {
            Open();
            // The previous row has a transfer (01/26, 500) and an older done transfer (12/26,
            // 700).
            TestDb.Exec("update data set 振替日=#2024/01/26#,振替額=500,振替済日='12/26',振替済額=700 where cstmid=1");
            HandyFile("00001", "2024.02.10", "130.0", "3000", "", "0");
            Run("kensin").Dispose();
            // 検針後の整理と同じく、前回の振替が新しい行の振替済 (請求の領収証) になる
            Assert.Equal("01/26", Scalar("select 振替済日 from data where lastflag=1 and cstmid=1"));
            Assert.Equal(500, Convert.ToInt32(Scalar("select 振替済額 from data where lastflag=1 and cstmid=1")));
            DbFunc.close();
        }

        [Fact]
        public void ReadingOfACustomerPayingNextMonthPlansTheBalanceOnly()
        {
            Open();
            // nyukin_plan_month 1 sets the plan to the previous balance (500), while the balance
            // still becomes 3500.
            TestDb.Exec("update cstminfo set nyukin_plan_month=1 where cstmid=1");
            HandyFile("00001", "2024.02.10", "130.0", "3000", "", "0");
            Run("kensin").Dispose();
            // 入金予定 1 (前月残のみ): 検針後の整理と同じく今月分は翌月に回す
            Assert.Equal(500, Convert.ToInt32(Scalar("select nyukin_plan from data where lastflag=1 and cstmid=1")));
            Assert.Equal(3500, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
            DbFunc.close();
        }

        [Fact]
        public void Bomb1CustomerIsPlannedWithAtLeastTheAverage()
        {
            Open();
            // bomb 1 with a daily average of 2: 2024-02-10 plus 185 days, counting the leap day,
            // is 2024-08-13.
            TestDb.Exec("update cstminfo set bomb=1 where cstmid=1");
            TestDb.Exec("update data set 平均=2 where cstmid=1");
            HandyFile("00001", "2024.02.10", "130.0", "3000", "", "0");
            Run("kensin").Dispose();
            // bomb 1: 検針後の整理と同じく一日平均 2 m3 で (500 - 130) / 2 = 185 日後
            Assert.Equal(new DateTime(2024, 8, 13), Scalar("select 予想日 from data where lastflag=1 and cstmid=1"));
            DbFunc.close();
        }

        [Fact]
        public void PaymentIsStored()
        {
            Open();
            // Same date and meter as the seeded row, with a collection of 500 on 01/20, so the
            // balance goes from 500 to 0.
            HandyFile("00001", "2024.01.10", "100.0", "0", "01/20", "500");
            Run("syukin").Dispose();
            Assert.Equal(500, Convert.ToInt32(Scalar("select 集金額 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(0, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(new DateTime(2024, 1, 20), Scalar("select 集金日 from data where lastflag=1 and cstmid=1"));
            DbFunc.close();
        }

        [Fact]
        public void RescueStoresLostReadingAndPaymentOnce()
        {
            Open();
            HandyFile("00001", "2024.02.10", "130.0", "3000", "02/20", "500");
            Run("kensin").Dispose();
            // Deletes the imported row and makes the old one latest again, as if the import had
            // been lost.
            TestDb.Exec("delete from data where 検針日=#2024/02/10#");
            TestDb.Exec("update data set lastflag=1 where cstmid=1");
            Run("rescue").Dispose();
            Assert.Equal(500, Convert.ToInt32(Scalar("select 集金額 from data where 検針日=#2024/02/10#")));
            // A second rescue must not add the row again: one row remains with balance 500 + 3000
            // − 500 = 3000.
            Run("rescue").Dispose();
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from data where 検針日=#2024/02/10#")));
            Assert.Equal(3000, Convert.ToInt32(Scalar("select 差引残 from data where 検針日=#2024/02/10#")));
            DbFunc.close();
        }

        [Fact]
        public void RescueDoesNotTakeTheCollectionSentToTheHandyAsNew()
        {
            Open();
            // 前回の集金 (01/20 に 300 円) はハンディに送った行のまま返ってくる
            TestDb.Exec("update data set 集金日=#2024/01/20#,集金額=300 where cstmid=1");
            // The handheld returns the previous collection (01/20, 300) unchanged, so it must not
            // count as a new payment: the collection stays 0 and the balance 3500.
            HandyFile("00001", "2024.02.10", "130.0", "3000", "01/20", "300");
            Run("kensin").Dispose();
            Run("rescue").Dispose();
            Assert.Equal(0, Convert.ToInt32(Scalar("select 集金額 from data where lastflag=1 and cstmid=1")));
            Assert.Equal(3500, Convert.ToInt32(Scalar("select 差引残 from data where lastflag=1 and cstmid=1")));
            DbFunc.close();
        }

        [Fact]
        public void CommonCommentIsSaved()
        {
            TestDb.Fresh();
            // This form needs no database connection; it writes set\comment_all under workdir.
            using (FormCommentAll f = new FormCommentAll())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "年末年始は休みます";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
            // The saved text is expected to end with CRLF.
            Assert.Equal("年末年始は休みます\r\n", File.ReadAllText(ConfOpt.workdir + "\\set\\comment_all"));
        }

        [Fact]
        public void CustomerCommentIsSavedUnknownCustomerReported()
        {
            Open();
            using (FormCommentEach f = new FormCommentEach())
            {
                // An unregistered customer number shows a message in label2 instead of loading a
                // comment.
                TestDb.Field<TextBox>(f, "textBoxCstm").Text = "9";
                TestDb.Call(f, "btnRead_Click", null, EventArgs.Empty);
                Assert.Equal("顧客番号 9 は登録されていません", TestDb.Field<Label>(f, "label2").Text);
                TestDb.Field<TextBox>(f, "textBoxCstm").Text = "1";
                TestDb.Call(f, "btnRead_Click", null, EventArgs.Empty);
                TestDb.Field<TextBox>(f, "textBox1").Text = "犬に注意";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal("犬に注意", Scalar("select comment from comment where cstmid=1"));
            DbFunc.close();
        }
    }
}
