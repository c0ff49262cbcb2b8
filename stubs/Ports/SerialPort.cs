// Stand-in for System.IO.Ports.SerialPort, for csRalrotro's SerialPortProcessor (Bluetooth SPP).
// Mono's SerialPort sets DTR on open, which a pseudo-terminal (socat) refuses ("Inappropriate
// ioctl for device"), so it cannot open the device that stands in for the Bluetooth serial port.
// This one opens the device file as it is (its line settings are the device's own) and reads with
// poll, so that Close ends a ReadLine that waits in another thread. Only the members the code calls.
using System.Text;
using Mono.Unix;
using Mono.Unix.Native;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private string portName;
        private int fd = -1;
        private volatile bool open;

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        public bool IsOpen { get { return open; } }

        public void Open()
        {
            fd = Syscall.open(portName, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY);
            if (fd < 0) throw new IOException(portName + " を開けません");
            open = true;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!open) throw new InvalidOperationException("ポートが閉じています");
            new UnixStream(fd, false).Write(buffer, offset, count);
        }

        public void WriteLine(string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text + "\n");
            Write(b, 0, b.Length);
        }

        // 改行までを読む (改行は含めない)。閉じられたら InvalidOperationException
        public string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            byte[] one = new byte[1];
            while (true)
            {
                if (!open) throw new InvalidOperationException("ポートが閉じています");
                Pollfd[] p = new Pollfd[] { new Pollfd { fd = fd, events = PollEvents.POLLIN } };
                if (Syscall.poll(p, 200) <= 0 || (p[0].revents & PollEvents.POLLIN) == 0) { continue; }
                // 向こうが切れると poll はすぐ返り、読めるのは 0 バイト: 待ってから見直す
                if (new UnixStream(fd, false).Read(one, 0, 1) <= 0) { Threading.Thread.Sleep(200); continue; }
                if (one[0] == '\n') { return Encoding.ASCII.GetString(line.ToArray()).TrimEnd('\r'); }
                line.WriteByte(one[0]);
            }
        }

        public void Close()
        {
            if (!open) return;
            open = false;
            Syscall.close(fd);
        }
    }
}
