/*
 * An OFD file is a zip archive. UnzipOfdInvoFile unpacks an OFD e-invoice into a folder of its own
 * under the temporary path and returns the XML file that holds the invoice's data fields (the
 * fp:InvoiceNo element and its siblings), which the caller reads. A file that is not a zip, or an
 * OFD without invoice data, throws.
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace Utilities
{
    public static class OfdFileOpHelper
    {
        /// <summary>
        /// 解压OFD电子发票，返回发票数据XML文件的全路径
        /// </summary>
        /// <param name="ofdFileName">OFD文件</param>
        /// <param name="tempPath">临时文件路径</param>
        public static string UnzipOfdInvoFile(string ofdFileName, string tempPath)
        {
            string unzipDir = Path.Combine(tempPath, Path.GetFileNameWithoutExtension(ofdFileName) + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(unzipDir);
            new FastZip().ExtractZip(ofdFileName, unzipDir, null);

            string[] xmlFiles = Directory.GetFiles(unzipDir, "*.xml", SearchOption.AllDirectories)
                .OrderBy(f => f.Length).ToArray();
            foreach (string xmlFile in xmlFiles)
            {
                if (File.ReadAllText(xmlFile).Contains(":InvoiceNo>"))
                {
                    return xmlFile;
                }
            }
            throw new Exception("OFD文件中未找到发票数据！");
        }
    }
}
