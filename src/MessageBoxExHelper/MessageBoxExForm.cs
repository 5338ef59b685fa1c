namespace MessageBoxExHelper
{
    #region
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// MessageBoxEx及MsgBoxFybEx使用的消息框窗体
    /// 按钮及其结果与系统MessageBox相同，按钮文字可由调用方按顺序替换
    /// </summary>
    internal class MessageBoxExForm : Form
    {
        #region 字段
        //消息框默认的按钮文字
        private static readonly Dictionary<DialogResult, string> DefBtnTexts = new Dictionary<DialogResult, string>
        {
            { DialogResult.OK, "确定" },
            { DialogResult.Cancel, "取消" },
            { DialogResult.Abort, "中止" },
            { DialogResult.Retry, "重试" },
            { DialogResult.Ignore, "忽略" },
            { DialogResult.Yes, "是" },
            { DialogResult.No, "否" }
        };
        //按钮的基本颜色(与其它窗体的按钮一致)
        private static readonly Color BtnBaseColor = Color.FromArgb(31, 186, 192);

        //本消息框的按钮，按从左到右的顺序
        private readonly List<MyCtrls.ButtonAdvEx> _buttons = new List<MyCtrls.ButtonAdvEx>();
        //关闭按钮(右上角X或Esc)对应的结果，None表示必须点按钮
        private readonly DialogResult _closeResult;
        //点击的按钮的结果
        private DialogResult _clickedResult = DialogResult.None;
        #endregion

        /// <summary>
        /// 消息框窗体
        /// </summary>
        /// <param name="text">消息文字</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮组合</param>
        /// <param name="icon">图标</param>
        /// <param name="defaultButton">默认按钮</param>
        /// <param name="btnTexts">按顺序替换按钮文字，缺少的按钮用默认文字</param>
        /// <param name="maxTextWidth">消息文字的最大宽度，超过时换行</param>
        public MessageBoxExForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, string[] btnTexts, int maxTextWidth)
        {
            DialogResult[] results = GetBtnResults(buttons);

            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Text = caption ?? string.Empty;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.AutoScaleMode = AutoScaleMode.None;

            #region 图标及文字
            int textLeft = 20;
            Icon sysIcon = GetSysIcon(icon);
            PictureBox iconPb = null;
            if (sysIcon != null)
            {
                iconPb = new PictureBox();
                iconPb.Size = new Size(32, 32);
                iconPb.Location = new Point(20, 20);
                iconPb.SizeMode = PictureBoxSizeMode.StretchImage;
                iconPb.Image = sysIcon.ToBitmap();
                this.Controls.Add(iconPb);
                textLeft = 64;
            }
            Label msgLab = new Label();
            msgLab.AutoSize = true;
            msgLab.MaximumSize = new Size(maxTextWidth, 0);
            msgLab.Location = new Point(textLeft, 24);
            msgLab.Text = text ?? string.Empty;
            this.Controls.Add(msgLab);
            Size textSize = msgLab.GetPreferredSize(new Size(maxTextWidth, 0));
            #endregion

            #region 按钮
            Panel btnPanel = new Panel();
            btnPanel.Dock = DockStyle.Bottom;
            btnPanel.Height = 52;
            btnPanel.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(btnPanel);

            int btnsWidth = 0;
            for (int i = 0; i < results.Length; i++)
            {
                MyCtrls.ButtonAdvEx btn = new MyCtrls.ButtonAdvEx();
                btn.BaseColor = BtnBaseColor;
                btn.ForeColor = Color.White;
                btn.Radius = 10;
                btn.RoundStyle = MyCtrls.RoundStyle.All;
                btn.Text = (btnTexts != null && i < btnTexts.Length && !string.IsNullOrEmpty(btnTexts[i]))
                    ? btnTexts[i] : DefBtnTexts[results[i]];
                DialogResult btnResult = results[i];
                btn.Click += (s, e) =>
                {
                    _clickedResult = btnResult;
                    this.DialogResult = btnResult;
                };
                btn.Size = new Size(Math.Max(86, TextRenderer.MeasureText(btn.Text, this.Font).Width + 24), 32);
                btn.TabIndex = i;
                btnsWidth += btn.Width + (i > 0 ? 10 : 0);
                _buttons.Add(btn);
                btnPanel.Controls.Add(btn);
            }
            #endregion

            #region 窗体大小及按钮位置
            int contentWidth = textLeft + textSize.Width + 24;
            int clientWidth = Math.Max(Math.Max(contentWidth, btnsWidth + 40), 260);
            int contentHeight = Math.Max(textSize.Height, iconPb != null ? 32 : 0) + 48;
            this.ClientSize = new Size(clientWidth, contentHeight + btnPanel.Height);
            int x = clientWidth - 20 - btnsWidth;
            foreach (MyCtrls.ButtonAdvEx btn in _buttons)
            {
                btn.Location = new Point(x, 10);
                x += btn.Width + 10;
            }
            #endregion

            //默认按钮
            int defIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2
                : (defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0);
            if (defIndex >= _buttons.Count)
            {
                defIndex = 0;
            }
            this.AcceptButton = _buttons[defIndex];
            this.ActiveControl = _buttons[defIndex];

            //有“取消”按钮时关闭即取消；只有“确定”时关闭即确定；其它组合(是/否、中止/重试/忽略)必须点按钮
            if (Array.IndexOf(results, DialogResult.Cancel) >= 0)
            {
                _closeResult = DialogResult.Cancel;
            }
            else if (buttons == MessageBoxButtons.OK)
            {
                _closeResult = DialogResult.OK;
            }
            else
            {
                _closeResult = DialogResult.None;
                this.ControlBox = false;
            }
        }

        /// <summary>
        /// 消息框的按钮(从左到右)
        /// </summary>
        internal IList<MyCtrls.ButtonAdvEx> Buttons
        {
            get { return _buttons; }
        }

        /// <summary>
        /// 消息框的结果：点击的按钮的结果；没有点按钮而关闭时为关闭按钮对应的结果
        /// </summary>
        internal DialogResult Result
        {
            get { return _clickedResult != DialogResult.None ? _clickedResult : _closeResult; }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            //Esc与右上角的关闭按钮相同
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            //必须点按钮的消息框不能直接关闭
            if (_clickedResult == DialogResult.None && _closeResult == DialogResult.None
                && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 按钮组合对应的按钮结果(从左到右)
        /// </summary>
        private static DialogResult[] GetBtnResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// 消息框图标对应的系统图标
        /// </summary>
        private static Icon GetSysIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 以模态方式显示，有所属窗体时显示在其中间
        /// </summary>
        internal DialogResult ShowBox(IWin32Window owner)
        {
            Form ownerFrm = owner is Control ? ((Control)owner).FindForm() : null;
            if (ownerFrm != null && ownerFrm.Visible)
            {
                this.StartPosition = FormStartPosition.CenterParent;
                this.ShowDialog(ownerFrm);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.ShowDialog();
            }
            return this.Result;
        }
    }
}
