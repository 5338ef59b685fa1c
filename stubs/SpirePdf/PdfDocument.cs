/*
 * Stand-in for Spire.Pdf (not served): PdfDocument and PdfPageBase with only the members the
 * program calls (LoadFromFile, Pages, Close, ExtractText, ExtractImages). The work is handed on to the served
 * PdfPig package; the program reads the pages' text for the invoice fields and their images for its QR code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text;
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
        /// 提取页面文字，按页面上的排布：词按基线归行，行自上而下、行内自左而右，行间以"\r\n"分隔；
        /// 词间距按本行平均字宽折合成空格（至少一个），宽的间隔（如各栏之间）成为多个空格
        /// </summary>
        public string ExtractText()
        {
            List<string> lines = new List<string>();
            List<Word> line = new List<Word>();
            foreach (Word w in page.GetWords().OrderByDescending(w => w.Letters[0].StartBaseLine.Y))
            {
                //基线低于本行超过半个字高的词另起一行
                if (line.Count > 0 && line[0].Letters[0].StartBaseLine.Y - w.Letters[0].StartBaseLine.Y > w.BoundingBox.Height / 2)
                {
                    lines.Add(LineText(line));
                    line.Clear();
                }
                line.Add(w);
            }
            if (line.Count > 0)
            {
                lines.Add(LineText(line));
            }
            return string.Join("\r\n", lines);
        }

        private static string LineText(List<Word> line)
        {
            double charWidth = line.SelectMany(w => w.Letters).Average(l => l.Width);
            StringBuilder sb = new StringBuilder();
            Word prev = null;
            foreach (Word w in line.OrderBy(w => w.BoundingBox.Left))
            {
                if (prev != null)
                {
                    sb.Append(' ', System.Math.Max(1, (int)System.Math.Round((w.BoundingBox.Left - prev.BoundingBox.Right) / charWidth)));
                }
                sb.Append(w.Text);
                prev = w;
            }
            return sb.ToString();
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
