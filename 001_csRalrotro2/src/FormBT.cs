/*
 * Runs a Windows Forms window that acts as a serial-port (Bluetooth COM) server for exchanging
 * files with an Android device. BtServerStart builds a SerialPortProcessor and subscribes recieve
 * to its DataReceived event. Each incoming stream text is either a control name (BTconnect,
 * disconnect, delZdataDone, done), which logs a message and updates the mSendReady or mJusinEnd
 * flags, or a file that is saved under workdir\dataFromHandy. The send and receive buttons work
 * only while mSendReady is true. That flag is set after the device reports it has connected, and
 * cleared on disconnect, on a failed send or when the server stops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace csRalrotro
{
    public partial class FormBT : Form
    {
        string myget;
        /// <summary>
        /// When true, recieve suppresses the log line for delZdataDone; tensoSub resets it to false
        /// before each send.
        /// </summary>
        bool tensoTry;
        /// <summary>
        /// Copied into the processor by BtServerStart, so it must be set before the form loads,
        /// because Load starts the server.
        /// </summary>
        public string PortName { get; set; } // BTのCOMポート番号を指定
        SerialPortProcessor spp;
        System.IO.Ports.Parity Parity;
        /// <summary>
        /// Handed to the processor in BtServerStart; parity and stop bits are set there directly
        /// rather than from these fields.
        /// </summary>
        private int BaudRate = 38400;
        private int DataBits = 8;
        private System.IO.Ports.StopBits StopBits = System.IO.Ports.StopBits.One;
        /// <summary>
        /// Set true by recieve when "done" arrives and reset by each send or receive request;
        /// ProgressDialog_DoWork stops its loop early once it is true.
        /// </summary>
        bool mJusinEnd = false;
        /// <summary>
        /// Becomes true only when ChangBackColor runs on the UI thread after a BTconnect message.
        /// </summary>
        bool mSendReady = false;
        bool bgrnd;
        string localmode;

        public FormBT()
        {
            InitializeComponent();
        }
        /// <summary>
        /// "tenso" shows the send button, "delZdata" shows only the delete button, and any other
        /// value, including null, shows the receive button.
        /// </summary>
        public FormBT(string pstr)
        {
            InitializeComponent();
            localmode = pstr;
            if (pstr == "tenso")
            {
                buttonTenso.Visible = true;
                buttonTorikomi.Visible = false;
            }
            else if(pstr=="delZdata")
            {
                buttonTenso.Visible = false;
                buttonTorikomi.Visible = false;
                buttonDeleteHdata.Visible = true;

            }
            else
            {
                buttonTenso.Visible = false;
                buttonDeleteHdata.Visible = false;
                buttonTorikomi.Visible = true;
            }

            
        }

        /// <summary>
        /// Used with BeginInvoke so that updates from recieve run on the text box's UI thread.
        /// </summary>
        private delegate void WriteLineMessageHandler(string message);
        private delegate void ColorHandler();
        private delegate void ColorHandler2Pink();

        // 受信したデータの処理
        private void recieve(string message)
        {

            string fileName = ProtocolEncoder.GetFileNameFromStreamText(message);
            if (fileName == "BTconnect")
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "Android が接続しました。受信 / 送信できます。\r\n");
                // mSendReady becomes true only when this queued call actually runs, not at the
                // moment the message arrives.
                textBoxReceivedMessage.BeginInvoke(new ColorHandler(ChangBackColor));
                return;
            }
            if (fileName == "disconnect")
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "Android が切断しました。\r\n");
                // Cleared here at once, in addition to the queued pink-colour call, so that a send
                // loop checking the flag stops without waiting for the UI thread.
                mSendReady = false;

                textBoxReceivedMessage.BeginInvoke(new ColorHandler(ChangBackColor2Pink));

                return;
            }

            if (fileName == "delZdataDone")
            {
                if (!tensoTry)
                {
                    textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "Handy のデータを削除しました\r\n");
                }
                return;
            }

            if (fileName == "done")
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "\r\n受信完了しました\r\n");
                mJusinEnd = true;

                return;

            }
            else
            {
                    byte[] data;
                // Any name that is not a control word is treated as a file to store under
                // dataFromHandy.
                string recvDir = CnStr.workdir + "\\dataFromHandy" + System.IO.Path.DirectorySeparatorChar;
                string recvPath = recvDir + fileName;
                // Rejects names whose resolved path leaves recvDir, such as "..\a.txt" or an
                // absolute path, and also the bare directory itself.
                if (!IsInFolder(recvDir, recvPath))
                {
                    textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), string.Format("{0,14} は保存できません", fileName));
                    return;
                }
                data = ProtocolEncoder.GetDataFromStreamText(message);
                MyFileIO.WriteFile(recvPath, data);

                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), string.Format("{0,14} を受信", fileName));
           }

        }   // private void recieve(string message)

        /// <summary>
        /// Normalises both paths with GetFullPath and gives the base exactly one trailing
        /// separator, then does a case-insensitive prefix test. Example: base C:\w\dataFromHandy
        /// and path C:\w\dataFromHandy\..\a.txt resolve to C:\w\dataFromHandy\ and C:\w\a.txt, so
        /// the test fails. The trailing separator also stops a sibling folder such as
        /// dataFromHandy2 from passing.
        /// </summary>
        private static bool IsInFolder(string baseDir, string path)
        {
            string b = System.IO.Path.GetFullPath(baseDir).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            string p = System.IO.Path.GetFullPath(path);
            return p.StartsWith(b, StringComparison.OrdinalIgnoreCase) && p.Length > b.Length;
        }


        private void FormBT_Load(object sender, EventArgs e)
        {
             BtServerStart();
        }

        private void buttonCloseForm_Click(object sender, EventArgs e)
        {
            BTServerStop();
            Close();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxReceivedMessage.Text = "";
        }

        private void buttonServerStart_Click(object sender, EventArgs e)
        {
             BtServerStart();
        }

        private void buttonServerStop_Click(object sender, EventArgs e)
        {
             BTServerStop();
        }

        /// <summary>
        /// Builds a new processor with fixed line settings and wires recieve to it; the Start
        /// result chooses a white log (waiting for the device) or a pink log (port error).
        /// </summary>
        private void BtServerStart()
        {
            spp = new SerialPortProcessor();
            spp.PortName = this.PortName;
            spp.BaudRate = this.BaudRate;
            spp.Parity = System.IO.Ports.Parity.None;
            spp.DataBits = this.DataBits;
            spp.StopBits = System.IO.Ports.StopBits.One;
            spp.DataReceived += new SerialPortProcessor.DataReceivedHandler(recieve);
            if (spp.Start())
            {
                WriteLineMessage("Bluetooth サーバーを開始しました。\r\n");
                WriteLineMessage("Android 側から接続してください。\r\n");
                textBoxReceivedMessage.BackColor = Color.White;
            }
            else
            {
                WriteLineMessage("\r\n ********** BT接続エラー **********\r\n");
                WriteLineMessage("COM ポートを変更して再度試みてください\r\n");
                WriteLineMessage("受信用 COM ポートを追加する必要があるかもしれません\r\n");
                textBoxReceivedMessage.BackColor = Color.Pink;
            }
        }
        private void ChangBackColor2Pink()
        {
            textBoxReceivedMessage.BackColor = Color.Pink;
            mSendReady = false;
        }
        private void ChangBackColor()
        {
            textBoxReceivedMessage.BackColor = Color.SkyBlue;
            mSendReady = true;
        }

        private void WriteLineMessage(string message)
        {
            textBoxReceivedMessage.AppendText(message + "\r\n");
        }
        /// <summary>
        /// Packs the file name and bytes into one Base64 line and returns writeLine's result; any
        /// exception from writeLine reaches the caller.
        /// </summary>
        private bool SendMessage(string fileName, byte[] data)
        {
            return spp.writeLine(ProtocolEncoder.ToBase64EncodedData(fileName, data));
        }

        private void FormMain_Closed(object sender, EventArgs e)
        {
            BTServerStop();
        }

        /// <summary>
        /// Works even if the server never started, since Close is skipped when spp is null; spp
        /// itself is left set.
        /// </summary>
        private void BTServerStop()
        {
            if (spp != null)
            {
                spp.Close();
            }
            mSendReady = false;
            WriteLineMessage("Bluetooth サーバーをストップしました。\r\n");
            textBoxReceivedMessage.BackColor = Color.White;
        }

        private void buttonTenso_Click(object sender, EventArgs e)
        {
            tensoSub();


        }
         
        /// <summary>
        /// Sends tabletCode.sql, option.txt and tabletData.sql in that fixed order and skips
        /// missing files without a message. Sizes over 524,288 bytes are skipped, and sizes over
        /// 262,144 bytes get a slow-transfer warning. For example, a 300,000-byte file is warned
        /// about and still sent. The "pcdone" marker goes out after the loop even when no file
        /// existed, but not when a send fails.
        /// </summary>
        private void tensoSub()
        {
            mJusinEnd = false;
            tensoTry = false;
            if (!mSendReady)
            {
                MessageBox.Show("Android との接続ができていません");
                return;
            }
            bgrnd = true;


            string[] sendf = new string[] { CnStr.workdir + "\\dataToHandy" + System.IO.Path.DirectorySeparatorChar + "tabletCode.sql",
                CnStr.workdir + "\\dataToHandy" + System.IO.Path.DirectorySeparatorChar + "option.txt",
                CnStr.workdir + "\\dataToHandy" + System.IO.Path.DirectorySeparatorChar + "tabletData.sql" };
            foreach (string f in sendf)
            {
                // Checked on each file so that a disconnect flagged by recieve during the loop
                // stops the remaining sends.
                if (!mSendReady)
                {
                    return;
                }
                if (System.IO.File.Exists(f))
                {
                    System.IO.FileInfo fl = new System.IO.FileInfo(f);
                    string fn = fl.Name;
                    long fs = fl.Length;
                    if (fs > 512 * 1024)
                    {
                        WriteLineMessage(string.Format("{0,16}  {1,10} はサイズが 512Kb を超えているのでスキップします。", fn, fs));
                        WriteLineMessage("LAN で転送してください。");
                        continue;
                    }
                    else if (fs > 256 * 1024)
                    {
                        WriteLineMessage(string.Format("{0,16}  {1,10} を送信中... ", fn, fs));
                        WriteLineMessage("ファイルサイズが大きいため 時間がかかります");
                    }
                    else
                    {
                        WriteLineMessage(string.Format("{0,16}  {1,10} を送信", fn, fs));

                    }

                    if (!sendFiles(f))
                    {
                        mSendReady = false;
                        return;
                    }
                }
            }//foreach

            sendGetDoneMsg("pcdone");

            WriteLineMessage("\r\n送信完了しました\r\n");
        }

        /// <summary>
        /// e.Argument must be a boxed int giving the sleep in milliseconds per step. The loop
        /// reports up to 10,000 progress steps and ends early on cancellation or when mJusinEnd
        /// becomes true. With speed 10 the result is 1000.
        /// </summary>
        private void ProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;
            int speed = (int)e.Argument;
            int i;
            for (i = 1; i <= 10000; i++)
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                System.Threading.Thread.Sleep(speed);
                bgWorker.ReportProgress(i, i.ToString() + "% 終了しました");
                if (mJusinEnd == true)
                {
                    break;
                }
            }//for

            e.Result = speed * 100;
        }

        /// <summary>
        /// Sends a control name with a two-byte zeroed payload; both the bool result and any
        /// exception are discarded, so the caller cannot tell whether it was delivered.
        /// </summary>
        private void sendGetDoneMsg(string fileName)
        {

            byte[] hz = new byte[2];
            try
            {
                SendMessage(fileName, hz);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns true for an empty file without sending anything, so an empty file counts as
        /// success. An exception logs the message and stack trace and clears mSendReady.
        /// </summary>
        private bool sendFiles(string path)
        {
            if (!mSendReady)
            {
                return false;
            }

            // Backslashes become forward slashes so that GetFileName strips the directory
            // whichever separator the path uses.
            string fn = System.IO.Path.GetFileName(path.Replace('\\', '/'));
            byte[] db = MyFileIO.ReadFile(path);
            if (db.Length == 0)
            {
                return true;
            }

            try
            {
                return SendMessage(fn, db);
            }
            catch (Exception e)
            {
                mSendReady = false;
                WriteLineMessage(e.Message + "\r\n" + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Asks the device for its data by sending "get2.txt" as a control message; the files then
        /// arrive through recieve, followed by a final "done".
        /// </summary>
        private void buttonTorikomi_Click(object sender, EventArgs e)
        {
            mJusinEnd = false;
            if (!mSendReady)
            {
                MessageBox.Show("Android との接続ができていません");
                return;
            }

            WriteLineMessage("Android の tabletCode.sql に変化はないので受信しません。\r\n");
            WriteLineMessage("受信中....  少し時間がかかります。\r\n");
            bgrnd = false;
            myget = "get2.txt";
            sendGetDoneMsg(myget);
        }

        private void FormBT_FormClosed(object sender, FormClosedEventArgs e)
        {
            BTServerStop();
        }

        private void buttonDeleteHdata_Click(object sender, EventArgs e)
        {

        }
    }
}
