/*
 * Checks the A4 four-part bill limited to automatic-reading customers, the delivery center saved
 * with a customer, and the per-center reading list. Open rebuilds the database, sets the
 * five-digit customer number format and loads the ConfOpt lists the forms read. It then seeds
 * customer 1 as automatic in center 1 and customer 2 as neither. FormBill's members are private,
 * so the bill test reaches them by reflection on FormBill.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 13 (続き): 自動検針の顧客の A4四分割の請求、配送センタ用検針結果
    public class Issue13bTests
    {
        /// <summary>
        /// Both customers get identical data, tenken and otheritem rows, so autokensin and hcenter
        /// are the only differences the forms can see.
        /// </summary>
        static void Open()
        {
            TestDb.Fresh();
            DbFunc.open();
            ConfOpt.cstm_keta = 5;
            ConfOpt.decideCstmFmt();
            ConfOpt.confBanks();
            ConfOpt.confNumCstm();
            ConfOpt.confAreaTantoHCenter();
            ConfOpt.cstmIdSql = "format$(c.cstmid,'00000') as cid ";
            TestDb.Exec("insert into cstminfo (cstmid,name,autokensin,hcenter) values (1,'甲',1,1)");
            TestDb.Exec("insert into cstminfo (cstmid,name,autokensin,hcenter) values (2,'乙',0,0)");
            for (int i = 1; i <= 2; i++)
            {
                TestDb.Exec("insert into data (cstmid,検針日,指針,消費量,料金,差引残,lastflag) values (" + i + ",#2024/01/10#,100,10,3000,3000,1)");
                TestDb.Exec("insert into tenken (cstmid,tdate,lastflag) values (" + i + ",#2023/06/01#,1)");
                TestDb.Exec("insert into otheritem values (" + i + ",'','','','')");
            }
        }

        /// <summary>
        /// FormBill4Auto differs from FormBill only by strAuto. For the range 1 to 2, billprncommon
        /// must return true with dtbl holding customer 1 alone, while a plain FormBill lists both.
        /// dtbl is static, so it is read again after each call.
        /// </summary>
        [Fact]
        public void Bill4AutoBillsOnlyAutoKensinCustomers()
        {
            Open();
            using (FormBill4Auto f = new FormBill4Auto())
            {
                // Looked up on typeof(FormBill), because reflection on the derived type does not
                // return private members declared in a base class.
                MethodInfo m = typeof(FormBill).GetMethod("billprncommon", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo t = typeof(FormBill).GetField("dtbl", BindingFlags.NonPublic | BindingFlags.Static);
                FieldInfo b1 = typeof(FormBill).GetField("textBox1", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo b2 = typeof(FormBill).GetField("textBox2", BindingFlags.NonPublic | BindingFlags.Instance);
                ((TextBox)b1.GetValue(f)).Text = "1";
                ((TextBox)b2.GetValue(f)).Text = "2";
                Assert.Equal(true, m.Invoke(f, null));
                DataTable d = (DataTable)t.GetValue(null);
                Assert.Equal(1, d.Rows.Count);
                Assert.Equal(1, Convert.ToInt32(d.Rows[0]["cstmid"]));
                // 検針日の範囲 (一覧表) でも自動検針の顧客だけ
                foreach (string p in new[] { "dateTimePicker1", "dateTimePicker2" })
                {
                    DateTimePicker d2 = (DateTimePicker)typeof(FormBill).GetField(p, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Assert.NotEqual(IntPtr.Zero, d2.Handle); // Mono の DateTimePicker は Handle ができるまで Text が空
                    // The picked period covers the seeded reading of both customers, so a single
                    // row again shows that the automatic-only filter applies.
                    d2.Value = p == "dateTimePicker1" ? new DateTime(2024, 1, 1) : new DateTime(2024, 1, 31);
                }
                Assert.Equal(true, typeof(FormBill).GetMethod("billprncommon4kdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));
                Assert.Equal(1, ((DataTable)t.GetValue(null)).Rows.Count);
            }
            using (FormBill f = new FormBill())
            {
                TestDb.Field<TextBox>(f, "textBox1").Text = "1";
                TestDb.Field<TextBox>(f, "textBox2").Text = "2";
                TestDb.Call(f, "billprncommon");
                Assert.Equal(2, ((DataTable)typeof(FormBill).GetField("dtbl", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Rows.Count);
            }
            DbFunc.close();
        }

        /// <summary>
        /// Customer 2 was seeded with hcenter 0, which the combo shows as "0:自家配送". Picking index 1
        /// and saving is expected to store hcenter 1.
        /// </summary>
        [Fact]
        public void CstmRegStoresTheDeliveryCenter()
        {
            Open();
            using (FormCstmReg f = new FormCstmReg("henko"))
            {
                TestDb.Call(f, "FormCstmReg_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBoxCstm").Text = "2";
                TestDb.Call(f, "readCstm");
                ComboBox h = TestDb.Field<ComboBox>(f, "comboBoxHcenter");
                Assert.Equal("0:自家配送", h.Text);
                h.SelectedIndex = 1;
                TestDb.Call(f, "saveCstm");
            }
            DbFunc.cmd.CommandText = "select hcenter from cstminfo where cstmid=2";
            Assert.Equal(1, Convert.ToInt32(DbFunc.cmd.ExecuteScalar()));
            DbFunc.close();
        }

        /// <summary>
        /// Index 1 picks center 1, which holds only customer 1. Its extra earlier reading lies
        /// outside the period, so one row remains, and its 使用量 is the 10 m3 of the in-period
        /// reading.
        /// </summary>
        [Fact]
        public void HCenterReadingsAreThoseOfItsCustomersInThePeriod()
        {
            Open();
            TestDb.Exec("insert into data (cstmid,検針日,指針,消費量,lastflag) values (1,#2023/12/10#,90,9,0)");
            using (FormPrintData4HCenter f = new FormPrintData4HCenter())
            {
                TestDb.Field<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 1, 1);
                TestDb.Field<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2024, 1, 31);
                TestDb.Call(f, "buttonDisp_Click", null, EventArgs.Empty);
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("00001", t.Rows[0]["cid"]);
                Assert.Equal(10.0, Convert.ToDouble(t.Rows[0]["使用量"]));
            }
            DbFunc.close();
        }
    }
}
