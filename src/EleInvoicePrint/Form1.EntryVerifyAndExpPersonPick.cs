/*
 * Handles invoice verification from the data-entry page, picking an expense person into the active
 * tab, exporting a sample expense-person import sheet, and starting or stopping a local database
 * server process. InvoChkBtn_Click validates the type and the input boxes. It then either fills
 * InvoCheckPara and calls GetInvoCheckCodePic, or fills QueryParas and shows an InvoVeriForm whose
 * static event InvoVeriSaveAndRetEventHandler handles to copy results back. DispExpPerson shows a
 * shared FormQry under the clicked control, and its closing handler routes the returned values and
 * records new departments. The database buttons write databaseCfgFile before launching or killing
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;

using FormExHelper;
using ExcelHelper;
using System.Data.SQLite;
using SQLiteUtil;
using ElneTo;
using ElneTo.DatabaseHelp;

using EleInvoMgmtProfession;

namespace EleInvoicePrint
{
    public partial class Form1 : FormEx
    {

        /// <summary>
        /// 查询参数
        /// </summary>
        public enum InvoInVeriWayEnum //发票查验方式
        {
            /// <summary>
            /// Chosen when MainFormOpParaClass.InvoChkWay equals this member's name as a string;
            /// InvoChkBtn_Click then fills InvoCheckPara and calls GetInvoCheckCodePic.
            /// </summary>
            VERI_BY_REQUEST,
            /// <summary>
            /// Any InvoChkWay value other than the VERI_BY_REQUEST name, this one included, takes
            /// the QueryParas path that shows InvoVeriForm.
            /// </summary>
            VERI_BY_WEB,
        }         


        #region 模式选择
        /// <summary>
        /// 数据库模式
        /// </summary>
        public enum dbTypeEnum
        {
            /// <summary>
            /// DbType is compared against these members to choose SqlServerHelp or SQLiteHelper
            /// when ExpPersonQryFrmClosing stores a new department.
            /// </summary>
            MSSQL,  //MSSQL  数据库
            SQLITE, //SQLITE 数据库
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order, and each failed check warns and returns; InvoVeriRes is
        /// cleared only after the type check has passed.
        /// </summary>
        private void InvoChkBtn_Click(object sender, EventArgs e)
        {
            string typeStr = InvoTypeCb.Text.Trim();

            if (typeStr.Length == 0)
            {
                MessageBox.Show("请选择发票类型！", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The two generic types are always rejected. Any other type is accepted only if it
            // matches an InvoTypeArr entry exactly, so an unlisted name leaves fNotCanVeri true.
            bool fNotCanVeri = false;
            if (typeStr  == "通用机打发票" || typeStr == "通用电子发票")
            {
                fNotCanVeri = true;
            }
            else
            {
                fNotCanVeri = true;
                foreach(var item in  InvoTypeArr )
                {
                    if (item == typeStr) 
                    {
                        fNotCanVeri = false;
                        break;
                    }
                }
            }
            if (fNotCanVeri)
            {
                // A non-empty area label is prefixed so the warning names the full type; for
                // example, area "X" and type "Y" produce "XY".
                if (InvoAreaDipLab.Text.Trim() != "")
                {
                    typeStr = InvoAreaDipLab.Text.Trim() + typeStr;
                }
                MessageBox.Show("当前软件版本暂不支持查验“" + typeStr + "”类型的发票", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Earlier results are cleared before a new check so that values from a previous
            // invoice are not carried into this one.
            InvoVeriRes.VeriBuyerName = string.Empty;
            InvoVeriRes.VeriBuyerTaxNum = string.Empty;
            InvoVeriRes.VeriSellerName = string.Empty;
            InvoVeriRes.VeriNoTaxAmnt = string.Empty;
            InvoVeriRes.VeriTaxAmnt = string.Empty;
            InvoVeriRes.VeriIncTaxAmnt = string.Empty;
            InvoVeriRes.VeriTaxRate = string.Empty;
            InvoVeriRes.VerifyOk = false;
            InvoVeriRes.VeriResDisp = string.Empty;

            // Blockchain invoices never reach the generic checks below, because this branch always
            // returns, either after a warning or after the dialog closes.
            if (InvoTypeCb.Text.Trim().Equals("区块链电子发票")) //区块链电子发票
            {
                // When input came from reading a PDF/OFD file, this check and the next one both
                // return, so only scanned input reaches the dialog.
                if(!fBcfpPdfRdQrcodeOk && this.InputInvoInfoWay == InputInvoInfoWayEnum.RD_PDF_OFD_INPUT)                {
                    MessageBox.Show("未能完整读取此张区块链电子发票信息，无法查验！\r\n请使用扫码枪扫描发票二维码查验！",
                                                   "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                if (this.InputInvoInfoWay == InputInvoInfoWayEnum.RD_PDF_OFD_INPUT)
                {
                    MessageBox.Show("此张发票为区块链电子发票！\r\n请使用扫码枪扫描发票二维码查验！", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // All four boxes must be non-empty. The comparison is untrimmed, so a box
                    // holding only spaces counts as filled.
                    if ((this.InputInvoCodeTb.Text == "" || this.InputInvoNoTb.Text == "" || this.InputInvoDateTb.Text == "" || this.InputInvoJymTb.Text == ""))
                    {
                        MessageBox.Show("未能完整读取此张区块链电子发票信息，无法查验！","发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // MoreSetForm serves as a shell: its controls are cleared, its header panel is
                    // kept and re-added, and a BcpInvoVeriUc fills the rest. The using block
                    // disposes the form after the modal dialog closes.
                    using (MoreSetForm f = new MoreSetForm())
                    {
                        Panel headPanel = f.HeaderPanel;
                        f.Controls.Clear();
                        BcpInvoVeriUc uc = new BcpInvoVeriUc();
                        // The form takes the control's size plus 10 px of width and 50 px of
                        // height; a 600x400 control yields a 610x450 form.
                        f.Size = new System.Drawing.Size(uc.Width+ 10 , uc.Height + 50);
                        f.Controls.Add(uc);
                        f.Controls.Add(headPanel);
                        headPanel.Dock = DockStyle.Top;
                        uc.Dock = DockStyle.Fill;
                        f.Text = "区块链发票查验";
                        uc.NeedHttpQry = false;
                        uc.VerResBak = this.BcInvoVeriResBak;
                        f.ShowDialog();
                    }
                }
                return;
            }

            // Only minimum lengths are checked: a code of at least 10 characters and a number of
            // at least 8 pass, with no upper bound and no digit check.
            if (InputInvoCodeTb.Text.Trim().Length < 10)
            {
                MessageBox.Show("请正确填写发票代码！", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                InputInvoCodeTb.Focus();
                return;
            }
            if (InputInvoNoTb.Text.Trim().Length < 8)
            {
                MessageBox.Show("请正确填写发票号码！", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                InputInvoNoTb.Focus();
                return;
            }
            if (InputInvoDateTb.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("请正确选择开票日期后再查验！", "发票查验提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                InputInvoDateTb.Focus();
                return;
            }
            // A missing check code only asks for confirmation, and the question is skipped for
            // ZZS_ZYFP, JDCXSTYFP and ESCXSTYFP. Answering No returns focus to the check-code box.
            if (InputInvoJymTb.Text.Trim().Length == 0 && InputInvoTypeCode != InvoTpyeEnum.ZZS_ZYFP && InputInvoTypeCode != InvoTpyeEnum.JDCXSTYFP&& InputInvoTypeCode != InvoTpyeEnum.ESCXSTYFP )
            {
                if (DialogResult.No == MessageBox.Show("发票校验码未输入！\r\n是否继续查验？",
                    "发票查验提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) //20210405增加机动车销售统一发票及二手车销售统一发票允许无校验码查询
                {
                    InputInvoJymTb.Focus();
                    return;
                }
            }

            // The path is chosen by string comparison with the enum name, so the setting must hold
            // exactly "VERI_BY_REQUEST" to use this branch.
            if (MainFormOpParaClass.InvoChkWay == InvoInVeriWayEnum.VERI_BY_REQUEST.ToString())
            {
                InvoCheckPara.OriginTabControlPage = InvoDatInputPage;
                InvoCheckPara.InvoCode = InputInvoCodeTb.Text.Trim();
                InvoCheckPara.InvoNo = InputInvoNoTb.Text.Trim();
                InvoCheckPara.InvoAmnt = InputInvoNoTaxAmntTb.Text.Trim();
                InvoCheckPara.InvoDate = InputInvoDateTb.Text.Trim();
                // The "增值税专用发票" type sends an empty check code; other types send at most the last
                // six characters, so "12345678901234567890" becomes "567890".
                if (this.InvoTypeCb.Text.Trim().Equals("增值税专用发票"))
                {
                    InvoCheckPara.InvoCheckCode = "";
                }
                else
                {
                    string jym =InputInvoJymTb.Text.Trim();
                    InvoCheckPara.InvoCheckCode = jym.Length > 6 ? jym.Substring(jym.Length-6,6) : jym;
                }
                // Called only after every InvoCheckPara field has been set for this invoice.
                GetInvoCheckCodePic();
            }
            else
            {
                QueryParas.fpdm = InputInvoCodeTb.Text.Trim();
                QueryParas.fphm = InputInvoNoTb.Text.Trim();
                QueryParas.kprq = InputInvoDateTb.Text.Trim();

                QueryParas.ExcelExportDefPath = MainFormOpParaClass.InvoChkResSaveXlsPath.Trim();

                QueryParas.fAutoExportExcel = MainFormOpParaClass.fCheckInvoAutoExportXls;

                // For ZZS_ZYFP, ZZS_DZZYFP and JDCXSTYFP the jym field carries the pre-tax amount,
                // and for ESCXSTYFP the tax-inclusive amount. Otherwise it takes the last six
                // characters of the check code via GetLastStr.
                if (InputInvoTypeCode == InvoTpyeEnum.ZZS_ZYFP ||
                    InputInvoTypeCode == InvoTpyeEnum.ZZS_DZZYFP||
                    InputInvoTypeCode == InvoTpyeEnum.JDCXSTYFP)  //专票或电子专票
                {
                    QueryParas.jym = InputInvoNoTaxAmntTb.Text.Trim();
                }
                else if (InputInvoTypeCode == InvoTpyeEnum.ESCXSTYFP)
                {
                    QueryParas.jym = InputInvoIncTaxAmnttb.Text.Trim();
                }
                else
                {
                    QueryParas.jym = GetLastStr(InputInvoJymTb.Text.Trim(), 6);
                }

                // This is a linear lookup by display text; if no key matches, InvoVeriRes.InvoType
                // keeps its previous value.
                foreach (var item in InvoTypeDic)
                {
                    if (item.Key == InvoTypeCb.Text.Trim())
                    {
                        InvoVeriRes.InvoType = item.Value;
                        break;
                    }
                }
                // WbCheckInvoForm is created once and reused for later checks.
                if (WbCheckInvoForm == null)
                {
                    WbCheckInvoForm = new InvoVeriForm();
                }
                QueryParas.OrgFrmName = OrgFrmEnum.MAIN_FRM;
                // The handler detaches itself when the event is raised, so each subscription
                // serves one callback.
                InvoVeriForm.MainFrmInvoVeriSaveRetEvent += new EventHandler(InvoVeriSaveAndRetEventHandler);
                InvoVeriForm.fNeedUpdInvoVeriDat = true;
                WbCheckInvoForm.Show();
            }

        }

        /// <summary>
        /// Handles InvoVeriForm's static event. Here the sender is the form's return-value enum,
        /// not a control, and only SAVE_ADN_RET copies results into the boxes.
        /// </summary>
        private void InvoVeriSaveAndRetEventHandler(object sender, EventArgs e)
        {
            InvoVeriForm.MainFrmInvoVeriSaveRetEvent -=new EventHandler( InvoVeriSaveAndRetEventHandler);

            InvoVeriForm.InvoVeriFormRetValEnum ret = (InvoVeriForm.InvoVeriFormRetValEnum)sender;
            System.Console.WriteLine(ret);
            if (ret == InvoVeriForm.InvoVeriFormRetValEnum.SAVE_ADN_RET)
            {
                // Each field is overwritten only when the verified value is non-empty and differs
                // from the trimmed box text, so an empty result never blanks what the user typed.
                if (!InvoInputSlvCb.Text.Trim().Equals(InvoVeriRes.VeriTaxRate) && (!String.IsNullOrEmpty(InvoVeriRes.VeriTaxRate)))
                {
                    InvoInputSlvCb.Text = InvoVeriRes.VeriTaxRate;
                }
                if (!InputInvoIncTaxAmnttb.Text.Trim().Equals(InvoVeriRes.VeriIncTaxAmnt) && !string.IsNullOrEmpty(InvoVeriRes.VeriIncTaxAmnt))
                {
                    InputInvoIncTaxAmnttb.Text = InvoVeriRes.VeriIncTaxAmnt;
                }
                if (!InputSeTb.Text.Trim().Equals(InvoVeriRes.VeriTaxAmnt) && !string.IsNullOrEmpty(InvoVeriRes.VeriTaxAmnt))
                {
                    InputSeTb.Text = InvoVeriRes.VeriTaxAmnt;
                }

                if (!InputSalerrNameTb.Text.Trim().Equals(InvoVeriRes.VeriSellerName) && !string.IsNullOrEmpty(InvoVeriRes.VeriSellerName))
                {
                    InputSalerrNameTb.Text = InvoVeriRes.VeriSellerName;
                }

                // Unlike the fields above, the buyer name and tax number are assigned even when
                // empty. fCanDispCopInfoLv is false while the buyer-name text changes and is set
                // back to true afterwards.
                fCanDispCopInfoLv = false;
                getGfmcStr =  InputBuyerNameTb.Text = InvoVeriRes.VeriBuyerName.Trim(); 
                fCanDispCopInfoLv = true;
                getGfshStr = InvoVeriRes.VeriBuyerTaxNum.Trim();
            }
            // Runs for every return value: when auto-save after QR input is on, the QR result box
            // is cleared and focused for the next scan.
            if (MainFormOpParaClass.fAutoSaveAfterQrInput)
            {
                InvoQrCodeRdRsltTb.Clear();
                InvoQrCodeRdRsltTb.Focus();
            }
        }


       


        #region 报销人界面
        /// <summary>
        /// Clicking the name box clears it and opens the person picker just below it.
        /// </summary>
        private void InputBxrmTb_Click(object sender, EventArgs e)
        {
            InputBxrmTb.Clear();
            DispExpPerson(sender);
        }


        /// <summary>
        /// The picker is created lazily and recreated once disposed. The closing handler is
        /// attached only at creation, so it runs once per close.
        /// </summary>
        private void DispExpPerson(object sender)
        {
            Control cb = (Control)sender;
            if (FormQry == null || FormQry.IsDisposed)
            {
                FormQry = new NomalEleInvoiceManage.FormQueryPerson();
                FormQry.FormClosing += new FormClosingEventHandler(ExpPersonQryFrmClosing);
            }


            FormQry.Owner = this;
            FormQry.StartPosition = FormStartPosition.Manual;
            // The control's top-left corner is converted to screen coordinates so the dialog opens
            // just below it; a control at screen (200,300) with height 24 puts the dialog at
            // (200,324).
            Point point = cb.PointToScreen(new Point(0, 0));
            FormQry.Location = new Point(point.X, point.Y + cb.Height);
            FormQry.ShowDialog();
        }


        private void ExpPersonQryFrmClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only when the picker returned a name. The values go to the boxes of the
            // selected tab, and the department is recorded below whichever tab is selected.
            if (!String.IsNullOrEmpty(FormQry.ret_bxrm))
            {
                if (MainTabControl.SelectedTab == InvoDatInputPage)
                {
                    InputBxrmTb.Text = FormQry.ret_bxrm;
                    InputBxrghTb.Text = FormQry.ret_bxrgh;
                    InputBxbmCb.Text = FormQry.ret_bxrbm;

                }
                else if (MainTabControl.SelectedTab == EleBillDatInputPage) //进出人
                {
                    EleBillExpPersonTb.Text = FormQry.ret_bxrm;
                    EleBillExpPersonNoTb.Text = FormQry.ret_bxrgh;
                    EleBillExpDptmntTb.Text = FormQry.ret_bxrbm;
                }
                else if (MainTabControl.SelectedTab == TicketTaxCollectPage)//进出人
                {
                    TicketExpPersonTb.Text = FormQry.ret_bxrm;
                    TicketExpPersonJopNoTb.Text = FormQry.ret_bxrgh;
                    TicketExpDeptmtTb.Text = FormQry.ret_bxrbm;
                }
                // A department not yet in ExpMgmtList is added to it and inserted as one bxbm
                // value into the bxbmMsg table of the database that DbType selects.
                if (!ExpMgmtList.Contains(FormQry.ret_bxrbm))
                {
                    ExpMgmtList.Add(FormQry.ret_bxrbm);
                    List<MsSlqMultItems> itemsList = new List<MsSlqMultItems>();
                    itemsList.Add(new MsSlqMultItems() { name = "bxbm", val = FormQry.ret_bxrbm });
                    if (DbType == dbTypeEnum.SQLITE)
                    {
                        SQLiteUtil.SQLiteHelper.InsertNewVals(SQLiteUtil.SQLiteHelper.CfgDbFullName, "bxbmMsg", itemsList.ToArray());
                    }
                    else
                    {
                        ElneTo.DatabaseHelp.SqlServerHelp.InsertNewVals(ElneTo.DatabaseHelp.SqlServerHelp.ConfigSqlConnStr, "bxbmMsg", itemsList.ToArray());
                    }
                }
                // Reset so that a later close without a selection fails the empty check above.
                FormQry.ret_bxrm = "";
                FormQry.ret_bxrgh = "";
                FormQry.ret_bxrbm = "";
            }
        }

        /// <summary>
        /// 清空查询统计数据
        /// </summary>
        private void ClearExpPersonQryBtn_Click(object sender, EventArgs e)
        {
            // Unbinds the grid, clears the four filter boxes and the department selection, then
            // shows ExpPersonMgmtLab again.
            if (ExpPersonMgmtDgv.DataSource != null)
            {
                ExpPersonMgmtDgv.DataSource = null;
            }
            textBox20.Clear();
            textBox24.Clear();
            textBox25.Clear();
            textBox44.Clear();

            BxrGlBmSelCb.Text = string.Empty;
            ExpPersonMgmtLab.Visible = true;
        }

        #endregion

        /// <summary>
        /// Builds a sample expense-person import sheet: a header row, two example rows, and notes
        /// from row 4. The sheet is saved as a .xls file in the chosen folder.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            string XlsDefPath = SelectPath("选择导入模板保存路径");
            // An empty returned path stops here with nothing written.
            if (XlsDefPath.Equals(string.Empty)) return;

            ExcelHelper.ExcelHelp OpExcel = null;
            NPOI.SS.UserModel.ICellStyle cellStyleTemp = null;
            try {
                OpExcel = new ExcelHelp();
                // The cell style is created from the static ExcelHelp.obook after constructing
                // ExcelHelp; a failure in either shows the exception message and returns.
                cellStyleTemp = ExcelHelper.ExcelHelp.obook.CreateCellStyle();
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return;
            }


            // The header order written here is the layout the notes below say must not be changed;
            // each of the five columns is set to width 12.
            OpExcel.SetValue(0, 0, "姓名简拼", cellStyleTemp);
            OpExcel.SetCollumWdith(0, 12);

            OpExcel.SetValue(0, 1, "姓名", cellStyleTemp);
            OpExcel.SetCollumWdith(1, 12);

            OpExcel.SetValue(0, 2, "工号",  cellStyleTemp);
            OpExcel.SetCollumWdith(2, 12);

            OpExcel.SetValue(0, 3, "职位",  cellStyleTemp);
            OpExcel.SetCollumWdith(3, 12);

            OpExcel.SetValue(0, 4, "部门",  cellStyleTemp);
            OpExcel.SetCollumWdith(4, 12);

            OpExcel.SetValue(1, 0, "ZS",  cellStyleTemp);
            OpExcel.SetValue(1, 1, "张三",  cellStyleTemp);
            OpExcel.SetValue(1, 2, "12053751",  cellStyleTemp);
            OpExcel.SetValue(1, 3, "员工",  cellStyleTemp);
            OpExcel.SetValue(1, 4, "市场部",  cellStyleTemp);

            OpExcel.SetValue(2, 0, "LS",  cellStyleTemp);
            OpExcel.SetValue(2, 1, "李四",  cellStyleTemp);
            OpExcel.SetValue(2, 2, "12053752",  cellStyleTemp);
            OpExcel.SetValue(2, 3, "员工",  cellStyleTemp);
            OpExcel.SetValue(2, 4, "开发部",  cellStyleTemp);

            OpExcel.SetValue(4, 0, "说明：",  cellStyleTemp);
            OpExcel.SetValue(5, 0, "1、“姓名、工号和部门”为必填项，其它项选填；",  cellStyleTemp);
            OpExcel.SetValue(6, 0, "2、“姓名简拼”不填时软件将智能补充；",  cellStyleTemp);
            OpExcel.SetValue(7, 0, "3、表头顺序不可更改；\r\n" ,  cellStyleTemp);
            OpExcel.SetValue(8, 0, "5、导入时请删除以上几行说明内容！\r\n" , cellStyleTemp);
            try
            {
                string fName = "报销人员数据导入模板.xls";
                // Success is shown only when ExportToExcel returns true; a false return shows
                // nothing. OpExcel is disposed after the try in both outcomes.
                if (OpExcel.ExportToExcel(XlsDefPath + "\\" + fName))
                {
                    MessageBox.Show("报销人员数据导入模板下载成功！",
                        "提示", MessageBoxButtons.OK,
                MessageBoxIcon.Information);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("报销人员数据导入模板下载失败\r\n" + ex.Message, "错误提示", MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
            OpExcel.Dispose();
        }

        /// <summary>
        /// Every key release, Backspace included, clears the name box and reopens the picker; the
        /// Backspace branch only logs the current length.
        /// </summary>
        private void comboBox7_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Back)
            {
                Console.WriteLine(InputBxrmTb.Text.Length);
            }
            InputBxrmTb.Text = "";
            DispExpPerson(sender);
        }



        private void CompanySite_lb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label's own text is started through the shell, so it must hold something the
                // shell can open; a failure is shown as a warning, not rethrown.
                Process.Start(CompanySite_lb.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show("链接打开失败！\r\n"+ex.Message, "提示", MessageBoxButtons.OK,
                  MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 加载数据库
        /// </summary>
        private void LoadMinsqlBtn_Click(object sender, EventArgs e)
        {

            // Returns early if any process named databaseExeNameNoExe, which has no extension, is
            // already running.
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName == databaseExeNameNoExe)
                {
                    MessageBox.Show("数据库已在运行中！", "提示", MessageBoxButtons.OK,
                                       MessageBoxIcon.Information);
                    return;
                }
            }

            if (MessageBox.Show("一个局域网内只能设置一台电脑为服务器！\r\n确认选择本台电脑作为服务器吗？",
                    "加载提示", MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // An AutoBackup folder under the application directory is created if missing. It is
            // written as Path1, and AutoRun and AutoStart are set to 1 in databaseCfgFile before
            // the server is launched.
            string backup_dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Database\backup\AutoBackup");

            if (!Directory.Exists(backup_dir))
            {
                Directory.CreateDirectory(backup_dir);
            }
            //修改配置文件
            WritePrivateProfileString("Config", "Path1", backup_dir, databaseCfgFile);
            WritePrivateProfileString("Config", "AutoRun", "1", databaseCfgFile);
            WritePrivateProfileString("Config", "AutoStart", "1", databaseCfgFile);

            // When already elevated, the executable is started directly; otherwise the runas verb
            // asks Windows for elevation. A declined prompt or launch error is caught and shown.
            bool fRunAsAdmin =
         new WindowsPrincipal(WindowsIdentity.GetCurrent())
             .IsInRole(WindowsBuiltInRole.Administrator);
            if (fRunAsAdmin)
            {
                ProcessStartInfo bat = new ProcessStartInfo();
                bat.FileName = databasePath + "\\" + databaseExeName;
                bat.UseShellExecute = true;
                bat.CreateNoWindow = true;
                bat.Arguments = "";
                try
                {
                    Process.Start(bat);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("数据库打开失败！\r\n" + ex.Message);
                }
            }
            else
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = databasePath + "\\" + databaseExeName;
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.Verb = "runas";
                try
                {

                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("数据库打开失败！\r\n" + ex.Message);
                }
            }


            // After a 100 ms pause the process list is scanned again; if the server has not
            // appeared by then, nothing more happens. On a match, master is probed with a
            // connection string built from SqlNameStr and SqlServerHelp.UserName, and only a
            // successful probe changes the server window title.
            Thread.Sleep(100);
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName == databaseExeNameNoExe)
                {
                    string srvSqlConnStr = string.Format("Data Source=.\\{0};Initial Catalog=master;Persist Security Info=True;" +
                                                        "User ID={1};Password={2}", SqlNameStr,
                                                         ElneTo.DatabaseHelp.SqlServerHelp.UserName, "YOUR_DB_PASSWORD");
                    if (ElneTo.DatabaseHelp.SqlServerHelp.SqlServIsRunning(srvSqlConnStr, "master"))
                    {
                        Console.WriteLine("数据库加载成功！");
                        //修改迷你SQL标题
                        bool SetOk = HwndOpHelper.Win32API.SetMinSqlTitleByHandle("迷你SQL2000 v1.30", Form1.MiniSqlUserTitle);
                        Console.WriteLine("MiniSql标题更改{0}！", SetOk ? "成功" : "失败");
                        return;
                    }
                } 
            }
        }

        /// <summary>
        /// 停止运行数据库
        /// </summary>
        private void ShutdownMinsqlBtn_Click(object sender, EventArgs e)
        {
            // Only NET_VAR_SERV mode asks for confirmation, because other client machines use this
            // database.
            if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)
            {
                if (MessageBox.Show("确定要关闭吗？\r\n如果当前电脑作为服务器，关闭数据库会影响到其他客户端（录入端）的使用！",
                    "提示", MessageBoxButtons.OKCancel,
                  MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Automatic backup checking is stopped and its indicators disabled, then AutoRun and
            // AutoStart are reset to 0 in databaseCfgFile.
            AutoBakDbCheckTimer.Stop();
            AutoBakDbCheckTimer.Enabled = false;
            AutoBakDbStatIndicateBtn.BaseColor = Color.OrangeRed;
            DbAutoBakIndicateTsddbtn.Enabled = false;

            WritePrivateProfileString("Config", "AutoRun", "0", databaseCfgFile);
            WritePrivateProfileString("Config", "AutoStart", "0", databaseCfgFile);
            // Closes the database through MiniSqlOpHelper, waits 2 s, then kills the process by
            // name. The success or failure message depends only on the result of KillProcess.
            NomalEleInvoiceManage.MiniSqlOpHelper.CloseDb();
            Thread.Sleep(2000);
            if (HwndOpHelper.Win32API.KillProcess(databaseExeNameNoExe))
            {
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败！\r\n可能软件运行权限不够！\r\n请右击软件以管理管理员身份运行后再尝试此操作！",
                   "提示", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
            }
        }
    }
}
