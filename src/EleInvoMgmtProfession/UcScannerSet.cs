/*
 * A settings panel that a host Form embeds to choose between a USB and a serial scanner and to set
 * what happens after a code is scanned. On Load it copies the current values from
 * GlobalVars.MfrmOpPara into the controls. SubmitBtn_Click writes back only the values that
 * changed, to both GlobalVars and the config file. The serial path has its own order of steps:
 * InitComScanner fills the parameter lists and shows a calibration QR code. BtnOpenComPort_Click
 * opens TempComPort and attaches ComDataReceived, which sets fRs232ConnOk when the scanned text
 * contains the QR payload. Changing any parameter clears both flags, so that order has to be
 * followed again.
 */
using Com.Vars;
using MessageBoxExHelper;
using System;
using System.Linq;
using System.Windows.Forms;
using Utils;
using XmlOp = Com.XmlOp;

namespace EleInvoMgmtProfession
{
    public partial class UcScannerSet : UserControl
    {
        /// <summary>
        /// Set in Load from Parent. It owns every message box and is the form that the return and
        /// submit buttons close. It stays null until Load has run.
        /// </summary>
        Form ParentFrm = null;
        /// <summary>
        /// False unless SubmitBtn_Click has finished writing every changed setting; it is set just
        /// before the parent form is closed.
        /// </summary>
        public bool IsSubmit = false;
        /// <summary>
        /// Port used only to check and calibrate the scanner. It is created on demand by
        /// InitComScanner or BtnOpenComPort_Click, and is closed on submit or when the control
        /// loses its parent.
        /// </summary>
        private System.IO.Ports.SerialPort TempComPort = null;
        /// <summary>
        /// Payload encoded in the calibration QR code. Text received on TempComPort must contain it
        /// for calibration to succeed.
        /// </summary>
        private string chkQrcodeInfo = "";

        /// <summary>
        /// True after BtnOpenComPort_Click opened the port with the current parameters. Any combo
        /// box change clears it.
        /// </summary>
        private bool fHasChkRs232Conn = false;
        /// <summary>
        /// True once scanned data matched chkQrcodeInfo. It is set on the serial port's event
        /// thread and read by SubmitBtn_Click.
        /// </summary>
        private bool fRs232ConnOk = false;

