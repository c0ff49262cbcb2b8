/*
 * xUnit tests that drive the rate-kind, raw-material adjustment and cylinder (bomb) screens
 * against a freshly reset database, without showing the forms. Each test resets the data with
 * TestDb.Fresh, opens the shared connection with DbFunc.open, and calls the form's load, input and
 * save handlers by name through TestDb.Call and TestDb.Field. It then reads the stored rows back
 * with Scalar and closes the connection. ConfOpt options are static, so a test sets every option
 * it relies on instead of counting on values left by another test.
 */
using System;
using System.Data;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // 料金種別の登録・変更、原料調整費、容器の登録・履歴・期限切れ検索
    public class Issue11Tests
    {
        /// <summary>
        /// Runs one query on the shared DbFunc.cmd, overwriting its CommandText, so it only works
        /// between DbFunc.open and DbFunc.close.
        /// </summary>
        static object Scalar(string sql)
        {
            DbFunc.cmd.CommandText = sql;
            return DbFunc.cmd.ExecuteScalar();
        }

        [Fact]
        public void NewRateKindIsListedAndUsedByTheBill()
        {
            TestDb.Fresh();
            DbFunc.open();
            // Sets the global options before the form and calcRate run, because static values from
            // an earlier test would otherwise carry over.
            ConfOpt.sotoZei = 1; ConfOpt.genryo_tyosei = 0;
            // Opens the form in "sinki" (new) mode for rate kind rank 1, the rank that is counted
            // and billed below.
            using (FormRate f = new FormRate("sinki", 1))
            {
                TestDb.Call(f, "FormRate_Load", null, EventArgs.Empty);
                TestDb.Field<TextBox>(f, "textBoxName").Text = "業務用";
                TestDb.Field<TextBox>(f, "textBoxKihon").Text = "1000";
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                g.Rows.Clear();
                g.Rows.Add("10", "400");
                // checkInput returns an error text instead of saving while the last tier's upper
                // limit is not -1, the value that marks the open-ended top tier.
                Assert.Equal("最後の段の上限は -1 にしてください", TestDb.Call(f, "checkInput"));
                g.Rows.Add("-1", "300");
                TestDb.Call(f, "buttonSave_Click", null, EventArgs.Empty);
            }
            // The test expects three Tryokin rows for rank 1 after the save.
            Assert.Equal(3L, Convert.ToInt64(Scalar("select count(*) from Tryokin where rank=1")));
            // Worked bill for 12 units at rank 1: base 1000, plus the first 10 units at 400
            // (4000), plus the remaining 2 at 300 (600), gives 5600.
            Assert.Equal(1000 + 10 * 400 + 2 * 300, CalcRate.calcRate(1, 12));
            using (FormRateMenu m = new FormRateMenu())
            {
                TestDb.Call(m, "FormRateMenu_Load", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(m, "dtbl");
                // The new kind is at row index 1 because the fresh database already holds rank 0
                // ("一般料金").
                Assert.Equal("業務用", t.Rows[1]["料金種別"]);
            }
            DbFunc.close();
        }

        [Fact]
        public void ChangedRateKindIsSaved()
        {
            TestDb.Fresh();
            DbFunc.open();
            // "henko" mode for rank 0 loads the existing kind into the form, as the next two
            // asserts check.
            using (FormRate f = new FormRate("henko", 0))
            {
                TestDb.Call(f, "FormRate_Load", null, EventArgs.Empty);
                Assert.Equal("一般料金", TestDb.Field<TextBox>(f, "textBoxName").Text);
                Assert.Equal("2019/10/01", TestDb.Field<TextBox>(f, "textBoxYMD").Text);
                TestDb.Field<TextBox>(f, "textBoxKihon").Text = "1500";
                // The unit combo index chosen here is what CalcRate.round10[0] is expected to hold
                // after the save.
                TestDb.Field<ComboBox>(f, "comboBoxUnit").SelectedIndex = 1;
                TestDb.Call(f, "buttonSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal(1500.0, Convert.ToDouble(Scalar("select 基本料金 from Mryokinsyubetu where rank=0")));
            // The change must update the existing rank-0 row in place, so the row count stays at
            // 1.
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from Mryokinsyubetu")));
            Assert.Equal(1, CalcRate.round10[0]);
            DbFunc.close();
        }

        [Fact]
        public void GenryoTyoseiIsSavedAndReadBack()
        {
            TestDb.Fresh();
            DbFunc.open();
            using (FormGenryoTyosei f = new FormGenryoTyosei())
            {
                TestDb.Call(f, "FormGenryoTyosei_Load", null, EventArgs.Empty);
                TestDb.Field<CheckBox>(f, "checkBoxGenryo").Checked = true;
                TestDb.Field<TextBox>(f, "textBoxGaku").Text = "abc";
                // A non-numeric amount must make checkInput return a non-empty message.
                Assert.NotEqual("", TestDb.Call(f, "checkInput"));
                TestDb.Field<TextBox>(f, "textBoxGaku").Text = "2.5";
                TestDb.Field<TextBox>(f, "textBoxYokoku").Text = "3";
                TestDb.Call(f, "buttonSave_Click", null, EventArgs.Empty);
            }
            // Reloading the options from storage shows that the values were saved and read back,
            // not just left in the static fields.
            ConfOpt.setOptions();
            Assert.Equal(1, ConfOpt.genryo_tyosei);
            Assert.Equal(2.5, ConfOpt.tyosei_gaku);
            Assert.Equal(3.0, ConfOpt.tyosei_yokoku);
            DbFunc.close();
        }

        /// <summary>
        /// Seeds customer 12 and three cylinders: A1 placed at customer 12 with all dates, A2 at
        /// location 0 with a 2027 limit, and A3 with only number, capacity and location.
        /// </summary>
        static void ThreeBombs()
        {
            TestDb.Exec("insert into cstminfo (cstmid,name) values(12,'山田 太郎')");
            TestDb.Exec("insert into bomb (整理番号,容量,記号,番号,製造,検査,期限,期限s,location) values('A1',20,'LPG','111',#2010/03/15#,#2018/03/01#,'05-03',#2023/03/15#,12)");
            TestDb.Exec("insert into bomb (整理番号,容量,記号,番号,製造,検査,期限,期限s,location) values('A2',50,'LPG','222',#2015/04/15#,#2020/04/01#,'09-04',#2027/04/15#,0)");
            TestDb.Exec("insert into bomb (整理番号,容量,location) values('A3',20,0)");
        }

        [Fact]
        public void BombIsListedChangedThroughSubAndDeleted()
        {
            TestDb.Fresh();
            DbFunc.open();
            // A five-digit customer format produces the "00012:" prefix expected in the array
            // below.
            ConfOpt.cstm_keta = 5;
            ConfOpt.decideCstmFmt();
            ThreeBombs();
            using (FormBombReg f = new FormBombReg())
            {
                TestDb.Call(f, "FormBombReg_Load", null, EventArgs.Empty);
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                Assert.Equal(3, g.Rows.Count);
                // mkAry reads the selected row, so the current cell must be set first.
                g.CurrentCell = g.Rows[0].Cells[0];
                string[] ary = (string[])TestDb.Call(f, "mkAry");
                // The array starts with an empty slot; manufacture and limit dates appear as
                // year/month, and the location appears as the padded customer number plus the
                // name.
                Assert.Equal(new[] { "", "A1", "20", "LPG", "111", "2010/03", "2018/03/01", "05-03", "2023/03", "00012:山田 太郎" }, ary);
                using (FormBombRegSub s = new FormBombRegSub("henko"))
                {
                    s.mAry = ary;
                    TestDb.Call(s, "FormBombRegSub_Load", null, EventArgs.Empty);
                    // 日付でない耐圧検査は Enter で空になる (落ちない)
                    TestDb.Field<TextBox>(s, "textBoxKensa").Text = "2020/13/01";
                    TestDb.Call(s, "textBoxKensa_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Assert.Equal("", TestDb.Field<TextBox>(s, "textBoxKensa").Text);
                    // 元号の文字付きの充填期限 (R7.4) も同じ (int.Parse で落ちない)
                    TestDb.Field<TextBox>(s, "textBoxKigen").Text = "R7.4";
                    TestDb.Call(s, "textBoxKigen_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    Assert.Equal("", TestDb.Field<TextBox>(s, "textBoxKigen").Text);
                    // A quote in the number checks that the value is escaped in the SQL.
                    TestDb.Field<TextBox>(s, "textBoxNum").Text = "99'9";
                    // The two-digit year 06 is expected to become ConfOpt.nengo_kanzan + 6 in 期限s,
                    // with month 3 and day 15.
                    TestDb.Field<TextBox>(s, "textBoxKigen").Text = "06-03";
                    TestDb.Call(s, "buttonSave_Click", null, EventArgs.Empty);
                }
                Assert.Equal("99'9", Scalar("select 番号 from bomb where 整理番号='A1'"));
                // Changing the cylinder must leave its location (customer 12) unchanged.
                Assert.Equal(12, Convert.ToInt32(Scalar("select location from bomb where 整理番号='A1'")));
                Assert.Equal(new DateTime(ConfOpt.nengo_kanzan + 6, 3, 15), Scalar("select 期限s from bomb where 整理番号='A1'"));
                // Deletes A2 by its 整理番号.
                TestDb.Call(f, "rmBomb", "A2");
                // 新規の容器 (引用符のある整理番号と記号)
                using (FormBombRegSub s = new FormBombRegSub("sinki"))
                {
                    TestDb.Call(s, "FormBombRegSub_Load", null, EventArgs.Empty);
                    TestDb.Field<TextBox>(s, "textBoxTenBan").Text = "B'1";
                    TestDb.Field<TextBox>(s, "textBoxKg").Text = "50";
                    TestDb.Field<TextBox>(s, "textBoxKigo").Text = "L'P";
                    TestDb.Call(s, "buttonSave_Click", null, EventArgs.Empty);
                }
                // The quote is doubled inside the SQL literal to find the row saved as B'1.
                Assert.Equal("L'P", Scalar("select 記号 from bomb where 整理番号='B''1'"));
                TestDb.Call(f, "rmBomb", "B'1");
                TestDb.Call(f, "updateList");
                // With A2 and B'1 removed, only A1 and A3 remain.
                Assert.Equal(2, g.Rows.Count);
                // 見出しで並べ替えた一覧でも、選んだ行の容器を変更・削除する
                g.Sort(g.Columns["整理番号"], System.ComponentModel.ListSortDirection.Descending);
                g.CurrentCell = g.Rows[0].Cells[0];
                // After the descending sort A3 is the top row, so mkAry must take its values from
                // the sorted row and not from the original order.
                Assert.Equal("A3", ((string[])TestDb.Call(f, "mkAry"))[1]);
            }
            DbFunc.close();
        }

        [Fact]
        public void BombHistoryIsListedAndOneDeleted()
        {
            TestDb.Fresh();
            DbFunc.open();
            // Three history rows: A1 to customer 12 on 01/05, then A1 and A2 to the shop (0) on
            // 02/10.
            MySub.passbomb("12", "山田 太郎", "2024/01/05", new[] { "A1" });
            MySub.passbomb("0", "店", "2024/02/10", new[] { "A1", "A2" });
            using (FormBombHistory f = new FormBombHistory())
            {
                TextBox t = TestDb.Field<TextBox>(f, "textBoxBomb");
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                t.Text = "ZZ";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                // An unknown cylinder number yields an empty list.
                Assert.Equal(0, g.Rows.Count);
                t.Text = "A1";
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                Assert.Equal(2, g.Rows.Count);
                // Row 0 is the 山田 entry of 01/05, because afterwards the only A1 row left is the
                // shop one.
                TestDb.Call(f, "rmHis", 0);
                // 見出しで並べ替えた一覧でも、選んだ行 (いちばん新しい 佐藤) を消す
                MySub.passbomb("12", "O'Hara", "2024/03/01", new[] { "A1" });
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                g.Sort(g.Columns["日付"], System.ComponentModel.ListSortDirection.Descending);
                // The descending date sort puts the 03/01 entry on top, so it is the one removed.
                TestDb.Call(f, "rmHis", 0);
            }
            Assert.Equal("店", Scalar("select name from bomb_his where bomb='A1'"));
            // Two rows remain: A1 and A2 at the shop.
            Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from bomb_his")));
            DbFunc.close();
        }

        [Fact]
        public void BombSearchListsOnlyLimitsBeforeTheDate()
        {
            TestDb.Fresh();
            DbFunc.open();
            ThreeBombs();
            using (FormBombSearch f = new FormBombSearch())
            {
                // Only A1's limit (2023/03/15) is before this date; A2 expires in 2027, and A3 has
                // no limit, so it is not listed.
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 1, 1);
                TestDb.Call(f, "buttonSearch_Click", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("A1", t.Rows[0]["整理番号"]);
            }
            DbFunc.close();
        }
    }
}
