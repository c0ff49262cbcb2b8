/*
 * Tests the customer registration screens and the master-data screens for order, group, rank,
 * collection month, banks, trade names and addresses. open resets the database and leaves DbFunc's
 * connection open for the whole test. It also sets five-digit customer numbers and rebuilds the
 * ConfOpt lists. scalar runs on that open connection, so each test closes it at the end. Forms are
 * built directly and loaded by their Load handler or Show. Values are then placed in controls or
 * the backing DataTable, and save handlers or private methods are called through TestDb. Results
 * are checked in the database and in the ConfOpt lists the other screens read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 8: 顧客と基本データの登録画面
    public class Issue8Tests
    {
        static void open()
        {
            TestDb.Fresh();
            DbFunc.open();
            // The digit count is set before decideCstmFmt and the list builders run. The
            // five-digit entries asserted later, such as "00123:Yamada", depend on this.
            ConfOpt.cstm_keta = 5;
            ConfOpt.decideCstmFmt();
            ConfOpt.confBanks();
            ConfOpt.confNumCstm();
        }

        static object scalar(string sql)
        {
            // No open or close here; the command uses the connection opened by open.
            DbFunc.cmd.CommandText = sql;
            return DbFunc.cmd.ExecuteScalar();
        }

        // 次に開いた画面 (MessageBox も) で act をして閉じる
        static void whenShown<T>(Action<T> act) where T : Form
        {
            // One-shot: it stops at the first visible form of type T, acts on it and closes it. It
            // must be registered before the call that shows the form.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                act(f);
                f.Close();
            };
            t.Start();
        }

        [Fact]
        public void CstmRegSinkiWritesTheCustomerAndItsRows()
        {
            open();
            using (FormCstmReg f = new FormCstmReg("sinki"))
            {
                TestDb.Call(f, "FormCstmReg_Load", null, EventArgs.Empty);
                TestDb.Field<TextBox>(f, "textBoxCstm").Text = "123";
                TestDb.Field<TextBox>(f, "textBoxName").Text = "Yamada";
                TestDb.Field<TextBox>(f, "textBoxTel").Text = "03-1111";
                // The siyo value is stored in the yobi table, not in cstminfo.
                TestDb.Field<TextBox>(f, "textBoxSiyo").Text = "B";
                TestDb.Field<TextBox>(f, "textBoxOfix2").Text = "500";
                TestDb.Field<TextBox>(f, "textBoxKnum").Text = "012-1-1234567";
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                // bomb comes out as 2 and kensinjun as the customer number 123, though no box set
                // them directly.
                Assert.Equal("Yamada|03-1111|2|123|500|012-1-1234567", scalar("select name||'|'||tel||'|'||bomb||'|'||kensinjun||'|'||ofix2||'|'||k_num from cstminfo where cstmid=123"));
                Assert.Equal("B", scalar("select siyo from yobi where cstmid=123"));
                // Saving a new customer also creates exactly one otheritem row.
                Assert.Equal(1L, Convert.ToInt64(scalar("select count(*) from otheritem where cstmid=123")));
                Assert.Contains("00123:Yamada", ConfOpt.numCstmsAll);
                // numUsed reports true for the number just saved and false for an unused
                // neighbour.
                Assert.Equal(true, TestDb.Call(f, "numUsed", 123));
                Assert.Equal(false, TestDb.Call(f, "numUsed", 124));
            }
            DbFunc.close();
        }

        // 顧客情報の変更: 番号の欄に打った名前は SQL に入れず「存在しません」
        [Fact]
        public void CstmRegHenkoTakesOnlyANumberToRead()
        {
            open();
            // The doubled quote stores the name O'Neil with one apostrophe.
            TestDb.Exec("insert into cstminfo (cstmid,name) values(5,'O''Neil')");
            using (FormCstmReg f = new FormCstmReg("henko"))
            {
                TestDb.Call(f, "FormCstmReg_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBoxCstm").Text = "O'Neil";
                // Closes the message readCstm shows when no customer number can be read from the
                // text.
                whenShown<Form>(m => { });
                TestDb.Call(f, "readCstm");
                // A name alone, containing a quote, reads nothing and leaves the name box empty.
                Assert.Equal("", TestDb.Field<TextBox>(f, "textBoxName").Text);
                // With the number prefix "00005:", the customer is found and the quoted name is
                // read correctly.
                TestDb.Field<ComboBox>(f, "comboBoxCstm").Text = "00005:O'Neil";
                TestDb.Call(f, "readCstm");
                Assert.Equal("O'Neil", TestDb.Field<TextBox>(f, "textBoxName").Text);
            }
            DbFunc.close();
        }

        [Fact]
        public void CstmMvRmMovesDeletesAndRestoresInEveryTable()
        {
            open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(5,'A')");
            TestDb.Exec("insert into cstminfo (cstmid,name) values(6,'B')");
            // Customer 5 has rows in cstminfo, data and yobi, so a move must renumber all three.
            TestDb.Exec("insert into data (cstmid,lastflag) values(5,1)");
            TestDb.Exec("insert into yobi (cstmid,siyo) values(5,'B')");
            using (FormCstmMvRm f = new FormCstmMvRm())
            {
                TestDb.Call(f, "FormCstmMvRm_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBoxCstm").Text = "00005:A";
                TestDb.Field<TextBox>(f, "textBoxNew").Text = "7";
                TestDb.Call(f, "btnMove_Click", null, EventArgs.Empty);
                // union all gives one row per table, so "7|7|7" means every table now uses number
                // 7.
                Assert.Equal("7|7|7", scalar("select group_concat(cstmid,'|') from (select cstmid from cstminfo where name='A' union all select cstmid from data union all select cstmid from yobi)"));
                // Moving to 6 is refused because customer 6 exists.
                Assert.Equal(false, TestDb.Call(f, "chngNum", 7, 6));
                // A negative number marks a deleted customer. It then appears in numCstms4restore
                // as "-00007:A" and leaves numCstmsAll.
                Assert.Equal(true, TestDb.Call(f, "chngNum", 7, -7));
                TestDb.Call(f, "updateList");
                Assert.Equal(new[] { "-00007:A" }, ConfOpt.numCstms4restore);
                Assert.DoesNotContain("00007:A", ConfOpt.numCstmsAll);
                TestDb.Field<ComboBox>(f, "comboBoxRestore").Text = "-00007:A";
                // Restoring "-00007:A" brings the rows back as customer 7, which data then shows.
                TestDb.Call(f, "btnRestore_Click", null, EventArgs.Empty);
            }
            Assert.Equal(7L, Convert.ToInt64(scalar("select cstmid from data")));
            DbFunc.close();
        }

        // 一覧の 3 列目を書き換えて保存する画面: 正しい値は保存され (開いたときの今の行を画面の一覧で直しても)、誤った値があれば何も保存しない
        static void gridJob(Form f, string col, string good, string bad, string seed = null)
        {
            // Each call runs its own full setup, from open through DbFunc.close, with two
            // customers, 1 and 2.
            open();
            if (seed != null) TestDb.Exec(seed);
            TestDb.Exec("insert into cstminfo (cstmid,name) values(1,'A')");
            TestDb.Exec("insert into cstminfo (cstmid,name) values(2,'B')");
            // Show runs the form's load logic, which fills dataGridView1 and dtbl.
            f.Show();
            // Column index 2 is the third column; row 0 is customer 1.
            TestDb.Field<DataGridView>(f, "dataGridView1").Rows[0].Cells[2].Value = int.Parse(good);
            TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
            Assert.Equal(good, scalar("select " + col + " from cstminfo where cstmid=1").ToString());
            System.Data.DataTable dt = TestDb.Field<System.Data.DataTable>(f, "dtbl");
            // The bad value is placed in row 0 and the good value in row 1 of the backing table,
            // bypassing the grid.
            dt.Rows[0][2] = int.Parse(bad);
            dt.Rows[1][2] = int.Parse(good);
            Assert.Equal(false, TestDb.Call(f, "saveList"));
            // Worked case for FormJun: after the first save customer 1 has kensinjun 5. Then row 0
            // becomes -1 and row 1 becomes 5, and saveList returns false. Exactly one customer
            // still has 5, so row 1's change was not saved either.
            Assert.Equal(1L, Convert.ToInt64(scalar("select count(*) from cstminfo where " + col + "=" + good)));
            f.Dispose();
            DbFunc.close();
        }

        [Fact]
        public void JunSetsTheReadingOrderThatKensinLists()
        {
            gridJob(new FormJun(), "kensinjun", "5", "-1");
            // Customer 1 now has order 5 and is listed after customer 2.
            Assert.Equal(new[] { "00002:B", "00001:A" }, ConfOpt.numCstms4kjun);
        }

        [Fact]
        public void GroupRegSetsTheGroup()
        {
            gridJob(new FormGroupReg(), "grp", "3", "-2");
        }

        [Fact]
        public void RateCstmTakesOnlyAKnownRank()
        {
            // The seed adds rank 1, so 1 is a known kind and 9 is not.
            gridJob(new FormRateCstm(), "rank", "1", "9", "insert into Mryokinsyubetu (rank,料金種別) values(1,'業務用')");
        }

        [Fact]
        public void NyukinPlanCstmTakesZeroOrOne()
        {
            // The setting takes only 0 or 1, so 2 is rejected.
            gridJob(new FormNyukinPlanCstm(), "nyukin_plan_month", "1", "2");
        }

        [Fact]
        public void BankMenuAddsABankThatConfBanksReads()
        {
            open();
            using (FormBankMenu f = new FormBankMenu())
            {
                f.Show();
                System.Data.DataTable dt = TestDb.Field<System.Data.DataTable>(f, "dtbl");
                System.Data.DataRow r = dt.NewRow();
                r["銀行名"] = "Mizuho's";
                r["銀行番号"] = 1;
                dt.Rows.Add(r);
                // An empty row is added as well. It does not block the later save that succeeds.
                dt.Rows.Add(dt.NewRow());
                // Refused because the new bank has no transfer date yet.
                Assert.Equal(false, TestDb.Call(f, "saveList"));
                r["振替日"] = new DateTime(2026, 1, 27);
                Assert.Equal(true, TestDb.Call(f, "saveList"));
                // banks is indexed by bank id. The bank number 1 is read back padded to four
                // digits, as "0001".
                Assert.Equal("0001", ConfOpt.banks[1].bank_num);
                Assert.Equal("Mizuho's", ConfOpt.banks[1].bank_name);
                TestDb.Call(f, "updateList");
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                // Bank 1's number is changed to 2 in the grid, and a second bank, Oita with number
                // 3, is added before saving.
                g.Rows[0].Cells["銀行番号"].Value = 2;
                TestDb.Call(f, "btnAdd_Click", null, EventArgs.Empty);
                g.CurrentRow.Cells["銀行名"].Value = "Oita";
                g.CurrentRow.Cells["銀行番号"].Value = 3;
                g.CurrentRow.Cells["振替日"].Value = new DateTime(2026, 1, 27);
                TestDb.Call(f, "btnSave_Click", null, EventArgs.Empty);
                dt = TestDb.Field<System.Data.DataTable>(f, "dtbl");
                Assert.Equal(2, g.Rows.Count);   // 保存の後も全部の銀行
                // A five-digit bank number is rejected.
                dt.Rows[0]["銀行番号"] = 12345;
                Assert.Equal(false, TestDb.Call(f, "saveList"));
                dt.Rows[0]["銀行番号"] = 2;
                dt.Rows[0]["振替日"] = DateTime.MinValue;   // Mono が空にした日付のセルから返す値
                // A cleared date cell is rejected as well, so the database keeps numbers 2 and 3
                // checked below.
                Assert.Equal(false, TestDb.Call(f, "saveList"));
            }
            Assert.Equal("1:Mizuho's:2,2:Oita:3", scalar("select group_concat(id||':'||銀行名||':'||銀行番号) from Mginko where id>0"));
            DbFunc.close();
        }

        [Fact]
        public void YagoTantoEtcSavesNamesThatConfOptReads()
        {
            open();
            using (FormYagoTantoEtc f = new FormYagoTantoEtc())
            {
                TestDb.Call(f, "FormYagoTantoEtc_Load", null, EventArgs.Empty);
                // Text box index 2 maps to yago[2], and row 1 of dtbl's c2 column maps to
                // tanto[2].
                TestDb.Field<TextBox[]>(f, "textBoxYago")[2].Text = "Sato Gas";
                TestDb.Field<TextBox[]>(f, "textBoxOth")[1].Text = "Lease";
                TestDb.Field<System.Data.DataTable>(f, "dtbl").Rows[1]["c2"] = "Suzuki";
                // saveAll both writes the names and refreshes the ConfOpt arrays checked next.
                Assert.Equal(true, TestDb.Call(f, "saveAll"));
                Assert.Equal("Sato Gas", ConfOpt.yago[2]);
                Assert.Equal("Lease", ConfOpt.oth4item[1]);
                Assert.Equal("Suzuki", ConfOpt.tanto[2]);
                TestDb.Field<TextBox[]>(f, "textBoxOth")[1].Text = "ab";
                // "ab" in the same box makes saveAll return false. The database keeps "Lease" in
                // oth1 of row id 0.
                Assert.Equal(false, TestDb.Call(f, "saveAll"));
            }
            Assert.Equal("Lease", scalar("select oth1 from MyagoOthItem where id=0"));
            DbFunc.close();
        }

        [Fact]
        public void AddressMenuAddsTheListsTheAddressBoxesUse()
        {
            open();
            using (FormAddressMenu f = new FormAddressMenu())
            {
                TestDb.Call(f, "FormAddressMenu_Load", null, EventArgs.Empty);
                // Adding a city also gives it a town with code 0 and an empty name, besides the
                // town added next.
                Assert.Equal(true, TestDb.Call(f, "addCity", "Mito"));
                // The town is added to the city just created. The database then holds city 1 with
                // code 0 empty and code 1 O'machi.
                Assert.Equal(true, TestDb.Call(f, "addTown", "O'machi"));
                // Adding the same city name again is refused.
                Assert.Equal(false, TestDb.Call(f, "addCity", "Mito"));
            }
            Assert.Equal("1|0||1|1|O'machi", scalar("select group_concat(city||'|'||code||'|'||jusyo,'|') from (select * from pre_jusyo2 where city=1 order by code)"));
            using (FormCstmReg c = new FormCstmReg("sinki"))
            {
                TestDb.Call(c, "FormCstmReg_Load", null, EventArgs.Empty);
                ComboBox a1 = TestDb.Field<ComboBox>(c, "comboBoxAddr1");
                // Index 1 of the city list is the new city. Selecting it fills the town list with
                // the empty entry and O'machi, in code order.
                a1.SelectedIndex = 1;
                Assert.Equal("Mito", a1.Text);
                Assert.Equal(new object[] { "", "O'machi" }, TestDb.Field<ComboBox>(c, "comboBoxAddr2").Items.Cast<object>().ToArray());
            }
            DbFunc.close();
        }
    }
}