        /// <summary>
        /// Builds only the layout; settings are read in UcCommSet_Load once the control has a
        /// parent.
        /// </summary>
        public UcScannerSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes without saving, so IsSubmit stays false. The empty catch also absorbs the null
        /// reference that occurs if Load has not yet set ParentFrm.
        /// </summary>
        private void RetBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ParentFrm.Close();
            }
            catch { }
        }

        private void UcCommSet_Load(object sender, EventArgs e)
        {
            // The direct cast throws if the parent is a container other than a Form; a null parent
            // leaves ParentFrm null.
            ParentFrm = (this.Parent == null) ? null : (Form)this.Parent;//UC必须添加容器中才能生效
            // Passing true forces the serial lists to be refilled with the saved values selected.
            // If no serial port exists, InitComScanner falls back to the USB view by itself.
            if (GlobalVars.MfrmOpPara.scannerType == GlobalVars.ScannerTypeEnum.COM)
            {
                InitComScanner(true);
            }
            else
            {
                // Chained assignment: false goes into both Checked and Enabled, and the next line
                // does the same with true.
                this.GbRs232ScannerSet.Enabled = this.rbRs232Scanner.Checked = false;
                this.GbUsbScannerModeSet.Enabled = this.rbUsbBrScanner.Checked = true;
            }

            this.CheckInvoAfterQrInputCb.Checked = GlobalVars.MfrmOpPara.fCheckInvoAfterQrInput;
            this.AutoSaveAfterQrInputCb.Checked = GlobalVars.MfrmOpPara.fAutoSaveAfterQrInput;

            // The bounds are strict, so only values strictly between 50 and 350 are copied.
            // Example: a stored 120 is shown, but 50, 350 or 400 leave the designer default of
            // 100.
            if (WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval > this.ScannerDelaysetNud.Minimum && WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval < this.ScannerDelaysetNud.Maximum)
            {
                this.ScannerDelaysetNud.Value = WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval;
            }

            // Mode 1 maps to the manual checkbox (SelScannerMode2Cb); every other stored value
            // shows automatic mode.
            if (GlobalVars.MfrmOpPara.UsbScannerScanMode == 1)
            {
                this.SelScannerMode2Cb.Checked = true;
                this.SelScannerMode1Cb.Checked = false;
            }
            else
            {
                this.SelScannerMode2Cb.Checked = false;
                this.SelScannerMode1Cb.Checked = true;
            }
            // The correction-value group only applies to automatic mode, so it is enabled only
            // when that box is checked.
            this.SelScannerModeSetGb.Enabled = this.SelScannerMode1Cb.Checked;
        }

        private void SubmitBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.rbRs232Scanner.Checked)
                {
                    //验证是否选择完整
                    foreach (Control con in this.GbRs232ScannerSet.Controls)
                    {
                        // An exact type match, so only plain ComboBox children are checked. The
                        // loop stops at the first empty selection and drops its list open to point
                        // the user at it.
                        if (con.GetType() == typeof(ComboBox))
                        {
                            ComboBox cb = con as ComboBox;
                            if (cb.SelectedItem == null || string.IsNullOrEmpty(cb.SelectedItem.ToString()))
                            {
                                MessageBoxEx.Show(ParentFrm, "当前选择连接的是串口扫码枪，串口部分参数未正确设定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                cb.DroppedDown = true;
                                return;
                            }
                        }
                    }

                    //校验串口参数的选择
                    if (GlobalVars.MfrmOpPara.comScannerPara.PortName != this.CbComPortNo.SelectedItem.ToString() ||
                        GlobalVars.MfrmOpPara.comScannerPara.PortBandRate != this.CbBandRate.SelectedItem.ToString() ||
                        GlobalVars.MfrmOpPara.comScannerPara.PortDataBits != this.CbDataBits.SelectedItem.ToString() ||
                        GlobalVars.MfrmOpPara.comScannerPara.PortStopBits != this.CbStopBits.SelectedItem.ToString() ||
                        GlobalVars.MfrmOpPara.comScannerPara.PortParity != this.CbParityBits.SelectedItem.ToString())
                    {
                        // This block runs only when at least one of the five serial values differs
                        // from the saved one; unchanged values skip the check and calibration. An
                        // unchecked port blocks saving outright.
                        if (!this.fHasChkRs232Conn)
                        {
                            MessageBoxEx.Show(ParentFrm, "当前选择连接的是串口扫码枪，请点击“检查串口”按钮检查当前的串口号是否可用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (!this.fRs232ConnOk && MessageBoxEx.Show(ParentFrm, "当前选择连接的是串口扫码枪，未对扫码枪的连接进行校准！\r\n是否执行校准？", "提示",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, new[] { "执行校准", "暂不校准" }) == DialogResult.Yes)
                        {
                            // Choosing to calibrate leaves the dialog open so the QR code can be
                            // scanned. The second button, or an already successful calibration,
                            // falls through to saving.
                            return;
                        }
                        else
                        {
                            // Each changed value is stored in memory first and then written under
                            // its own key, AES-encrypted. If a write throws partway, earlier keys
                            // stay saved and the catch below keeps the dialog open.
                            General.Utility.EncryptHelper en = new General.Utility.EncryptHelper();
                            if (GlobalVars.MfrmOpPara.scannerType != GlobalVars.ScannerTypeEnum.COM)
                            {
                                GlobalVars.MfrmOpPara.scannerType = GlobalVars.ScannerTypeEnum.COM;
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ScannerType", en.AESEncrypt(GlobalVars.MfrmOpPara.scannerType.ToString()));
                            }
                            if (GlobalVars.MfrmOpPara.comScannerPara.PortName != this.CbComPortNo.SelectedItem.ToString())
                            {
                                GlobalVars.MfrmOpPara.comScannerPara.PortName = this.CbComPortNo.SelectedItem.ToString();
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ComName", en.AESEncrypt(GlobalVars.MfrmOpPara.comScannerPara.PortName));
                            }
                            if (GlobalVars.MfrmOpPara.comScannerPara.PortBandRate != this.CbBandRate.SelectedItem.ToString())
                            {
                                GlobalVars.MfrmOpPara.comScannerPara.PortBandRate = this.CbBandRate.SelectedItem.ToString();
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "BandRate", en.AESEncrypt(GlobalVars.MfrmOpPara.comScannerPara.PortBandRate));
                            }
                            if (GlobalVars.MfrmOpPara.comScannerPara.PortDataBits != this.CbDataBits.SelectedItem.ToString())
                            {
                                GlobalVars.MfrmOpPara.comScannerPara.PortDataBits = this.CbDataBits.SelectedItem.ToString();
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "DataBits", en.AESEncrypt(GlobalVars.MfrmOpPara.comScannerPara.PortDataBits));
                            }
                            if (GlobalVars.MfrmOpPara.comScannerPara.PortStopBits != this.CbStopBits.SelectedItem.ToString())
                            {
                                GlobalVars.MfrmOpPara.comScannerPara.PortStopBits = this.CbStopBits.SelectedItem.ToString();
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "StopBits", en.AESEncrypt(GlobalVars.MfrmOpPara.comScannerPara.PortStopBits));
                            }
                            if (GlobalVars.MfrmOpPara.comScannerPara.PortParity != this.CbParityBits.SelectedItem.ToString())
                            {
                                GlobalVars.MfrmOpPara.comScannerPara.PortParity = this.CbParityBits.SelectedItem.ToString();
                                XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "Parity", en.AESEncrypt(GlobalVars.MfrmOpPara.comScannerPara.PortParity));
                            }
                        }
                    }
                    else if (GlobalVars.MfrmOpPara.scannerType != GlobalVars.ScannerTypeEnum.COM)
                    {
                        // Parameters match the saved ones but the stored type was USB, so only the
                        // type is switched and written.
                        General.Utility.EncryptHelper en = new General.Utility.EncryptHelper();
                        GlobalVars.MfrmOpPara.scannerType = GlobalVars.ScannerTypeEnum.COM;
                        XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ScannerType", en.AESEncrypt(GlobalVars.MfrmOpPara.scannerType.ToString()));
                    }
                }
                else
                {
                    // USB branch. Unlike the serial values, the scan mode and the delay are
                    // written as plain text.
                    General.Utility.EncryptHelper en = new General.Utility.EncryptHelper();
                    if (GlobalVars.MfrmOpPara.scannerType != GlobalVars.ScannerTypeEnum.USB)
                    {
                        GlobalVars.MfrmOpPara.scannerType = GlobalVars.ScannerTypeEnum.USB;
                        XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ScannerType", en.AESEncrypt(GlobalVars.MfrmOpPara.scannerType.ToString()));
                    }

                    // SelScannerMode2Cb maps to 1 and anything else to 0, so if both boxes are
                    // unchecked, 0 is saved.
                    int selTempScannerScanMode = 0;
                    if (this.SelScannerMode2Cb.Checked)
                        selTempScannerScanMode = 1;
                    else
                        selTempScannerScanMode = 0;
                    if (GlobalVars.MfrmOpPara.UsbScannerScanMode != selTempScannerScanMode)
                    {
                        GlobalVars.MfrmOpPara.UsbScannerScanMode = selTempScannerScanMode;
                        XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "UsbScannerScanMode", GlobalVars.MfrmOpPara.UsbScannerScanMode.ToString());
                    }

                    // The stored interval is compared with the decimal value and written back as
                    // an int; the control's range of 50 to 350 bounds what can be saved.
                    if (WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval != this.ScannerDelaysetNud.Value)
                    {
                        WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval = (int)this.ScannerDelaysetNud.Value;
                        XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "ScannerDlyset", WinForm_Scaner.ScanerHook.ScanerCodes.DetectInterval.ToString());
                    }

                    // Shown after saving whenever automatic mode is selected, as a reminder about
                    // the input method.
                    if (this.SelScannerMode1Cb.Checked)
                    {
                        MessageBoxEx.Show(ParentFrm, "使用扫描枪录入自动模式时，请在扫码过程中将输入法切换为英文输入状态，为避免数据冲突不推荐使用搜狗输入法！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Both after-scan options are saved for either scanner type. bool.ToString writes
                // "True" or "False".
                if (this.CheckInvoAfterQrInputCb.Checked != GlobalVars.MfrmOpPara.fCheckInvoAfterQrInput)
                {
                    GlobalVars.MfrmOpPara.fCheckInvoAfterQrInput = this.CheckInvoAfterQrInputCb.Checked;
                    XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "AutoCheck", this.CheckInvoAfterQrInputCb.Checked.ToString());
                }
                if (this.AutoSaveAfterQrInputCb.Checked != GlobalVars.MfrmOpPara.fAutoSaveAfterQrInput)
                {
                    GlobalVars.MfrmOpPara.fAutoSaveAfterQrInput = this.AutoSaveAfterQrInputCb.Checked;
                    XmlOp.SystemConfigHelper.WriteConfigData(GlobalVars.sysCfgFileName, "AutoSave", this.AutoSaveAfterQrInputCb.Checked.ToString());
                }

                // The handler is detached before closing, so a late scan raises no calibration
                // message after the dialog has closed.
                if (this.TempComPort != null)
                {
                    this.TempComPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(ComDataReceived);
                    string message = "";
                    SerialPortUtil.ClosePort(ref this.TempComPort, ref message);
                    System.Console.WriteLine(message);
                }

                // Reached only when nothing above returned early or threw.
                this.IsSubmit = true;
                ParentFrm.Close();
            }
            catch (Exception ex)
            {
                // Any failure keeps the dialog open with IsSubmit still false.
                MessageBoxEx.Show(ParentFrm, "参数保存出错！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Click runs after the checkbox has toggled itself, so the two boxes act as a pair.
        /// Unchecking an already checked box leaves both unchecked and disables the parameter
        /// group.
        /// </summary>
        private void SelScannerMode1Cb_Click(object sender, EventArgs e)
        {
            if (this.SelScannerMode2Cb.Checked)
            {
                this.SelScannerMode2Cb.Checked = false;
                MessageBoxEx.Show(ParentFrm, "切换扫码枪录入模式后请在发票或电子票据录入界面重新打开录入功能！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.SelScannerModeSetGb.Enabled = this.SelScannerMode1Cb.Checked;
        }

        /// <summary>
        /// Mirror of SelScannerMode1Cb_Click; the parameter group follows only the automatic box.
        /// </summary>
        private void SelScannerMode2Cb_Click(object sender, EventArgs e)
        {
            if (this.SelScannerMode1Cb.Checked)
            {
                this.SelScannerMode1Cb.Checked = false;
                MessageBoxEx.Show(ParentFrm, "切换扫码枪录入模式后请在发票或电子票据录入界面重新打开录入功能！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.SelScannerModeSetGb.Enabled = this.SelScannerMode1Cb.Checked;
        }

        /// <summary>
        /// Auto-save and auto-check exclude each other: checking auto-save clears auto-check.
        /// </summary>
        private void AutoSaveAfterQrInputCb_Click(object sender, EventArgs e)
        {
            if (this.AutoSaveAfterQrInputCb.Checked)
            {
                this.CheckInvoAfterQrInputCb.Checked = false;
            }
        }

        /// <summary>
        /// Clicking auto-check in either direction clears auto-save. If auto-check was already
        /// checked, auto-save was already false, so only the checking click changes anything.
        /// </summary>
        private void CheckInvoAfterQrInputCb_Click(object sender, EventArgs e)
        {
            if (this.AutoSaveAfterQrInputCb.Checked)
            {
                this.AutoSaveAfterQrInputCb.Checked = false;
            }
        }

        /// <summary>
        /// Not forced, so lists the user already filled keep their selections; only the port list
        /// and the QR code are rebuilt.
        /// </summary>
        private void rbRs232Scanner_Click(object sender, EventArgs e)
        {
            InitComScanner();
        }

        /// <summary>
        /// With fInitOnShow false, the four fixed lists are rebuilt only while the baud or data
        /// bits list is empty. A forced call discards the user's picks and reselects the saved
        /// ones.
        /// </summary>
        private void InitComScanner(bool fInitOnShow = false)
        {
            //初始化控件
            if (fInitOnShow || CbBandRate.Items.Count == 0 || CbDataBits.Items.Count == 0)
            {
                //波特率
                this.CbBandRate.Items.Clear();
                // Items are strings, so a saved value is selected only if it matches an entry
                // exactly, such as "9600". Otherwise index 9, "115200", is used.
                this.CbBandRate.Items.AddRange(new object[] { "110", "300", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" });
                if (!string.IsNullOrEmpty(GlobalVars.MfrmOpPara.comScannerPara.PortBandRate) && CbBandRate.Items.Contains(GlobalVars.MfrmOpPara.comScannerPara.PortBandRate))
                    this.CbBandRate.SelectedItem = GlobalVars.MfrmOpPara.comScannerPara.PortBandRate;//默认值
                else
                    this.CbBandRate.SelectedIndex = 9;//默认值

                //数据位:
                this.CbDataBits.Items.Clear();
                // Fallback index 3 selects "8"; for stop bits and parity below, index 0 selects
                // the first entry.
                this.CbDataBits.Items.AddRange(new object[] { "5", "6", "7", "8" });
                if (!string.IsNullOrEmpty(GlobalVars.MfrmOpPara.comScannerPara.PortDataBits) && CbDataBits.Items.Contains(GlobalVars.MfrmOpPara.comScannerPara.PortDataBits))
                    this.CbDataBits.SelectedItem = GlobalVars.MfrmOpPara.comScannerPara.PortDataBits;//默认值
                else
                    this.CbDataBits.SelectedIndex = 3;//默认值

                //停止位
                this.CbStopBits.Items.Clear();
                this.CbStopBits.Items.AddRange(new object[] { "1", "1.5", "2" });
                if (!string.IsNullOrEmpty(GlobalVars.MfrmOpPara.comScannerPara.PortStopBits) && CbStopBits.Items.Contains(GlobalVars.MfrmOpPara.comScannerPara.PortStopBits))
                    this.CbStopBits.SelectedItem = GlobalVars.MfrmOpPara.comScannerPara.PortStopBits;//默认值
                else
                    this.CbStopBits.SelectedIndex = 0;//默认值

                //校验位
                this.CbParityBits.Items.Clear();
                this.CbParityBits.Items.AddRange(new object[] { "无", "奇校验", "偶校验" });
                if (!string.IsNullOrEmpty(GlobalVars.MfrmOpPara.comScannerPara.PortParity) && CbParityBits.Items.Contains(GlobalVars.MfrmOpPara.comScannerPara.PortParity))
                    this.CbParityBits.SelectedItem = GlobalVars.MfrmOpPara.comScannerPara.PortParity;//默认值
                else
                    this.CbParityBits.SelectedIndex = 0;//默认值
            }

            // The port object is created here but not opened; opening happens only in
            // BtnOpenComPort_Click.
            if (this.TempComPort == null)
                this.TempComPort = new System.IO.Ports.SerialPort();
            // The list is refreshed on every call. The saved name is selected only if it is still
            // present; otherwise nothing is selected, and Submit's empty-selection check catches
            // that.
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            if (portNames != null && portNames.Length > 0)
            {
                this.CbComPortNo.Items.Clear();
                this.CbComPortNo.Items.AddRange(portNames);
                if (portNames.Contains(GlobalVars.MfrmOpPara.comScannerPara.PortName))
                    this.CbComPortNo.SelectedItem = GlobalVars.MfrmOpPara.comScannerPara.PortName;

                // The view switches to serial only when at least one port exists.
                this.GbRs232ScannerSet.Enabled = this.rbRs232Scanner.Checked = true;
                this.GbUsbScannerModeSet.Enabled = this.rbUsbBrScanner.Checked = false;

                //初始化校准二维码
                PbChkQrCode.Visible = true;
                General.Utility.EncryptHelper en = new General.Utility.EncryptHelper();
                // The payload is the current time to the second, AES-encrypted, so each call makes
                // a new code. Only text from the code currently shown will match.
                chkQrcodeInfo = en.AESEncrypt(DateTime.Now.ToString("yyyyMMddHHmmss"));
                this.PbChkQrCode.Image = DemoQrCode.BarcodeHelper.Generate1(chkQrcodeInfo, PbChkQrCode.Width, PbChkQrCode.Height);
                System.Console.WriteLine(chkQrcodeInfo);
            }
            else
            {
                // With no ports, the user is warned and the view reverts to USB, although
                // TempComPort has still been created.
                MessageBoxEx.Show(ParentFrm, "串口扫码枪开启失败！\r\n未检测到有效的串口设备\r\n请确认是否正确插入串口扫码枪并正确设定扫码枪的连接参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.GbRs232ScannerSet.Enabled = this.rbRs232Scanner.Checked = false;
                this.GbUsbScannerModeSet.Enabled = this.rbUsbBrScanner.Checked = true;
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread. The 300 ms sleep lets the rest of a
        /// scan arrive, so it is read in one piece; data arriving slower is split into separate
        /// events, each compared on its own.
        /// </summary>
        private void ComDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            System.Threading.Thread.Sleep(300);
            try
            {
                // Reads everything buffered so far and decodes it with the system default
                // encoding. Contains tolerates extra bytes such as line endings around the
                // payload.
                byte[] ReceivedData = new byte[this.TempComPort.BytesToRead];
                this.TempComPort.Read(ReceivedData, 0, ReceivedData.Length);
                System.Console.WriteLine(System.Text.Encoding.Default.GetString(ReceivedData));
                if (System.Text.Encoding.Default.GetString(ReceivedData).Contains(this.chkQrcodeInfo))
                {
                    // A failed match later does not clear this flag; only a combo box change does.
                    this.fRs232ConnOk = true;
                    if (ParentFrm != null)
                    {
                        // BeginInvoke moves the message box to the UI thread without blocking the
                        // serial thread.
                        this.ParentFrm.BeginInvoke(new Action(() =>
                        {
                            MessageBoxEx.Show(ParentFrm, "扫码枪校准成功，请单击确定按钮保存当前设定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }));
                    }
                    else
                    {
                        // Without a parent form, the message box is shown directly from the serial
                        // thread.
                        MessageBoxEx.Show(null, "扫码枪校准成功，请单击确定按钮保存当前设定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if (ParentFrm != null)
                    {
                        this.ParentFrm.BeginInvoke(new Action(() =>
                        {
                            MessageBoxEx.Show(ParentFrm, "扫码枪校准失败！\r\n请重新扫描右侧二维码进行校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }));
                    }
                    else
                    {
                        MessageBoxEx.Show(null, "扫码枪校准失败！\r\n请重新扫描右侧二维码进行校准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Read or decode errors are reported the same way, through the parent form when
                // there is one.
                if (ParentFrm != null)
                {
                    this.ParentFrm.BeginInvoke(new Action(() =>
                    {
                        MessageBoxEx.Show(ParentFrm, "接收扫码枪数据出错！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                else
                {
                    MessageBoxEx.Show(null, "接收扫码枪数据出错！\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Only switches the enabled groups and hides the QR code. An open TempComPort stays open
        /// until submit or removal from the parent.
        /// </summary>
        private void rbUsbBrScanner_Click(object sender, EventArgs e)
        {
            this.GbRs232ScannerSet.Enabled = false;
            this.GbUsbScannerModeSet.Enabled = true;
            PbChkQrCode.Visible = false;
        }

        /// <summary>
        /// Opens the chosen port with the selected parameters to prove it is usable, then leaves it
        /// open so ComDataReceived can receive the calibration scan.
        /// </summary>
        private void BtnOpenComPort_Click(object sender, EventArgs e)
        {
            string errorMessage = "";
            if (this.CbComPortNo.SelectedItem == null)
            {
                MessageBoxEx.Show(ParentFrm, "请选择串口号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.CbComPortNo.DroppedDown = true;
                return;
            }
            // If the shared scanner port in GlobalVars is already open on the same name, it is
            // closed first so the port can be opened again here.
            if (GlobalVars.MfrmOpPara.comScannerPara.ComPort != null && GlobalVars.MfrmOpPara.comScannerPara.ComPort.PortName == this.CbComPortNo.SelectedItem.ToString() && GlobalVars.MfrmOpPara.comScannerPara.ComPort.IsOpen)
            {
                if (!SerialPortUtil.ClosePort(ref GlobalVars.MfrmOpPara.comScannerPara.ComPort, ref errorMessage))
                {
                    MessageBoxEx.Show(ParentFrm, string.Format("操作失败！\r\n当前选择的串口号【{0}】已处于打开状态，在关闭时出现错误！\r\n错误信息：{1}", this.CbComPortNo.SelectedItem.ToString(), errorMessage), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (this.TempComPort == null)
                this.TempComPort = new System.IO.Ports.SerialPort();

            // An open temporary port is closed before reopening, so new parameters take effect.
            if (this.TempComPort.IsOpen && !SerialPortUtil.ClosePort(ref TempComPort, ref errorMessage))
            {
                MessageBoxEx.Show(ParentFrm, "检查出错！\r\n" + errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The five selected strings are passed as they are shown.
            if (SerialPortUtil.OpenPort(ref this.TempComPort, ref errorMessage, this.CbComPortNo.SelectedItem.ToString(), this.CbBandRate.SelectedItem.ToString(), this.CbParityBits.SelectedItem.ToString(), this.CbDataBits.SelectedItem.ToString(), this.CbStopBits.SelectedItem.ToString()))
            {
                // Marks the port as checked; calibration is still pending until ComDataReceived
                // sets fRs232ConnOk.
                fHasChkRs232Conn = true;
                // Removing before adding keeps exactly one handler attached across repeated
                // checks; removing a handler that is not attached does nothing.
                this.TempComPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(ComDataReceived);
                this.TempComPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(ComDataReceived);

                MessageBoxEx.Show(ParentFrm, "此串口号可以使用！\r\n请使用扫码枪扫描右侧二维码校准！\r\n如果无法成功校准，请更换切换其他串口号后再尝试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBoxEx.Show(ParentFrm, "操作失败！\r\n" + errorMessage + "\r\n请确认是否正确插入串口扫码枪！\r\n如已正确插入串口扫码枪，请尝试切换其他串口号后再尝试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A null parent means the control was removed from its container, so the temporary port is
        /// closed. Errors are only written to the console.
        /// </summary>
        private void UcScannerSet_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                if (TempComPort != null)
                {
                    string message = "";
                    if (!SerialPortUtil.ClosePort(ref this.TempComPort, ref message))
                    {
                        System.Console.WriteLine(message);
                    }
                }
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user changes, not for the SelectedItem
        /// assignments in InitComScanner. A new choice makes any earlier check and calibration
        /// invalid.
        /// </summary>
        private void CbComPortNo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fHasChkRs232Conn = false;
            fRs232ConnOk = false;
        }
        /// <summary>
        /// Same reset for the baud rate.
        /// </summary>
        private void CbBandRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fHasChkRs232Conn = false;
            fRs232ConnOk = false;
        }

        /// <summary>
        /// Same reset for the data bits.
        /// </summary>
        private void CbDataBits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fHasChkRs232Conn = false;
            fRs232ConnOk = false;
        }

        /// <summary>
        /// Same reset for the stop bits.
        /// </summary>
        private void CbStopBits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fHasChkRs232Conn = false;
            fRs232ConnOk = false;
        }

        /// <summary>
        /// Same reset for the parity, completing the five parameters checked in SubmitBtn_Click.
        /// </summary>
        private void CbParityBits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fHasChkRs232Conn = false;
            fRs232ConnOk = false;
        }
    }
}
