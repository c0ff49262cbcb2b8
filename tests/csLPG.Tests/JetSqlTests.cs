/*
 * Checks the answers the database layer gives to SQL shapes the screens build: dates written
 * through DbFunc.dbdate, the customer-number expression ConfOpt.cstmIdSql, and FormHaisoList's
 * data set when a delivery has no check row. Each test copies the template afresh and opens and
 * closes DbFunc itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // 画面の SQL がデータベースの代わりの部品でも Jet と同じ答えを返すこと
    public class JetSqlTests
    {
        [Fact]
        public void DateWrittenWithDbdateComparesAndReadsBackAsDate()
        {
            TestDb.Fresh();
            DbFunc.open();
            // dbdate gets an unpadded day here and a padded day with a time at the query below.
            // Both must yield the same stored date for the equality to match.
            TestDb.Exec("insert into data (cstmid,検針日,lastflag) values(7," + DbFunc.dbdate("2024/05/1") + ",1)");
            // hdate is written as a plain string, yet must compare with a dbdate literal.
            TestDb.Exec("insert into bomb_his (bomb,hdate,name) values('A1','2024/01/05','x')");
            DbFunc.cmd.CommandText = "select 検針日 from data where cstmid=7 and 検針日=" + DbFunc.dbdate("2024/05/01 0:00:00");
            Assert.Equal(new DateTime(2024, 5, 1), DbFunc.cmd.ExecuteScalar());
            DbFunc.cmd.CommandText = "select max(検針日) from data where cstmid=7";
            Assert.Equal("2024/05/01", DbFunc.cmd.ExecuteScalar().ToString().Substring(0, 10));
            DbFunc.cmd.CommandText = "select count(*) from bomb_his where hdate<" + DbFunc.dbdate("2024/1/10");
            Assert.Equal("1", DbFunc.cmd.ExecuteScalar().ToString());
            DbFunc.close();
        }

        [Fact]
        public void CstmIdSqlFormatsTheCustomerNumber()
        {
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(42,'x')");
            // ConfOpt is static, so the digit count is set and the format recomputed before
            // cstmIdSql is read; 42 at six digits gives 000042.
            ConfOpt.cstm_keta = 6;
            ConfOpt.decideCstmFmt();
            DbFunc.cmd.CommandText = "select " + ConfOpt.cstmIdSql + " from cstminfo c where c.cstmid=42";
            Assert.Equal("000042", DbFunc.cmd.ExecuteScalar());
            DbFunc.close();
        }

        [Fact]
        public void HaisoListGivesZeroChecksWithoutTenkenRow()
        {
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(3,'x')");
            // No tenken row exists, so mkDataSet must still yield this delivery, with check
            // columns such as t0 and t9 reading 0.
            TestDb.Exec("insert into haiso (cstmid,hdate,pbomb,rbomb) values(3," + DbFunc.dbdate("2024/06/02") + ",'A','B')");
            using (FormHaisoList f = new FormHaisoList())
            {
                TestDb.Field<TextBox>(f, "tBxHdate1").Text = "2024/06/01";
                TestDb.Field<TextBox>(f, "tBxHdate2").Text = "2024/06/30";
                Assert.True((bool)TestDb.Call(f, "mkDataSet"));
                DataTable t = TestDb.Field<DataTable>(f, "dtbl");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal("0", t.Rows[0]["t0"].ToString());
                Assert.Equal("0", t.Rows[0]["t9"].ToString());
            }
            DbFunc.close();
        }
    }
}
