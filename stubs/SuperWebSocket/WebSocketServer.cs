/*
 * Stand-in for SuperWebSocket / SuperSocket.SocketBase (not served): a small WebSocket server
 * (RFC 6455 handshake and text frames over TcpListener, one thread per client) with only the
 * types and members the program calls: WebSocketServer (Setup, Start, Stop, State, the three
 * session events, GetAllSessions), WebSocketSession (Send, Close, SessionID, RemoteEndPoint,
 * AppServer), SessionHandler<>, ServerState and CloseReason. Any request path is accepted.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SuperSocket.SocketBase;

namespace SuperSocket.SocketBase
{
    public enum CloseReason
    {
        ServerShutdown,
        ClientClosing,
        ServerClosing,
        SocketError,
    }
}

namespace SuperWebSocket
{
    public delegate void SessionHandler<TSession>(TSession session);

    public delegate void SessionHandler<TSession, TParam>(TSession session, TParam value);

    public enum ServerState
    {
        NotInitialized,
        NotStarted,
        Running,
    }

    public class WebSocketServer : IDisposable
    {
        private readonly List<WebSocketSession> sessions = new List<WebSocketSession>();
        private IPEndPoint endPoint;
        private TcpListener listener;

        public ServerState State { get; private set; } = ServerState.NotInitialized;

        public event SessionHandler<WebSocketSession> NewSessionConnected;

        public event SessionHandler<WebSocketSession, string> NewMessageReceived;

        public event SessionHandler<WebSocketSession, CloseReason> SessionClosed;

        /// <summary>
        /// 设置监听地址和端口
        /// </summary>
        public bool Setup(string ip, int port)
        {
            if (State == ServerState.Running || !IPAddress.TryParse(ip, out IPAddress address)
                || port < IPEndPoint.MinPort || port > IPEndPoint.MaxPort)
            {
                return false;
            }
            endPoint = new IPEndPoint(address, port);
            State = ServerState.NotStarted;
            return true;
        }

        public bool Start()
        {
            if (State != ServerState.NotStarted)
            {
                return false;
            }
            try
            {
                listener = new TcpListener(endPoint);
                listener.Start();
            }
            catch (SocketException)
            {
                listener = null;
                return false;
            }
            State = ServerState.Running;
            Thread t = new Thread(AcceptLoop) { IsBackground = true, Name = "WebSocketServer" };
            t.Start(listener);
            return true;
        }

        public void Stop()
        {
            if (State != ServerState.Running)
            {
                return;
            }
            State = ServerState.NotStarted;
            listener.Stop();
            listener = null;
            foreach (WebSocketSession s in GetAllSessions())
            {
                s.Close(CloseReason.ServerShutdown);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        public IEnumerable<WebSocketSession> GetAllSessions()
        {
            lock (sessions)
            {
                return sessions.ToArray();
            }
        }

        private void AcceptLoop(object state)
        {
            TcpListener l = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = l.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // 监听已停止
                }
                Thread t = new Thread(() => Serve(client)) { IsBackground = true, Name = "WebSocketSession" };
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            WebSocketSession session = null;
            CloseReason reason = CloseReason.SocketError;
            try
            {
                NetworkStream stream = client.GetStream();
                if (!Handshake(stream))
                {
                    client.Close();
                    return;
                }
                session = new WebSocketSession(this, client);
                lock (sessions)
                {
                    sessions.Add(session);
                }
                NewSessionConnected?.Invoke(session);
                reason = session.ReceiveLoop(msg => NewMessageReceived?.Invoke(session, msg));
            }
            catch (Exception)
            {
                // 连接断开，或处理消息时出错：结束此会话
            }
            if (session != null)
            {
                lock (sessions)
                {
                    sessions.Remove(session);
                }
                reason = session.CloseReasonOr(reason);
                session.Close(reason);
                SessionClosed?.Invoke(session, reason);
            }
            client.Close();
        }

        // 读取HTTP升级请求并回复101；不是WebSocket请求时回复400
        private static bool Handshake(NetworkStream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0 || head.Length > 16384)
                {
                    return false;
                }
                head.Append((char)b);
            }
            string key = null;
            bool upgrade = false;
            foreach (string line in head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0)
                {
                    continue;
                }
                string name = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                if (name.Equals("Sec-WebSocket-Key", StringComparison.OrdinalIgnoreCase))
                {
                    key = value;
                }
                else if (name.Equals("Upgrade", StringComparison.OrdinalIgnoreCase))
                {
                    upgrade = value.Equals("websocket", StringComparison.OrdinalIgnoreCase);
                }
            }
            string reply;
            if (!upgrade || string.IsNullOrEmpty(key))
            {
                reply = "HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
            }
            else
            {
                string accept;
                using (SHA1 sha1 = SHA1.Create())
                {
                    accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                }
                reply = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n";
            }
            byte[] bytes = Encoding.ASCII.GetBytes(reply);
            stream.Write(bytes, 0, bytes.Length);
            return upgrade && !string.IsNullOrEmpty(key);
        }
    }
}
