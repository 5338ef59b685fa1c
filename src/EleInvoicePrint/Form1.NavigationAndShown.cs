/*
 * Event handlers for the main window: the invoice-check captcha tools and result export, menu
 * tiles that open tab pages, logout, a scrolling banner timer, the startup routine run when the
 * form is first shown, and a socket heartbeat. A tab is shown by setting its TabPage's Parent to
 * MainTabControl and hidden by setting Parent to null, so a page is a visible tab only while it is
 * attached. Form1_Shown reads the system config file into the shared MainFormOpParaClass flags and
 * paths that the other handlers read later, such as the folder the export handler saves to. The
 * shared InvoCheckPara state is wiped when the captcha page is left. LogoutPb_Click tears down the
 * session, and the heartbeat reuses it when the server's authorization lapses or communication
 * fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using EleInvoMgmtProfession;

using General;

using ExcelHelper;
using Com.XmlOp;

namespace EleInvoicePrint
{
    public partial class Form1 : FormExHelper.FormEx
    {
        /// <summary>
        /// 发票查验图片辅助功能按钮点击事件
        /// </summary>
        void AuxToolsBtn_Click(object sender, EventArgs e)
        {
            // Toggles the captcha tools box. Each time the box opens, the editing picture is
            // reloaded from the captcha currently shown, so editing starts from that image.
            if (AuxToolsGb.Visible)
            {
                AuxToolsGb.Visible = false;
            }
            else
            {
                ResizePicPb.Image = InvoCheckCodePb.Image;
                AuxToolsGb.Visible = true;
            }

        }
        /// <summary>
        /// 撤销上一次编辑按钮点击事件
        /// </summary>
        void UndoBtn_Click(object sender, EventArgs e)
        {
            // Restores both the image and the size from InvoCheckCodePb, which discards any
            // resizing done in ResizePicPb. CloseAuxToolsBtn_Click relies on this reset before it
            // hides the box.
            ResizePicPb.Image = InvoCheckCodePb.Image;
            ResizePicPb.Size = new Size(InvoCheckCodePb.Width, InvoCheckCodePb.Height);
        }
        /// <summary>
        /// 提取目标文字按钮点击事件
        /// </summary>
        void OnlyDispDestWordBtn_Click(object sender, EventArgs e)
        {
            // Edits the picture's bitmap in place. The cast requires the PictureBox to hold a
            // Bitmap. GetPixel and SetPixel touch one pixel per call, so the cost grows with width
            // times height.
            Bitmap img = (Bitmap)OnlyDispDestWordPic.Image;
            Color clr = chkCodeColorLabel.ForeColor;                //选定色进行转换为黑色
            Color pixClr;
            int picWidth = img.Width;
            int picHeight = img.Height;
            for (int i = 0; i < picHeight; i++)
            {
                for (int j = 0; j < picWidth; j++)
                {
                    pixClr = img.GetPixel(j, i);
                    // A pixel turns grey when any of its channels is 125 or more away from the
                    // same channel of the chosen color, in either direction. Only pixels within
                    // 124 on all three channels keep their color. Example: chosen R=200 and pixel
                    // R=70 gives 70+125=195 <= 200, so the pixel goes grey. Pixel R=80 gives 205 >
                    // 200 and 80 < 325, so red passes and G and B decide.
                    if (pixClr.R + 125 <= clr.R || pixClr.R >= 125 + clr.R || pixClr.G + 125 <= clr.G || pixClr.G >= 125 + clr.G || pixClr.B + 125 <= clr.B || pixClr.B >= 125 + clr.B)
                    {
                        img.SetPixel(j, i, Color.FromArgb(100, 100, 100));//变为灰色
                        OnlyDispDestWordPic.Image = img;
                        OnlyDispDestWordPic.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                }
            }
        }
        /// <summary>
        /// 去掉图片标签
        /// </summary>
        void IpuntChkCodeRetBtn_Click(object sender, EventArgs e)
        {
            // Clears every field of the shared check parameters so the next check starts empty.
            // This includes a fresh CookieContainer, so no cookies carry over into the next
            // request made with these parameters.
            Form1.InvoCheckPara.InvoCode = string.Empty;
            Form1.InvoCheckPara.InvoNo = string.Empty;
            Form1.InvoCheckPara.InvoDate = string.Empty;
            Form1.InvoCheckPara.InvoAmnt = string.Empty;
            Form1.InvoCheckPara.InvoCheckCode = string.Empty;
            Form1.InvoCheckPara.yzmSj = string.Empty;
            Form1.InvoCheckPara.index = string.Empty;
            Form1.InvoCheckPara.area = string.Empty;
            Form1.InvoCheckPara.cookie = new CookieContainer();       //重置cookie容器
            Form1.InvoCheckPara.InvoTaxRate = string.Empty;           //重置税率
            Form1.InvoCheckPara.InvoTaxAndAmnt = string.Empty;        //重置价税合计
            Form1.InvoCheckPara.InvoTaxAmnt = string.Empty;           //重置税额
            Form1.InvoCheckPara.InvoSalerName = string.Empty;
            Form1.InvoCheckPara.InvoBuyerName = string.Empty;
            Form1.InvoCheckPara.InvoBuyerTaxNo = string.Empty;

            // The origin page is selected before the reference to it is cleared. Only then are the
            // captcha and check pages detached, which removes them as tabs.
            MainTabControl.SelectedTab = Form1.InvoCheckPara.OriginTabControlPage;                          //跳转回指定TabPage界面
            Form1.InvoCheckPara.OriginTabControlPage = null;                                                //清空原始界面
            InputYzmPage.Parent = null;                                                                     //移除“图片验证”标签
            InvoCheckPage.Parent = null;                                                                    //移除“发票查验”标签
        }
        /// <summary>
        /// 关闭验证码校正窗口
        /// </summary>
        void CloseAuxToolsBtn_Click(object sender, EventArgs e)
        {
            // Runs the undo handler first so ResizePicPb is back at the captcha's size before its
            // image is dropped.
            UndoBtn_Click(null, null);
            AuxToolsGb.Visible = false;
            ResizePicPb.Image = null;
        }
        /// <summary>
        /// 刷新验证码按钮点击事件（携带发票查验参数）
        /// </summary>
        void RefreshChkCodeBtn_Click(object sender, EventArgs e)
        {
            GetInvoCheckCodePic();
        }
        /// <summary>
        /// 导出发票查验结果按钮点击事件
        /// </summary>
        void ExportInvoChkResBtn_Click(object sender, EventArgs e)
        {
            // The file name joins the invoice number shown in the result box with a yyyyMMddHHmmss
            // timestamp. Two exports of the same invoice within one second therefore get the same
            // name.
            string FileName = "发票查验数据导出_发票号码(" + ChkResInvoNoTb.Text + ")_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            ExcelHelp exh = new ExcelHelp();
            // The count of visible columns is passed to the exporter together with a start column
            // of 0.
            int colVisibleCnt = 0;
            string ExcelTitle = "";
            //获取显示的列
            for (int i = 0; i < CheckInvoListDgv.ColumnCount; i++)
            {
                if (CheckInvoListDgv.Columns[i].Visible)
                {
                    colVisibleCnt++;
                }
            }
            // Builds the header text above the sheet from the result text boxes. Buyer and seller
            // details come first, then code, number, date, check code, status, check count and
            // amounts, with line groups separated by CRLF.
            ExcelTitle = "购买方名称：" + ChkResBuyerNameTb.Text +
                    "\r\n购买方税号：" + ChkResBuyerTaxNoTb.Text +
                    "\r\n购买方地址、电话：" + ChkResBuyerAddrNoTb.Text +
                    "\r\n购买方开户行及账号：" + ChkResBuyerBakAcctTb.Text +
                    "\r\n销售方名称：" + ChkResSalerNameTb.Text +
                    "\r\n销售方税号：" + ChkResSalerTaxNoTb.Text +
                    "\r\n销售方地址、电话：" + ChkResSalerAddrTb.Text +
                    "\r\n销售方开户行及账号：" + ChkResSalerBakAccTb.Text +
                    "\r\n发票代码：" + ChkResInvoCodeTb.Text + "                   发票号码：" + ChkResInvoNoTb.Text + "        开票日期：" + ChkResInvoDateTb.Text +
                    "\r\n校验码：" + ChkResInvoChkCodeTb.Text + "        发票状态：" + ChkResIfInvalidTb.Text + "               查验次数：" + ChkResInvoChkCntTb.Text +
                    "\r\n发票金额：" + ChkResInvoAmntTb.Text + "        税额：" + ChkResInvoTaxAmntTb.Text + "        价税合计：" + ChkResInvoTaxAndAmntTb.Text
                    ;
            // The path stays empty unless the sender is the save button. That button exports into
            // the configured result folder.
            string path = "";
            // The handler is shared by buttons and tells them apart by control Name. The sender
            // must therefore be a Button.
            if (((Button)sender).Name == SaveInvoChkResBtn.Name)
            {
                //自动保存excel文件到设置的路径
                path = MainFormOpParaClass.InvoChkResSaveXlsPath;
                // Creates the configured folder if it is missing. If creation throws, the error is
                // shown and the export is skipped entirely.
                if (!Directory.Exists(path))
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("查验结果导出Excel出错！\r\n" + ex);
                        return;                                                                                 //在此直接返回
                    }
                }
            }
            try
            {
                // Writes CheckInvoListDgv to the sheet "销货清单" with the header, left alignment and
                // Arial size 10. The finally block disposes the helper even when the export
                // throws.
                exh.DataGridViewExportExcel(path, FileName, "销货清单", ExcelTitle, 9d, 135f, ExcelHelper.ExcelHelp.CellAligStyle.Left,
                    CheckInvoListDgv, 0, colVisibleCnt, "Arial", 10);
            }
            finally
            {
                exh.Dispose();
                exh=null;
            }
        }

        /// <summary>
        /// TabPage切换事件
        /// </summary>
        void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Acts only while the check page is still attached and SelectedTab is not that page.
            if ((MainTabControl.SelectedTab != InvoCheckPage) && (InvoCheckPage.Parent != null))
            {
                // The saved flag is set to true before asking, so the prompt appears once per
                // result whichever answer is given. A Yes answer runs the save button's handler
                // with null arguments.
                if (fCheckedInvoInfoHasSaved == false)
                {
                    fCheckedInvoInfoHasSaved = true;
                    if (MessageBox.Show("查验的结果未保存！\r\n是否需要保存？", "发票查验提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        SaveInvoChkResBtn_Click(null, null);
                    }
                }
                // The check page is detached whether or not the result was saved.
                InvoCheckPage.Parent = null;
            }
        }
        /// <summary>
        /// “@经办人姓名” + “欢迎您使用发票管理软件！”闪烁提示（因每秒闪烁2次）
        /// </summary>
        void TipsScrollTimer_Tick(object sender, EventArgs e)
        {
            // Both labels move one pixel left per tick, so the scroll speed is set only by the
            // timer interval.
            TipsLabel.Left -= 1;                            //文本向左边移动
            EleBillTipsLab.Left -= 1;

            // Width*5/5 equals Width. Once the label's right edge is left of NoticeTipsPb's X plus
            // the form width, both labels jump back to a third of the form width and take the next
            // color.
            if (TipsLabel.Right < NoticeTipsPb.Location.X + this.Width*5/5)
            {
                TipsLabel.Left = EleBillTipsLab.Left = this.Width / 3;
                TipsLabel.ForeColor =
                    EleBillTipsLab.ForeColor = TipsColorsArr[TipsColorsIndex];           //文字闪烁
                // Wraps to 0 after the last entry, so the labels cycle through TipsColorsArr in
                // order.
                if (++TipsColorsIndex >= TipsColorsArr.Length)
                {
                    TipsColorsIndex = 0;                     //to StartBack
                }
            }
            // The post-increment compares the old value. After a reset to 0, the icons toggle when
            // the old value is 37, which is the 38th tick, so each shown or hidden phase lasts 38
            // ticks.
            if (NoticeTipsPbFlashDelay++ > 36)
            {
                NoticeTipsPbFlashDelay = 0;
                // Each icon is inverted on its own, so the two keep whatever phase relation they
                // started with.
                NoticeTipsPb.Visible = !NoticeTipsPb.Visible;
                EleBillNoticeTipsPb.Visible = !EleBillNoticeTipsPb.Visible;
            }
        }
        /// <summary>
        /// 系统设置二级界面切换触发事件
        /// </summary>
        void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The two checks are independent. On a switch where SelectedTab is neither page, both
            // button44_Click and the expense-person query clear run.
            if (tabControl2.SelectedTab != operInfoManagePage)
            {
                button44_Click(null, null);
            }

            if (tabControl2.SelectedTab != ExpPersonManagePage)
            {
                ClearExpPersonQryBtn_Click(null, null);
            }
        }
        /// <summary>
        /// 鼠标进入选项框事件
        /// </summary>
        void Obj_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the menu tiles. The sender must be a PictureBox whose Parent is a Panel.
            // Every control in that Panel, the picture box included, turns light salmon and bold.
            PictureBox thisObj = (PictureBox)sender;
            base.OnMouseEnter(e);
            thisObj.BackColor = Color.LightSalmon;
            Panel panel = (Panel)thisObj.Parent;
            foreach (Control con in panel.Controls)                                 //修改整个面板的区域控件（无论是属性是label还是picturebox）
            {
                con.ForeColor = Color.LightSalmon;
                // A new Font is built from the old family and size because a Font's style cannot
                // be changed on an existing instance.
                FontFamily font = con.Font.FontFamily;
                float fontSize = con.Font.Size;
                con.Font = new Font(font, fontSize, FontStyle.Bold);                   //文字加粗
            }
        }
        /// <summary>
        /// 鼠标离开选项框事件
        /// </summary>
        void Obj_MouseLeave(object sender, EventArgs e)
        {
            PictureBox thisObj = (PictureBox)sender;
            base.OnLeave(e);
            thisObj.BackColor = Color.White;
            // A disabled picture box marks the selected tile, as set in Obj_MouseClick. For that
            // tile only the back color is reset, and the highlighted text stays.
            if (thisObj.Enabled == true)                                    //当区域被选中时被禁用则不返还样式到初始
            {
                Panel panel = (Panel)thisObj.Parent;
                foreach (Control con in panel.Controls)                                 //修改整个面板的区域控件（无论是属性是label还是picturebox）
                {
                    con.ForeColor = SystemColors.ControlText;
                    FontFamily font = con.Font.FontFamily;
                    float fontSize = con.Font.Size;
                    con.Font = new Font(font, fontSize, FontStyle.Regular);
                }
            }
        }
        /// <summary>
        /// 鼠标点击选项框事件
        /// </summary>
        void Obj_MouseClick(object sender, MouseEventArgs e)
        {
            // Expects three levels: the picture box sits in a group Panel, which sits in the menu
            // Panel. A disabled tile, which is the one already selected, ignores clicks.
            PictureBox thisObj = (PictureBox)sender;
            if (thisObj.Enabled == true)
            {
                Panel groupPanel = (Panel)thisObj.Parent;
                Panel panel = (Panel)groupPanel.Parent;
                // Every other group has all its controls re-enabled and its labels reset to
                // regular. The clicked group gets its label highlighted, and then its picture box
                // is disabled to mark it as selected.
                foreach (Control par in panel.Controls)                                   //修改整个主菜单区域控件启用状态
                {
                    if (par != groupPanel)
                    {
                        foreach (Control control in par.Controls)
                        {
                            control.Enabled = true;
                            if (control.GetType() == typeof(Label))
                            {
                                control.ForeColor = SystemColors.ControlText;
                                FontFamily font = control.Font.FontFamily;
                                float fontSize = control.Font.Size;
                                control.Font = new Font(font, fontSize, FontStyle.Regular);
                            }
                        }
                        // Skips the highlighting below, so only the clicked group's controls are
                        // styled and disabled.
                        continue;
                    }
                    foreach (Control control in groupPanel.Controls)                        //修改整个主菜单区域控件（无论是属性是label还是picturebox）
                    {
                        Console.WriteLine(control.GetType());
                        if (control.GetType() == typeof(Label))
                        {
                            control.ForeColor = Color.LightSalmon;
                            FontFamily font = control.Font.FontFamily;
                            float fontSize = control.Font.Size;
                            control.Font = new Font(font, fontSize, FontStyle.Bold);                   //文字加粗
                            // Stops at the first Label, so a group with several labels highlights
                            // only one of them.
                            break;
                        }
                    }
                    // Disabling the tile also stops Obj_MouseLeave from undoing the highlight
                    // until another tile's click re-enables it.
                    thisObj.Enabled = false;
                }
                panel.Refresh();
            }
        }
        /// <summary>
        /// 发票录入页面按钮点击事件
        /// </summary>
        void InvoInputPagePb_Click(object sender, EventArgs e)
        {
            // Attaching the page makes it a tab of MainTabControl; it is then selected. The other
            // tile handlers below follow the same two steps.
            InvoDatInputPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = InvoDatInputPage;
        }
        /// <summary>
        /// 客票录入页面按钮点击事件
        /// </summary>
        void TicketInputPagePb_Click(object sender, EventArgs e)
        {
            TicketTaxCollectPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = TicketTaxCollectPage;
        }
        /// <summary>
        /// 查询台账界面按钮点击事件
        /// </summary>
        void QryRecPagePb_Click(object sender, EventArgs e)
        {
            // The dialog is kept in the QryRecFrm field and disposed when the modal dialog closes.
            // It is made 20 pixels taller than the main form. The heartbeat handler checks
            // IsDisposed before closing it.
            using (QryRecFrm = new QryRecForm())
            {
                QryRecFrm.Height = this.Height+20;
                QryRecFrm.ShowDialog();
            }
        }
        /// <summary>
        /// 客户端管理界面按钮点击事件
        /// </summary>
        void ClientMgmntPagePb_Click(object sender, EventArgs e)
        {
            ClientConnStatePage.Parent = MainTabControl;
            MainTabControl.SelectedTab = ClientConnStatePage;
        }
        /// <summary>
        /// 注销用户界面按钮点击事件
        /// </summary>
        void LogoutPb_Click(object sender, EventArgs e)
        {
            // Clears the query states and the input page data before removing every tab and
            // reattaching only the login page.
            ClearExpPersonQryBtn_Click(null, null);
            TicketInfoClearBtm_Click(null,null);
            ClearInvoInputPageDat(true);
            ClearEleBillIputDatPageDat(true);
            button44_Click(null, null);
            MainTabControl.TabPages.Clear();
            
            LoginPage.Parent = MainTabControl;
            Thread.Sleep(10);
            InvoInputPersonBtm.Clear();
            TicketInputPersonBtm.Clear();
            label53.Text = string.Empty;
            // Replaces the user info with a fresh object, so later reads see no logged-in user.
            opUserMsg = new opUserMsgClass();
            toolStripStatusLabel3.Text = "未登录";
            LoginBtn.Enabled = true;
            UserPswTb.Enabled = true;
            UserJobNoTb.Enabled = true;

            // Disconnects the client socket, stops the heartbeat so no further ticks run, and
            // turns off the company hint list. Focus ends in the job number box.
            SocketHeper.ClientSocketDisconn();                   //注销用户后与服务断开连接

            LoginPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = LoginPage;

            SocketHeartbeatTmr.Stop();
            SocketHeartbeatTmr.Enabled = false;
            fCanDispCopInfoLv = false;                          //关闭在线提示
            UserJobNoTb.Focus();      
        }
        /// <summary>
        /// 页面选项框鼠标移动到之上事件
        /// </summary>
        void MainTabControl_MouseEnter(object sender, EventArgs e)
        {
            // Tab close buttons are shown only while the mouse is over the tab control.
            MainTabControl.Showclose_button = true;
        }
        /// <summary>
        /// 页面选项框鼠标离开事件
        /// </summary>
        void MainTabControl_MouseLeave(object sender, EventArgs e)
        {
            MainTabControl.Showclose_button = false;
        }
        /// <summary>
        /// 数据库管理界面按钮切换触发事件
        /// </summary>
        void DbMgmtPagePb_Click(object sender, EventArgs e)
        {
            dbMgmtPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = dbMgmtPage;
        }
        /// <summary>
        /// 系统设置界面按钮切换触发事件
        /// </summary>
        void OptSettingPagePb_Click(object sender, EventArgs e)
        {
            MoreSetPage.Parent = MainTabControl;
            MainTabControl.SelectedTab = MoreSetPage;
        }
        /// <summary>
        /// 经办人管理界面切换触发事件
        /// </summary>
        void ExpPersonMgmtPagePb_Click(object sender, EventArgs e)
        {
            ExpPersonManagePage.Parent = MainTabControl;
            MainTabControl.SelectedTab= ExpPersonManagePage;
        }
        /// <summary>
        /// 主窗体界面激活事件
        /// </summary>
        void Form1_Shown(object sender, EventArgs e)
        {
            // The authorization check runs first, so the AuthInfo flags tested at the end of this
            // method reflect it.
            ChkAuthInfo();                      //授权检测
            if (DbType == dbTypeEnum.SQLITE)
            {
                // With SQLite, runs the table script against the config database file before
                // anything reads from it.
                SQLiteUtil.SQLiteHelper.ExcuteDbScript(SQLiteUtil.SQLiteHelper.CfgDbFullName);    //按随软件发布的建表脚本补建配置库中缺少的表
            }

            // The client management tile works only in network server mode. The database state
            // check runs in standalone and server modes, not in client mode.
            if (softWorkMode != softWorkModeEnum.NET_VAR_SERV)
            {
                ClientMgmntPagePanel.Enabled = false;
            }
            if (softWorkMode == softWorkModeEnum.SINGLE_VAR || softWorkMode == softWorkModeEnum.NET_VAR_SERV)
            {
                ChkInvoDbState(false);                              //检测数据库状态
            }

            // Builds the company hint list in code as a details view with one selectable row at a
            // time. It has two columns, company name and tax number, with hidden headers. It is
            // placed on top inside the invoice input box and starts hidden. Double-click picks an
            // item, and leaving the list triggers its Leave handler.
            CopInfoDispLv.BackColor = Color.FloralWhite;
            CopInfoDispLv.GridLines = false;
            CopInfoDispLv.FullRowSelect = true;
            CopInfoDispLv.View = System.Windows.Forms.View.Details;
            CopInfoDispLv.Scrollable = true;
            CopInfoDispLv.MultiSelect = false;
            CopInfoDispLv.Name = "CopInfoDispLv";
            CopInfoDispLv.Size = new System.Drawing.Size(300, 60);             //Height根据Item内容自动调整
                                                                               //只实现MouseDoubleClick就可以，通过当前选中项实现控件内容改变（部分程序需要按SPACE才会响应，本程序采用DoubleCliKc）
            CopInfoDispLv.MouseDoubleClick += new MouseEventHandler(CopInfoDispLv_MouseDoubleClick);
            //鼠标移出自动焦点时消失
            CopInfoDispLv.Leave += new EventHandler(CopInfoDispLv_Leave);
            CopInfoDispLv.KeyPress += new KeyPressEventHandler(CopInfoDispLv_KeyPress);
            InvoInputAreaGb.Controls.Add(CopInfoDispLv);
            CopInfoDispLv.BringToFront();
            CopInfoDispLv.Visible = false;
            //加载列
            CopInfoDispLv.Clear();
            CopInfoDispLv.Items.Clear();
            CopInfoDispLv.Columns.Add("公司名称", 120, HorizontalAlignment.Left);
            CopInfoDispLv.Columns.Add("公司税号", 120, HorizontalAlignment.Left);
            CopInfoDispLv.HeaderStyle = ColumnHeaderStyle.None;

            //初始化发票类型下拉框数据
            InvoTypeCb.Items.Clear();
            // Invoice types are listed in InvoTypeArr order. Ticket types are the keys of
            // TicketTypeDic.
            foreach (var item in InvoTypeArr)
            {
                InvoTypeCb.Items.Add(item);
            }
            //初始化客票类型下拉框数据
            TicketTypeCb.Items.Clear();
            foreach (var key in TicketTypeDic.Keys)
            {
                TicketTypeCb.Items.Add(key);        //key为客票类型名称
            }
            TicketTypeCb.Refresh();

            // The connection-limit file is RSA-decrypted with the private key and is expected to
            // read "id,count". The limit is applied only when the first field equals Form1.keyid
            // and the second parses as an integer. Any exception, such as a missing second field
            // or a failed decryption, is swallowed and MaxWxClientConn keeps its prior value.
            if (File.Exists(WxConnCfgFile))
            {
                try
                {
                    StreamReader sr = new StreamReader(WxConnCfgFile);
                    //解密
                    string WxAvailConnCfgStr= rsaHelper.RSACrypt.decryptData(sr.ReadToEnd().Trim(), Form1.privatekey, "UTF-8");
                    string[] cfgStrPartArr=WxAvailConnCfgStr.Split(',');
                    if (cfgStrPartArr[0].Trim() == Form1.keyid)
                    {
                        int availConnVal = 0;
                        if (int.TryParse(cfgStrPartArr[1], out availConnVal))
                        {
                            // A count of 0 is raised to 1. For example, "id,0" with a matching id
                            // gives a limit of 1, and "id,4" gives 4.
                            MaxWxClientConn = availConnVal == 0 ? 1 : availConnVal;
                        }
                    }
                    sr.Close();
                    sr.Dispose();
                }
                catch
                { }
            }
            //清空错误日志文件
            long fileSize = 0;
            // The log file is emptied once it exceeds 5*1024*1024 = 5,242,880 bytes. A missing
            // file counts as size 0 and is left alone.
            if (File.Exists(ErrLogFile))
            {
                fileSize = new FileInfo(ErrLogFile).Length;
            }
            if (fileSize > 5 * 1024 * 1024)
            {//大于5MB自动清空
                ClearFileContent(ErrLogFile);
            }

            //最大化窗口是否允许
            string boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "FormMaxEn", "").ToLower();
            // The value was lowercased, so "y" or "true" in any case enables maximizing. Anything
            // else, including a missing key read as "", disables it.
            if (boolean_str.Trim().Equals("y") || boolean_str.Trim().Equals("true"))
            {
                Form1.MainFormOpParaClass.fMainFrmMaxEn = true;
                this.MaximizeBox = true;
                this.MaxBtnEnable = true;
            }
            else
            {
                Form1.MainFormOpParaClass.fMainFrmMaxEn = false;
                this.MaximizeBox = false;
                this.MaxBtnEnable = false;
            }
            //登录用户名和密码恢复设置
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "rememberPsw", "");

            if (boolean_str.Length > 0)
            {
                if (boolean_str.Trim().Equals("Y"))
                {
                    checkBox2.Checked = true;
                }
                else
                {
                    checkBox2.Checked = false;
                }
                string userJobNo = SystemConfigHelper.GetConfigData(sysCfgFileName, "loginUserNo", "");
                if (userJobNo.Length > 0)
                {
                    UserJobNoTb.Text = userJobNo;
                    // timer2_Tick is run directly after the job number is restored, except in
                    // network client mode.
                    if (softWorkMode != softWorkModeEnum.NET_VAR_CLIENT)
                    {
                        timer2_Tick(null, null);
                    }
                    //用户密码是否记忆的选项
                    if (checkBox2.Checked == true)
                    {
                        string passWord = SystemConfigHelper.GetConfigData(sysCfgFileName, "loginUserPsw", "");
                        if (passWord.Trim().Length > 0)
                        {
                            General.Utility.EncryptHelper AESHelper = new General.Utility.EncryptHelper();

                            // The stored password is AES-decrypted and filled in only when the
                            // remember box is ticked and the stored value is not blank.
                            UserPswTb.Text = AESHelper.AESDecrypt(passWord, null);
                        }
                    }
                }
            }
            else
            {
                checkBox2.Checked = false;
            }

            //自动保存功能
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "AutoSave", "").ToLower();
            // This and the flags below use the same rule: "y" or "true" in any case enables the
            // flag, and any other value disables it.
            MainFormOpParaClass.fAutoSaveAfterQrInput = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //保存结果提示弹窗
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "NotNotifyAfterSave", "").ToLower();
            MainFormOpParaClass.fSaveInvoNoTip = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //录入凭证号自增
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "VouchersNoAdd", "").ToLower();
            MainFormOpParaClass.fVoucherNoAdd = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //保留上次录入税率
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "KeepLastTaxRate", "").ToLower();
            MainFormOpParaClass.fKeepLastInvoSlv = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //保留上次录入购买方名称
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "KeepLastInvoBuyerName", "").ToLower();
            MainFormOpParaClass.fKeepLastInvoBuyerName = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //保留上次录入凭证号
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "KeepLastVochNo", "").ToLower();
            MainFormOpParaClass.fKeepLastVochNo = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //退出软件时自动备份数据库
            if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)
            {
                // Client mode always disables backup on exit without reading the config.
                MainFormOpParaClass.fEnAutoBackupDbCloseWin = false;    //客户端模式下不支持退出自动备份数据库功能
            }
            else
            {
                boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "AutoBackupDbCloseWin", "").ToLower();
                MainFormOpParaClass.fEnAutoBackupDbCloseWin = (boolean_str.Trim().Equals("y")
                        || boolean_str.Trim().Equals("true")) ? true : false;
            }
            //开票日期跨年提示
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "BillDateNotCurYearChk", "").ToLower();
            MainFormOpParaClass.fBillDateNotCurYearTip = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //开票日期与当前月份跨月提示
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "BillDateDiffCurMouthChk", "").ToLower();
            MainFormOpParaClass.fBillDateNotCurMouthTip = (boolean_str.Trim().Equals("y")
                    || boolean_str.Trim().Equals("true")) ? true : false;
            //开票日期与当前月份间隔日期跨月提示
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "BillDateDiffCurMouthVal", "").ToLower();
            // The day gap defaults to 3 when it is missing or not numeric. TryParse writes 0 into
            // the field when it fails, so the reset to 3 is needed. For example, "7" gives 7 and
            // "x" gives 3.
            if (string.IsNullOrEmpty(boolean_str))
            {
                MainFormOpParaClass.BillDataAndCurMouthDiff = 3;
            }
            else if (int.TryParse(boolean_str, out MainFormOpParaClass.BillDataAndCurMouthDiff) == false)
            {
                MainFormOpParaClass.BillDataAndCurMouthDiff = 3;
            }
            //查验后自动保存查验结果Excel文件开启
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "ChkInvoAutoExpExcel", "").ToLower();
            // Unlike the flags above, only "true" enables auto-export; "y" does not.
            MainFormOpParaClass.fCheckInvoAutoExportXls = (boolean_str.Trim().ToLower().Equals("true")) ? true : false;
            MainFormOpParaClass.InvoChkResSaveXlsPath = SystemConfigHelper.GetConfigData(sysCfgFileName, "InvoChkResExcelSavePath", "");
            //查验开启（扫码枪触发模式）
            if (!MainFormOpParaClass.fAutoSaveAfterQrInput)
            {                       //自动保存开启时屏蔽自动查验功能
                boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "AutoCheck", "").ToLower();
                if (boolean_str.Trim().ToLower().Equals("true"))
                {
                    MainFormOpParaClass.fCheckInvoAfterQrInput = true;
                }
                else
                {
                    MainFormOpParaClass.fCheckInvoAfterQrInput = false;
                }
            }
            //开启名称查验
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "ChkBuyerInfo", "");
            // Only "true" in any case enables buyer name checking.
            MainFormOpParaClass.fChkBuyerMsgEn = boolean_str.Trim().ToLower().Equals("true") ? true : false;

            //发票文件保存路径
            MainFormOpParaClass.InvoFileSavePath = SystemConfigHelper.GetConfigData(sysCfgFileName, "InvoOrgFileSavePath", "");
            //电子客票文件保存路径
            MainFormOpParaClass.EleBillFileSavePath = SystemConfigHelper.GetConfigData(sysCfgFileName, "EbOrgFileSavePath", "");
            //远程保存登录用户名
            MainFormOpParaClass.SharePathLoginUn = SystemConfigHelper.GetConfigData(sysCfgFileName, "FileServUsername", "");
            //远程保存登录密码
            MainFormOpParaClass.SharePathLoginPsw = SystemConfigHelper.GetConfigData(sysCfgFileName, "FileServPsw", "");
            //自动保存PDF文件方式
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "SelSaveMode", "");
            MainFormOpParaClass.RenameInvoFileOpt = SystemConfigHelper.GetConfigData(sysCfgFileName, "RenameInvoFileOpt", "");//对发票重命名的配置显示
            // The rename option is stored encrypted. Its decrypted text goes to
            // RenameInvoFileOptStr, which is left empty when the option is not set.
            if (string.IsNullOrEmpty(MainFormOpParaClass.RenameInvoFileOpt))
            {
                RenameInvoFileOptStr = "";
            }
            else
            {
                General.Utility.EncryptHelper AESHelper = new General.Utility.EncryptHelper();
                RenameInvoFileOptStr = AESHelper.AESDecrypt(MainFormOpParaClass.RenameInvoFileOpt, null);//对发票重命名的配置显示
            }
            // Outside standalone mode, invoice files are always saved remotely. In standalone mode
            // only a SelSaveMode of "1" selects remote saving, and any other value means local
            // saving.
            if (softWorkMode != softWorkModeEnum.SINGLE_VAR)
            {
                MainFormOpParaClass.InvoFileSaveWay = InvoFileSaveWayEnum.REMOTE_SAVE.ToString();
            }
            else
            {
                if (boolean_str.Trim() == "1")
                {
                    MainFormOpParaClass.InvoFileSaveWay = InvoFileSaveWayEnum.REMOTE_SAVE.ToString();
                }
                else
                {
                    MainFormOpParaClass.InvoFileSaveWay = InvoFileSaveWayEnum.LOCAL_SAVE.ToString();
                }
            }
            // Only "true" enables PDF auto-save. The file path buttons on both input pages are
            // visible only when it is enabled.
            MainFormOpParaClass.fAutoSavePdfFile = SystemConfigHelper.GetConfigData(sysCfgFileName, "AutoSaveInvoFile", "")
                    .Trim().ToLower() == "true" ? true : false;
            this.SelInvoFilePathBtn.Visible = this.EleBillSelInvoFilePathBtn.Visible = MainFormOpParaClass.fAutoSavePdfFile;//启用自动保存时，查询文件保存路径按钮才可见
            MainFormOpParaClass.fRenameInvoFile = SystemConfigHelper.GetConfigData(sysCfgFileName, "RenameInvoFile", "")
                .Trim().ToLower() == "true" ? true : false;
            //发票查验地址
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "InvoVeriUrl", "");
            // A non-blank config value replaces InvoVeriUrlStr. Otherwise the existing value
            // stays.
            if (boolean_str.Trim() != "")
            {
                InvoVeriUrlStr = boolean_str.Trim();
            }
            //选择WsIp需要和设置的配置文件中的IP匹配（防止系统配置中的的IP变更导致无法启动websocket服务）
            boolean_str = SystemConfigHelper.GetConfigData(sysCfgFileName, "WsIp", "");
            // The saved WebSocket IP is used only if it matches one of the IPv4 addresses
            // currently in use on this PC, and SelIpIndex becomes its list position. If none
            // matches, SelIpIndex and ConnWxWsIp keep their prior values.
            if (!string.IsNullOrEmpty(boolean_str))
            {
                int index = 0;
                foreach (var tmpIp in CurPcInuseIpv4List)
                {
                    if (tmpIp == boolean_str.Trim())
                    {
                        SelIpIndex = index;
                        ConnWxWsIp = boolean_str.Trim();
                        break;
                    }
                    index++;
                }
            }
            //没有授权密钥的功能处理
            if (Form1.AuthInfo.fKeyValid == false && Form1.AuthInfo.fOnTrial == false && softWorkMode != softWorkModeEnum.NET_VAR_CLIENT)
            {
                //初始界面禁用扫码和保存图片按键
                RdPdfInvoBtn.Enabled = false;
                StartScanQrCode.Enabled = false;
                SaveInvoInfoBtn.Enabled = false;
                groupBox7.Enabled = false;
                InvoInputAreaGb.Enabled = false;
                SelTicketInputBtnPanel.Enabled = false;
                SelInvoInputBtnPanel.Enabled = false;
                EleBillIputPagePanel.Enabled = false;
                OptSettingPanel.Enabled = false;
            }
            UserJobNoTb.Focus();
        }
       void SocketHeartbeatTmr_Tick(object sender, EventArgs e)
        {
            // In server mode, the expiry date is checked on every tick, and dead clients are
            // removed on every tick whether or not the date has passed.
            if (softWorkMode == softWorkModeEnum.NET_VAR_SERV)      //网络模式服务端
            {
                Console.WriteLine("服务器检测客户端状态");
                //校检是否过期
                if (System.DateTime.Now > SofeEndDate)
                {
                    // Logout needs seven expired ticks in a row. The counter goes 0 to 6 over the
                    // first six ticks, and the seventh sees 6 > 5. Server authorization is then
                    // cleared, the user is logged out and a message is shown.
                    if (CheckDateOverCnt > 5)
                    {
                        CheckDateOverCnt = 0;
                        SocketHeper.fServAuthValid = false;
                        //注销时会中断所有客户端连接
                        LogoutPb_Click(null, null);
                        MessageBox.Show("软件使用时间已过期，请联系软件服务人员授权！");
                    }
                    else//防止窗口在动态加载时误判过期
                    {
                        CheckDateOverCnt++;
                    }
                }
                else
                {
                    // Any tick before the end date resets the counter, so the expired ticks must
                    // be consecutive.
                    CheckDateOverCnt = 0;
                }
                SocketHeper.SocketServRemoveDeadClient();                           //删除失效连接
            }
            else if (softWorkMode == softWorkModeEnum.NET_VAR_CLIENT)   //网络模式客户端
            {
                Console.WriteLine("客户端发送心跳包");
                try
                {
                    // In client mode, each tick sends "fyb" RSA-encrypted with the public key. It
                    // then splits ClientRecvMsg on commas, and a third field of "Y" (trimmed, any
                    // case) means the server is authorized. With fewer than three fields,
                    // fServAuthOk is left unchanged.
                    SocketHeper.ClientSendMsg(rsaHelper.RSACrypt.encryptData("fyb",Form1.publickey, "UTF-8"));          //加密
                    string[] fStrPart = SocketHeper.ClientRecvMsg.Split(',');
                    if (fStrPart.Length >= 3)
                    {
                        if (fStrPart[2].Trim().ToUpper() == "Y")
                        {
                            fServAuthOk = true;
                        }
                        else
                        {
                            fServAuthOk = false;
                        }
                        // When the server is not authorized, the user is warned, the socket is
                        // disconnected and the user is logged out.
                        if (!fServAuthOk)
                        {
                            MessageBox.Show("服务器电脑授权已过期！\r\n请联系软件服务人员授权！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SocketHeper.ClientSocketDisconn();
                            LogoutPb_Click(null, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in sending or parsing stops the timer and logs out. Each open
                    // child form is then closed inside its own try, so a failing close does not
                    // prevent the others, and a warning follows.
                    Console.WriteLine(ex.Message);
                    SocketHeartbeatTmr.Stop();
                    LogoutPb_Click(null, null);
                    //关闭当前打开的窗体
                    if (EleBillDetailForm != null && !EleBillDetailForm.IsDisposed)
                    {
                        try
                        {
                            EleBillDetailForm.Close();
                        }
                        catch (Exception closeFormEx)
                        {
                            Console.WriteLine("Form1.EleBillDetailForm 窗体关闭出错：" + closeFormEx.Message);
                        }
                    }
                    if (detailForm != null && !detailForm.IsDisposed)
                    {
                        try
                        {
                            detailForm.Close();
                        }
                        catch (Exception closeFormEx)
                        {
                            Console.WriteLine("Form1.detailForm 窗体关闭出错：" + closeFormEx.Message);
                        }
                    }
                    if (QryRecFrm != null && !QryRecFrm.IsDisposed)
                    {
                        try
                        {
                            QryRecFrm.Close();
                        }
                        catch (Exception closeFormEx)
                        {
                            Console.WriteLine("QryRecFrm窗体关闭出错：" + closeFormEx.Message);
                        }
                    }
                    if (WbCheckInvoForm != null && !WbCheckInvoForm.IsDisposed)
                    {
                        try
                        {
                            WbCheckInvoForm.Close();
                        }
                        catch (Exception closeFormEx)
                        {
                            Console.WriteLine("WbCheckInvoForm 窗体关闭出错：" + closeFormEx.Message);
                        }
                    }
                    MessageBox.Show("与服务器通信出错！\r\n请检查服务器端软件是否正常运行！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// 选择单机版运行模式点击事件
        /// </summary>
        void SelSingleVer_MouseClick(object sender, MouseEventArgs e)
        {
            // Standalone mode disables the network settings and enables database type selection.
            // The port settings are enabled only for the MiniSql option and disabled for SQLite.
            // If neither option is checked, the port group keeps its current state.
            ServOrClientSelGb.Enabled = false;
            IpAndPortSetGb.Enabled = false;
            SelMorePcRunModeTips.Visible = false;
            CheckSocketConnModeSetBtn.Enabled = false;
            DbTypeSelGb.Enabled = true;
            if (SelMIniSqlRb.Checked)
            {
                DbPortSetGb.Enabled = true;
            }
            else if (SelSQLiteRb.Checked)
            {
                DbPortSetGb.Enabled = false;
            }
        }
    }
}
