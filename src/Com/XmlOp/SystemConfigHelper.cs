/*
 * Reads and writes the program's settings file: an XML file whose root <Config> holds one element
 * per setting, e.g. <Config><WsIp>192.168.1.5</WsIp></Config>. A relative file name is taken from
 * the current directory, as the program's other files are. Writing creates the file when it is
 * missing; reading a missing file, setting or empty value gives the caller's default.
 */
using System;
using System.IO;
using System.Text;

namespace Com.XmlOp
{
    public static class SystemConfigHelper
    {
        private const string RootNode = "Config";

        /// <summary>
        /// 读取配置项
        /// </summary>
        /// <param name="cfgFileName">配置文件</param>
        /// <param name="key">配置项名</param>
        /// <param name="defVal">未设定时的默认值</param>
        public static string GetConfigData(string cfgFileName, string key, string defVal)
        {
            try
            {
                string fullName = Path.GetFullPath(cfgFileName);
                if (!File.Exists(fullName))
                {
                    return defVal;
                }
                string val = XmlHelper.GetXmlNodeVal(fullName, "/" + RootNode + "/", key);
                return string.IsNullOrEmpty(val) ? defVal : val;
            }
            catch (Exception ex)
            {
                Console.WriteLine("读取配置项" + key + "出错：" + ex.Message);
                return defVal;
            }
        }

        /// <summary>
        /// 写入配置项（配置文件不存在时创建）
        /// </summary>
        /// <param name="cfgFileName">配置文件</param>
        /// <param name="key">配置项名</param>
        /// <param name="val">配置值</param>
        public static bool WriteConfigData(string cfgFileName, string key, string val)
        {
            try
            {
                string fullName = Path.GetFullPath(cfgFileName);
                if (!File.Exists(fullName))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                    File.WriteAllText(fullName, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<" + RootNode + ">\r\n</" + RootNode + ">\r\n", Encoding.UTF8);
                }
                return XmlHelper.UpdateXmlNodeVal(Path.GetDirectoryName(fullName), Path.GetFileName(fullName), "/" + RootNode + "/", key, val ?? "");
            }
            catch (Exception ex)
            {
                Console.WriteLine("写入配置项" + key + "出错：" + ex.Message);
                return false;
            }
        }
    }
}
