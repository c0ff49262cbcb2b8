/*
 * Drives the csLPG planning and apartment-delivery screens against a fresh template database
 * seeded by start. Each test sets controls through TestDb.Field, calls a private button handler
 * with TestDb.Call, and checks the grid through listed or stored values through scalar. start
 * leaves DbFunc open, so the test body can run its own SQL through DbFunc.cmd. The seeded rows are
 * the only data, so every expected string follows from them.
 */
using System;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 9: 配送予測・灯油の配送予測・集合住宅の配送後と切れ予想日・その他の予定表と一覧
    public class Issue9Tests
    {
        // 顧客 3 人 (予想日 6/05, 6/20, 6/01)、灯油の顧客 2 人、集合住宅 101 (消費側残量 100)
        static MainForm start()
        {
            // Each call gets its own working folder and database copy, so rows from other tests
            // never appear.
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(1,'山田 太郎'),(2,'鈴木 一郎'),(3,'佐藤 花子')");
            // Customer 1's plan entry is 6/05, the lastflag=1 row, so the older lastflag=0 row
            // must be skipped.
            TestDb.Exec("insert into data (cstmid,予想日,lastflag) values(1,#2024/06/03#,0),(1,#2024/06/05#,1),(2,#2024/06/20#,1),(3,#2024/06/01#,1)");
            TestDb.Exec("insert into cstminfo4oil (cstmid,name) values(1,'灯油 一'),(2,'灯油 二')");
            // Positional insert; the sixth value is the date FormOilPlan lists.
            TestDb.Exec("insert into data4oil values(1,#2024/05/01#,10,30,0.3,#2024/06/15#,1),(2,#2024/05/01#,10,30,0.3,#2024/06/05#,1)");
            TestDb.Exec("insert into cstminfo (cstmid,name,syugoflag) values(101,'コーポ',1)");
            // hdate is what the refusal test compares against, and syohiVol 100 is the remaining
            // volume behind the run-out arithmetic.
            TestDb.Exec("insert into syugo (syugoID,hdate,rodate,name,guess,syohiVol,yobiVol) values(101,#2024/05/01#,#2024/06/01#,'コーポ',60,100,50)");
            TestDb.Exec("insert into data (cstmid,配送日,予想日,lastflag) values(101,#2024/05/01#,#2024/06/01#,1)");
            // The connection is closed while the form is built and loaded, then reopened for the
            // test's own SQL.
            DbFunc.close();
            MainForm f = TestDb.NewMainForm();
            TestDb.Call(f, "MainForm_Load", null, EventArgs.Empty);
            DbFunc.open();
            return f;
        }

        static string scalar(string sql)
        {
            // Null and DBNull give an empty string. Dates carry a time part in the current
            // culture's format, which is why callers use StartsWith.
            DbFunc.cmd.CommandText = sql;
            return Convert.ToString(DbFunc.cmd.ExecuteScalar());
        }

        static string listed(Form f)
        {
            // Builds id/column-4 pairs separated by spaces; an empty grid gives an empty string.
            string s = "";
            foreach (DataGridViewRow r in TestDb.Field<DataGridView>(f, "dataGridView1").Rows)
                s += r.Cells[0].Value + "/" + r.Cells[4].Value + " ";
            return s.Trim();
        }

        [Fact]
        public void PlanListsRunOutsWithinPlanDays()
        {
            using (MainForm m = start())
            using (FormPlan f = new FormPlan())
            {
                // Customer 2 at 6/20 is left out while customer 1 at 6/05 stays. The two 6/01
                // entries come first, 00003 before 00101.
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 1);
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                Assert.Equal("00003/2024/06/01 00101/2024/06/01 00001/2024/06/05", listed(f));
            }
        }

        [Fact]
        public void OilPlanListsKeroseneRunOuts()
        {
            using (MainForm m = start())
            using (FormOilPlan f = new FormOilPlan())
            {
                // Customer 2's 6/05 falls before the picker and is left out, while customer 1's
                // 6/15 is listed.
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 6);
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                Assert.Equal("00001/2024/06/15", listed(f));
            }
        }

        static FormSyugoHaiso syugo(string mode)
        {
            FormSyugoHaiso f = new FormSyugoHaiso(mode);
            // Index 0 is building 101, the only one seeded; btnRead_Click loads its stored values
            // before the test edits them.
            TestDb.Call(f, "FormSyugoHaiso_Load", null, EventArgs.Empty);
            TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
            TestDb.Call(f, "btnRead_Click", null, EventArgs.Empty);
            return f;
        }

        [Fact]
        public void SyugoHaisoStoresDeliveryAndNextRunOut()
        {
            using (MainForm m = start())
            using (FormSyugoHaiso f = syugo("haiso"))
            {
                TestDb.Field<TextBox>(f, "tBxHdate").Text = "2024/05/31";
                TestDb.Field<TextBox>(f, "tBxSyohi").Text = "60";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                // 30 日で 60: 日平均 2.0、消費側残量 100 で 50 日後
                Assert.StartsWith("2024/07/20", scalar("select rodate from syugo where syugoID=101"));
                // hdate must become the new delivery date, and the lastflag=1 data row must carry
                // both the new run-out date and the entered consumption.
                Assert.StartsWith("2024/05/31", scalar("select hdate from syugo where syugoID=101"));
                Assert.StartsWith("2024/07/20", scalar("select 予想日 from data where cstmid=101 and lastflag=1"));
                Assert.Equal("60", scalar("select 消費量 from data where cstmid=101 and lastflag=1"));
            }
        }

        [Fact]
        public void SyugoHaisoRefusesDateBeforeLastDelivery()
        {
            using (MainForm m = start())
            using (FormSyugoHaiso f = syugo("haiso"))
            {
                // 4/30 precedes the stored hdate 5/01, so rodate must stay 6/01.
                TestDb.Field<TextBox>(f, "tBxHdate").Text = "2024/04/30";
                TestDb.Field<TextBox>(f, "tBxSyohi").Text = "60";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.StartsWith("2024/06/01", scalar("select rodate from syugo where syugoID=101"));
                Assert.Contains("前回配送日", TestDb.Field<Label>(f, "lMsg").Text);
            }
        }

        [Fact]
        public void SyugoHenkoChangesRunOutDateOrRefusesBadDate()
        {
            using (MainForm m = start())
            using (FormSyugoHaiso f = syugo("henko"))
            {
                // Month 13 cannot parse, so nothing changes. The same form then saves a valid date
                // into both syugo and the lastflag=1 data row.
                TestDb.Field<TextBox>(f, "tBxRoDate").Text = "2024/13/01";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.StartsWith("2024/06/01", scalar("select rodate from syugo where syugoID=101"));
                TestDb.Field<TextBox>(f, "tBxRoDate").Text = "2024/08/01";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.StartsWith("2024/08/01", scalar("select rodate from syugo where syugoID=101"));
                Assert.StartsWith("2024/08/01", scalar("select 予想日 from data where cstmid=101 and lastflag=1"));
            }
        }

        [Fact]
        public void OtherStoresMonthPlansOrRefusesBadAmount()
        {
            using (MainForm m = start())
            using (FormOther f = new FormOther())
            {
                TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                // Combo index 0 is customer 1, and the 6/15 pick is stored as odate 6/01.
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 15);
                TextBox[] oth = TestDb.Field<TextBox[]>(f, "tBxOth");
                oth[1].Text = "500";
                oth[3].Text = "x";
                // oth[n] feeds table othern. The non-number in oth[3] rejects the whole save, so
                // other1 stays empty too.
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal("0", scalar("select count(*) from other1"));
                oth[3].Text = "1200";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal("500", scalar("select oth1 from other1 where cstmid=1 and odate=#2024/06/01#"));
                Assert.Equal("1200", scalar("select oth3 from other3 where cstmid=1 and odate=#2024/06/01#"));
                // other2's box was left blank, so no row is written for it.
                Assert.Equal("0", scalar("select count(*) from other2"));
            }
        }

        [Fact]
        public void OtherPlanDispListsMonthRange()
        {
            using (MainForm m = start())
            using (FormOtherPlanDisp f = new FormOtherPlanDisp())
            {
                // Rows are positional cstmid, odate, amount. Customer 2's 9/01 row falls outside
                // the window, and rows of other1 and other4 share one list.
                TestDb.Exec("insert into other1 values(1,#2024/06/01#,500),(2,#2024/09/01#,700)");
                TestDb.Exec("insert into other4 values(3,#2024/07/01#,300)");
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 1);
                TestDb.Field<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2024, 7, 31);
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                Assert.Equal("00001/500 00003/300", listed(f));
                // A start month after the end month is refused, and the earlier result is cleared
                // from the grid.
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 8, 1);
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                Assert.Equal("", listed(f));
                Assert.Equal("月の範囲が正しくありません", TestDb.Field<Label>(f, "lMsg").Text);
            }
        }
    }
}
