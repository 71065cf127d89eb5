// Replacement of the socket library (SocketServerLib / AsyncClientServerLib), which no package
// serves: the members the tray calls, over real TCP. A frame is the sender's 16-byte Guid, a 4-byte
// length and the message bytes. Events are raised through the SynchronizationContext of the thread
// that created the server or client, where it has one (a window thread), else on the socket thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SocketServerLib.Message
{
    public abstract class AbstractMessage
    {
        private readonly Guid clientUID;
        private readonly byte[] buffer;

        protected AbstractMessage(Guid clientUID, byte[] buffer)
        {
            this.clientUID = clientUID;
            this.buffer = buffer;
        }

        public Guid ClientUID => clientUID;

        public byte[] GetBuffer()
        {
            return buffer;
        }
    }
}

namespace SocketServerLib.SocketHandler
{
    using SocketServerLib.Message;

    public delegate void ReceiveMessageDelegate(AbstractTcpSocketClientHandler handler, AbstractMessage message);
    public delegate void SocketConnectionDelegate(AbstractTcpSocketClientHandler handler);

    /// <summary>
    /// One TCP connection: writes frames, and reads them on a thread of its own.
    /// </summary>
    public abstract class AbstractTcpSocketClientHandler
    {
        private readonly TcpClient tcpClient;
        private readonly NetworkStream stream;
        private readonly object sendLock = new object();

        protected AbstractTcpSocketClientHandler(TcpClient tcpClient)
        {
            this.tcpClient = tcpClient;
            stream = tcpClient.GetStream();
        }

        public void Send(AbstractMessage message)
        {
            byte[] data = message.GetBuffer();
            lock (sendLock)
            {
                stream.Write(message.ClientUID.ToByteArray(), 0, 16);
                stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
        }

        protected abstract AbstractMessage CreateMessage(Guid clientUID, byte[] buffer);

        internal void StartReceive(Action<AbstractTcpSocketClientHandler, AbstractMessage> received, Action<AbstractTcpSocketClientHandler> closed)
        {
            new Thread(() =>
            {
                try
                {
                    byte[] head;
                    while ((head = ReadExactly(20)) != null)
                    {
                        byte[] body = ReadExactly(BitConverter.ToInt32(head, 16));
                        if (body == null) break;
                        byte[] guid = new byte[16];
                        Array.Copy(head, guid, 16);
                        received(this, CreateMessage(new Guid(guid), body));
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                closed(this);
            }) { IsBackground = true }.Start();
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        public void Close()
        {
            tcpClient.Close();
        }
    }

    /// <summary>
    /// Raises a handler through the creating thread's SynchronizationContext where there is one.
    /// </summary>
    internal class EventPoster
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        internal void Post(Action action)
        {
            if (context != null) context.Post(_ => action(), null);
            else action();
        }
    }
}

namespace AsyncClientServerLib.Message
{
    using SocketServerLib.Message;

    public class BasicMessage : AbstractMessage
    {
        public BasicMessage(Guid clientUID, byte[] buffer) : base(clientUID, buffer)
        {
        }
    }

    /// <summary>
    /// The packet carried in a BasicMessage: a type, the sender's nickname and a text.
    /// </summary>
    public class DataPacket
    {
        public int MessageType { get; set; }
        public string NickName { get; set; }
        public string Message { get; set; }

        public byte[] Serialize()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(MessageType);
                w.Write(NickName ?? "");
                w.Write(Message ?? "");
            }
            return ms.ToArray();
        }

        public void Deserialize(ref byte[] buffer)
        {
            using (var r = new BinaryReader(new MemoryStream(buffer), Encoding.UTF8))
            {
                MessageType = r.ReadInt32();
                NickName = r.ReadString();
                Message = r.ReadString();
            }
        }
    }

    /// <summary>
    /// The command of a message; the tray holds one but sends none.
    /// </summary>
    public class MessageCommand
    {
    }
}

namespace SocketServerLib.Server
{
    using SocketServerLib.SocketHandler;

    public class ClientInfo
    {
        public ClientInfo(AbstractTcpSocketClientHandler handler)
        {
            TcpSocketClientHandler = handler;
        }

