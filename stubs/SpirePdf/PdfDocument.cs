/*
 * Stand-in for Spire.Pdf (not served): PdfDocument and PdfPageBase with only the members the
 * program calls (LoadFromFile, Pages, Close, ExtractImages). The work is handed on to the served
 * PdfPig package; the program reads each page's images to find the invoice's QR code.
 */
using System.Collections.Generic;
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
