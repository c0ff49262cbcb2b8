/*
 * Covers csLPG startup and shutdown, the customer name search, and the table upgrade that checkTbl
 * and checkTbl2 perform on an older database layout.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartMakesDbFromTemplateReadsOptionsAndCloses()
        {
            // No database is copied, so the cslpg.mdb checked below has to be created by
            // MainForm_Load from the template.
            TestDb.Fresh(false);
            using (MainForm f = TestDb.NewMainForm())
            {
                TestDb.Call(f, "MainForm_Load", null, EventArgs.Empty);
                Assert.True(File.Exists(ConfOpt.workdir + "\\data\\cslpg.mdb"));
                // The title is compared exactly, trailing space included.
                Assert.Equal("csLPG 検針 配送管理システム 体験版 ", f.Text);
                Assert.Equal("{0:D5}", ConfOpt.cstmidFmt);
                TestDb.Call(f, "MainForm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.True(File.Exists(ConfOpt.workdir + "\\set\\fs1"));
            }
        }

        [Fact]
        public void SearchListsCustomersWhoseNameHoldsTheText()
        {
            TestDb.Fresh();
            DbFunc.open();
            TestDb.Exec("insert into cstminfo (cstmid,name) values(12,'山田 太郎')");
            TestDb.Exec("insert into cstminfo (cstmid,name) values(34,'小山田 花子')");
            TestDb.Exec("insert into cstminfo (cstmid,name) values(56,'鈴木 一郎')");
            DbFunc.close();
            // The five-digit format makes customer 12 show as 00012 in the list.
            ConfOpt.cstm_keta = 5;
            ConfOpt.decideCstmFmt();
            using (MainForm f = TestDb.NewMainForm())
            {
                ListBox lb = TestDb.Field<ListBox>(f, "listBox1");
                TestDb.Field<TextBox>(f, "textBox1").Text = "山田";
                TestDb.Call(f, "buttonSearch_Click", null, EventArgs.Empty);
                // 小山田 花子 matches too, so the text is found anywhere in the name, not only at its
                // start.
                Assert.Equal(new object[] { "00012:山田 太郎", "00034:小山田 花子" }, lb.Items.Cast<object>().ToArray());
                TestDb.Field<TextBox>(f, "textBox1").Text = "佐藤";
                TestDb.Call(f, "buttonSearch_Click", null, EventArgs.Empty);
                Assert.Empty(lb.Items);
                TestDb.Call(f, "buttonClear_Click", null, EventArgs.Empty);
                Assert.Equal("", TestDb.Field<TextBox>(f, "textBox1").Text);
                // 空のまま検索しても、データベースを開いたままにしない
                TestDb.Call(f, "buttonSearch_Click", null, EventArgs.Empty);
                // BeginTransaction is expected to throw InvalidOperationException because the
                // connection is closed.
                Assert.Throws<InvalidOperationException>(() => DbFunc.cn.BeginTransaction());
            }
        }

        [Fact]
        public void CheckTblAddsWhatAnOlderDbLacks()
        {
            TestDb.Fresh();
            DbFunc.open();
            // Recreates the older layout, with no comment table and a yobi table without the
            // yobizan column.
            TestDb.Exec("drop table comment");
            TestDb.Exec("create table yobi2 as select cstmid,siyo,yobi from yobi");
            TestDb.Exec("drop table yobi");
            TestDb.Exec("alter table yobi2 rename to yobi");
            MainFormSub.checkTbl();
            MainFormSub.checkTbl2();
            // There is no assertion here: these inserts throw unless the checks restored the table
            // and the column.
            TestDb.Exec("insert into comment (cstmid,comment) values(1,'a')");
            TestDb.Exec("insert into yobi (cstmid,yobizan) values(1,2.5)");
            DbFunc.close();
        }
    }
}
