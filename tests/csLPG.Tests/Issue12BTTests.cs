/*
 * Checks that a reading sent back over the Bluetooth path is received and then imported. A
 * background thread plays the handheld as a TCP client on the local port set in CSLPG_BT_PORT. It
 * reads the form's request, sends file "00001" followed by a "done" marker, then waits for one
 * line before closing. On the UI side, btnBT_Click opens FormBT, while a WinForms timer watches
 * that form, presses 取込 once it is ready and closes it when the completion message appears.
 * btnExec_Click then imports the received file, and the test checks the stored meter value and the
 * requested file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    // ハンディ (TCP の相手) が Bluetooth で返した検針結果を、検針結果の一括取込の画面から受信して取り込む
    public class Issue12BTTests
    {
        [Fact]
        public void ReadingSentBackOverBluetoothIsStored()
        {
            TestDb.Fresh();
            DbFunc.open();
            Directory.CreateDirectory(ConfOpt.workdir + "\\dataFromHandy\\data");
            TestDb.Exec("insert into cstminfo (cstmid,name,rank) values (1,'甲',0)");
            TestDb.Exec("insert into data (cstmid,検針日,指針,差引残,point,lastflag) values (1,#2024/01/10#,100,500,15,1)");
            // One 43-field handheld line: d[0] is the reading date, d[1] the meter, d[4] the
            // charge, and an empty d[17] means no collection date.
            string[] d = Enumerable.Repeat("0", 43).ToArray();
            d[0] = "2024.02.10"; d[1] = "130.0"; d[2] = "30.0"; d[4] = "3000"; d[11] = "500.0"; d[17] = "";
            Environment.SetEnvironmentVariable("CSLPG_BT_PORT", "50112");
            string asked = null;
            bool sent = false;
            Thread peer = new Thread(() =>
            {
                TcpClient c = null;
                // Retries up to 50 times at 100 ms intervals, about 5 seconds, until the form side
                // is listening on the port.
                for (int i = 0; i < 50 && c == null; i++)
                {
                    try { c = new TcpClient("127.0.0.1", 50112); } catch (SocketException) { Thread.Sleep(100); }
                }
                StreamReader r = new StreamReader(c.GetStream());
                StreamWriter w = new StreamWriter(c.GetStream());
                // The first line from the form carries the name of the file it asks for, which is
                // asserted at the end.
                asked = ProtocolEncoder.GetFileNameFromStreamText(r.ReadLine());
                w.WriteLine(ProtocolEncoder.ToBase64EncodedData("00001", Encoding.UTF8.GetBytes(string.Join(",", d) + "\r\n")));
                // The "done" entry with two zero bytes follows the data file.
                w.WriteLine(ProtocolEncoder.ToBase64EncodedData("done", new byte[2]));
                w.Flush();
                // Reads one more line from the form before closing the connection.
                r.ReadLine();
                c.Close();
            });
            peer.Start();
            using (FormFromHandy f = new FormFromHandy("kensin"))
            {
                // The timer ticks inside the UI message loop while FormBT is open, which is the
                // only way this test drives that form.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    FormBT bt = Application.OpenForms.OfType<FormBT>().FirstOrDefault();
                    if (bt == null || !TestDb.Field<bool>(bt, "mSendReady")) return;
                    // The first tick after mSendReady presses 取込, and the sent flag stops it from
                    // being pressed again.
                    if (!sent) { sent = true; TestDb.Call(bt, "buttonTorikomi_Click", null, EventArgs.Empty); return; }
                    if (!TestDb.Field<TextBox>(bt, "textBoxReceivedMessage").Text.Contains("受信完了しました")) return;
                    t.Stop();
                    bt.Close();
                };
                t.Start();
                TestDb.Call(f, "btnBT_Click", null, EventArgs.Empty);
                // A bounded wait, so the test does not hang if the peer never finishes.
                peer.Join(5000);
                TestDb.Call(f, "btnExec_Click", null, EventArgs.Empty);
            }
            DbFunc.cmd.CommandText = "select 指針 from data where lastflag=1 and cstmid=1";
            Assert.Equal(130.0, Convert.ToDouble(DbFunc.cmd.ExecuteScalar()));
            DbFunc.close();
            // asked is set on the peer thread and checked only after the join and the import.
            Assert.Equal("get2.txt", asked);
        }
    }
}
