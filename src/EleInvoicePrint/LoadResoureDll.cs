/*
 * Lets the program carry DLLs inside its own assembly as embedded resources. RegistDLL reads the
 * embedded resources whose names match the pattern (for example "*.dll") and answers the
 * AppDomain's requests for assemblies it cannot find from them: assembly "A.B" from the resource
 * named "A.B.dll" (or "<prefix>.A.B.dll").
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace EleInvoicePrint
{
    static class LoadResoureDll
    {
        private static readonly Dictionary<string, byte[]> Dlls = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private static bool fRegisted = false;

        /// <summary>
        /// 注册嵌入资源中的DLL
        /// </summary>
        /// <param name="pattern">资源名的匹配模式，如 *.dll</param>
        public static void RegistDLL(string pattern)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            Regex regex = new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            lock (Dlls)
            {
                foreach (string resName in asm.GetManifestResourceNames())
                {
                    if (regex.IsMatch(resName))
                    {
                        using (Stream s = asm.GetManifestResourceStream(resName))
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            Dlls[resName] = ms.ToArray();
                        }
                    }
                }
                if (!fRegisted)
                {
                    fRegisted = true;
                    AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
                }
            }
        }

        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileName = new AssemblyName(args.Name).Name + ".dll";
            lock (Dlls)
            {
                foreach (KeyValuePair<string, byte[]> dll in Dlls)
                {
                    if (dll.Key.Equals(fileName, StringComparison.OrdinalIgnoreCase) || dll.Key.EndsWith("." + fileName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Assembly.Load(dll.Value);
                    }
                }
            }
            return null;
        }
    }
}
