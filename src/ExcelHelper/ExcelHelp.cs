using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace ExcelHelper
{
    /// <summary>
    /// Excel文件操作（NPOI）
    /// 1.逐格写入（SetValue）后导出为.xls文件
    /// 2.DataTable/DataGridView导出为.xls/.xlsx文件：可选标题行，其后为表头行和数据行
    /// 3.读取第一个工作表到DataTable：第一行为表头（列名），空行跳过
    /// </summary>
    public class ExcelHelp : IDisposable
    {
        #region 成员变量

        /// <summary>
        /// 标题单元格对齐方式
        /// </summary>
        public enum CellAligStyle
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// 逐格写入所用的工作簿（.xls），每次构造时新建
        /// </summary>
        public static IWorkbook obook;

        private IWorkbook book;
        private ISheet osheet;

        #endregion

        public ExcelHelp()
        {
            book = obook = new HSSFWorkbook();
            osheet = book.CreateSheet("Sheet1");
        }

        #region 逐格写入导出

        /// <summary>
        /// 设置单元格的值
        /// </summary>
        public void SetValue(int row, int col, string val, ICellStyle style)
        {
            IRow orow = osheet.GetRow(row) ?? osheet.CreateRow(row);
            ICell ocell = orow.GetCell(col) ?? orow.CreateCell(col);
            ocell.SetCellValue(val);
            if (style != null)
            {
                ocell.CellStyle = style;
            }
        }

        /// <summary>
        /// 设置列宽（字符数）
        /// </summary>
        public void SetCollumWdith(int col, int width)
        {
            osheet.SetColumnWidth(col, width * 256);
        }

        /// <summary>
        /// 保存为Excel文件
        /// </summary>
        public bool ExportToExcel(string FileFullName)
        {
            using (FileStream fs = new FileStream(FileFullName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            return File.Exists(FileFullName);
        }

        #endregion

        #region DataTable/DataGridView导出

        /// <summary>
        /// DataTable导出为Excel文件（.xlsx或.xls，无扩展名时为.xls）
        /// </summary>
        /// <param name="dt">数据表，列名为表头</param>
        /// <param name="FileFullName">文件全名</param>
        /// <param name="title">标题（为空时无标题行）</param>
        /// <param name="titleHeight">标题行高</param>
        /// <param name="titleFontSize">标题字号</param>
        /// <param name="fontName">字体</param>
        /// <param name="fontSize">字号</param>
        /// <param name="titleAlig">标题对齐方式</param>
        public bool DataTableToExcel(DataTable dt, string FileFullName, string title, float titleHeight, int titleFontSize,
            string fontName, int fontSize, CellAligStyle titleAlig)
        {
            List<string> header = new List<string>();
            foreach (DataColumn col in dt.Columns)
            {
                header.Add(col.ColumnName);
            }
            List<string[]> rows = new List<string[]>();
            foreach (DataRow dr in dt.Rows)
            {
                rows.Add(Array.ConvertAll(dr.ItemArray, o => Convert.ToString(o)));
            }
            return File.Exists(WriteExcelFile(FileFullName, "Sheet1", title, titleFontSize, titleHeight, titleAlig, header, rows, fontName, fontSize));
        }

        /// <summary>
        /// DataGridView导出为Excel文件（选择保存位置）
        /// </summary>
        public void DataGridViewExportExcel(string FileName, string SheetName, DataGridView dgv, int startCol, int colCnt,
            string fontName, int fontSize)
        {
            DataGridViewExportExcel(string.Empty, FileName, SheetName, string.Empty, fontSize, 0f, CellAligStyle.Left,
                dgv, startCol, colCnt, fontName, fontSize);
        }

        /// <summary>
        /// DataGridView导出为Excel文件：从startCol列起导出colCnt个可见列，表头为列标题
        /// </summary>
        /// <param name="path">保存目录，为空时弹出保存对话框</param>
        /// <param name="FileName">文件名（无扩展名时为.xls）</param>
        public void DataGridViewExportExcel(string path, string FileName, string SheetName, string title, double titleFontSize,
            float titleHeight, CellAligStyle titleAlig, DataGridView dgv, int startCol, int colCnt, string fontName, int fontSize)
        {
            string FileFullName;
            if (String.IsNullOrEmpty(path))
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "Excel 97-2003文件|*.xls|Excel文件|*.xlsx";
                    sfd.FileName = FileName;
                    sfd.RestoreDirectory = true;
                    if (sfd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    FileFullName = sfd.FileName;
                }
            }
            else
            {
                FileFullName = Path.Combine(path, FileName);
            }

            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            for (int i = startCol; i < dgv.Columns.Count && cols.Count < colCnt; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    cols.Add(dgv.Columns[i]);
                }
            }
            List<string> header = cols.ConvertAll(c => c.HeaderText);
            List<string[]> rows = new List<string[]>();
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                if (!dgvRow.IsNewRow)
                {
                    rows.Add(cols.ConvertAll(c => Convert.ToString(dgvRow.Cells[c.Index].Value)).ToArray());
                }
            }

            try
            {
                WriteExcelFile(FileFullName, SheetName, title, titleFontSize, titleHeight, titleAlig, header, rows, fontName, fontSize);
                if (String.IsNullOrEmpty(path))
                {
                    MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 写Excel文件：标题行（可选，合并各列）、表头行、数据行，返回所写的文件全名
        /// </summary>
        private static string WriteExcelFile(string FileFullName, string SheetName, string title, double titleFontSize, float titleHeight,
            CellAligStyle titleAlig, List<string> header, List<string[]> rows, string fontName, int fontSize)
        {
            if (!FileFullName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase)
                && !FileFullName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                FileFullName += ".xls";
            }
            IWorkbook wb = FileFullName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet(String.IsNullOrEmpty(SheetName) ? "Sheet1" : SheetName);

            IFont font = wb.CreateFont();
            font.FontName = fontName;
            font.FontHeightInPoints = fontSize;
            ICellStyle style = wb.CreateCellStyle();
            style.SetFont(font);

            int rowIdx = 0;
            if (!String.IsNullOrEmpty(title))
            {
                IFont titleFont = wb.CreateFont();
                titleFont.FontName = fontName;
                titleFont.FontHeightInPoints = titleFontSize;
                ICellStyle titleStyle = wb.CreateCellStyle();
                titleStyle.SetFont(titleFont);
                titleStyle.WrapText = true;
                titleStyle.VerticalAlignment = VerticalAlignment.Center;
                titleStyle.Alignment = titleAlig == CellAligStyle.Center ? HorizontalAlignment.Center
                    : (titleAlig == CellAligStyle.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left);
                IRow titleRow = sheet.CreateRow(rowIdx++);
                titleRow.HeightInPoints = titleHeight;
                ICell titleCell = titleRow.CreateCell(0);
                titleCell.SetCellValue(title.Replace("\r\n", "\n"));
                titleCell.CellStyle = titleStyle;
                if (header.Count > 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, header.Count - 1));
                }
            }

            int[] widths = new int[header.Count];
            List<string[]> allRows = new List<string[]>();
            allRows.Add(header.ToArray());
            allRows.AddRange(rows);
            foreach (string[] vals in allRows)
            {
                IRow orow = sheet.CreateRow(rowIdx++);
                for (int j = 0; j < header.Count && j < vals.Length; j++)
                {
                    ICell ocell = orow.CreateCell(j);
                    ocell.SetCellValue(vals[j]);
                    ocell.CellStyle = style;
                    widths[j] = Math.Max(widths[j], Encoding.UTF8.GetByteCount(vals[j] ?? string.Empty));
                }
            }
            for (int j = 0; j < widths.Length; j++)
            {
                sheet.SetColumnWidth(j, Math.Min(widths[j] + 2, 100) * 256);
            }

            using (FileStream fs = new FileStream(FileFullName, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
            wb.Close();
            return FileFullName;
        }

        #endregion

        #region 读取

        /// <summary>
        /// 读取Excel文件（.xls/.xlsx）第一个工作表：第一行为列名，其后每个非空行为一条记录，单元格按显示文本读取
        /// </summary>
        public DataTable ExcelToTable(string FileFullName)
        {
            DataTable dt = new DataTable();
            IWorkbook wb;
            using (FileStream fs = new FileStream(FileFullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                wb = WorkbookFactory.Create(fs);
            }
            ISheet sheet = wb.GetSheetAt(0);
            DataFormatter formatter = new DataFormatter();
            IFormulaEvaluator evaluator = wb.GetCreationHelper().CreateFormulaEvaluator();
            IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
            if (headerRow == null)
            {
                return dt;
            }

            int colCnt = 0;
            for (int j = 0; j < headerRow.LastCellNum; j++)
            {
                if (formatter.FormatCellValue(headerRow.GetCell(j), evaluator).Trim() != string.Empty)
                {
                    colCnt = j + 1;
                }
            }
            for (int j = 0; j < colCnt; j++)
            {
                dt.Columns.Add(formatter.FormatCellValue(headerRow.GetCell(j), evaluator).Trim());
            }

            for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
            {
                IRow orow = sheet.GetRow(i);
                if (orow == null)
                {
                    continue;
                }
                object[] vals = new object[colCnt];
                bool fEmpty = true;
                for (int j = 0; j < colCnt; j++)
                {
                    vals[j] = formatter.FormatCellValue(orow.GetCell(j), evaluator);
                    fEmpty = fEmpty && ((string)vals[j]).Trim() == string.Empty;
                }
                if (!fEmpty)
                {
                    dt.Rows.Add(vals);
                }
            }
            wb.Close();
            return dt;
        }

        #endregion

        public void Dispose()
        {
            if (book != null)
            {
                book.Close();
                if (obook == book)
                {
                    obook = null;
                }
                book = null;
                osheet = null;
            }
        }
    }
}
