/*
 * Stand-in for the vendor's updater AutoUpdate.exe (not in these sources), written from its callers: it stands
 * beside the program (Program.CheckUpdateLoad looks for it there), and UpdateForm starts it without arguments
 * once SoftUpdate has downloaded the update package (a zip) into update/ beside it and the package has been
 * checked; the program then exits. It waits for the program that started it to exit, unpacks the package into
 * its own folder (the program's) over the files there, and starts the program (EleInvoicePrint.exe) again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace AutoUpdate
{
    static class Program
    {
        static int Main()
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string[] packages = Directory.Exists(Path.Combine(appDir, "update")) ? Directory.GetFiles(Path.Combine(appDir, "update"), "*.zip") : new string[0];
            if (packages.Length == 0)
            {
                Console.Error.WriteLine("AutoUpdate: no update package in " + Path.Combine(appDir, "update"));
                return 1;
            }
            WaitForCaller();
            using (ZipArchive zip = ZipFile.OpenRead(packages[0]))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string dest = Path.Combine(appDir, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    if (entry.Name != "")
                    {
                        entry.ExtractToFile(dest, true);
                    }
                }
            }
            Console.WriteLine("AutoUpdate: installed " + Path.GetFileName(packages[0]));
            Process.Start(new ProcessStartInfo(Path.Combine(appDir, "EleInvoicePrint.exe")) { WorkingDirectory = appDir });
            return 0;
        }

        /// <summary>
        /// Waits (a minute at most) until the program that started this one has exited: while it runs it is this
        /// process's parent (it may have exited before this process looks).
        /// </summary>
        static void WaitForCaller()
        {
            for (int i = 0; i < 600 && CallerRunning(); i++)
            {
                Thread.Sleep(100);
            }
        }

        static bool CallerRunning()
        {
            //the fourth field of /proc/self/stat, after the command name in brackets, is the parent's id
            string stat = File.Exists("/proc/self/stat") ? File.ReadAllText("/proc/self/stat") : null;
            if (stat == null)
            {
                return false;
            }
            string cmdline = "/proc/" + stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] + "/cmdline";
            try
            {
                return File.ReadAllText(cmdline).Contains("EleInvoicePrint.exe");
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
