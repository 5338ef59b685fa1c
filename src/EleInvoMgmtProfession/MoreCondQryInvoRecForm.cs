using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.Vars;
using SQLiteUtil;

namespace EleInvoMgmtProfession
{
    /// <summary>
    /// 历史记录查询的更多查询条件：确定后条件(字段名,值)存入GlobalVars.ExtQryCondDic，查询时与页面上的条件一起使用
    /// </summary>
    public class MoreCondQryInvoRecForm : FormExHelper.FormEx
    {
        /// <summary>
        /// 条件名称及对应的记录字段
        /// </summary>
        private static readonly string[,] CondItems = {
            { "销方名称:", "xfmc" },
            { "购方名称:", "gfmc" },
            { "购方税号:", "gfsh" },
            { "税    率:", "sl" },
            { "票据分类:", "pjfl" },
            { "录入方式:", "lrfs" },
            { "查验情况:", "sfcy" },
            { "购方匹配:", "gfpp" }
        };

        private Dictionary<string, ComboBox> CondCbDic = new Dictionary<string, ComboBox>();
        private Panel CondPanel;
        private MyCtrls.ButtonAdvEx OkBtn;
        private MyCtrls.ButtonAdvEx ClearBtn;
        private MyCtrls.ButtonAdvEx CancelBtn;

        public MoreCondQryInvoRecForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 旧版数据库中购方名称、税号存于预留字段
        /// </summary>
        private static string DbFieldName(string FieldName)
        {
            if (GlobalVars.fOldBillExpRecDb)
            {
                if (FieldName == "gfmc") return "resv3";
                if (FieldName == "gfsh") return "resv4";
            }
            return FieldName;
        }

        private void MoreCondQryInvoRecForm_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, ComboBox> item in CondCbDic)
            {
                string fieldName = DbFieldName(item.Key);
                item.Value.Items.Clear();
                if (GlobalVars.DbType == GlobalVars.DbTypeEnum.SQLITE)
                {
                    try
                    {
                        DataTable dt = SQLiteHelper.MultCondGetTopDistinctRec(SQLiteHelper.RecDbFullName, "record", fieldName, 100);
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (!string.IsNullOrEmpty(dr[0].ToString().Trim()))
                            {
                                item.Value.Items.Add(dr[0].ToString().Trim());
                            }
                        }
                        dt.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("MoreCondQryInvoRecForm_Load: " + ex.Message);
                    }
                }
                string val;
                item.Value.Text = GlobalVars.ExtQryCondDic.TryGetValue(fieldName, out val) ? val : string.Empty;
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            GlobalVars.ExtQryCondDic.Clear();
            foreach (KeyValuePair<string, ComboBox> item in CondCbDic)
            {
                if (!string.IsNullOrEmpty(item.Value.Text.Trim()))
                {
                    GlobalVars.ExtQryCondDic[DbFieldName(item.Key)] = item.Value.Text.Trim();
                }
            }
            this.Close();
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            foreach (ComboBox cb in CondCbDic.Values)
            {
                cb.Text = string.Empty;
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private MyCtrls.ButtonAdvEx NewBtn(string BtnText, int LocX, EventHandler ClickHandler)
        {
            MyCtrls.ButtonAdvEx btn = new MyCtrls.ButtonAdvEx();
            btn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(186)))), ((int)(((byte)(192)))));
            btn.ControlState = MyCtrls.ControlState.Normal;
            btn.ForeColor = System.Drawing.Color.White;
            btn.Location = new System.Drawing.Point(LocX, 12 + CondItems.GetLength(0) * 36);
            btn.Radius = 10;
            btn.RoundStyle = MyCtrls.RoundStyle.All;
            btn.Size = new System.Drawing.Size(90, 36);
            btn.Text = BtnText;
            btn.UseVisualStyleBackColor = true;
            btn.Click += ClickHandler;
            return btn;
        }

        private void InitializeComponent()
        {
            this.CondPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            for (int i = 0; i < CondItems.GetLength(0); i++)
            {
                Label lab = new Label();
                lab.AutoSize = true;
                lab.Location = new System.Drawing.Point(16, 15 + i * 36);
                lab.Text = CondItems[i, 0];
                ComboBox cb = new ComboBox();
                cb.Location = new System.Drawing.Point(96, 12 + i * 36);
                cb.Name = CondItems[i, 1] + "Cb";
                cb.Size = new System.Drawing.Size(300, 28);
                cb.TabIndex = i;
                this.CondPanel.Controls.Add(lab);
                this.CondPanel.Controls.Add(cb);
                CondCbDic.Add(CondItems[i, 1], cb);
            }
            this.OkBtn = NewBtn("确 定", 114, this.OkBtn_Click);
            this.ClearBtn = NewBtn("清 空", 210, this.ClearBtn_Click);
            this.CancelBtn = NewBtn("取 消", 306, this.CancelBtn_Click);
            this.CondPanel.Controls.Add(this.OkBtn);
            this.CondPanel.Controls.Add(this.ClearBtn);
            this.CondPanel.Controls.Add(this.CancelBtn);
            this.CondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CondPanel.Name = "CondPanel";
            // 
            // MoreCondQryInvoRecForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 42 + 60 + CondItems.GetLength(0) * 36);
            this.Controls.Add(this.CondPanel);
            this.Controls.SetChildIndex(this.CondPanel, 0);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxBtnVisible = false;
            this.MinBtnVisible = false;
            this.Name = "MoreCondQryInvoRecForm";
            this.ShowInTaskbar = false;
            this.Text = "更多查询条件";
            this.Load += new System.EventHandler(this.MoreCondQryInvoRecForm_Load);
            this.ResumeLayout(false);
        }
    }
}
