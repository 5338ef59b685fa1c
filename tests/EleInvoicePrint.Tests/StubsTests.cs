using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class StubsTests
    {
        #region SQLite (System.Data.SQLite stand-in over Mono.Data.Sqlite + SQLCipher)

        // SQLiteHelper fixes its folder from the current directory when first used, for the whole run: leave
        // it at the program's folder (the main window's tests need its db\ there) and give each test its own file.
        private static string NewDbFile(string name)
        {
            string dbDir = Path.GetDirectoryName(SQLiteHelper.RecDbFullName.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(dbDir);
            string file = Path.Combine(dbDir, name + "_" + Guid.NewGuid().ToString("N") + ".db");
            return file;
        }

        private static Dictionary<string, string> InvoCols()
        {
            return new Dictionary<string, string> { { "fpdm", "varchar(20)" }, { "fphm", "varchar(20)" } };
        }

        private static MsSlqMultItems Item(string name, string val)
        {
            return new MsSlqMultItems { name = name, val = val };
        }

        [Fact]
        public void SQLiteHelperKeepsAnEncryptedDatabaseAndBacksItUpAndRestoresIt()
        {
            string db = NewDbFile("rec");
            SQLiteHelper.CreateDataTable(db, "record", InvoCols());
            Assert.True(SQLiteHelper.IsTableExist(db, "record"));
            Assert.True(SQLiteHelper.InsertNewVals(db, "record", Item("fpdm", "044001900111"), Item("fphm", "12345678")));
            Assert.Equal("12345678", SQLiteHelper.AccurateGetTabOneRecord(db, "fphm", "record", "fpdm", "044001900111"));

            byte[] raw = File.ReadAllBytes(db);
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(raw, 0, 15));
            Assert.DoesNotContain("044001900111", Encoding.ASCII.GetString(raw));

            string bakDir = TestUtil.NewDir();
            Assert.True(SQLiteHelper.DbBackup(Path.GetFileName(db), ".rec", bakDir));
            string bak = Directory.GetFiles(bakDir).Single();

            Assert.True(SQLiteHelper.DelTabAllRec(db, "record"));
            Assert.Equal(0, SQLiteHelper.GetDataTable("SELECT * FROM record", db).Rows.Count);
            Assert.True(SQLiteHelper.DbRecovery(db, "record", bak));
            DataTable dt = SQLiteHelper.GetDataTable("SELECT fpdm, fphm FROM record", db);
            Assert.Equal("044001900111", dt.Rows.Cast<DataRow>().Single()["fpdm"]);
        }

        [Fact]
        public void DbRecoveryRefusesABackupWithoutTheTableAndKeepsTheDatabase()
        {
            string db = NewDbFile("cfg");
            SQLiteHelper.CreateDataTable(db, "userMsg", new Dictionary<string, string> { { "id", "varchar(10)" } });
            Assert.True(SQLiteHelper.InsertNewVals(db, "userMsg", Item("id", "001")));
            string other = NewDbFile("other");
            SQLiteHelper.CreateDataTable(other, "record", InvoCols());

            Assert.False(SQLiteHelper.DbRecovery(db, "userMsg", other));
            Assert.False(SQLiteHelper.DbRecovery(db, "userMsg", Path.Combine(TestUtil.NewDir(), "none.db")));
            Assert.True(SQLiteHelper.MatchItemValue(db, "userMsg", "id", "001"));
        }

        [Fact]
        public void BulkImportAndNewFieldsGoIntoTheEncryptedDatabase()
        {
            string db = NewDbFile("bulk");
            SQLiteHelper.CreateDataTable(db, "record", InvoCols());
            DataTable rows = new DataTable();
            rows.Columns.Add("fpdm");
            rows.Columns.Add("fphm");
            rows.Rows.Add("1", "a'b");
            rows.Rows.Add("2", "c");
            SQLiteHelper.InsertDataBulkWay(db, "record", rows);
            Assert.Equal(2, SQLiteHelper.GetCntByExecuteNonQry("SELECT COUNT(*) FROM record", db));
            Assert.Equal("a’b", SQLiteHelper.AccurateGetTabOneRecord(db, "fphm", "record", "fpdm", "1"));

            Assert.False(SQLiteHelper.JudgeFieldExist(db, "record", "fpbclj"));
            Assert.True(SQLiteHelper.AddNewFields2DbTab(db, "RecDat", "record", new Dictionary<string, string> { { "fpbclj", "200" } }));
            Assert.True(SQLiteHelper.AddNewFields2DbTab(db, "RecDat", "record", new Dictionary<string, string> { { "fpbclj", "200" } }));
            Assert.True(SQLiteHelper.JudgeFieldExist(db, "record", "fpbclj"));
        }

        #endregion

        #region WebSocket (SuperWebSocket stand-in) and the vendor site stand-in (FySite)

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public async Task WebSocketServerReceivesAClientMessageAndTheReplyArrives()
        {
            SuperWebSocket.WebSocketServer serv = new SuperWebSocket.WebSocketServer();
            string received = null;
            var closed = new TaskCompletionSource<SuperSocket.SocketBase.CloseReason>();
            serv.NewMessageReceived += (session, msg) => { received = msg; session.Send("{\"RetCode\":100,\"RetData\":\"" + msg + "\"}"); };
            serv.SessionClosed += (session, reason) => closed.TrySetResult(reason);
            int port = FreePort();
            Assert.True(serv.Setup("127.0.0.1", port));
            Assert.True(serv.Start());
            Assert.Equal(SuperWebSocket.ServerState.Running, serv.State);
            try
            {
                using (CancellationTokenSource cts = new CancellationTokenSource(10000))
                using (ClientWebSocket client = new ClientWebSocket())
                {
                    await client.ConnectAsync(new Uri("ws://127.0.0.1:" + port + "/wx"), cts.Token);
                    byte[] msg = Encoding.UTF8.GetBytes("QRY_NOTICE");
                    await client.SendAsync(new ArraySegment<byte>(msg), WebSocketMessageType.Text, true, cts.Token);
                    byte[] buf = new byte[1024];
                    WebSocketReceiveResult res = await client.ReceiveAsync(new ArraySegment<byte>(buf), cts.Token);
                    Assert.Equal("QRY_NOTICE", received);
                    Assert.Equal("{\"RetCode\":100,\"RetData\":\"QRY_NOTICE\"}", Encoding.UTF8.GetString(buf, 0, res.Count));
                    Assert.Single(serv.GetAllSessions());
                    await client.CloseAsync(WebSocketCloseStatus.NormalClosure, "", cts.Token);
                }
                Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
                Assert.Equal(SuperSocket.SocketBase.CloseReason.ClientClosing, await closed.Task);
                Assert.Empty(serv.GetAllSessions());
            }
            finally
            {
                serv.Stop();
            }
            Assert.NotEqual(SuperWebSocket.ServerState.Running, serv.State);
        }

        [Fact]
        public void VendorSiteServesUpdateInfoTakesFeedbackAndRefusesEveryAuthCheck()
        {
            string dir = TestUtil.NewDir();
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            foreach (string f in Directory.GetFiles(shipped, "*.xml"))
            {
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            }
            using (FySite.SiteServer site = new FySite.SiteServer(FreePort(), dir))
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                site.Start();
                string url = site.Prefix.TrimEnd('/');
                foreach (string name in new[] { "UpdateInfo.xml", "MinorUpdateInfoNew.xml" })
                {
                    XmlDocument x = new XmlDocument();
                    x.LoadXml(wc.DownloadString(url + "/update/EleInvoAcct/" + name));
                    XmlNode soft = x.SelectSingleNode("Update/Soft");
                    Assert.Equal("EleInvoicePrint", soft.Attributes["Name"].Value);
                    Assert.NotNull(new Version(soft.SelectSingleNode("Verson").InnerText));
                }
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                Assert.Equal("{\"retcode\":\"0\"}", wc.UploadString(url + "/PcSoft/EleInvoAcct/send_verif_code.php", "email=a%40b.c&verifCode=%E9%94%99%E8%AF%AF&oemFlag=1"));
                Assert.Contains("verifCode: 错误", File.ReadAllText(site.FeedbackFile));
                foreach (string page in new[] { "/PcSoft/ChkAuthInfo.php", "/PcSoft/UpdateChkAuthInfo.php" })
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
                    Assert.Contains("访问被拒绝", wc.UploadString(url + page, "softVer=1&keyId=k&usbKeyNo=&forbIp=&DelAuthInfoOk=Y"));
                }
            }
        }

        #endregion
    }
}
