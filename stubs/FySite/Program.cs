/*
 * Stand-in for the vendor's web site (GlobalVars.FyWebSite), a small HTTP server on 127.0.0.1:
 *   /update/EleInvoAcct/<file>             the update information (UpdateInfo.xml,
 *                                          MinorUpdateInfoNew.xml) from the folder it is given;
 *   /PcSoft/EleInvoAcct/send_verif_code.php takes the program's feedback form, appends it to
 *                                          feedback.txt in that folder, answers {"retcode":"0"};
 *   /PcSoft/ChkAuthInfo.php, /PcSoft/UpdateChkAuthInfo.php
 *                                          the licence server: always refuses ("访问被拒绝").
 * Usage: FySite.exe PORT FOLDER
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace FySite
{
    public class SiteServer : IDisposable
    {
        public const string Refusal = "访问被拒绝";

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public SiteServer(int port, string folder)
        {
            this.folder = folder;
            Prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; }

        public string FeedbackFile
        {
            get { return Path.Combine(folder, "feedback.txt"); }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "FySite" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // 已停止
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("FySite: " + ctx.Request.Url + " " + ex.Message);
                    ctx.Response.Abort();
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine("FySite: " + ctx.Request.HttpMethod + " " + path);
            if (path.StartsWith("/update/EleInvoAcct/", StringComparison.OrdinalIgnoreCase))
            {
                string file = Path.Combine(folder, Path.GetFileName(path));
                if (File.Exists(file))
                {
                    Reply(ctx, 200, "text/xml", File.ReadAllBytes(file));
                    return;
                }
            }
            else if (path.Equals("/PcSoft/EleInvoAcct/send_verif_code.php", StringComparison.OrdinalIgnoreCase))
            {
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = sr.ReadToEnd();
                }
                NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
                StringBuilder rec = new StringBuilder("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]" + Environment.NewLine);
                foreach (string key in form.AllKeys)
                {
                    rec.AppendLine(key + ": " + form[key]);
                }
                lock (this)
                {
                    File.AppendAllText(FeedbackFile, rec.ToString() + Environment.NewLine, Encoding.UTF8);
                }
                Reply(ctx, 200, "application/json", Encoding.UTF8.GetBytes("{\"retcode\":\"0\"}"));
                return;
            }
            else if (path.Equals("/PcSoft/ChkAuthInfo.php", StringComparison.OrdinalIgnoreCase)
                || path.Equals("/PcSoft/UpdateChkAuthInfo.php", StringComparison.OrdinalIgnoreCase))
            {
                Reply(ctx, 200, "text/plain", Encoding.UTF8.GetBytes(Refusal));
                return;
            }
            Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("Not Found"));
        }

        private static void Reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType + "; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("Usage: FySite.exe PORT FOLDER   (FOLDER holds UpdateInfo.xml and MinorUpdateInfoNew.xml)");
                return 2;
            }
            SiteServer site = new SiteServer(port, Path.GetFullPath(args[1]));
            site.Start();
            Console.WriteLine("FySite listening on " + site.Prefix + " (update files and feedback in " + Path.GetFullPath(args[1]) + ")");
            new ManualResetEvent(false).WaitOne();
            return 0;
        }
    }
}
