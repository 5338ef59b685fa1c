using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Com.XmlOp;
using General.Utility;
using HttpWebRequestHelper;
using ICSharpCode.SharpZipLib.Zip;
using Utilities;
using Utility;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class StateHelpersTests
    {
        [Fact]
        public void SettingsAreWrittenToANewFileAndReadBackWithDefaultsForWhatIsMissing()
        {
            string cfg = Path.Combine(TestUtil.NewDir(), "cfg", "SysConfig.xml");

            Assert.Equal("dflt", SystemConfigHelper.GetConfigData(cfg, "WsIp", "dflt"));
            Assert.True(SystemConfigHelper.WriteConfigData(cfg, "WsIp", "127.0.0.1"));
            Assert.True(SystemConfigHelper.WriteConfigData(cfg, "AutoSave", "True"));
            Assert.True(SystemConfigHelper.WriteConfigData(cfg, "WsIp", "10.0.0.2"));

            Assert.Equal("10.0.0.2", SystemConfigHelper.GetConfigData(cfg, "WsIp", ""));
            Assert.Equal("True", SystemConfigHelper.GetConfigData(cfg, "AutoSave", ""));
            Assert.Equal("", SystemConfigHelper.GetConfigData(cfg, "ServPort", string.Empty));

            File.WriteAllText(cfg, "not xml");
            Assert.Equal("dflt", SystemConfigHelper.GetConfigData(cfg, "WsIp", "dflt"));
        }

        [Fact]
        public void AesTurnsStoredValuesBackIntoTheSameTextAndRefusesForeignData()
        {
            EncryptHelper helper = new EncryptHelper();
            string enc = helper.AESEncrypt("20130430 试用", null);

            Assert.NotEqual("20130430 试用", enc);
            Assert.Equal("20130430 试用", new EncryptHelper().AESDecrypt(enc, null));
            Assert.Equal(enc, helper.AESEncrypt("20130430 试用"));
            Assert.Equal(string.Empty, helper.AESDecrypt(string.Empty, null));
            Assert.ThrowsAny<Exception>(() => helper.AESDecrypt(Convert.ToBase64String(new byte[16]), null));
        }

        [Fact]
        public void RsaWithoutAUsableKeyRefusesEveryCode()
        {
            string code = Convert.ToBase64String(new byte[128]);

            Assert.ThrowsAny<CryptographicException>(() => rsaHelper.RSACrypt.decryptData(code, "", "UTF-8"));
            Assert.ThrowsAny<CryptographicException>(() => rsaHelper.RSACrypt.decryptData(code, "no key", "UTF-8"));
            Assert.ThrowsAny<CryptographicException>(() => rsaHelper.RSACrypt.encryptData("20991231", null, "UTF-8"));
        }

        [Fact]
        public void OfdIsUnzippedAndItsInvoiceDataFileReturned()
        {
            string dir = TestUtil.NewDir();
            string ofd = Path.Combine(dir, "invoice.ofd");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(ofd)))
            {
                AddEntry(zip, "OFD.xml", "<ofd:OFD xmlns:ofd=\"http://www.ofdspec.org/2016\"/>");
                AddEntry(zip, "Doc_0/Document.xml", "<ofd:Document xmlns:ofd=\"http://www.ofdspec.org/2016\"/>");
                AddEntry(zip, "Doc_0/Attachs/original_invoice.xml",
                    "<eInvoice xmlns:fp=\"urn:fp\"><fp:InvoiceNo>12345678</fp:InvoiceNo></eInvoice>");
            }

            string xml = OfdFileOpHelper.UnzipOfdInvoFile(ofd, Path.Combine(dir, "tmp"));

            Assert.Equal("original_invoice.xml", Path.GetFileName(xml));
            Assert.Contains("12345678", File.ReadAllText(xml));

            File.WriteAllText(Path.Combine(dir, "bad.ofd"), "not a zip");
            Assert.ThrowsAny<Exception>(() => OfdFileOpHelper.UnzipOfdInvoFile(Path.Combine(dir, "bad.ofd"), Path.Combine(dir, "tmp")));
        }

        [Fact]
        public async Task RequestsCarryTheFormFieldsAndTheReplyIsReadAsUtf8()
        {
            int port = FreePort();
            string prefix = "http://127.0.0.1:" + port + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                List<string> seen = new List<string>();
                Task server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        seen.Add(ctx.Request.HttpMethod + "|" + ctx.Request.ContentType + "|" + ctx.Request.Url.Query + "|" + body);
                        byte[] reply = Encoding.UTF8.GetBytes("访问被拒绝");
                        ctx.Response.ContentType = "text/html";
                        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                        ctx.Response.Close();
                    }
                });

                Dictionary<string, string> data = new Dictionary<string, string> { { "keyId", "A&B=1" }, { "verifCode", "反馈 内容" } };
                string postResult, getResult;
                MyHttpWebRequest.SendRequest(prefix + "PcSoft/ChkAuthInfo.php", MyHttpWebRequest.EnumReqMethod.POST, data,
                    new CookieContainer(), "application/x-www-form-urlencoded; charset=utf-8", out postResult);
                MyHttpWebRequest.SendRequest(prefix + "q", MyHttpWebRequest.EnumReqMethod.GET, data, new CookieContainer(), null, out getResult);
                await server;

                Assert.Equal("访问被拒绝", postResult);
                Assert.Equal("访问被拒绝", getResult);
                string[] post = seen[0].Split('|');
                Assert.Equal("POST", post[0]);
                Assert.Equal("application/x-www-form-urlencoded; charset=utf-8", post[1]);
                Assert.Equal("A&B=1", Field(post[3], "keyId"));
                Assert.Equal("反馈 内容", Field(post[3], "verifCode"));
                string[] get = seen[1].Split('|');
                Assert.Equal("GET", get[0]);
                Assert.Equal("反馈 内容", Field(get[2], "verifCode"));
            }
        }

        [Fact]
        public void TextRulesOfEntryAndQueryHold()
        {
            Assert.Equal("ZSFabc", UtilityHeper.GetSpellCode("张三丰abc"));
            Assert.True(UtilityHeper.StrIsNum("-3.00"));
            Assert.False(UtilityHeper.StrIsNum("1,000"));
            Assert.False(UtilityHeper.StrIsNum("¥5"));
            Assert.Equal("13.5", UtilityHeper.RemoveSurplusZeroBehindDecimalPoint("13.50"));
            Assert.Equal("3", UtilityHeper.RemoveSurplusZeroBehindDecimalPoint("3.000"));
            Assert.Equal("100", UtilityHeper.RemoveSurplusZeroBehindDecimalPoint("100"));

            string date;
            Assert.True(UtilityHeper.IsDateStr("2019/4/3", out date));
            Assert.Equal("2019-04-03", date);
            Assert.False(UtilityHeper.IsDateStr("2019-13-45", out date));

            System.Data.DataTable cops = new System.Data.DataTable();
            cops.Columns.Add("gsmc");
            cops.Rows.Add("O'Neil 公司");
            Assert.Single(cops.Select("gsmc='" + UtilityHeper.ReplaceQuotChars("O'Neil 公司") + "'"));
        }

        private static void AddEntry(ZipOutputStream zip, string name, string content)
        {
            zip.PutNextEntry(new ZipEntry(name));
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            zip.Write(bytes, 0, bytes.Length);
            zip.CloseEntry();
        }

        private static string Field(string form, string key)
        {
            foreach (string pair in form.TrimStart('?').Split('&'))
            {
                string[] kv = pair.Split('=');
                if (Uri.UnescapeDataString(kv[0]) == key)
                {
                    return Uri.UnescapeDataString(kv[1].Replace('+', ' '));
                }
            }
            return null;
        }

        private static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
