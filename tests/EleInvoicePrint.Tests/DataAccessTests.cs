using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ElneTo.DatabaseHelp;
using ExcelHelper;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class DataAccessTests
    {
        static DataTable SampleTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("姓名");
            dt.Columns.Add("工号");
            dt.Columns.Add("部门");
            dt.Rows.Add("张三", "12053751", "市场部");
            dt.Rows.Add("李四", "0012", "");
            return dt;
        }

        [Theory]
        [InlineData("out.xls")]
        [InlineData("out.xlsx")]
        public void DataTableExportReadsBackSameRows(string fileName)
        {
            string file = Path.Combine(TestUtil.NewDir(), fileName);
            DataTable dt = SampleTable();

            Assert.True(new ExcelHelp().DataTableToExcel(dt, file, "", 0f, 9, "Arial", 10, ExcelHelp.CellAligStyle.Left));
            DataTable back = new ExcelHelp().ExcelToTable(file);

            Assert.Equal(new[] { "姓名", "工号", "部门" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName, back.Columns[2].ColumnName });
            Assert.Equal(3, back.Columns.Count);
            Assert.Equal(2, back.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Assert.Equal(dt.Rows[i].ItemArray, back.Rows[i].ItemArray);
            }
        }

        [Fact]
        public void TitledExportWithoutExtensionWritesXlsWithTitleAboveHeader()
        {
            string file = Path.Combine(TestUtil.NewDir(), "查验结果导出");

            Assert.True(new ExcelHelp().DataTableToExcel(SampleTable(), file, "购买方名称：甲\r\n购买方税号：1", 135f, 9, "Arial", 10, ExcelHelp.CellAligStyle.Left));

            using (FileStream fs = File.OpenRead(file + ".xls"))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("购买方名称：甲\n购买方税号：1", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(135f, sheet.GetRow(0).HeightInPoints);
                Assert.Equal("工号", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal("李四", sheet.GetRow(3).GetCell(0).StringCellValue);
            }
        }

        [Fact]
        public void GridExportToFolderTakesVisibleColumnsByHeaderText()
        {
            string dir = TestUtil.NewDir();
            using (DataGridView dgv = new DataGridView())
            {
                dgv.Columns.Add("bxrm", "姓名");
                dgv.Columns.Add("id", "ID");
                dgv.Columns.Add("bxrgh", "工号");
                dgv.Columns.Add("bxrbm", "部门");
                dgv.Columns["id"].Visible = false;
                dgv.Rows.Add("张三", "7", "12053751", "市场部");

                new ExcelHelp().DataGridViewExportExcel(dir, "报销记录", "报销记录", "", 9d, 0f, ExcelHelp.CellAligStyle.Left,
                    dgv, 0, 2, "Arial", 10);
            }

            DataTable back = new ExcelHelp().ExcelToTable(Path.Combine(dir, "报销记录.xls"));
            Assert.Equal(2, back.Columns.Count);
            Assert.Equal("工号", back.Columns[1].ColumnName);
            Assert.Single(back.Rows);
            Assert.Equal(new object[] { "张三", "12053751" }, back.Rows[0].ItemArray);
        }

        [Fact]
        public void CellByCellTemplateReadsBackAndBlankRowsAreSkipped()
        {
            string file = Path.Combine(TestUtil.NewDir(), "报销人员数据导入模板.xls");
            ExcelHelp eh = new ExcelHelp();
            ICellStyle style = ExcelHelp.obook.CreateCellStyle();
            string[] header = { "姓名简拼", "姓名", "工号", "职位", "部门" };
            for (int i = 0; i < header.Length; i++)
            {
                eh.SetValue(0, i, header[i], style);
                eh.SetCollumWdith(i, 12);
            }
            eh.SetValue(1, 0, "ZS", style);
            eh.SetValue(1, 2, "12053751", style);
            eh.SetValue(3, 0, "说明：", style);
            Assert.True(eh.ExportToExcel(file));
            eh.Dispose();

            DataTable back = new ExcelHelp().ExcelToTable(file);
            Assert.Equal(header.Length, back.Columns.Count);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal(new object[] { "ZS", "", "12053751", "", "" }, back.Rows[0].ItemArray);
            Assert.Equal("说明：", back.Rows[1][0]);
        }

        [Fact]
        public void NoServerAnsweringMeansNotRunningAndQueriesThrow()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string connStr = "Data Source=127.0.0.1," + port + ";Initial Catalog=SoftCfg;User ID=sa;Password=x;Connect Timeout=3";
            Stopwatch sw = Stopwatch.StartNew();

            Assert.False(SqlServerHelp.SqlServIsRunning(connStr, "master"));
            Assert.ThrowsAny<Exception>(() => SqlServerHelp.GetTabAllRecord(connStr, "userMsg"));
            Assert.True(sw.Elapsed < TimeSpan.FromSeconds(20));
        }
    }
}
