/*
 * Small helpers the program calls from everywhere: the registry (values under the current user's
 * hive; Mono keeps that hive in files), the error log, exception texts, file and folder dialogs,
 * string checks, network look-ups and a few control tweaks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Utility
{
    public static class UtilityHeper
    {
        /// <summary>
        /// 错误日志文件
        /// </summary>
        public static string ErrLogFile = Path.Combine(Environment.CurrentDirectory, "ErrLog.txt");

        #region 注册表
        /// <summary>
        /// 读取注册表项的值，不存在时返回空字符串
        /// </summary>
        public static string ReadReg(string regPath, string name)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath, false))
                {
                    object val = key?.GetValue(name);
                    return val == null ? string.Empty : val.ToString();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("读取注册表出错：" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 写入注册表项（项不存在时创建）
        /// </summary>
        /// <param name="fShowErr">写入失败时是否弹框提示</param>
        public static bool ModifyReg(string regPath, string name, string val, bool fShowErr = false)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regPath))
                {
                    key.SetValue(name, val ?? string.Empty);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (fShowErr)
                {
                    MessageBox.Show("写入注册表出错！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Console.WriteLine("写入注册表出错：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除注册表项的值
        /// </summary>
        public static bool DelReg(string regPath, string name)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath, true))
                {
                    if (key == null)
                    {
                        return false;
                    }
                    key.DeleteValue(name, false);
                    return key.GetValue(name) == null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("删除注册表项出错：" + ex.Message);
                return false;
            }
        }
        #endregion

        #region 日志与异常
        /// <summary>
        /// 追加一条错误日志
        /// </summary>
        public static void WrErrLog(string msg)
        {
            try
            {
                File.AppendAllText(ErrLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + msg + Environment.NewLine, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Console.WriteLine("写入错误日志失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 生成异常的说明文字；没有异常对象时用备用说明
        /// </summary>
        public static string GetExceptionMsg(Exception ex, string backStr = null)
        {
            StringBuilder sb = new StringBuilder();
            if (ex != null)
            {
                sb.AppendLine("【异常类型】：" + ex.GetType().Name);
                sb.AppendLine("【异常信息】：" + ex.Message);
                if (ex.InnerException != null)
                {
                    sb.AppendLine("【内部异常】：" + ex.InnerException.Message);
                }
                sb.AppendLine("【堆栈调用】：" + ex.StackTrace);
            }
            else if (!string.IsNullOrEmpty(backStr))
            {
                sb.AppendLine("【未处理异常】：" + backStr);
            }
            return sb.ToString();
        }
        #endregion

        #region 对话框与控件
        /// <summary>
        /// 选择文件，取消时返回空字符串
        /// </summary>
        public static string SelectFile(string title, string filter)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = title;
                ofd.Filter = filter;
                ofd.RestoreDirectory = true;
                return ofd.ShowDialog() == DialogResult.OK ? ofd.FileName : string.Empty;
            }
        }

        /// <summary>
        /// 选择文件夹，取消时返回空字符串
        /// </summary>
        public static string SelectPath(string description)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = description;
                return fbd.ShowDialog() == DialogResult.OK ? fbd.SelectedPath : string.Empty;
            }
        }

        /// <summary>
        /// 向RichTextBox追加一行指定颜色的文字
        /// </summary>
        public static void AppendText2RtBox(ref RichTextBox rtb, string text, Color color, bool fBold)
        {
            rtb.SelectionStart = rtb.TextLength;
            rtb.SelectionLength = 0;
            rtb.SelectionColor = color;
            rtb.SelectionFont = new Font(rtb.Font, fBold ? FontStyle.Bold : FontStyle.Regular);
            rtb.AppendText(text + Environment.NewLine);
            rtb.SelectionColor = rtb.ForeColor;
        }

        /// <summary>
        /// 在控件上显示一段时间的提示
        /// </summary>
        public static void ShowTooltip(Control ctl, ToolTip tip, string text, int duration)
        {
            tip.Show(text, ctl, ctl.Width / 2, ctl.Height, duration);
        }

        /// <summary>
        /// 开启表格双缓冲，避免刷新时闪烁
        /// </summary>
        public static void SetDgvDispNoFlash(ref DataGridView dgv)
        {
            PropertyInfo pi = typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv, true, null);
        }

        /// <summary>
        /// Base64字符串转图片
        /// </summary>
        public static Bitmap Base64ToImage(string base64Str)
        {
            int pos = base64Str.IndexOf("base64,", StringComparison.OrdinalIgnoreCase);
            if (pos >= 0)
            {
                base64Str = base64Str.Substring(pos + 7);
            }
            byte[] bytes = Convert.FromBase64String(base64Str);
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }
        #endregion

        #region Mono 不引发的控件事件
        /// <summary>
        /// Mono 的 Windows Forms 从不引发 DateTimePicker.CloseUp、DataGridView.CellContextMenuStripNeeded 和
        /// RowHeaderMouseDoubleClick：不在 Windows 上时，parent 中的这些控件在下拉日历关闭、右击单元格、双击行标题时
        /// 引发它们，窗体原有的处理程序照常运行；右击单元格后表格的选中行与当前单元格同 Windows 一样保持不变；
        /// 在 Windows 上什么也不做
        /// </summary>
        public static void RaiseEventsMonoOmits(Control parent)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return;
            }
            foreach (Control c in parent.Controls)
            {
                DateTimePicker dtp = c as DateTimePicker;
                DataGridView dgv = c as DataGridView;
                if (dtp != null)
                {
                    Control calendar = (Control)typeof(DateTimePicker).GetField("month_calendar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dtp);
                    calendar.VisibleChanged += (s, e) =>
                    {
                        if (!calendar.Visible)
                        {
                            RaiseEvent(dtp, "OnCloseUp", EventArgs.Empty);
                        }
                    };
                }
                else if (dgv != null)
                {
                    //Mono 右击时选中并设为当前单元格的是所按的单元格；Windows 保持原有的选中内容与当前单元格
                    List<DataGridViewCell> selCells = new List<DataGridViewCell>();
                    List<DataGridViewRow> selRows = new List<DataGridViewRow>();
                    DataGridViewCell curCell = null;
                    dgv.MouseDown += (s, e) =>
                    {
                        if (e.Button == MouseButtons.Right)
                        {
                            curCell = dgv.CurrentCell;
                            selCells = dgv.SelectedCells.Cast<DataGridViewCell>().ToList();
                            selRows = dgv.SelectedRows.Cast<DataGridViewRow>().ToList();
                        }
                    };
                    dgv.MouseUp += (s, e) =>
                    {
                        DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                        if (e.Button == MouseButtons.Right && hit.Type != DataGridViewHitTestType.None)
                        {
                            dgv.CurrentCell = curCell;
                            dgv.ClearSelection();
                            selCells.ForEach(x => x.Selected = true);
                            selRows.ForEach(x => x.Selected = true);
                            DataGridViewCellContextMenuStripNeededEventArgs args = new DataGridViewCellContextMenuStripNeededEventArgs(hit.ColumnIndex, hit.RowIndex);
                            RaiseEvent(dgv, "OnCellContextMenuStripNeeded", args);
                            if (args.ContextMenuStrip != null)
                            {
                                args.ContextMenuStrip.Show(dgv, e.Location);
                            }
                        }
                    };
                    dgv.MouseDoubleClick += (s, e) =>
                    {
                        DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
                        if (hit.Type == DataGridViewHitTestType.RowHeader)
                        {
                            RaiseEvent(dgv, "OnRowHeaderMouseDoubleClick", new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X - hit.ColumnX, e.Y - hit.RowY, e));
                        }
                    };
                }
                RaiseEventsMonoOmits(c);
            }
        }

        /// <summary>
        /// 以控件自己的 OnXxx 方法引发它的事件
        /// </summary>
        static void RaiseEvent(Control ctl, string onEvent, EventArgs e)
        {
            ctl.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { e });
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 转义单引号，用于DataTable.Select的条件值
        /// </summary>
        public static string ReplaceQuotChars(string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 判断是否为日期，是则输出 yyyy-MM-dd 格式
        /// </summary>
        public static bool IsDateStr(string str, out string dateStr)
        {
            dateStr = string.Empty;
            DateTime dt;
            if (!DateTime.TryParse((str ?? string.Empty).Trim(), out dt))
            {
                return false;
            }
            dateStr = dt.ToString("yyyy-MM-dd");
            return true;
        }

        /// <summary>
        /// 判断是否为数字（可带正负号和小数）
        /// </summary>
        public static bool StrIsNum(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str.Trim(), @"^[+-]?\d+(\.\d+)?$");
        }

        /// <summary>
        /// 去掉小数点后多余的0，如 13.50 为 13.5，3.000 为 3
        /// </summary>
        public static string RemoveSurplusZeroBehindDecimalPoint(string str)
        {
            str = (str ?? string.Empty).Trim();
            if (str.Contains("."))
            {
                str = str.TrimEnd('0').TrimEnd('.');
            }
            return str;
        }

        /// <summary>
        /// 取汉字拼音首字母（GB2312一级汉字），其它字符原样保留
        /// </summary>
        public static string GetSpellCode(string cnStr)
        {
            int[] areaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896,
                               50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in cnStr ?? string.Empty)
            {
                byte[] bytes = gb2312.GetBytes(c.ToString());
                string letter = c.ToString();
                if (bytes.Length == 2)
                {
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < 26; i++)
                    {
                        if (code >= areaCode[i] && code < areaCode[i + 1])
                        {
                            letter = ((char)('A' + i)).ToString();
                            break;
                        }
                    }
                }
                sb.Append(letter);
            }
            return sb.ToString();
        }
        #endregion

        #region 网络
        /// <summary>
        /// 检查能否连通指定IP（Ping）
        /// </summary>
        public static bool ChkNetConn(string ip)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(ip.Trim(), 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ping " + ip + " 失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 解析网址主机的IPv4地址，失败时返回空字符串
        /// </summary>
        public static string GetHostIpByUrl(string url)
        {
            try
            {
                string host = url.Contains("://") ? new Uri(url).Host : url.Trim();
                foreach (IPAddress ip in Dns.GetHostAddresses(host))
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("解析" + url + "失败：" + ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取本机对外使用的IP（本机在用的第一个IPv4地址）
        /// </summary>
        public static string GetCurPcPublicIp()
        {
            System.Collections.Generic.List<string> ipList = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
            return ipList.Count > 0 ? ipList[0] : string.Empty;
        }
        #endregion

        #region 文件
        /// <summary>
        /// 删除文件夹下的所有文件及子文件夹
        /// </summary>
        public static bool BathDelFile(string dir)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                if (!dirInfo.Exists)
                {
                    return true;
                }
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    file.Attributes = FileAttributes.Normal;
                    file.Delete();
                }
                foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                {
                    subDir.Delete(true);
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("删除文件失败：" + ex.Message);
                return false;
            }
        }
        #endregion
    }
}
