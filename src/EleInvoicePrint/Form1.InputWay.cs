/*
 * Switches the invoice and electronic-bill input pages between manual entry, WeChat scanning over
 * a WebSocket link, hardware code scanning and reading PDF/OFD files, driven by timer1 as a
 * one-shot callback that reads the shared InputInvoInfoWay. Each switch clears the typed fields,
 * resets the way-selector icons, then enables only the chosen way's controls on both pages and
 * saves its number under the "FucSel" config key. Blockchain invoices are resolved online from
 * their QR link into a BcInvoVeriRetValClass, with UnixTimeToDateTime converting the returned
 * timestamp. The clear and save buttons and the form-closed handler complete the page's actions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using FormExHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using WsServQrCodeHelper;
using Com.XmlOp;

namespace EleInvoicePrint
{
	public partial class Form1 : FormEx
	{
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Stopped first so a mode switch runs once per Start, even if the work below takes a
			// while or shows a dialog.
			timer1.Stop();
			timer1.Enabled = false;
			if (fGameOver)
			{
				return;
			}
			// Discards any earlier verification result so it cannot carry over to the next invoice
			// entered in the new mode.
			ClearInvoVeriResBak();
			foreach (KeyValuePair<InputInvoInfoWayEnum, string> item in InputInvoInfoWayDic)
			{
				if (item.Key == InputInvoInfoWay)
				{
					InputInvoInfoWayStr = item.Value;
					break;
				}
			}
			SelInvoFilePathBtn.Enabled = true;
			// Leaving WeChat mode tears down the WebSocket server and its session list; errors
			// during shutdown are ignored so the reference is still cleared and a later switch can
			// start a fresh server.
			if (InputInvoInfoWay != InputInvoInfoWayEnum.WX_SCAN_INPUT)
			{
				if (webSocketServ != null)
				{
					try
					{
						WsSessionList.Clear();
						webSocketServ.Stop();
						webSocketServ.Dispose();
					}
					catch
					{
					}
					webSocketServ = null;
				}
				EleBillWxScanInputTipPanel.Visible = false;
				WxScanInputTipPanel.Visible = false;
				WxMiniProgPbFlashTimer.Stop();
			}
			// Leaving scanner mode hides the raw scan box and tips and stops timer4, which runs
			// only in scanner mode.
			if (InputInvoInfoWay != InputInvoInfoWayEnum.CODE_SCANNER_INPUT)
			{
				InvoQrCodeRdRsltTb.BackColor = Color.LightYellow;
				InvoQrCodeRdRsltTb.Visible = false;
				ScannerTipsPanel.Visible = false;
				EleBillScannerTipsPanel.Visible = false;
				timer4.Stop();
			}
			// Locks every field and clears the text boxes, except those named in the check, which
			// keep their values across mode switches; combo boxes lose their selection.
			InvoTypeCb.Enabled = false;
			InputInvoCodeTb.ReadOnly = true;
			InputInvoNoTb.ReadOnly = true;
			InputInvoDateTb.ReadOnly = true;
			InputInvoJymTb.ReadOnly = true;
			InputSalerrNameTb.ReadOnly = true;
			InputBuyerNameTb.ReadOnly = true;
			foreach (Control inputCtrl in InvoInputAreaGb.Controls)
			{
				if (inputCtrl.GetType() == typeof(System.Windows.Forms.TextBox))
				{
					System.Windows.Forms.TextBox inputTb = (System.Windows.Forms.TextBox)inputCtrl;
					if (inputTb.Name != InputBxrmTb.Name && inputTb.Name != InputBxrghTb.Name && inputTb.Name != InputBxbmCb.Name && inputTb.Name != InputPzhTb.Name && inputTb.Name != InvoInputSlvCb.Name)
					{
						inputTb.Clear();
					}
				}
				else if (inputCtrl.GetType() == typeof(System.Windows.Forms.ComboBox))
				{
					((System.Windows.Forms.ComboBox)inputCtrl).SelectedIndex = -1;
				}
			}
			// The electronic-bill page gets the same lock and clear, with its own set of boxes
			// that keep their values.
			EleBillCodeTb.ReadOnly = true;
			EleBillNoTb.ReadOnly = true;
			EleBillAmountTb.ReadOnly = true;
			EleBillChkCodeTb.ReadOnly = true;
			EleBillDateTb.ReadOnly = true;
			EleBillBuyerTb.ReadOnly = true;
			EleBillSellerTb.ReadOnly = true;
			foreach (Control eleBillInputCtrl in EleBillInputAreaGb.Controls)
			{
				if (eleBillInputCtrl.GetType() == typeof(System.Windows.Forms.TextBox))
				{
					System.Windows.Forms.TextBox eleBillTb = (System.Windows.Forms.TextBox)eleBillInputCtrl;
					if (eleBillTb.Name != EleBillExpPersonTb.Name && eleBillTb.Name != EleBillExpPersonNoTb.Name && eleBillTb.Name != EleBillExpDptmntTb.Name && eleBillTb.Name != EleBillVoucherNoTb.Name)
					{
						eleBillTb.Clear();
					}
				}
				else if (eleBillInputCtrl.GetType() == typeof(System.Windows.Forms.ComboBox))
				{
					((System.Windows.Forms.ComboBox)eleBillInputCtrl).SelectedIndex = -1;
				}
			}
			EleBillExpPersonNoTb.ReadOnly = (EleBillExpDptmntTb.ReadOnly = true);
			// Puts every way-selector icon and label back to enabled, default colour and regular
			// font, so only the chosen way is marked again by the switch below.
			foreach (Control waySelItem in InputWaySelPanel.Controls)
			{
				foreach (Control waySelChild in waySelItem.Controls)
				{
					waySelChild.Enabled = true;
					waySelChild.ForeColor = SystemColors.ControlText;
					FontFamily fontFamily = waySelChild.Font.FontFamily;
					float size = waySelChild.Font.Size;
					waySelChild.Font = new Font(fontFamily, size, FontStyle.Regular);
				}
			}
			foreach (Control eleBillWaySelItem in EleBillInputWaySelPanel.Controls)
			{
				foreach (Control eleBillWaySelChild in eleBillWaySelItem.Controls)
				{
					eleBillWaySelChild.Enabled = true;
					eleBillWaySelChild.ForeColor = SystemColors.ControlText;
					FontFamily eleBillFontFamily = eleBillWaySelChild.Font.FontFamily;
					float eleBillSize = eleBillWaySelChild.Font.Size;
					eleBillWaySelChild.Font = new Font(eleBillFontFamily, eleBillSize, FontStyle.Regular);
				}
			}
			// Marks the chosen way on both pages by disabling its icon and colouring its label
			// LightSalmon, then opens only that way's controls.
			switch (InputInvoInfoWay)
			{
			case InputInvoInfoWayEnum.MANUAL_INPUT:
				foreach (Control manualInputCtrl in InvoInputAreaGb.Controls)
				{
					if (manualInputCtrl.GetType() == typeof(System.Windows.Forms.TextBox))
					{
						((System.Windows.Forms.TextBox)manualInputCtrl).ReadOnly = false;
					}
					else if (manualInputCtrl.GetType() == typeof(System.Windows.Forms.ComboBox))
					{
						((System.Windows.Forms.ComboBox)manualInputCtrl).Enabled = true;
					}
				}
				// These two fields stay read-only even in manual mode, although the loop above
				// unlocked them.
				InputBxrghTb.ReadOnly = (InputBxbmCb.ReadOnly = true);
				ManualInputPb.Enabled = false;
				ManualInputLab.ForeColor = Color.LightSalmon;
				InvoQrCodeRdRsltTb.Visible = false;
				StartScanQrCode.Enabled = false;
				RdPdfInvoBtn.Enabled = false;
				InvoInputAreaGb.Enabled = true;
				ScannerTipsAreaPanel.Visible = false;
				foreach (Control eleBillManualInputCtrl in EleBillInputAreaGb.Controls)
				{
					if (eleBillManualInputCtrl.GetType() == typeof(System.Windows.Forms.TextBox))
					{
						((System.Windows.Forms.TextBox)eleBillManualInputCtrl).ReadOnly = false;
					}
					else if (eleBillManualInputCtrl.GetType() == typeof(System.Windows.Forms.ComboBox))
					{
						((System.Windows.Forms.ComboBox)eleBillManualInputCtrl).Enabled = true;
					}
				}
				EleBillExpPersonNoTb.ReadOnly = (EleBillExpDptmntTb.ReadOnly = true);
				EleBillManulInputPb.Enabled = false;
				EleBillManualInputLab.ForeColor = Color.LightSalmon;
				EleBillQrCodeOrgDatTb.Visible = false;
				EleBillStartScanQrCodeBtn.Enabled = false;
				EleBillStartRdPdfBtn.Enabled = false;
				EleBillInputAreaGb.Enabled = true;
				EleBillScannerTipsAreaPanel.Visible = false;
				timer4.Stop();
				// Saved so the same input way can be restored later; the default branch saves
				// nothing.
				SystemConfigHelper.WriteConfigData(sysCfgFileName, "FucSel", ((int)InputInvoInfoWay).ToString());
				break;
			case InputInvoInfoWayEnum.WX_SCAN_INPUT:
			case InputInvoInfoWayEnum.CODE_SCANNER_INPUT:
				StartScanQrCode.Enabled = true;
				InvoInputAreaGb.Enabled = true;
				RdPdfInvoBtn.Enabled = false;
				EleBillStartScanQrCodeBtn.Enabled = true;
				EleBillInputAreaGb.Enabled = true;
				EleBillStartRdPdfBtn.Enabled = false;
				if (InputInvoInfoWay == InputInvoInfoWayEnum.WX_SCAN_INPUT)
				{
					WxScanInputPb.Enabled = false;
					WxScanInputLab.ForeColor = Color.LightSalmon;
					StartScanQrCode.Text = "查 看 连 接 码";
					EleBillWxScanrInputPb.Enabled = false;
					EleBillWxScanrInputLab.ForeColor = Color.LightSalmon;
					EleBillStartScanQrCodeBtn.Text = "查 看 连 接 码";
					// The IP is resolved only once and then reused; the saved index is used if it
					// falls inside the in-use IPv4 list, otherwise the first entry, e.g. index 2
					// with two addresses picks entry 0.
					if (string.IsNullOrEmpty(ConnWxWsIp))
					{
						try
						{
							if (CurPcInuseIpv4List == null || CurPcInuseIpv4List.Count == 0)
							{
								CurPcInuseIpv4List = ComputerMsg.GetHardwareMsg.getCurInuseIpv4List();
							}
							// An empty address list makes the [0] lookup throw, which lands in the
							// catch, so WeChat mode is abandoned before "FucSel" is written.
							ConnWxWsIp = ((SelIpIndex >= 0 && CurPcInuseIpv4List.Count > SelIpIndex) ? CurPcInuseIpv4List[SelIpIndex].ToString() : CurPcInuseIpv4List[0].ToString());
							// Writes the config only when the address has changed.
							if (SystemConfigHelper.GetConfigData(sysCfgFileName, "WsIp", string.Empty) != ConnWxWsIp)
							{
								SystemConfigHelper.WriteConfigData(sysCfgFileName, "WsIp", ConnWxWsIp);
							}
						}
						catch (Exception ex)
						{
							System.Windows.Forms.MessageBox.Show("微信扫码录入功能打开失败！\r\n" + ex.Message + "\r\n请使用其他方式录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					// The connection-code dialog opens only while one of the two input tabs is
					// shown and the server started listening; it is modal, and the using block
					// disposes it after it closes.
					if ((MainTabControl.SelectedTab == InvoDatInputPage || MainTabControl.SelectedTab == EleBillDatInputPage) && WsServStartLinsten(ConnWxWsIp))
					{
						using (wsServQrCodeForm = new WsServQrCodeForm())
						{
							wsServQrCodeForm.FormClosed += wsServQrCodeForm_FormClosed;
							WsServQrCodeForm.MainFrmRefreshWxConnQrcodeEvent += MainFrmRefreshWxConnQrcodeEventHandler;
							wsServQrCodeForm.ShowDialog();
						}
					}
				}
				else
				{
					CodeScannerInputPb.Enabled = false;
					CodeScannerInputLab.ForeColor = Color.LightSalmon;
					InvoQrCodeRdRsltTb.Visible = true;
					StartScanQrCode.Text = "开 始 扫 码";
					EleBillCodeScannerInputPb.Enabled = false;
					EleBillCodeScannerInputLab.ForeColor = Color.LightSalmon;
					EleBillQrCodeOrgDatTb.Visible = true;
					EleBillStartScanQrCodeBtn.Text = "开 始 扫 码";
					ScannerTipsAreaPanel.Visible = (EleBillScannerTipsAreaPanel.Visible = true);
					// In scanner mode timer4 runs, and the Wheat background marks the raw scan box
					// as the active target.
					timer4.Enabled = true;
					timer4.Start();
					InvoQrCodeRdRsltTb.BackColor = (EleBillQrCodeOrgDatTb.BackColor = Color.Wheat);
				}
				SystemConfigHelper.WriteConfigData(sysCfgFileName, "FucSel", ((int)InputInvoInfoWay).ToString());
				break;
			case InputInvoInfoWayEnum.RD_PDF_OFD_INPUT:
				RdPdfInputPb.Enabled = false;
				RdPdfInputLab.ForeColor = Color.LightSalmon;
				InvoQrCodeRdRsltTb.Visible = false;
				InvoInputAreaGb.Enabled = true;
				RdPdfInvoBtn.Enabled = true;
				StartScanQrCode.Enabled = false;
				ScannerTipsAreaPanel.Visible = false;
				EleBillRdPdfInputPb.Enabled = false;
				EleBillRdPdfInputLab.ForeColor = Color.LightSalmon;
				EleBillQrCodeOrgDatTb.Visible = false;
				EleBillInputAreaGb.Enabled = true;
				EleBillStartRdPdfBtn.Enabled = true;
				EleBillStartScanQrCodeBtn.Enabled = false;
				EleBillScannerTipsAreaPanel.Visible = false;
				timer4.Stop();
				SystemConfigHelper.WriteConfigData(sysCfgFileName, "FucSel", ((int)InputInvoInfoWay).ToString());
				break;
			// Any other value disables every input control on both pages, including the file-path
			// buttons enabled earlier.
			default:
				InvoInputAreaGb.Enabled = false;
				RdPdfInvoBtn.Enabled = false;
				StartScanQrCode.Enabled = false;
				SelInvoFilePathBtn.Enabled = false;
				ScannerTipsAreaPanel.Visible = false;
				EleBillInputAreaGb.Enabled = false;
				EleBillStartRdPdfBtn.Enabled = false;
				EleBillStartScanQrCodeBtn.Enabled = false;
				EleBillSelInvoFilePathBtn.Enabled = false;
				EleBillScannerTipsAreaPanel.Visible = false;
				timer4.Stop();
				break;
			}
			// When the switch happens on the login page, focus goes back to the job-number box.
			if (MainTabControl.SelectedTab == LoginPage)
			{
				UserJobNoTb.Focus();
				UserJobNoTb.SelectAll();
			}
		}

		public void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Disposing the tray icon removes it from the notification area before the process
			// ends.
			notifyIcon1.Dispose();
			EleInvoMgmtProfession.UcMoreSetPage.UcMoreSetEvent -= UcMoreSetEventHandler;     //Form1_Load订阅的静态事件随本窗口退订
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Queries the tax service for a blockchain invoice found in a scanned QR URL. Any failure
		/// returns the new, unfilled result object after a message box, so callers get an object
		/// back rather than an exception, except that a malformed URL makes the Uri constructor
		/// throw before the try.
		/// </summary>
		private BcInvoVeriRetValClass OnlieAnalyzeBcInvoData(string qrUrl)
		{
			BcInvoVeriRetValClass result = new BcInvoVeriRetValClass();
			Uri uri = new Uri(qrUrl);
			// Only hosts starting with "bcfp" and ending with ".chinatax.gov.cn" are queried; the
			// ending is compared case-insensitively.
			if (!uri.Host.StartsWith("bcfp") || !uri.Host.EndsWith(".chinatax.gov.cn", StringComparison.OrdinalIgnoreCase))
			{
				Console.WriteLine("不是区块链电子普通发票");
				return result;
			}
			// The second host label is kept as the region, e.g. "bcfp.shenzhen.chinatax.gov.cn"
			// gives "shenzhen"; it is set even if the query below fails.
			BlockchainInvoiceRegion = uri.Host.Split('.')[1];
			try
			{
				NameValueCollection nameValueCollection = HttpUtility.ParseQueryString(uri.Query);
				// The detail query goes to the same scheme and host as the QR link, with the bill
				// number, total amount and the QR "hash" value sent as tx_hash.
				RestClient client = new RestClient(string.Format("{0}://{1}/dzswj/bers_ep_web/query_bill_detail", uri.Scheme, uri.Host));
				RestRequest restRequest = new RestRequest(Method.POST);
				restRequest.AddParameter("bill_num", nameValueCollection["bill_num"]);
				restRequest.AddParameter("total_amount", nameValueCollection["total_amount"]);
				restRequest.AddParameter("tx_hash", nameValueCollection["hash"]);
				JObject obj = (JObject)JsonConvert.DeserializeObject(client.Execute(restRequest).Content);
				// A retcode of "0" is the only success case; any field missing from bill_record
				// then throws inside the try and is reported by the catch.
				if (null != obj && null != obj["retcode"] && obj["retcode"].ToString() == "0")
				{
					result.InvoType = "区块链电子发票";
					JToken jToken = obj["bill_record"];
					DateTime time = UnixTimeToDateTime(jToken.Value<long>("time"));
					result.InvoCode = jToken["bill_code"].ToString();
					result.InvoNo = jToken["bill_num"].ToString();
					// Amounts arrive as integers in hundredths, e.g. 12345 becomes "123.45".
					double num = jToken.Value<int>("amount") * 0.01;
					result.InvoNoTaxAmnt = num.ToString("0.00");
					result.InvoDate = time.ToString("yyyy-MM-dd");
					result.InvoHashCode = jToken["tx_hash"].ToString();
					num = jToken.Value<int>("total_amount") * 0.01;
					result.InvoIncTaxAmnt = num.ToString("0.00");
					num = jToken.Value<int>("tax_amount") * 0.01;
					result.InvoTaxAmnt = num.ToString("0.00");
					result.SellerName = jToken["seller_name"].ToString();
					result.SellerTaxNo = jToken["seller_taxpayer_id"].ToString();
					result.BuyerName = jToken["buyer_name"].ToString();
					// An invalid_mark of "0" is shown as issued; any other value is shown as
					// abnormal.
					result.InvoState = ((jToken["invalid_mark"].ToString().Trim() == "0") ? "已开票" : "发票异常");
					return result;
				}
				Console.WriteLine("服务端响应错误：{0}", null != obj ? obj["retmsg"] : null);
				System.Windows.Forms.MessageBox.Show(string.Format("区块链发票数据获取失败！\r\n服务端响应错误：{0}", null != obj ? obj["retmsg"] : null));
			}
			catch (Exception ex)
			{
				Console.WriteLine("获取失败\r\n" + ex.Message);
				System.Windows.Forms.MessageBox.Show("区块链发票数据获取失败！\r\n" + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Turns Unix seconds into local time; negative input throws. The 1970 epoch is shifted by
		/// the local offset in effect at the epoch and then the seconds are added, e.g. 86400 at
		/// UTC+8 gives 1970-01-02 08:00.
		/// </summary>
		public static DateTime UnixTimeToDateTime(long time)
		{
			if (time < 0)
			{
				throw new ArgumentOutOfRangeException("time is out of range");
			}
			return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(time);
		}

		private void ClearInvoInputBtn_Click(object sender, EventArgs e)
		{
			ClearInvoInputPageDat(true);
		}

		private void SaveInvoInfoBtn_Click(object sender, EventArgs e)
		{
			// Asks for confirmation only when verification failed and there is a result text to
			// show; Cancel skips saving.
			if (!InvoVeriRes.VerifyOk && !string.IsNullOrEmpty(InvoVeriRes.VeriResDisp) && System.Windows.Forms.MessageBox.Show("该张发票查验结果为：" + InvoVeriRes.VeriResDisp + "！\r\n确定要保存吗？", "保存提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
			{
				// In auto-save-after-scan mode the scan box is emptied and focused in both
				// branches, so the next scan lands there.
				if (MainFormOpParaClass.fAutoSaveAfterQrInput)
				{
					InvoQrCodeRdRsltTb.Clear();
					InvoQrCodeRdRsltTb.Focus();
				}
			}
			else
			{
				SaveInvoDat(CurInputBillTypeEnum.INPUT_INVO);
				// Both buyer strings are reset after saving so they do not carry over to the next
				// invoice.
				getGfmcStr = (getGfshStr = "");
				if (MainFormOpParaClass.fAutoSaveAfterQrInput)
				{
					InvoQrCodeRdRsltTb.Clear();
					InvoQrCodeRdRsltTb.Focus();
				}
			}
		}
	}
}
