/*
 * Checks a remote XML manifest for a newer build of the program and downloads it. checkUpdate
 * queries the minor manifest first and falls back to the main one. CheckUpdProc compares the
 * manifest version with the version of the assembly at LoadFile; when the manifest is newer, it
 * fills DownloadUrlDic with usable links, records size and MD5, and parses LzApiInfoList entries.
 * Update relies on the isUpdate flag left by that check, downloads one link asynchronously into an
 * update folder beside LoadFile, pushes progress to the update form and raises UpdateFinish. The
 * static helpers probe remote URLs with GET or HEAD requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Net;
using Utility;
using System.Security.Cryptography;
using Com.Vars;
using System.Web;
using System.ComponentModel;

namespace Update
{
    public class SoftUpdate
    {
        public SoftUpdate() { }
        /// <summary>
        /// Maps generated labels (线路1, 线路2, …) to download URLs; cleared and refilled by every
        /// checkUpdate call.
        /// </summary>
        private Dictionary<string, string> downloadUrlDic = new Dictionary<string, string>();

        //exe文件大小
        private int exeFileSize;
        //exe文件MD5值
        private string exeFileMd5 = "";
        //提供最新版本下载的网址
        readonly string updateUrl = GlobalVars.FyWebSite + "/update/EleInvoAcct/UpdateInfo.xml";

        /// <summary>
        /// Queried before updateUrl; the main manifest is only read when this one yields no usable
        /// download link.
        /// </summary>
        readonly string MinorUpdateUrl = GlobalVars.FyWebSite + "/update/EleInvoAcct/MinorUpdateInfoNew.xml";

        /// <summary>
        /// Parsed from the same manifest that produced the download links; only complete entries
        /// are kept.
        /// </summary>
        private List<LzApiInfoStruct> lzApiInfoList = new List<LzApiInfoStruct>();

        public List<LzApiInfoStruct> LzApiInfoList {
            get { return lzApiInfoList; }
            set { lzApiInfoList = value; }
        }

        /// <summary>
        /// 是否有新版本
        /// </summary>
        public bool IsUpdate {
            // Each read performs a full network check, re-parsing the manifests and rebuilding
            // DownloadUrlDic and LzApiInfoList, so it is not a cheap cached lookup.
            get {
                this.checkUpdate();
                return isUpdate;
            }
        }

        /// <summary>
        /// Path of the assembly whose version is compared against the manifest and whose directory
        /// receives the update folder.
        /// </summary>
        private string loadFile;

        /// <summary>
        /// 当前版本文件
        /// </summary>
        public string LoadFile {
            get { return loadFile; }
            set { loadFile = value; }
        }

        //最新版本描述
        private string newVerson;
        /// <summary>
        /// 最新版本号
        /// </summary>
        public string NewVerson {
            // Raw text of the manifest's Verson node; set whenever a matching Soft node has a
            // non-empty version, even if no update results.
            get { return newVerson; }
        }

        private string softName;
        /// <summary>
        /// Compared case-insensitively with the Name attribute of the manifest's Soft node; a null
        /// value makes the check throw, which CheckUpdProc logs and reports as no update.
        /// </summary>
        public string SoftName {
            get { return softName; }
            set { softName = value; }
        }

        //标识是否有新版本
        private bool isUpdate;
        //下载最新版本的存盘文件名


        public string FinalZipName { get => _finalZipName; set => _finalZipName = value; }

        /// <summary>
        /// Full local path of the file being downloaded; set before the download starts and reset
        /// to empty if the download ends with an error.
        /// </summary>
        private string _finalZipName = string.Empty;


        /// <summary>
        /// Callers pick a URL from here to pass to Update.
        /// </summary>
        public Dictionary<string, string> DownloadUrlDic { get => downloadUrlDic; set => downloadUrlDic = value; }


        /// <summary>
        /// Raised with no arguments when a download ends, whether it succeeded or failed, unless
        /// the update form's ChgDownloadUrl flag is set.
        /// </summary>
        public event UpdateState UpdateFinish;
        void isFinish()
        {
            // Invoking the event with no subscribers would throw, hence the null check.
            if (UpdateFinish != null) UpdateFinish();

        }
        /// <summary>
        /// exe文件大小
        /// </summary>
        public int ExeFileSize {
            // Filled from the manifest's Size node only when an update is needed; stays 0 if that
            // text does not parse as an Int32.
            get { return exeFileSize; }
        }

        /// <summary>
        /// exe文件MD5值
        /// </summary>
        public string ExeFileMd5 {
            // Text of the manifest's MD5 node, stored as given; it is not compared against
            // anything here.
            get { return exeFileMd5; }
        }


        public WebClient WcExeDownload { get => wcExeDownload; set => wcExeDownload = value; }

        /// <summary>
        /// Replaced on every Update call and disposed in the completion handler.
        /// </summary>
        private WebClient wcExeDownload; //下载用的WebClient

        /// <summary>
        /// Callers must supply the assembly path and program name, since the version check reads
        /// both.
        /// </summary>
        public SoftUpdate(string file, string softName)
        {
            LoadFile = file;
            SoftName = softName;
        }

        /// <summary>
        /// 远程文件是否存在
        /// </summary>
        /// <param name="url">文件网址</param>
        /// <param name="wc">用于请求的WebClient</param>
        /// <returns></returns>
        private static bool FileExistsOnServ(string url, WebClient wc)
        {
            // Opening and immediately disposing the stream is enough to learn whether the server
            // answers; any WebException counts as the file being absent.
            try
            {
                using (wc.OpenRead(url)) { }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// 升级更新
        /// </summary>
        public void Update(string download)
        {
            // isUpdate must already have been set by checkUpdate or IsUpdate; on a fresh instance
            // it is false and nothing is downloaded.
            try
            {

                System.Console.WriteLine(isUpdate);
                if (!isUpdate)
                {
                    return;
                }


                // Enables every listed protocol so HTTPS mirrors negotiating different TLS
                // versions can all be reached; this setting is process-wide.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                this.wcExeDownload = new WebClient();

                string fileName = "";

                string downloadTo = "";
                //获取文件扩展名
                string _extensF = download.Substring(download.LastIndexOf("."));
                // If the URL contains no dot, LastIndexOf on the line above returns -1 and
                // Substring throws, which the catch below rethrows to the caller.
                fileName = Path.GetFileName(download);
                //根据文件名获取文件名
                if (fileName.Trim().Length > 0)
                {

                    //生成最终文件名
                    downloadTo = Path.GetDirectoryName(loadFile) + "\\update\\";
                    // An existing update folder is emptied so files from an earlier download
                    // cannot be mistaken for the new one; a failed clean aborts the update with an
                    // exception.
                    if (!Directory.Exists(downloadTo))
                    {
                        Directory.CreateDirectory(downloadTo);
                    }
                    else
                    {
                        //删除以前的现有目录下的文件
                        if (!UtilityHeper.BathDelFile(downloadTo))
                        {
                            throw new Exception("系统错误");

                        }

                    }
                    fileName = downloadTo + fileName;
                }

                // Published before the transfer starts, so handlers and callers see the target
                // path while it is still being written.
                FinalZipName = fileName;
                //开始下载
                this.wcExeDownload.DownloadFileAsync(new Uri(download), fileName);


                // Handlers are attached after the async call has started; the same WebClient is
                // used, so they receive its events from then on.
                this.wcExeDownload.DownloadProgressChanged
                        += new DownloadProgressChangedEventHandler(
                        wc_DownloadProgressChanged);
                this.wcExeDownload.DownloadFileCompleted
                        += new AsyncCompletedEventHandler(
                        wc_DownloadFileCompleted);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs once per download. The WebClient is released before anything else so the downloaded
        /// file is no longer held open.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender,
                             AsyncCompletedEventArgs e)
        {
            wcExeDownload.Dispose();
            (sender as WebClient).Dispose();
            // Cancellation is not treated as a failure here, so after a cancel FinalZipName keeps
            // its path.
            if (e.Error != null && !e.Cancelled)
            {
                System.Console.WriteLine("wc_DownloadFileCompleted() 下载未完成：" + e.Error.Message);
                FinalZipName = string.Empty;
            }
            // When ChgDownloadUrl is set, the finish event is suppressed; the update form's flag
            // decides whether listeners are told the download ended.
            if (!UpdateFrmHelper.UpdateForm.ChgDownloadUrl)
            {
                this.isFinish();
            }

        }

        private void wc_DownloadProgressChanged(object sender,
                   DownloadProgressChangedEventArgs e)
        {
            // Hands the 0–100 percentage to the update form, which reads autostep for display.
            UpdateFrmHelper.UpdateForm.autostep = e.ProgressPercentage;
        }

        /// <summary>
        /// 检查是否有新的版本
        /// </summary>

        public void checkUpdate()
        {
            // Both collections are cleared first so results from an earlier check never mix with
            // this one.
            this.downloadUrlDic.Clear();
            this.lzApiInfoList.Clear();
            //先取次要资源地址查询是否有更新
            isUpdate = CheckUpdProc(this.MinorUpdateUrl);
            if (!isUpdate)
            {
                // Download labels keep numbering from the dictionary's current count, so they
                // always start at 线路1 because the minor check added nothing.
                isUpdate = CheckUpdProc(this.updateUrl);
            }

        }

        /// <summary>
        /// 检查更新处理过程
        /// </summary>
        /// <param name="url">检查更新资源网址</param>
        /// <returns>是否有更新，true 为有，false为没有</returns>
        private bool CheckUpdProc(string url)
        {
            // Becomes true only when at least one download link is accepted; a newer version with
            // no usable link still reports no update.
            bool hasUpdateOk = false;
            try
            {
                using (Stream updateFileStream = getResUrl(url))
                {
                    if (null != updateFileStream)
                    {
                        XmlDocument xDoc = new XmlDocument();
                        // With no resolver, the loaded manifest cannot pull in external DTDs or
                        // entities.
                        xDoc.XmlResolver = null;
                        xDoc.Load(updateFileStream);
                        // Expected layout: Update/Soft with a Name attribute and Verson, Size, MD5
                        // and one or more DownLoad children, plus optional Update/LzApiInfo/Api
                        // entries.
                        XmlNode xNode = xDoc.SelectSingleNode("Update/Soft");
                        if (xNode != null)
                        {
                            if (xNode.Attributes["Name"] != null)
                            {
                                if (xNode.Attributes["Name"].Value.ToLower() == this.SoftName.ToLower())
                                {
                                    XmlNode node = xNode.SelectSingleNode("Verson");
                                    if (node != null)
                                    {
                                        if (!string.IsNullOrEmpty(node.InnerText))
                                        {
                                            //最新的版本
                                            this.newVerson = node.InnerText;
                                            // A malformed version string throws here; the outer
                                            // catch logs it and the method returns false.
                                            Version newestVersion = new Version(newVerson);
                                            // Reads the version of the assembly at LoadFile; if
                                            // that file is missing or not an assembly, the
                                            // exception ends the check as no update.
                                            Version curVersion = Assembly.LoadFrom(loadFile).GetName().Version;

                                            //先清除更新标记
                                            isUpdate = false;
                                            //标识是否需要做更新，有更新为 true ，否则 false
                                            bool isNeedUpdt = false;
                                            // 当前版本小于最新版本
                                            if (curVersion.Major.CompareTo(newestVersion.Major) < 0)
                                            {
                                                isNeedUpdt = true;
                                            }
                                            else if (curVersion.Major.CompareTo(newestVersion.Major) == 0)
                                            {
                                                if (curVersion.Minor.CompareTo(newestVersion.Minor) < 0)
                                                {
                                                    isNeedUpdt = true;
                                                }
                                                else if (curVersion.Minor.CompareTo(newestVersion.Minor) == 0)
                                                {
                                                    if (curVersion.Build.CompareTo(newestVersion.Build) < 0)
                                                    {
                                                        isNeedUpdt = true;

                                                    }
                                                }
                                            }

                                            if (isNeedUpdt)
                                            {
                                                // A missing Size or MD5 node makes node null and the
                                                // InnerText access throws, which ends the check with
                                                // false even though links may exist.
                                                node = xNode.SelectSingleNode("Size");
                                                if (!string.IsNullOrEmpty(node.InnerText))
                                                {
                                                    Int32.TryParse(node.InnerText, out exeFileSize);
                                                }

                                                node = xNode.SelectSingleNode("MD5");

                                                if (!string.IsNullOrEmpty(node.InnerText))
                                                {
                                                    exeFileMd5 = node.InnerText;
                                                }


                                                //下载字典和更新 HTTP网址
                                                XmlNodeList downLoadList = xNode.SelectNodes("DownLoad");

                                                // Each DownLoad entry is checked on its own; one
                                                // unreachable entry does not stop the others from
                                                // being added.
                                                foreach (XmlNode downLoadNode in downLoadList)
                                                {
                                                    if (downLoadNode != null)
                                                    {


                                                        if (!string.IsNullOrEmpty(downLoadNode.InnerText))
                                                        {
                                                            //如果是蓝奏云的地址或者更新专用蓝奏云代理的域名，那么直接添加网址
                                                            if (downLoadNode.InnerText.Trim().StartsWith("https://upd-mirror")
                                                                || downLoadNode.InnerText.Trim().Contains("lanzou")
                                                                || downLoadNode.InnerText.Trim().Contains("upd-mirror")
                                                                )
                                                            {
                                                                // Entries matching these host fragments are accepted
                                                                // without contacting the server, because they are
                                                                // resolved later through the LzApi entries rather
                                                                // than fetched directly.
                                                                this.downloadUrlDic.Add("线路" + (this.downloadUrlDic.Count + 1), downLoadNode.InnerText);
                                                                System.Console.WriteLine(downLoadNode.InnerText);
                                                                hasUpdateOk = true;//标记为 true
                                                            }
                                                            else
                                                            {
                                                                //判断是否存在，加下载字典
                                                                if (FileExistsOnServ(downLoadNode.InnerText))
                                                                {
                                                                    this.downloadUrlDic.Add("线路" + (this.downloadUrlDic.Count + 1), downLoadNode.InnerText);
                                                                    System.Console.WriteLine(downLoadNode.InnerText);
                                                                    hasUpdateOk = true;//标记为 true
                                                                }

                                                            }



                                                        }
                                                    }
                                                }


                                            }

                                        }
                                    }
                                }
                            }
                        }


                        //只有在有更新时执行
                        if (hasUpdateOk)
                        {


                            // Parsed only when links were accepted, and only from this same
                            // manifest, so the API entries always match the links in
                            // DownloadUrlDic.
                            XmlNodeList LzApiList = xDoc.SelectNodes("Update/LzApiInfo/Api");


                            foreach (XmlNode lzApiNode in LzApiList)
                            {
                                if (lzApiNode != null)
                                {
                                    //内部节点
                                    XmlNode mNode, mNodeInner;
                                    LzApiInfoStruct _item = new LzApiInfoStruct();

                                    // An Api entry without an apiName node is skipped; one with an
                                    // empty apiName is also discarded because the rest is parsed
                                    // only inside the next check.
                                    mNode = lzApiNode.SelectSingleNode("apiName");
                                    if (mNode == null)
                                    {
                                        continue;
                                    }
                                    if (!string.IsNullOrEmpty(mNode.InnerText))
                                    {
                                        _item.apiName = mNode.InnerText;

                                        mNode = lzApiNode.SelectSingleNode("apiUrl");

                                        if (mNode != null && !string.IsNullOrEmpty(mNode.InnerText))
                                        {
                                            _item.apiUrl = mNode.InnerText;
                                        }



                                        // retCodeVal is read only when a non-empty retCode/key
                                        // exists, so a value alone never counts.
                                        mNode = lzApiNode.SelectSingleNode("retCode");

                                        if (mNode != null)
                                        {
                                            mNodeInner = mNode.SelectSingleNode("key");

                                            if (mNodeInner != null)
                                            {
                                                if (!string.IsNullOrEmpty(mNodeInner.InnerText))
                                                {
                                                    _item.retCodeKey = mNodeInner.InnerText;

                                                    mNodeInner = mNode.SelectSingleNode("value");

                                                    if (mNodeInner != null && !string.IsNullOrEmpty(mNodeInner.InnerText))
                                                    {
                                                        _item.retCodeVal = mNodeInner.InnerText;
                                                    }
                                                }
                                            }

                                        }



                                        mNode = lzApiNode.SelectSingleNode("retUrl");

                                        if (mNode != null && !string.IsNullOrEmpty(mNode.InnerText))
                                        {
                                            mNodeInner = mNode.SelectSingleNode("ParentNode");

                                            // retUrlParentNode defaults to an empty string rather
                                            // than null when the ParentNode child is absent or
                                            // empty.
                                            if (mNodeInner != null && !string.IsNullOrEmpty(mNodeInner.InnerText))
                                            {
                                                _item.retUrlParentNode = mNodeInner.InnerText;

                                            }
                                            else
                                            {
                                                _item.retUrlParentNode = "";
                                            }

                                            mNodeInner = mNode.SelectSingleNode("targetUrl");

                                            if (mNodeInner != null && !string.IsNullOrEmpty(mNodeInner.InnerText))
                                            {
                                                _item.retUrl = mNodeInner.InnerText.Trim();

                                            }


                                        }


                                        // An entry is kept only when apiUrl, retCodeKey,
                                        // retCodeVal and retUrl are all present; retUrlParentNode
                                        // may be empty.
                                        if (!string.IsNullOrEmpty(_item.apiUrl) && !string.IsNullOrEmpty(_item.retCodeKey)
                                           && !string.IsNullOrEmpty(_item.retCodeVal) && !string.IsNullOrEmpty(_item.retUrl)
                                            )
                                        {
                                            lzApiInfoList.Add(_item);
                                        }

                                    }

                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during fetching or parsing is logged and reported as no update;
                // links already added before the failure remain in DownloadUrlDic.
                System.Console.WriteLine("checkUpdate() 错误：" + ex.Message);
            }

            return hasUpdateOk;
        }

        public override string ToString()
        {
            // Returns the assembly path, which may be null when the parameterless constructor was
            // used.
            return loadFile;
        }


        /// <summary>
        /// 从资源api得到 针对蓝奏云代理后的结果
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        public static string getResponseByEncodeUrl(string url, string name)
        {
            // WebClientEx is constructed with 4500 here, with 5000 in getResUrl and 2500 in
            // FileExistsOnServ.
            using (WebClient client = new WebClientExHelper.WebClientEx(4500))
            {

                //请求URL，对URL地址的一些参数进行编码后请求对方
                byte[] btPage = client.DownloadData(url + HttpUtility.UrlEncode(name, Encoding.GetEncoding("GBK")));
                //判断是否获得访问的接口数据

                if (!((btPage == null) || (btPage.Length == 0)))
                {
                    return Encoding.UTF8.GetString(btPage);
                }
                // "0" stands for an empty or null response, so callers compare against this string
                // rather than checking for null.
                return "0";
            }

        }

        /// <summary>
        /// 从资源文件《路径》 得到Stream,注意要读取该流，一定要在使用该方法的 using 内部读取，可能使用完该方法流直接被 Dispose()
        /// </summary>
        /// <param name="url"></param>
        public static Stream getResUrl(string url)
        {

            // A WebException yields null instead of throwing, which CheckUpdProc treats as an
            // absent manifest; other exception types still propagate.
            using (WebClient resClient = new WebClientExHelper.WebClientEx(5000))
            {
                try
                {
                    return resClient.OpenRead(url);

                }
                catch (WebException e)
                {
                    System.Console.WriteLine("getResUrl() 服务器返回数据出错：" + e.Message);
                    return null;
                }

            }

        }

        /// <summary>
        /// 远程文件是否存在，打开失败时再用 HEAD 请求确认
        /// </summary>
        /// <param name="url">文件网址</param>
        public static bool FileExistsOnServ(string url)
        {
            // Two-step probe: a GET via OpenRead first, then a HEAD request if that raises a
            // WebException. Other exception types propagate to the caller.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            using (WebClient checkClient = new WebClientExHelper.WebClientEx(2500))
            {
                try
                {
                    using (checkClient.OpenRead(url)) { }
                    return true;
                }
                catch (WebException ex)
                {
                    System.Console.WriteLine(ex.Message);
                    return HttpFileExist(url);
                }
            }
        }

        /// <summary>
        /// 远程文件是否存在（返回内容长度不为0）
        /// </summary>
        /// <param name="fileUrl">文件网址</param>
        public static bool RemoteFileExists(string fileUrl)
        {
            // Unlike FileExistsOnServ, this counts an empty body as absent. A server that sends no
            // Content-Length reports -1, which still counts as present.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(fileUrl);
                response = (HttpWebResponse)request.GetResponse();
                // The response is closed in finally whether the length check returns true or
                // false.
                return response.ContentLength != 0L;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return false;
            }
            finally
            {
                // Abort and Close in finally release the connection even when GetResponse throws
                // or the method returns early.
                if (request != null)
                {
                    request.Abort();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// 用 HEAD 请求判断远程文件是否存在
        /// </summary>
        /// <param name="fileUrl">文件网址</param>
        public static bool HttpFileExist(string fileUrl)
        {
            HttpWebRequest request = null;
            try
            {
                // HEAD avoids transferring the body; the 10000 ms timeout applies to getting the
                // response.
                request = (HttpWebRequest)WebRequest.CreateDefault(new Uri(fileUrl));
                request.Method = "HEAD";
                request.Timeout = 10000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only 200 OK counts as existing. Error statuses raise a WebException, caught
                    // below as false, and other 2xx codes also give false.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("HttpFileExist() Error: " + ex.Message);
                return false;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// One parsed Api entry from the manifest: the request URL, a key and value marking a
        /// successful reply, an optional parent node name and the target URL field (retUrl,
        /// trimmed).
        /// </summary>
        public struct LzApiInfoStruct
        {
            public string apiName;
            public string apiUrl;
            public string retCodeKey;
            public string retCodeVal;
            public string retUrlParentNode;
            public string retUrl;
        }

    }
}
