/*
 * Checks that the collection summary form, given a period, lists the collections inside it day by
 * day and reports their count and total on lblMsg.
 */
using System;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // issue 10 (二回目): 集金の集計
    public class Issue10FollowUpTests
    {
        [Fact]
        public void ColSyukeiSumsPerDayInPeriod()
        {
            TestDb.Fresh();
            DbFunc.open();
            // Customers 1 and 2 pay on 2024/06/05 (2000 + 3000 = 5000) and customer 3 on
            // 2024/06/07 (1500); customer 4's payment on 2024/05/07 falls outside June. So the
            // grid expects two day rows, 5000 in the first, a single collection in the second, and
            // 3 payments worth 6500 yen in all.
            TestDb.Exec("insert into data (cstmid,検針日,集金日,集金額,lastflag) values(1,#2024/05/10#,#2024/06/05#,2000,1)");
            TestDb.Exec("insert into data (cstmid,検針日,集金日,集金額,lastflag) values(2,#2024/05/10#,#2024/06/05#,3000,1)");
            TestDb.Exec("insert into data (cstmid,検針日,集金日,集金額,lastflag) values(3,#2024/05/10#,#2024/06/07#,1500,1)");
            TestDb.Exec("insert into data (cstmid,検針日,集金日,集金額,lastflag) values(4,#2024/04/10#,#2024/05/07#,9000,0)");
            using (FormColSyukei f = new FormColSyukei())
            {
                TestDb.Field<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 6, 1);
                TestDb.Field<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2024, 6, 30);
                TestDb.Call(f, "btnDisp_Click", null, EventArgs.Empty);
                DataGridView g = TestDb.Field<DataGridView>(f, "dataGridView1");
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal("5000", g.Rows[0].Cells[2].Value);
                Assert.Equal("1", g.Rows[1].Cells[1].Value);
                Assert.Equal("2024/06/01 ～ 2024/06/30　集金 3 件　合計 6500 円", TestDb.Field<Label>(f, "lblMsg").Text);
            }
            DbFunc.close();
        }
    }
}
