using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 网络版服务端与客户端之间的连接管理(TCP，一行一条UTF-8报文)。
    /// 服务端：客户端连接及每次心跳时回复“允许连接数,在线客户端数,服务端授权是否有效(Y/N)”，并在界面上显示在线客户端及连接记录。
    /// 客户端：连接服务端后读取握手报文，之后每次发送心跳报文并读取回复，回复存于ClientRecvMsg。
    /// </summary>
    public class SocketHeper
    {
        #region 服务端

        /// <summary>
        /// 服务端授权是否有效，回复给客户端
        /// </summary>
        public static bool fServAuthValid = false;
        /// <summary>
        /// 允许连接的客户端数量
        /// </summary>
        public static int MaxAllowedClientCnt = 0;
        /// <summary>
        /// 显示在线客户端的列表
        /// </summary>
        public static ListBox ClientOnlineDispLb;
        /// <summary>
        /// 显示客户端连接记录的文本框
        /// </summary>
        public static TextBox ClientConnHistoryTb;
        /// <summary>
        /// 显示在线客户端数量的标签
        /// </summary>
        public static Label ClientOnlineCntLabel;

        private static TcpListener ServListener;
        private static Dictionary<string, TcpClient> ServClientDic = new Dictionary<string, TcpClient>();
        private static readonly object ServLock = new object();

        /// <summary>
        /// 在指定的IP和端口上开始监听客户端连接
        /// </summary>
        public static void StartSocketServ(string ServIp, string ServPort)
        {
            if (ServListener != null)
            {
                ServListener.Stop();
            }
            IPAddress ipAddr;
            if (!IPAddress.TryParse(ServIp, out ipAddr))
            {
                ipAddr = IPAddress.Any;
            }
            //显示控件所在的页面未打开过时控件尚无句柄，在界面线程上先创建，连接状态才能刷新到界面
            Control dispCtrl = (Control)ClientOnlineDispLb ?? (Control)ClientConnHistoryTb ?? ClientOnlineCntLabel;
            if (dispCtrl != null && !dispCtrl.IsDisposed && !dispCtrl.IsHandleCreated)
            {
                IntPtr hWnd = dispCtrl.Handle;
            }
            ServListener = new TcpListener(ipAddr, int.Parse(ServPort));
            ServListener.Start();
            TcpListener listener = ServListener;
            Thread acceptThread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch
                    {
                        break;      //监听已停止
                    }
                    string clientKey = client.Client.RemoteEndPoint.ToString();
                    lock (ServLock)
                    {
                        ServClientDic[clientKey] = client;
                    }
                    UpdServDisp(clientKey, "连接");
                    Thread recvThread = new Thread(() => ServClientProc(clientKey, client));
                    recvThread.IsBackground = true;
                    recvThread.Start();
                }
            });
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        /// <summary>
        /// 当前的连接状态报文
        /// </summary>
        private static string ServStateMsg()
        {
            lock (ServLock)
            {
                return MaxAllowedClientCnt.ToString() + "," + ServClientDic.Count.ToString() + "," + (fServAuthValid ? "Y" : "N");
            }
        }

        /// <summary>
        /// 与一个客户端通信：连接时发送握手报文，之后每收到一条报文回复一次状态
        /// </summary>
        private static void ServClientProc(string clientKey, TcpClient client)
        {
            try
            {
                NetworkStream ns = client.GetStream();
                StreamReader reader = new StreamReader(ns, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(ns, new UTF8Encoding(false));
                writer.AutoFlush = true;
                writer.WriteLine(ServStateMsg());
                while (reader.ReadLine() != null)
                {
                    writer.WriteLine(ServStateMsg());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SocketHeper 客户端" + clientKey + "通信结束：" + ex.Message);
            }
            RemoveClient(clientKey, "断开");
        }

        private static void RemoveClient(string clientKey, string opStr)
        {
            TcpClient client = null;
            lock (ServLock)
            {
                if (ServClientDic.TryGetValue(clientKey, out client))
                {
                    ServClientDic.Remove(clientKey);
                }
            }
            if (client != null)
            {
                client.Close();
                UpdServDisp(clientKey, opStr);
            }
        }

        /// <summary>
        /// 刷新在线客户端列表、数量，并添加连接记录
        /// </summary>
        private static void UpdServDisp(string clientKey, string opStr)
        {
            Control dispCtrl = (Control)ClientOnlineDispLb ?? (Control)ClientConnHistoryTb ?? ClientOnlineCntLabel;
            if (dispCtrl == null || dispCtrl.IsDisposed || !dispCtrl.IsHandleCreated)
            {
                return;
            }
            dispCtrl.BeginInvoke(new MethodInvoker(() =>
            {
                string[] keys;
                lock (ServLock)
                {
                    keys = new string[ServClientDic.Count];
                    ServClientDic.Keys.CopyTo(keys, 0);
                }
                if (ClientOnlineDispLb != null)
                {
                    ClientOnlineDispLb.Items.Clear();
                    ClientOnlineDispLb.Items.AddRange(keys);
                }
                if (ClientOnlineCntLabel != null)
                {
                    ClientOnlineCntLabel.Text = keys.Length.ToString();
                }
                if (ClientConnHistoryTb != null)
                {
                    ClientConnHistoryTb.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  客户端" + clientKey + opStr + Environment.NewLine);
                }
            }));
        }

        /// <summary>
        /// 删除已断开的客户端连接
        /// </summary>
        public static void SocketServRemoveDeadClient()
        {
            List<string> deadKeys = new List<string>();
            lock (ServLock)
            {
                foreach (KeyValuePair<string, TcpClient> item in ServClientDic)
                {
                    Socket s = item.Value.Client;
                    if (s == null || !s.Connected || (s.Poll(0, SelectMode.SelectRead) && s.Available == 0))
                    {
                        deadKeys.Add(item.Key);
                    }
                }
            }
            foreach (string key in deadKeys)
            {
                RemoveClient(key, "断开");
            }
        }

        /// <summary>
        /// 断开选中的客户端
        /// </summary>
        /// <param name="ClientItem">在线客户端列表中的项</param>
        public static void SocketServRemoveSelClient(string ClientItem)
        {
            RemoveClient(ClientItem, "被踢出");
        }

        #endregion

        #region 客户端

        /// <summary>
        /// 客户端是否已连接服务端
        /// </summary>
        public static bool fClientConnServOk = false;
        /// <summary>
        /// 最近一次从服务端收到的报文
        /// </summary>
        public static string ClientRecvMsg = string.Empty;

        private static TcpClient ClientSocket;
        private static StreamReader ClientReader;
        private static StreamWriter ClientWriter;

        /// <summary>
        /// 连接服务端并读取握手报文，失败时抛出异常
        /// </summary>
        public static void ClientConnServ(string ServIp, string ServPort)
        {
            ClientSocketDisconn();
            TcpClient client = new TcpClient();
            if (!client.ConnectAsync(ServIp, int.Parse(ServPort)).Wait(5000))
            {
                client.Close();
                throw new Exception("连接服务器超时！");
            }
            client.ReceiveTimeout = client.SendTimeout = 5000;
            NetworkStream ns = client.GetStream();
            ClientReader = new StreamReader(ns, new UTF8Encoding(false));
            ClientWriter = new StreamWriter(ns, new UTF8Encoding(false));
            ClientWriter.AutoFlush = true;
            ClientSocket = client;
            ClientRecvMsg = ClientReader.ReadLine() ?? string.Empty;
            fClientConnServOk = true;
        }

        /// <summary>
        /// 发送一条报文并读取服务端的回复，失败时抛出异常
        /// </summary>
        public static void ClientSendMsg(string Msg)
        {
            if (!fClientConnServOk || ClientSocket == null)
            {
                throw new Exception("未连接服务器！");
            }
            try
            {
                ClientWriter.WriteLine((Msg ?? string.Empty).Replace("\r", "").Replace("\n", ""));
                string reply = ClientReader.ReadLine();
                if (reply == null)
                {
                    throw new Exception("服务器已断开连接！");
                }
                ClientRecvMsg = reply;
            }
            catch
            {
                ClientSocketDisconn();
                throw;
            }
        }

        /// <summary>
        /// 断开与服务端的连接
        /// </summary>
        public static void ClientSocketDisconn()
        {
            fClientConnServOk = false;
            if (ClientSocket != null)
            {
                ClientSocket.Close();
                ClientSocket = null;
            }
        }

        #endregion
    }
}
