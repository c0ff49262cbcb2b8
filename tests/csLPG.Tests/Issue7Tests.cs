/*
 * Tests how reading and collection data are sent to the handheld, and how handheld data is
 * deleted, over a LAN shared folder, drive X and a Bluetooth link. The Bluetooth link is played
 * here by TCP on localhost port 50107. Each test prepares a fresh database and work folder with
 * start and seeds customers and readings. It then drives FormToHandyData, FormSelWi_Bt or FormBT
 * through private handlers. whenShown answers the dialogs they open: it is a one-shot timer that
 * acts on the newest visible form of a type and closes it. In the Bluetooth tests a peer thread
 * connects as the handheld and exchanges lines encoded with ProtocolEncoder. Results are checked
 * in the files written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using csLPG;
using Xunit;

namespace csLPG.Tests
{
    public class Issue7Tests
    {
        // 新しいデータベースで MainForm を開いて閉じる (作業フォルダと設定を用意する)
        static void start()
        {
            TestDb.Fresh();
            // The form is disposed at once; only the effects of its Load handler are needed.
            using (MainForm m = TestDb.NewMainForm()) { TestDb.Call(m, "MainForm_Load", null, EventArgs.Empty); }
        }

        // ハンディ役: BT の受け口 (ポート 50107) につながるまで待つ
        static TcpClient connect()
        {
            TcpClient c = null;
            // Up to 50 tries, 100 ms apart, about five seconds in all, while the form under test
            // is still opening its listener. Returns null if every try fails.
            for (int i = 0; i < 50 && c == null; i++)
            {
                try { c = new TcpClient("127.0.0.1", 50107); } catch (SocketException) { Thread.Sleep(100); }
            }
            return c;
        }

        // モーダルで開いた画面 T (いちばん新しいもの) に act をしてから閉じる
        static void whenShown<T>(Action<T> act) where T : Form
        {
            // Must be called before the handler that opens the modal form, because that handler
            // blocks. The tick then runs inside the dialog's message loop.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The Visible filter skips forms that have been created but not yet shown.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer stops as soon as a form is found, so each call handles exactly one
                // form.
                t.Stop();
                act(f);
                f.Close();
            };
            t.Start();
        }

        static string sharedDir()
        {
            // A folder under the current directory plays the shared folder. Its path is written to
            // set\lanpath.txt in the work folder, and the assertions look for output there.
            string d = Path.Combine(Directory.GetCurrentDirectory(), "nas");
            Directory.CreateDirectory(d);
            File.WriteAllText(ConfOpt.workdir + @"\set\lanpath.txt", d);
            return d;
        }

        static FormToHandyData openToHandy(string from, string to)
        {
            start();
            // The connection is left open for the caller, which closes DbFunc and disposes the
            // form after the transfer.
            DbFunc.open();
            foreach (int id in new[] { 1, 2 })
            {
                TestDb.Exec("insert into cstminfo (cstmid,name) values(" + id + ",'客" + id + "')");
                // Both customers get a latest reading of 12.5 dated 2024/05/01. dbdate formats the
                // date for the SQL text.
                TestDb.Exec("insert into data (cstmid,検針日,指針,lastflag) values(" + id + "," + DbFunc.dbdate("2024/05/01") + ",12.5,1)");
            }
            // 銀行 2 つ (乙銀行は振替日なし)
            TestDb.Exec("insert into Mginko (id,銀行名,振替日) values(1,'甲銀行',#2026/12/26#),(2,'乙銀行',null)");
            // The "kensin" mode sends meter-reading data.
            FormToHandyData f = new FormToHandyData("kensin");
            TestDb.Call(f, "FormToHandyData_Load", null, EventArgs.Empty);
            TestDb.Field<ComboBox>(f, "comboBox1").SelectedItem = "LAN";
            TestDb.Field<TextBox>(f, "tBxCstm1").Text = from;
            TestDb.Field<TextBox>(f, "tBxCstm2").Text = to;
            return f;
        }

        [Fact]
        public void KensinDataForTwoCustomersGoesToTheSharedFolder()
        {
            FormToHandyData f = openToHandy("1", "2");
            string nas = sharedDir();
            // Registered before btnToHandy_Click, which opens FormLAN modally; the action presses
            // its transfer button.
            whenShown<FormLAN>(l => TestDb.Call(l, "buttonTenso_Click", null, EventArgs.Empty));
            TestDb.Call(f, "btnToHandy_Click", null, EventArgs.Empty);
            DbFunc.close();
            f.Dispose();
            // Each customer's file is named by the five-digit number. It starts with the last
            // reading date in dotted form, then the reading.
            Assert.StartsWith("2024.05.01,12.5,", File.ReadAllText(Path.Combine(nas, "00002")));
            // ハンディは先頭の前回検針日から読む (BOM なし)
            Assert.Equal((byte)'2', File.ReadAllBytes(Path.Combine(nas, "00002"))[0]);
            Assert.Contains("00001:", File.ReadAllText(Path.Combine(nas, "num_name.utf")));
            Assert.True(File.Exists(Path.Combine(nas, "android")));
            // get.txt holds the transfer parameters exactly as written, with no line ending.
            Assert.Equal("1,2,0,0,0,0", File.ReadAllText(Path.Combine(nas, "get.txt")));
        }

        [Fact]
        public void BankDateIsShownAndDataGoesToDriveX()
        {
            FormToHandyData f = openToHandy("1", "2");
            // Index 1 of trnsDP shows bank 1's transfer date.
            Assert.Equal(new DateTime(2026, 12, 26), TestDb.Field<DateTimePicker[]>(f, "trnsDP")[1].Value.Date);
            Directory.CreateDirectory("X:/zlpg/data");
            Directory.CreateDirectory("X:/zlpg/script/cstmzed");
            // A file already on the handheld side; the Yes answer must move it away.
            File.WriteAllText("X:/zlpg/data/00101", "kept");
            TestDb.Field<ComboBox>(f, "comboBox1").SelectedItem = "X";
            // The second whenShown is registered inside the first action, so it starts only after
            // Yes is pressed. It then closes whatever form opens next.
            whenShown<DialogYesNoCan>(d => { d.Controls.OfType<Button>().First(b => b.Text == "はい").PerformClick(); whenShown<Form>(m => { }); });
            TestDb.Call(f, "btnToHandy_Click", null, EventArgs.Empty);
            DbFunc.close();
            f.Dispose();
            Assert.StartsWith("2024.05.01,12.5,", File.ReadAllText("X:/zlpg/data/00002"));
            // はい: ハンディのファイルは handyDataTmp フォルダに退避してから消す
            Assert.Equal("kept", File.ReadAllText(Path.Combine(ConfOpt.workdir + @"\handyDataTmp", "00101")));
            Assert.False(File.Exists("X:/zlpg/data/00101"));
        }

        [Fact]
        public void RangeWithNoCustomerIsReported()
        {
            // No customer exists between 50 and 60, so the transfer must report that there is no
            // matching data.
            FormToHandyData f = openToHandy("50", "60");
            string shown = null;
            // The message's text is read from every private string field of the form, plus its
            // caption, so it is found whatever type shows it.
            whenShown<Form>(m => shown = string.Join(" ", m.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(x => x.GetValue(m)).OfType<string>()) + m.Text);
            TestDb.Call(f, "btnToHandy_Click", null, EventArgs.Empty);
            DbFunc.close();
            f.Dispose();
            Assert.Contains("該当するデータはありませんでした", shown);
        }

        [Fact]
        public void LanDeleteEmptiesTheSharedFolder()
        {
            start();
            string nas = sharedDir();
            // A leftover file in the shared folder that the LAN delete must remove.
            File.WriteAllText(Path.Combine(nas, "00001"), "x");
            using (FormSelWi_Bt f = new FormSelWi_Bt())
            {
                TestDb.Call(f, "FormSelWi_Bt_Load", null, EventArgs.Empty);
                // delZdata on FormLAN is called directly instead of pressing a button.
                whenShown<FormLAN>(l => TestDb.Call(l, "delZdata"));
                TestDb.Call(f, "btnConnect_Click", null, EventArgs.Empty);
            }
            Assert.Empty(Directory.GetFiles(nas));
        }

        [Fact]
        public void YesNoCancelDialogAnswersCancel()
        {
            using (DialogYesNoCan d = new DialogYesNoCan())
            {
                // Registered before ShowDialog, which blocks until the Cancel click closes the
                // dialog.
                whenShown<DialogYesNoCan>(x => x.Controls.OfType<Button>().First(b => b.Text == "キャンセル").PerformClick());
                Assert.Equal(DialogResult.Cancel, d.ShowDialog());
            }
        }

        [Fact]
        public void BluetoothPeerGetsEveryFileOfDataToHandy()
        {
            start();
            string toHandy = ConfOpt.workdir + @"\dataToHandy";
            // Non-ASCII bytes that are checked byte for byte, to show file contents are sent
            // unchanged.
            File.WriteAllBytes(Path.Combine(toHandy, "00001"), new byte[] { 0xe5, 0xae, 0xa2, 10 });
            File.WriteAllText(Path.Combine(toHandy, "android"), "abc,A");
            // The peer thread connects to the same port.
            Environment.SetEnvironmentVariable("CSLPG_BT_PORT", "50107");
            Dictionary<string, byte[]> got = new Dictionary<string, byte[]>();
            Thread peer = new Thread(() =>
            {
                TcpClient c = connect();
                StreamReader r = new StreamReader(c.GetStream());
                StreamWriter w = new StreamWriter(c.GetStream());
                // The peer first sends one file, h1.txt, which the form must store in
                // handyDataTmp.
                w.WriteLine(ProtocolEncoder.ToBase64EncodedData("h1.txt", Encoding.ASCII.GetBytes("handy")));
                w.Flush();
                string line;
                // Every line until one starting with "pcdone" is decoded into a file name and its
                // bytes. A repeated name keeps the last copy.
                while ((line = r.ReadLine()) != null && !line.StartsWith("pcdone"))
                {
                    got[ProtocolEncoder.GetFileNameFromStreamText(line)] = ProtocolEncoder.GetDataFromStreamText(line);
                }
                c.Close();
            });
            peer.Start();
            using (FormBT f = new FormBT("tenso"))
            {
                // The customer number placed in cstm1 is also the first field of the get.txt the
                // peer receives.
                f.cstm1 = 1;
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    // Polls until the form sets mSendReady, then presses transfer once.
                    if (!TestDb.Field<bool>(f, "mSendReady")) return;
                    t.Stop();
                    Thread.Sleep(300);
                    TestDb.Call(f, "buttonTenso_Click", null, EventArgs.Empty);
                    // Waits up to five seconds for the peer to finish reading before the form is
                    // closed.
                    peer.Join(5000);
                    f.Close();
                };
                t.Start();
                // Blocks until the tick above closes the form.
                f.ShowDialog();
            }
            Assert.Equal("1,0,0,0,0,0,", Encoding.ASCII.GetString(got["get.txt"]));
            Assert.Equal(new byte[] { 0xe5, 0xae, 0xa2, 10 }, got["00001"]);
            Assert.Equal("abc,A", Encoding.ASCII.GetString(got["android"]));
            Assert.Equal("handy", File.ReadAllText(Path.Combine(ConfOpt.workdir + @"\handyDataTmp", "h1.txt")));
        }

        [Fact]
        public void BluetoothDeleteIsAnsweredByTheHandy()
        {
            start();
            Environment.SetEnvironmentVariable("CSLPG_BT_PORT", "50107");
            List<string> got = new List<string>();
            Thread peer = new Thread(() =>
            {
                TcpClient c = connect();
                StreamReader r = new StreamReader(c.GetStream());
                StreamWriter w = new StreamWriter(c.GetStream());
                string line;
                // The peer records every file name it is sent and stops reading once delZdata has
                // arrived.
                while ((line = r.ReadLine()) != null)
                {
                    got.Add(ProtocolEncoder.GetFileNameFromStreamText(line));
                    if (got.Contains("delZdata")) break;
                }
                // The peer answers with delZdataDone and two zero bytes, then waits for one more
                // line before closing.
                w.WriteLine(ProtocolEncoder.ToBase64EncodedData("delZdataDone", new byte[2]));
                w.Flush();
                r.ReadLine();
                c.Close();
            });
            peer.Start();
            string shown = "";
            using (FormSelWi_Bt f = new FormSelWi_Bt())
            {
                TestDb.Call(f, "FormSelWi_Bt_Load", null, EventArgs.Empty);
                TestDb.Field<ComboBox>(f, "comboBox1").SelectedItem = "BT";
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                int ticks = 0;
                t.Tick += (s, e) =>
                {
                    // FormBT is opened by btnConnect_Click, so the timer keeps looking until it
                    // exists and is ready.
                    FormBT b = Application.OpenForms.OfType<FormBT>().FirstOrDefault();
                    if (b == null || !TestDb.Field<bool>(b, "mSendReady")) return;
                    shown = TestDb.Field<TextBox>(b, "textBoxReceivedMessage").Text;
                    // On the first ready tick, the confirmation answer is registered and delete is
                    // pressed. On later ticks the form closes once the success message appears, or
                    // after 25 more ticks (about five seconds at 200 ms).
                    if (ticks++ == 0)
                    {
                        whenShown<DialogYesNo>(d => d.Controls.OfType<Button>().First(x => x.Text == "はい").PerformClick());
                        TestDb.Call(b, "buttonDeleteHdata_Click", null, EventArgs.Empty);
                    }
                    else if (shown.Contains("削除しました") || ticks > 25)
                    {
                        t.Stop();
                        b.Close();
                    }
                };
                t.Start();
                TestDb.Call(f, "btnConnect_Click", null, EventArgs.Empty);
            }
            peer.Join(5000);
            Assert.Contains("delZdata", got);
            Assert.Contains("ハンディのデータを削除しました", shown);
        }

        [Fact]
        public void SyukinDataGoesOnlyForCustomersWithMoneyToCollect()
        {
            start();
            DbFunc.open();
            foreach (int id in new[] { 1, 2 })
            {
                TestDb.Exec("insert into cstminfo (cstmid,name) values(" + id + ",'客" + id + "')");
                // Only customer 1 has an amount to collect (3000); customer 2 has 0.
                TestDb.Exec("insert into data (cstmid,検針日,指針,lastflag,nyukin_plan) values(" + id + "," + DbFunc.dbdate("2024/05/01") + ",12.5,1," + (id == 1 ? 3000 : 0) + ")");
            }
            // The "syukin" mode sends collection data and names it in mode.utf.
            FormToHandyData f = new FormToHandyData("syukin");
            TestDb.Call(f, "FormToHandyData_Load", null, EventArgs.Empty);
            TestDb.Field<ComboBox>(f, "comboBox1").SelectedItem = "LAN";
            TestDb.Field<TextBox>(f, "tBxCstm1").Text = "1";
            TestDb.Field<TextBox>(f, "tBxCstm2").Text = "2";
            string nas = sharedDir();
            whenShown<FormLAN>(l => TestDb.Call(l, "buttonTenso_Click", null, EventArgs.Empty));
            TestDb.Call(f, "btnToHandy_Click", null, EventArgs.Empty);
            DbFunc.close();
            f.Dispose();
            Assert.Equal("syukin", File.ReadAllText(Path.Combine(nas, "mode.utf")).Trim());
            Assert.StartsWith("00001,", File.ReadAllText(Path.Combine(nas, "cstmlist.utf")));
            // Customer 2 has nothing to collect, so no file is written for it.
            Assert.False(File.Exists(Path.Combine(nas, "00002")));
        }
    }
}
