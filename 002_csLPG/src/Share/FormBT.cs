/*
 * Runs a Bluetooth RFCOMM server inside a WinForms window that an Android handheld connects to,
 * and exchanges one-line messages with it, each carrying a file name and data packed by
 * ProtocolEncoder. On load the form creates the service provider and a listener and starts
 * advertising. OnConnectionReceived then stops advertising, builds the shared serverWriter that
 * the button handlers send through, and runs a read loop that saves incoming files under workdir
 * subfolders chosen by the mode string. That mode, passed to the constructor, also decides which
 * buttons are visible. mSendReady gates the send buttons and is true only from the end of
 * connection setup until a disconnect, and Disconnect clears the shared connection state.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace csLPG
{
    public partial class FormBT : Form
    {
        /// <summary>
        /// Taken from the accepted connection in OnConnectionReceived. Disconnect disposes it and
        /// sets it back to null.
        /// </summary>
        private StreamSocket socket;
        private RfcommServiceProvider rfcommProvider;
        private StreamSocketListener socketListener;
        /// <summary>
        /// Created once per accepted connection and shared by every send path. It is null before a
        /// connection and after Disconnect.
        /// </summary>
        private StreamWriter serverWriter;
        /// <summary>
        /// File name for the first request message: "get.txt" from the send button and "get2.txt"
        /// from the receive button.
        /// </summary>
        private string myget;
        /// <summary>
        /// Set true only after the writer exists and the connect messages are queued. It is cleared
        /// on every disconnect path and rechecked inside the file-send loop.
        /// </summary>
        private bool mSendReady;
        /// <summary>
        /// The constructor argument. With the parameterless constructor it stays null, so the
        /// receive loop takes its fallback branches, but the `== ""` test for the "done" message
        /// fails.
        /// </summary>
        private string localmode;

        /// <summary>
        /// cstm1–cstm6 and gas_oil are joined with commas to form the request payload, e.g.
        /// 1,2,3,4,5,6 and "gas" give "1,2,3,4,5,6,gas". They must be set before a send or receive
        /// click.
        /// </summary>
        public int cstm1 { get; set; }
        public int cstm2 { get; set; }
        public int cstm3 { get; set; }
        public int cstm4 { get; set; }
        public int cstm5 { get; set; }
        public int cstm6 { get; set; }
        public string gas_oil { get; set; }

        public FormBT()
        {
            InitializeComponent();
        }

        public FormBT(string pStr)
        {
            InitializeComponent();
            localmode = pStr;

            // "tenso" shows only the send button, "delZdata" hides both transfer buttons and shows
            // the delete button, and any other value shows only the receive button.
            if (pStr == "tenso")
            {
                this.buttonTenso.Visible = true;
                this.buttonTorikomi.Visible = false;
            }
            else if (pStr == "delZdata")
            {
                this.buttonTenso.Visible = false;
                this.buttonTorikomi.Visible = false;
                this.buttonDeleteHdata.Visible = true;
            }
            else
            {
                this.buttonTenso.Visible = false;
                this.buttonTorikomi.Visible = true;
            }
        }

        private void FormBT_Load(object sender, EventArgs e)
        {
            // The server starts as soon as the form loads, so the handheld can connect without any
            // click.
            InitializeRfcommServer();
        }

        private void buttonCloseForm_Click(object sender, EventArgs e)
        {
            Disconnect();
            mSendReady = false;
            // Disconnect has already cleared mSendReady, so the queued ChangBackColor paints the
            // box white.
            textBoxReceivedMessage.BeginInvoke(new ColorHandler(ChangBackColor));  // textBox の色を入力待ちに変更する。        
            System.Threading.Thread.Sleep(500);
            Close();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxReceivedMessage.Text = "";
        }

        private void buttonServerStart_Click(object sender, EventArgs e)
        {
            // Builds a fresh provider and listener. Nothing stops an earlier listener first, so
            // this is meant to follow a stop.
            InitializeRfcommServer();
            textBoxReceivedMessage.BackColor = Color.White;
        }

        private void buttonServerStop_Click(object sender, EventArgs e)
        {
            Disconnect();
            WriteLineMessage("サーバーをストップしました。\r\n");
            textBoxReceivedMessage.BackColor = Color.White;
        }

        private delegate void ColorHandler2Pink();
        /// <summary>
        /// Runs on the UI thread through BeginInvoke from the connection handler to show the
        /// disconnected state.
        /// </summary>
        private void ChangBackColor2Pink()// メソッド(textBox の色を切断中に変更する。）
        {
            textBoxReceivedMessage.BackColor = System.Drawing.Color.Pink;
        }

        private delegate void ColorHandler();
        /// <summary>
        /// Yellow means connected and ready to send, white means not.
        /// </summary>
        private void ChangBackColor()// メソッド(textBox の色を入力待ちに変更する。）
        {
            if (mSendReady)
            {
                textBoxReceivedMessage.BackColor = Color.Yellow;
            }
            else
            {
                textBoxReceivedMessage.BackColor = Color.White;
            }
        }


        private delegate void WriteLineMessageHandler(string message);
        /// <summary>
        /// Touches the control directly, so calls from the connection handler go through
        /// BeginInvoke with WriteLineMessageHandler.
        /// </summary>
        private void WriteLineMessage(string message)
        {
            textBoxReceivedMessage.AppendText(message + "\r\n");
        }

        private void SendMessage(StreamWriter writer, string fileName, byte[] data)
        {
            // Each message must fit on one line because the receiver splits messages with
            // ReadLineAsync. Flush pushes it to the socket at once, and exceptions reach the
            // caller.
            writer.WriteLine(ProtocolEncoder.ToBase64EncodedData(fileName, data));  // データを１行で渡す
            writer.Flush();
        }

        private void buttonTenso_Click(object sender, EventArgs e)
        {
            if (!mSendReady)
            {
                MessageBox.Show("Android との接続ができていません");
                return;
            }

            // The request line goes first, then every eligible file, then the "pcdone" marker.
            myget = "get.txt";
            {
                string sage = string.Format("{0},{1},{2},{3},{4},{5},{6}", cstm1, cstm2, cstm3, cstm4, cstm5, cstm6,this.gas_oil);
                byte[] sage_b = System.Text.Encoding.ASCII.GetBytes(sage);
                SendMessage(serverWriter, myget, sage_b);
            }

            if (mSendReady)
            {
                // Returns full paths of the top folder only; subfolders are not sent.
                string[] dirs = Directory.GetFiles(ConfOpt.workdir + @"\dataToHandy", "*");
                foreach (string pFile in dirs)
                {
                    // Rechecked on each file because the read loop can drop the connection while
                    // this loop runs.
                    if (mSendReady == false) return;
                    if (pFile.Length < 4) continue;
                    FileInfo f = new FileInfo(pFile);
                    string fname = f.Name;
                    // Names "comment" and "cstmlist" and names ending in rb, tcl or sj stay on the
                    // PC.
                    if (fname == "comment") continue;
                    if (fname == "cstmlist") continue;
                    if (fname.EndsWith("rb")) continue;
                    if (fname.EndsWith("tcl")) continue;
                    if (fname.EndsWith("sj")) continue;
                    sendFiles(pFile);
                    WriteLineMessage(string.Format("{0,14} を送信", fname));
                }

                //送信完了を伝える。
                sendGetDoneMsg("pcdone");
                WriteLineMessage("\r\n送信完了しました\r\n");
            }
        }

        /// <summary>
        /// Sends a control message named by fileName. Nothing is sent if the writer is null, and
        /// write errors are swallowed.
        /// </summary>
        private void sendGetDoneMsg(string fileName)
        {
            byte[] data = new byte[2];

            try
            {
                if (serverWriter != null)
                {
                    SendMessage(serverWriter, fileName, data);
                }
            }
            catch (Exception)
            {

            }
        }

        private void sendFiles(string path)
        {
            if (mSendReady == false) return;

            string fileName = Path.GetFileName(path);
            byte[] data = MyFileIO.ReadFile(path);
            // Empty files are skipped without sending anything.
            if (data.Length == 0) return;

            try
            {
                if (serverWriter != null)
                {
                    SendMessage(serverWriter, fileName, data);
                }
                else
                {
                    WriteLineMessage("サーバーも Android も準備できていません。\r\n");
                }
            }
            catch (Exception ex)
            {
                // Write failures are shown in the text box with the stack trace instead of ending
                // the send loop.
                WriteLineMessage(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void buttonTorikomi_Click(object sender, EventArgs e)
        {
            if (!mSendReady)
            {
                MessageBox.Show("Android との接続ができていません");
                return;
            }

            // Only sends the request; the files the handheld returns are saved by the read loop in
            // OnConnectionReceived.
            myget = "get2.txt";
            {
                string sage = string.Format("{0},{1},{2},{3},{4},{5},{6}", cstm1, cstm2, cstm3, cstm4, cstm5, cstm6,this.gas_oil);
                byte[] sage_b = System.Text.Encoding.ASCII.GetBytes(sage);
                SendMessage(serverWriter, myget, sage_b);
            }

        }

        private void FormBT_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window by any route also tears down the connection.
            Disconnect();
        }

        private void buttonDeleteHdata_Click(object sender, EventArgs e)
        {
            if (!mSendReady)
            {
                MessageBox.Show("Android との接続ができていません");
                return;
            }
            DialogYesNo f = new DialogYesNo("ハンディのデータを削除しますか");
            f.ShowDialog();
            DialogResult d = f.DialogResult;
            if (d != DialogResult.Yes)
            {
                return;
            }
            // Sent only after a Yes answer. The handheld's "delZdataDone" reply is reported by the
            // read loop.
            sendGetDoneMsg("delZdata");
        }

        /// <summary>
        /// Builds a raw SDP service-name attribute: a type byte, a length byte, then the UTF-8
        /// name, stored under key 256.
        /// </summary>
        private void InitializeServiceSdpAttributes(RfcommServiceProvider rfcommProvider)
        {
            DataWriter sdpWriter = new DataWriter();

            // First write the attribute type
            sdpWriter.WriteByte(37);

            // Then write the service name using the desired encoding.
            // Utf8: Refer to Bluetooth SPP profile specification for Utf8 support.
            // Utf16: For légacy support.

            // The length of the UTF-8 encoded Service Name SDP Attribute.
            sdpWriter.WriteByte((byte)"Bluetooth Rfcomm Chat Service".Length);

            // The UTF-8 encoded Service Name value.
            sdpWriter.UnicodeEncoding = Windows.Storage.Streams.UnicodeEncoding.Utf8;
            // The length byte above is the character count, which equals the UTF-8 byte count
            // because the name is plain ASCII.
            sdpWriter.WriteString("Bluetooth Rfcomm Chat Service");

            // Set the SDP Attribute on the RFCOMM Service Provider.
            rfcommProvider.SdpRawAttributes.Add(256, sdpWriter.DetachBuffer());
        }

        /// <summary>
        /// async void, so callers cannot await it. Only the exception with the filtered HResult is
        /// caught here, and an advertising failure is swallowed by the inner catch.
        /// </summary>
        private async void InitializeRfcommServer()
        {
            try
            {
                // Initialize the provider for the hosted RFCOMM service
                rfcommProvider = await RfcommServiceProvider.CreateAsync(RfcommServiceId.FromUuid(Constants.RfcommChatServiceUuid));

                // Create a listener for this service and start listening
                socketListener = new StreamSocketListener();
                // Subscribed before binding so a connection arriving right after the bind still
                // reaches the handler.
                socketListener.ConnectionReceived += OnConnectionReceived;
                // Listens on the service id with Bluetooth encryption allowed and no
                // authentication required.
                await socketListener.BindServiceNameAsync(rfcommProvider.ServiceId.AsString(),
                    SocketProtectionLevel.BluetoothEncryptionAllowNullAuthentication);

                // Set the SDP attributes and start advertising   AdvertisingDiscoveryError はたまにエラー
                try
                {
                    rfcommProvider.StartAdvertising(socketListener);
                }
                catch (Exception)
                {
                    // Leaves the listener bound but not advertised, and no message is shown.
                    return;
                }

                WriteLineMessage("Bluetooth でサーバーを開始しました。\r\n");
                WriteLineMessage("Android 側から接続してください。\r\n");
            }
            catch (Exception ex) when ((uint)ex.HResult == 0x800710DF)   // カメラを起動するとたまにこのエラー
            {
                return;
            }

            return;
        }

        /// <summary>
        /// Invoked once a connection is accepted by StreamSocketListener.
        /// </summary>
        /// <param name="sender">The listener that accepted the connection.</param>
        /// <param name="args">The event data.</param>
        private async void OnConnectionReceived(StreamSocketListener sender, StreamSocketListenerConnectionReceivedEventArgs args)
        {
            // 接続された場合の処理。
            // 新たに接続要求があっても、受け付けない様にする。
            rfcommProvider.StopAdvertising();
            // Disposing the listener and clearing the field means only one client is served per
            // server start.
            socketListener.Dispose();
            socketListener = null;

            // 接続後ここに来る。
            try
            {
                // This catch path marks the box pink and calls Disconnect before returning.
                socket = args.Socket;
            }
            catch (Exception e)
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), e.Message + "\r\n");  // メッセージを表示する

                textBoxReceivedMessage.BeginInvoke(new ColorHandler2Pink(ChangBackColor2Pink));  // textBox の色を切断中に変える。

                mSendReady = false;
                Disconnect();
                return;
            }

            // Windows Runtime オブジェクトを GetAwaiter  を使用してタスクに変換してから、await する。
            Windows.Devices.Bluetooth.BluetoothDevice sendingDevice = await BluetoothDevice.FromHostNameAsync(socket.Information.RemoteHostName);

            // Request接続時は、送信用に専用ストリームからDataWriterを生成しておく
            Stream outStream = args.Socket.OutputStream.AsStreamForWrite();
            // From here on, the send buttons can write, once mSendReady is set below.
            serverWriter = new StreamWriter(outStream);

            // Single-Readerクラスは、リーダー部分の処理は常に継続されるため serverListener では初期化を行わない
            Stream inStream = args.Socket.InputStream.AsStreamForRead();
            // Local to this handler and used only by the loop below.
            StreamReader serverReader = new StreamReader(inStream);

            // Both breaks in the loop set this, so the cleanup after the loop runs on every loop
            // exit.
            bool cancel = false;

            // 接続完了メッセージ
            if (localmode == "tenso")
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), sendingDevice.Name + " が接続しました。送信をクリックしてください。\r\n\r\nまず、ハンディ側のデータをPC側に退避してから、送信します。\r\n");  // メッセージを表示する
            }
            else if (localmode == "delZdata")
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), sendingDevice.Name + " が接続しました。\r\n");  // メッセージを表示する
            }
            else
            {
                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), sendingDevice.Name + " が接続しました。受信をクリックしてください。\r\n");  // メッセージを表示する
            }
            textBoxReceivedMessage.BeginInvoke(new ColorHandler(ChangBackColor));  // textBox の色を入力待ちに変える。

            // Set last so no button can send before serverWriter exists.
            mSendReady = true;

            // 受信
            try
            {
                // One line per message, decoded into a name and data. The checks run in order:
                // "delZdataDone", "done", names starting "tnkn", then the mode.
                for (; ; )
                {
                    try
                    {
                        string text = await serverReader.ReadLineAsync();
                        // A null line means the peer closed the stream.
                        if (text == null)
                        {
                            cancel = true;
                            mSendReady = false;
                            WriteLineMessage("クライアント側が切断しました");
                            break;
                        }

                        string pFileName = ProtocolEncoder.GetFileNameFromStreamText(text);
                        byte[] pData = ProtocolEncoder.GetDataFromStreamText(text);

                        // The handheld's reply to the "delZdata" request.
                        if (pFileName == "delZdataDone")
                        {
                            textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "ハンディのデータを削除しました。\r\n");  // メッセージを表示する
                        }
                        else
                        if (pFileName == "done")
                        {
                            // Reported only when the mode is exactly the empty string.
                            if (localmode == "")
                            {
                                textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), "受信完了しました。\r\n");  // メッセージを表示する
                            }
                        }
                        else
                        if (pFileName.StartsWith("tnkn"))
                        {
                            // 点検データ
                            // "tnkn"　+ "1588763644240"
                            string tenkenPath = ResolveUnder(ConfOpt.workdir + @"\dataFromHandy\tenken\", pFileName.Replace("tnkn", ""));
                            // A null path means the name would land outside the folder, and the
                            // data is dropped without a message.
                            if (tenkenPath != null)
                            {
                                MyFileIO.WriteFile(tenkenPath, pData);
                            }
                        }
                        else
                        if (localmode == "tenso")
                        {
                            // "BTconnect" and "disconnect" are control names and are never written
                            // to disk.
                            if (pFileName != "BTconnect" && pFileName != "disconnect")
                            {
                                string tmpPath = ResolveUnder(ConfOpt.workdir + @"\handyDataTmp\", pFileName);
                                if (tmpPath != null)
                                {
                                    // In send mode, the handheld's data is held in handyDataTmp
                                    // instead of the data folder.
                                    MyFileIO.WriteFile(tmpPath, pData);   //ハンディのデータを一時保管(転送用)
                                }
                            }
                        }
                        else
                        {

                            if (pFileName != "BTconnect" && pFileName != "disconnect")
                            {
                                string dataPath = ResolveUnder(ConfOpt.workdir + @"\dataFromHandy\data\", pFileName);
                                if (dataPath != null)
                                {
                                    MyFileIO.WriteFile(dataPath, pData);

                                    // Only this receive path lists each saved file in the box.
                                    textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), string.Format("{0,14} を受信", pFileName));  // メッセージを表示する
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any read, decode or write error ends the loop and is treated as a
                        // disconnect.
                        textBoxReceivedMessage.BeginInvoke(new WriteLineMessageHandler(WriteLineMessage), " *** 切断しました。 ***\r\n");  // メッセージを表示する
                        cancel = true;
                        mSendReady = false;
                        break;
                    }
                }

                if (cancel)
                {
                    // Frees the writer and socket so the next connection needs a server restart.
                    Disconnect();
                    textBoxReceivedMessage.BeginInvoke(new ColorHandler2Pink(ChangBackColor2Pink));  // textBox の色を切断中に変える。
                    mSendReady = false;
                    return;
                }
            }
            catch (Exception ex) when ((uint)ex.HResult == 0x800703E3)
            {
                // Client Disconnected Successfully
                mSendReady = false;
                return;
            }
        }

        /// <summary>
        /// Returns the full path of name inside baseDir, or null if the name leaves it. The base is
        /// normalised to end in one separator so a sibling such as "data2" cannot pass the prefix
        /// test. For base "C:\w\data\" and name "..\x", full is "C:\w\x", which fails the prefix
        /// test and gives null. An empty name gives the root itself, which fails the length test,
        /// and a rooted name replaces the base in Combine and is rejected.
        /// </summary>
        private static string ResolveUnder(string baseDir, string name)
        {
            string root = Path.GetFullPath(baseDir.TrimEnd('\\'));
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(Path.Combine(root, name));
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length ? full : null;
        }

        /// <summary>
        /// Drops the provider reference and disposes the listener, writer and socket in that order,
        /// nulling each. A second call finds nothing left to dispose.
        /// </summary>
        private void Disconnect()
        {
            if (rfcommProvider != null)
            {
                rfcommProvider = null;
            }

            if (socketListener != null)
            {
                socketListener.Dispose();
                socketListener = null;
            }
            if (serverWriter != null)
            {
                serverWriter.Dispose();
                serverWriter = null;
            }

            if (socket != null)
            {
                socket.Dispose();
                socket = null;
            }
            // Cleared here so every caller of Disconnect also blocks further sends.
            mSendReady = false;
        }
    }
}
