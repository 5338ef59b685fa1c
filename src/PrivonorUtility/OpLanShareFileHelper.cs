/*
 * Checks that a folder on a LAN share can be reached. On Windows a UNC path (\\server\share\...)
 * is first connected with the given user name and password (mpr WNetAddConnection2); elsewhere
 * the share must already be mounted. The check is then whether the folder exists; a refused
 * connection throws with the system's error text.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

namespace PrivonorUtility
{
    public static class OpLanShareFileHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        private const int RESOURCETYPE_DISK = 1;
        private const int ERROR_SESSION_CREDENTIAL_CONFLICT = 1219;

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string username, int flags);

        /// <summary>
        /// 检查共享文件夹能否访问
        /// </summary>
        /// <param name="path">共享文件夹路径</param>
        /// <param name="userName">登录用户名</param>
        /// <param name="password">登录密码</param>
        public static bool ChkConnState(string path, string userName, string password)
        {
            path = path.Trim();
            if (path.StartsWith(@"\\") && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string[] parts = path.TrimStart('\\').Split('\\');
                NetResource res = new NetResource();
                res.Type = RESOURCETYPE_DISK;
                res.RemoteName = @"\\" + parts[0] + (parts.Length > 1 ? @"\" + parts[1] : "");
                int ret = WNetAddConnection2(res, password, userName, 0);
                if (ret != 0 && ret != ERROR_SESSION_CREDENTIAL_CONFLICT)
                {
                    throw new Win32Exception(ret);
                }
            }
            return Directory.Exists(path);
        }
    }
}
