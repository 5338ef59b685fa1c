/*
 * Stand-in for SuperWebSocket.WebSocketSession (not served): one client connection of the small
 * WebSocket server in WebSocketServer.cs. Reads the client's (masked) frames, answers pings and
 * close frames, and sends text frames. Only the members the program calls are public.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SuperSocket.SocketBase;

namespace SuperWebSocket
{
    public class WebSocketSession
    {
        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly object sendLock = new object();
        private CloseReason? closeReason;

        internal WebSocketSession(WebSocketServer server, TcpClient client)
        {
            AppServer = server;
            this.client = client;
            stream = client.GetStream();
            RemoteEndPoint = (IPEndPoint)client.Client.RemoteEndPoint;
            SessionID = Guid.NewGuid().ToString();
        }

        public string SessionID { get; }

        public IPEndPoint RemoteEndPoint { get; }

        public WebSocketServer AppServer { get; }

        /// <summary>
        /// 发送文本消息
        /// </summary>
        public void Send(string message)
        {
            SendFrame(0x1, Encoding.UTF8.GetBytes(message ?? string.Empty));
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            Close(CloseReason.ServerClosing);
        }

        internal void Close(CloseReason reason)
        {
            lock (sendLock)
            {
                if (closeReason != null)
                {
                    return;
                }
                closeReason = reason;
            }
            try
            {
                SendFrame(0x8, new byte[0], true);
            }
            catch (Exception)
            {
            }
            client.Close();
        }

        internal CloseReason CloseReasonOr(CloseReason reason)
        {
            return closeReason ?? reason;
        }

        // 读取消息直到连接关闭，返回关闭原因
        internal CloseReason ReceiveLoop(Action<string> onMessage)
        {
            MemoryStream message = new MemoryStream();
            while (true)
            {
                int b0 = stream.ReadByte();
                int b1 = stream.ReadByte();
                if (b0 < 0 || b1 < 0)
                {
                    return CloseReason.ClientClosing;
                }
                bool fin = (b0 & 0x80) != 0;
                int opcode = b0 & 0x0F;
                long len = b1 & 0x7F;
                if (len == 126)
                {
                    len = ReadNumber(2);
                }
                else if (len == 127)
                {
                    len = ReadNumber(8);
                }
                byte[] mask = (b1 & 0x80) != 0 ? ReadExactly(4) : null;
                byte[] payload = ReadExactly((int)len);
                if (mask != null)
                {
                    for (int i = 0; i < payload.Length; i++)
                    {
                        payload[i] ^= mask[i % 4];
                    }
                }
                switch (opcode)
                {
                    case 0x0:
                    case 0x1:
                        message.Write(payload, 0, payload.Length);
                        if (fin)
                        {
                            string text = Encoding.UTF8.GetString(message.ToArray());
                            message.SetLength(0);
                            onMessage(text);
                        }
                        break;
                    case 0x8:
                        return CloseReason.ClientClosing;
                    case 0x9:
                        SendFrame(0xA, payload);
                        break;
                }
            }
        }

        private long ReadNumber(int count)
        {
            long n = 0;
            foreach (byte b in ReadExactly(count))
            {
                n = (n << 8) | b;
            }
            return n;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                {
                    throw new IOException("connection closed");
                }
                got += n;
            }
            return buf;
        }

        private void SendFrame(int opcode, byte[] payload, bool closing = false)
        {
            lock (sendLock)
            {
                if (closeReason != null && !closing)
                {
                    return;
                }
                MemoryStream frame = new MemoryStream();
                frame.WriteByte((byte)(0x80 | opcode));
                if (payload.Length < 126)
                {
                    frame.WriteByte((byte)payload.Length);
                }
                else if (payload.Length <= ushort.MaxValue)
                {
                    frame.WriteByte(126);
                    frame.WriteByte((byte)(payload.Length >> 8));
                    frame.WriteByte((byte)payload.Length);
                }
                else
                {
                    frame.WriteByte(127);
                    for (int i = 7; i >= 0; i--)
                    {
                        frame.WriteByte((byte)((long)payload.Length >> (8 * i)));
                    }
                }
                frame.Write(payload, 0, payload.Length);
                byte[] bytes = frame.ToArray();
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
