/*
 * Window and process operations for the MiniSQL window: retitle it (user32 FindWindow and
 * SetWindowText, Windows only: elsewhere the call fails and reports false) and end its process.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace HwndOpHelper
{
    public static class Win32API
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetWindowText", CharSet = CharSet.Unicode)]
        private static extern bool SetWindowText(IntPtr hWnd, string lpString);

        /// <summary>
        /// 按窗口标题找到MiniSQL窗口并修改其标题
        /// </summary>
        /// <param name="oldTitle">当前标题</param>
        /// <param name="newTitle">新标题</param>
        public static bool SetMinSqlTitleByHandle(string oldTitle, string newTitle)
        {
            try
            {
                IntPtr hWnd = FindWindow(null, oldTitle);
                return hWnd != IntPtr.Zero && SetWindowText(hWnd, newTitle);
            }
            catch (Exception ex)
            {
                Console.WriteLine("修改窗口标题失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 结束指定名称（不含.exe）的所有进程；结束后没有该进程在运行时返回true
        /// </summary>
        public static bool KillProcess(string processName)
        {
            try
            {
                foreach (Process p in Process.GetProcessesByName(processName))
                {
                    p.Kill();
                    p.WaitForExit(3000);
                }
                return Process.GetProcessesByName(processName).Length == 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("结束进程失败：" + ex.Message);
                return false;
            }
        }
    }
}
