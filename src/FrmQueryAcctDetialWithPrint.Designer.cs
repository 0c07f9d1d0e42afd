namespace DetailQuery
{
    partial class FrmQueryAcctDetialWithPrint
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxCr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxDb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnSeck = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lxCnt = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.lxAmt = new DevComponents.DotNetBar.LabelX();
            this.btnPrintReport = new DevComponents.DotNetBar.ButtonX();
            this.chkAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel91.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.GroupPanelList.SuspendLayout();
            this.ribbonClient.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel91
            // 
            this.groupPanel91.Size = new System.Drawing.Size(798, 81);
            // 
            // 
            // 
            this.groupPanel91.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel91.Style.BackColorGradientAngle = 90;
            this.groupPanel91.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel91.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel91.Style.BorderBottomWidth = 1;
            this.groupPanel91.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel91.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel91.Style.BorderLeftWidth = 1;
            this.groupPanel91.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel91.Style.BorderRightWidth = 1;
            this.groupPanel91.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel91.Style.BorderTopWidth = 1;
            this.groupPanel91.Style.Class = "";
            this.groupPanel91.Style.CornerDiameter = 4;
            this.groupPanel91.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel91.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel91.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel91.StyleMouseDown.Class = "";
            this.groupPanel91.StyleMouseOver.Class = "";
            // 
            // cmbDbAcct
            // 
            this.cmbDbAcct.Size = new System.Drawing.Size(583, 22);
            // 
            // labelAccNo
            // 
            // 
            // 
            // 
            this.labelAccNo.BackgroundStyle.Class = "";
            this.labelAccNo.Size = new System.Drawing.Size(56, 18);
            // 
            // btnAcctSeck
            // 
            this.btnAcctSeck.Location = new System.Drawing.Point(675, 13);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.chkAll);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.lxAmt);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.lxCnt);
            this.groupPanel2.Controls.Add(this.groupPanel3);
            this.groupPanel2.Controls.Add(this.txtStartDate);
            this.groupPanel2.Controls.Add(this.txtEndDate);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.btnSeck);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.btnPrintReport);
            this.groupPanel2.Size = new System.Drawing.Size(798, 408);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.Controls.SetChildIndex(this.GroupPanelList, 0);
            this.groupPanel2.Controls.SetChildIndex(this.btnPrintReport, 0);
            this.groupPanel2.Controls.SetChildIndex(this.labelX1, 0);
            this.groupPanel2.Controls.SetChildIndex(this.btnSeck, 0);
            this.groupPanel2.Controls.SetChildIndex(this.labelX2, 0);
            this.groupPanel2.Controls.SetChildIndex(this.txtEndDate, 0);
            this.groupPanel2.Controls.SetChildIndex(this.txtStartDate, 0);
            this.groupPanel2.Controls.SetChildIndex(this.groupPanel3, 0);
            this.groupPanel2.Controls.SetChildIndex(this.lxCnt, 0);
            this.groupPanel2.Controls.SetChildIndex(this.labelX3, 0);
            this.groupPanel2.Controls.SetChildIndex(this.lxAmt, 0);
            this.groupPanel2.Controls.SetChildIndex(this.labelX5, 0);
            this.groupPanel2.Controls.SetChildIndex(this.btnReport, 0);
            this.groupPanel2.Controls.SetChildIndex(this.btnImport, 0);
            this.groupPanel2.Controls.SetChildIndex(this.chkAll, 0);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(682, 62);
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(683, 231);
            this.btnReport.Text = "预览回单";
            // 
            // GroupPanelList
            // 
            this.GroupPanelList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.GroupPanelList.Location = new System.Drawing.Point(15, 62);
            this.GroupPanelList.Size = new System.Drawing.Size(652, 319);
            // 
            // 
            // 
            this.GroupPanelList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.GroupPanelList.Style.BackColorGradientAngle = 90;
            this.GroupPanelList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.GroupPanelList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GroupPanelList.Style.BorderBottomWidth = 1;
            this.GroupPanelList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.GroupPanelList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GroupPanelList.Style.BorderLeftWidth = 1;
            this.GroupPanelList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GroupPanelList.Style.BorderRightWidth = 1;
            this.GroupPanelList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.GroupPanelList.Style.BorderTopWidth = 1;
            this.GroupPanelList.Style.Class = "";
            this.GroupPanelList.Style.CornerDiameter = 4;
            this.GroupPanelList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.GroupPanelList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.GroupPanelList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.GroupPanelList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.GroupPanelList.StyleMouseDown.Class = "";
            this.GroupPanelList.StyleMouseOver.Class = "";
            // 
            // lstRecv
            // 
            this.lstRecv.HideCheckColumn = false;
            this.lstRecv.IsShowDetail = true;
            this.lstRecv.Size = new System.Drawing.Size(646, 313);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Location = new System.Drawing.Point(695, 92);
            // 
            // ribbonClient
            // 
            this.ribbonClient.Size = new System.Drawing.Size(820, 515);
            // 
            // 
            // 
            this.ribbonClient.Style.Class = "RibbonClientPanel";
            // 
            // 
            // 
            this.ribbonClient.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.ribbonClient.StyleMouseOver.Class = "";
            // 
            // txtStartDate
            // 
            this.txtStartDate.Location = new System.Drawing.Point(77, 3);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(186, 21);
            this.txtStartDate.TabIndex = 26;
            this.txtStartDate.Value = new System.DateTime(2008, 4, 8, 0, 0, 0, 0);
            // 
            // txtEndDate
            // 
            this.txtEndDate.Location = new System.Drawing.Point(77, 32);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(186, 21);
            this.txtEndDate.TabIndex = 27;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(15, 34);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(56, 18);
            this.labelX2.TabIndex = 29;
            this.labelX2.Text = "终止日期";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(15, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(56, 18);
            this.labelX1.TabIndex = 28;
            this.labelX1.Text = "起始日期";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.cbxCr);
            this.groupPanel3.Controls.Add(this.cbxDb);
            this.groupPanel3.Controls.Add(this.cbxAll);
            this.groupPanel3.Location = new System.Drawing.Point(294, 2);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(284, 50);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.TabIndex = 30;
            this.groupPanel3.Text = "查询内容";
            // 
            // cbxCr
            // 
            this.cbxCr.AutoSize = true;
            // 
            // 
            // 
            this.cbxCr.BackgroundStyle.Class = "";
            this.cbxCr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxCr.Location = new System.Drawing.Point(176, 4);
            this.cbxCr.Name = "cbxCr";
            this.cbxCr.Size = new System.Drawing.Size(88, 18);
            this.cbxCr.TabIndex = 2;
            this.cbxCr.Text = "作为收款方";
            // 
            // cbxDb
            // 
            this.cbxDb.AutoSize = true;
            // 
            // 
            // 
            this.cbxDb.BackgroundStyle.Class = "";
            this.cbxDb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxDb.Location = new System.Drawing.Point(80, 4);
            this.cbxDb.Name = "cbxDb";
            this.cbxDb.Size = new System.Drawing.Size(88, 18);
            this.cbxDb.TabIndex = 1;
            this.cbxDb.Text = "作为付款方";
            // 
            // cbxAll
            // 
            this.cbxAll.AutoSize = true;
            // 
            // 
            // 
            this.cbxAll.BackgroundStyle.Class = "";
            this.cbxAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxAll.Checked = true;
            this.cbxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAll.CheckValue = "Y";
            this.cbxAll.Location = new System.Drawing.Point(4, 4);
            this.cbxAll.Name = "cbxAll";
            this.cbxAll.Size = new System.Drawing.Size(51, 18);
            this.cbxAll.TabIndex = 0;
            this.cbxAll.Text = "全部";
            // 
            // btnSeck
            // 
            this.btnSeck.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSeck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeck.Location = new System.Drawing.Point(690, 34);
            this.btnSeck.Name = "btnSeck";
            this.btnSeck.Size = new System.Drawing.Size(75, 23);
            this.btnSeck.TabIndex = 31;
            this.btnSeck.Text = "高级查询";
            this.btnSeck.Click += new System.EventHandler(this.btnSeck_Click);
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Location = new System.Drawing.Point(690, 150);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(56, 18);
            this.labelX3.TabIndex = 33;
            this.labelX3.Text = "总笔数：";
            // 
            // lxCnt
            // 
            this.lxCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lxCnt.AutoSize = true;
            // 
            // 
            // 
            this.lxCnt.BackgroundStyle.Class = "";
            this.lxCnt.Location = new System.Drawing.Point(690, 170);
            this.lxCnt.Name = "lxCnt";
            this.lxCnt.Size = new System.Drawing.Size(25, 18);
            this.lxCnt.TabIndex = 32;
            this.lxCnt.Text = "0笔";
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.Location = new System.Drawing.Point(690, 187);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(81, 18);
            this.labelX5.TabIndex = 35;
            this.labelX5.Text = "总交易金额：";
            // 
            // lxAmt
            // 
            this.lxAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lxAmt.AutoSize = true;
            // 
            // 
            // 
            this.lxAmt.BackgroundStyle.Class = "";
            this.lxAmt.Location = new System.Drawing.Point(690, 208);
            this.lxAmt.Name = "lxAmt";
            this.lxAmt.Size = new System.Drawing.Size(31, 16);
            this.lxAmt.TabIndex = 34;
            this.lxAmt.Text = "0.00";
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrintReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintReport.Location = new System.Drawing.Point(690, 262);
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(75, 25);
            this.btnPrintReport.TabIndex = 31;
            this.btnPrintReport.Text = "打印回单";
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            // 
            // 
            // 
            this.chkAll.BackgroundStyle.Class = "";
            this.chkAll.Location = new System.Drawing.Point(689, 127);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(51, 18);
            this.chkAll.TabIndex = 36;
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // FrmQueryAcctDetialWithPrint
            // 
            this.ClientSize = new System.Drawing.Size(820, 515);
            this.Name = "FrmQueryAcctDetialWithPrint";
            this.TabText = "打印电子回单";
            this.Text = "打印电子回单";
            this.Load += new System.EventHandler(this.FrmQueryAcctDetialWithPrint_Load);
            this.groupPanel91.ResumeLayout(false);
            this.groupPanel91.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.GroupPanelList.ResumeLayout(false);
            this.ribbonClient.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DateTimePicker txtStartDate;
        public System.Windows.Forms.DateTimePicker txtEndDate;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxCr;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxDb;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxAll;
        private DevComponents.DotNetBar.ButtonX btnSeck;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lxCnt;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX lxAmt;
        private DevComponents.DotNetBar.ButtonX btnPrintReport;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAll;
    }
}
