/*
 * Stand-in for Spire.Pdf (not served): PdfDocument and PdfPageBase with only the members the
 * program calls (LoadFromFile, Pages, Close, ExtractText, ExtractImages). The work is handed on to the served
 * PdfPig package; the program reads the pages' text for the invoice fields and their images for its QR code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using UglyToad.PdfPig.Content;

namespace Spire.Pdf
{
    public class PdfDocument
    {
        private UglyToad.PdfPig.PdfDocument doc;

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public PdfPageCollection Pages { get; }

        internal UglyToad.PdfPig.PdfDocument Doc
        {
            get { return doc; }
        }

        /// <summary>
        /// 打开PDF文件（文件内容读入内存，不占用文件）
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            Close();
            doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(fileName));
        }

        public void Close()
        {
            if (doc != null)
            {
                doc.Dispose();
                doc = null;
            }
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument owner;

        internal PdfPageCollection(PdfDocument owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.Doc == null ? 0 : owner.Doc.NumberOfPages; }
        }

        public PdfPageBase this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(index));
                }
                return new PdfPageBase(owner.Doc.GetPage(index + 1));
            }
        }
    }

    public class PdfPageBase
    {
        private readonly Page page;

        internal PdfPageBase(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// 提取页面文字：按行自上而下、行内自左而右，词间以空格、行间以"\r\n"分隔
        /// </summary>
        public string ExtractText()
        {
            List<string> lines = new List<string>();
            foreach (var line in page.GetWords()
                .GroupBy(w => System.Math.Round(w.BoundingBox.Bottom / 2.0))
                .OrderByDescending(g => g.Key))
            {
                lines.Add(string.Join(" ", line.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)));
            }
            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// 提取页面中的图片：能解出像素的转成PNG，其余（如JPEG）按原编码读入；读不出的略过
        /// </summary>
        public Image[] ExtractImages()
        {
            List<Image> images = new List<Image>();
            foreach (IPdfImage pdfImage in page.GetImages())
            {
                byte[] data;
                if (!pdfImage.TryGetPng(out data))
                {
                    data = pdfImage.RawMemory.ToArray();
                }
                try
                {
                    using (MemoryStream ms = new MemoryStream(data))
                    using (Image img = Image.FromStream(ms))
                    {
                        images.Add(new Bitmap(img));
                    }
                }
                catch (System.ArgumentException)
                {
                }
            }
            return images.ToArray();
        }
    }
}