        public AbstractTcpSocketClientHandler TcpSocketClientHandler { get; }
    }
}

namespace SocketServerLib.Client
{
    using SocketServerLib.Message;
    using SocketServerLib.SocketHandler;

    public abstract class AbstractSocketClient
    {
        public event ReceiveMessageDelegate ReceiveMessageEvent;
        public event SocketConnectionDelegate ConnectionEvent;
        public event SocketConnectionDelegate CloseConnectionEvent;

        private readonly EventPoster poster = new EventPoster();
        private AbstractTcpSocketClientHandler handler;

        protected abstract AbstractTcpSocketClientHandler CreateHandler(TcpClient client);

        public void Connect(IPEndPoint endPoint, out bool connected)
        {
            var client = new TcpClient();
            try
            {
                connected = client.ConnectAsync(endPoint.Address, endPoint.Port).Wait(5000) && client.Connected;
            }
            catch (AggregateException)
            {
                connected = false;
            }
            if (!connected)
            {
                client.Close();
                return;
            }
            handler = CreateHandler(client);
            var h = handler;
            poster.Post(() => ConnectionEvent?.Invoke(h));
            handler.StartReceive((x, m) => poster.Post(() => ReceiveMessageEvent?.Invoke(x, m)),
                x => poster.Post(() => CloseConnectionEvent?.Invoke(x)));
        }

        public void Send(AbstractMessage message)
        {
            handler.Send(message);
        }

        public void Close()
        {
            handler?.Close();
            handler = null;
        }
    }
}

namespace AsyncClientServerLib.Client
{
    using AsyncClientServerLib.Message;
    using SocketServerLib.Client;
    using SocketServerLib.Message;
    using SocketServerLib.SocketHandler;

    internal class BasicTcpSocketClientHandler : AbstractTcpSocketClientHandler
    {
        public BasicTcpSocketClientHandler(TcpClient client) : base(client)
        {
        }

        protected override AbstractMessage CreateMessage(Guid clientUID, byte[] buffer)
        {
            return new BasicMessage(clientUID, buffer);
        }
    }

    public class BasicSocketClient : AbstractSocketClient
    {
        protected override AbstractTcpSocketClientHandler CreateHandler(TcpClient client)
        {
            return new BasicTcpSocketClientHandler(client);
        }
    }
}

namespace AsyncClientServerLib.Server
{
    using AsyncClientServerLib.Client;
    using SocketServerLib.Server;
    using SocketServerLib.SocketHandler;

    /// <summary>
    /// Accepts connections on a thread of its own once started.
    /// </summary>
    public class BasicSocketServer : IDisposable
    {
        public event ReceiveMessageDelegate ReceiveMessageEvent;
        public event SocketConnectionDelegate ConnectionEvent;
        public event SocketConnectionDelegate CloseConnectionEvent;

        private readonly EventPoster poster = new EventPoster();
        private readonly List<ClientInfo> clients = new List<ClientInfo>();
        private TcpListener listener;

        public void Init(IPEndPoint endPoint)
        {
            listener = new TcpListener(endPoint);
        }

        public void StartUp()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (SocketException) { return; }
                    catch (ObjectDisposedException) { return; }
                    catch (InvalidOperationException) { return; }
                    var info = new ClientInfo(new BasicTcpSocketClientHandler(client));
                    lock (clients) clients.Add(info);
                    poster.Post(() => ConnectionEvent?.Invoke(info.TcpSocketClientHandler));
                    info.TcpSocketClientHandler.StartReceive((h, m) => poster.Post(() => ReceiveMessageEvent?.Invoke(h, m)), h =>
                    {
                        lock (clients) clients.Remove(info);
                        poster.Post(() => CloseConnectionEvent?.Invoke(h));
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public ClientInfo[] GetClientList()
        {
            lock (clients) return clients.ToArray();
        }

        public void Shutdown()
        {
            listener?.Stop();
            foreach (var info in GetClientList()) info.TcpSocketClientHandler.Close();
        }

        public void Dispose()
        {
            listener = null;
        }
    }
}
