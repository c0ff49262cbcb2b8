// Stand-in for the WinRT Bluetooth RFCOMM, socket and stream types that csLPG's FormBT (Share/FormBT.cs) calls.
// There is no Bluetooth device here: the "RFCOMM service" is a TCP listener on 127.0.0.1, port from the
// environment variable CSLPG_BT_PORT (default 50001), so that a peer on this machine plays the handheld.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Networking
{
    public class HostName
    {
        public string CanonicalName;
        public HostName(string name) { CanonicalName = name; }
    }
}

namespace Windows.Storage.Streams
{
    public enum UnicodeEncoding { Utf8, Utf16LE, Utf16BE }

    public interface IBuffer { byte[] Data { get; } }

    public interface IInputStream { System.IO.Stream Stream { get; } }

    public interface IOutputStream { System.IO.Stream Stream { get; } }

    class ByteBuffer : IBuffer
    {
        public byte[] Data { get; set; }
    }

    public class DataWriter
    {
        List<byte> bytes = new List<byte>();
        public UnicodeEncoding UnicodeEncoding { get; set; }
        public void WriteByte(byte b) { bytes.Add(b); }
        public uint WriteString(string s)
        {
            // Utf16BE gives little-endian bytes here, just as Utf16LE does, while WinRT's
            // DataWriter writes big-endian for it.
            byte[] b = UnicodeEncoding == UnicodeEncoding.Utf8 ? System.Text.Encoding.UTF8.GetBytes(s) : System.Text.Encoding.Unicode.GetBytes(s);
            bytes.AddRange(b);
            return (uint)b.Length;
        }
        public IBuffer DetachBuffer()
        {
            IBuffer r = new ByteBuffer { Data = bytes.ToArray() };
            bytes.Clear();
            return r;
        }
    }
}

namespace Windows.Networking.Sockets
{
    using Windows.Storage.Streams;

    public enum SocketProtectionLevel { PlainSocket, BluetoothEncryptionAllowNullAuthentication }

    class NetStream : IInputStream, IOutputStream
    {
        public System.IO.Stream Stream { get; set; }
    }

    public class StreamSocketInformation
    {
        public HostName RemoteHostName { get; set; }
    }

    public class StreamSocket : IDisposable
    {
        TcpClient client;
        public StreamSocketInformation Information { get; private set; }
        public IInputStream InputStream { get; private set; }
        public IOutputStream OutputStream { get; private set; }

        internal StreamSocket(TcpClient c)
        {
            client = c;
            NetStream s = new NetStream { Stream = c.GetStream() };
            InputStream = s;
            OutputStream = s;
            Information = new StreamSocketInformation { RemoteHostName = new HostName(((IPEndPoint)c.Client.RemoteEndPoint).Address.ToString()) };
        }

        public void Dispose() { client.Close(); }
    }

    public class StreamSocketListenerConnectionReceivedEventArgs
    {
        public StreamSocket Socket { get; internal set; }
    }

    public class StreamSocketListener : IDisposable
    {
        TcpListener listener;
        public event Windows.Foundation.TypedEventHandler<StreamSocketListener, StreamSocketListenerConnectionReceivedEventArgs> ConnectionReceived;

        public Task BindServiceNameAsync(string serviceName, SocketProtectionLevel level)
        {
            int port;
            if (!int.TryParse(Environment.GetEnvironmentVariable("CSLPG_BT_PORT"), out port)) port = 50001;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return Task.FromResult(0);
        }

        // 広告開始で最初の接続を待つ
        internal async void Accept()
        {
            try
            {
                TcpClient c = await listener.AcceptTcpClientAsync();
                if (ConnectionReceived != null) ConnectionReceived(this, new StreamSocketListenerConnectionReceivedEventArgs { Socket = new StreamSocket(c) });
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        public void Dispose()
        {
            if (listener != null) listener.Stop();
            listener = null;
        }
    }
}

namespace Windows.Devices.Bluetooth
{
    public class BluetoothDevice
    {
        public string Name { get; private set; }

        public static Task<BluetoothDevice> FromHostNameAsync(Windows.Networking.HostName host)
        {
            // The name is the host name as given (an IP address, when it comes from StreamSocket),
            // where WinRT returns the device's Bluetooth name.
            return Task.FromResult(new BluetoothDevice { Name = host.CanonicalName });
        }
    }
}

namespace Windows.Devices.Bluetooth.Rfcomm
{
    using Windows.Networking.Sockets;
    using Windows.Storage.Streams;

    public class RfcommServiceId
    {
        public Guid Uuid { get; private set; }
        public static RfcommServiceId FromUuid(Guid uuid) { return new RfcommServiceId { Uuid = uuid }; }
        public string AsString() { return "{" + Uuid.ToString() + "}"; }
    }

    public class RfcommServiceProvider
    {
        public RfcommServiceId ServiceId { get; private set; }
        public IDictionary<uint, IBuffer> SdpRawAttributes { get; private set; }

        public static Task<RfcommServiceProvider> CreateAsync(RfcommServiceId id)
        {
            return Task.FromResult(new RfcommServiceProvider { ServiceId = id, SdpRawAttributes = new Dictionary<uint, IBuffer>() });
        }

        /// <summary>
        /// Each call takes only one connection, unlike WinRT, where a bound listener raises
        /// ConnectionReceived for every incoming connection.
        /// </summary>
        public void StartAdvertising(StreamSocketListener listener) { listener.Accept(); }

        /// <summary>
        /// Does nothing here, unlike WinRT, which withdraws the SDP record; the port stays open
        /// until the listener is disposed.
        /// </summary>
        public void StopAdvertising() { }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStreamForRead(this global::Windows.Storage.Streams.IInputStream s) { return s.Stream; }
        public static Stream AsStreamForWrite(this global::Windows.Storage.Streams.IOutputStream s) { return s.Stream; }
    }
}
