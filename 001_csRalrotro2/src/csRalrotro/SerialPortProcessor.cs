/*
 * Wraps a serial port so that incoming text lines are raised as events from a background thread,
 * while bytes or lines can be written from the caller. Start builds and opens the port from the
 * five properties, which must be set first, then launches the receive thread. Close shuts the
 * port, which ends the receive loop, and waits for the thread.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace csRalrotro
{
    class SerialPortProcessor
    {
        SerialPort myPort = null;
        Thread receiveThread;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }

        public SerialPortProcessor()
        {
        }

        public bool Start()
        {
            try
            {
                myPort = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits); // SerialPort 생성
                // Any failure in construction or Open returns false before a receive thread is
                // created.
                myPort.Open(); // SerialPort 열기
            }
            catch (Exception)
            {
                return false;
            }

            receiveThread = new Thread(new ParameterizedThreadStart(ReceiveWork)); // 수신 쓰레드 생성
            // The instance is passed as the thread argument so the static ReceiveWork can call
            // back into ReceiveData.
            receiveThread.Start(this); // 수신 쓰레드 시작
            return true;
        }

        /// <summary>
        /// 데이터 수신
        /// </summary>
        public static void ReceiveWork(object target)
        {
            (target as SerialPortProcessor).ReceiveData();
        }

        /// <summary>
        /// 바이트 데이터 송신
        /// </summary>
        public bool WriteData(byte[] buffer)
        {
            try
            {
                // Any exception, including one from calling before Start has created the port, is
                // turned into a false result.
                myPort.Write(buffer, 0, buffer.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool writeLine(string str)
        {
            try
            {
                myPort.WriteLine(str);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public delegate void DataReceivedHandler(string data);
        public event DataReceivedHandler DataReceived;

        /// <summary>
        /// 데이터 수신
        /// </summary>
        public void ReceiveData()
        {
            string str = "";

            if (myPort == null)
            {
                return;
            }

            do
            {
                try
                {
                    try
                    {
                        str = myPort.ReadLine();
                    }
                    catch (Exception)
                    {
                        // A failed read counts as an empty line, so nothing is raised and the loop
                        // goes on to check IsOpen again.
                        str = "";
                    }

                    if (str.Length > 0)
                    {
                        // Handlers run on the receive thread, not on the thread that called Start.
                        DataReceived(str);
                    }
                }
                catch (System.IO.IOException)
                {
                }
                catch (InvalidOperationException)
                {
                    // Port가 close되었으므로 DataReceived Thread를 종료한다.
                }
                catch (Exception)
                {
                }
            } while (myPort.IsOpen);
        }

        /// <summary>
        /// 포트 닫기
        /// </summary>
        public void Close()
        {
            if (receiveThread != null && myPort != null)
            {
                // Closing first makes IsOpen false so the receive loop exits and Join can return;
                // joining first would wait forever.
                myPort.Close(); // SerialPort 닫기
                receiveThread.Join(); // 핸들러 스레드가 종료될 떄 까지 기다림
            }
        }
    }
}
