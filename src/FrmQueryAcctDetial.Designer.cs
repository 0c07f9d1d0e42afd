namespace DetailQuery
{
    partial class FrmQueryAcctDetial
    {
        private void InitializeComponent()
        {
            this.btnQryInfo = new DevComponents.DotNetBar.ButtonX();
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxCr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxDb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnSeck = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lxCnt = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.lxAmt = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1, txtStartDate, labelX2, txtEndDate
            // 
            this.labelX1.Location = new System.Drawing.Point(15, 7);
            this.labelX1.Size = new System.Drawing.Size(56, 18);
            this.labelX1.Text = "起始日期";
            this.txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtStartDate.Location = new System.Drawing.Point(77, 3);
            this.txtStartDate.Size = new System.Drawing.Size(186, 21);
            this.labelX2.Location = new System.Drawing.Point(15, 34);
            this.labelX2.Size = new System.Drawing.Size(56, 18);
            this.labelX2.Text = "终止日期";
            this.txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtEndDate.Location = new System.Drawing.Point(77, 32);
            this.txtEndDate.Size = new System.Drawing.Size(186, 21);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Controls.Add(this.cbxAll);
            this.groupPanel1.Controls.Add(this.cbxDb);
            this.groupPanel1.Controls.Add(this.cbxCr);
            this.groupPanel1.Location = new System.Drawing.Point(280, 2);
            this.groupPanel1.Size = new System.Drawing.Size(284, 54);
            this.groupPanel1.Text = "查询内容";
            this.cbxAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxAll.Checked = true;
            this.cbxAll.Location = new System.Drawing.Point(4, 24);
            this.cbxAll.Size = new System.Drawing.Size(60, 20);
            this.cbxAll.Text = "全部";
            this.cbxAll.CheckedChanged += new System.EventHandler(this.cbxAll_CheckedChanged);
            this.cbxDb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxDb.Location = new System.Drawing.Point(80, 24);
            this.cbxDb.Size = new System.Drawing.Size(95, 20);
            this.cbxDb.Text = "作为付款方";
            this.cbxDb.CheckedChanged += new System.EventHandler(this.cbxDb_CheckedChanged);
            this.cbxCr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxCr.Location = new System.Drawing.Point(180, 24);
            this.cbxCr.Size = new System.Drawing.Size(95, 20);
            this.cbxCr.Text = "作为收款方";
            this.cbxCr.CheckedChanged += new System.EventHandler(this.cbxCr_CheckedChanged);
            // 
            // btnSeck, btnQryInfo
            // 
            this.btnSeck.Location = new System.Drawing.Point(580, 29);
            this.btnSeck.Size = new System.Drawing.Size(75, 25);
            this.btnSeck.Text = "高级查询";
            this.btnSeck.Click += new System.EventHandler(this.btnSeck_Click);
            this.btnQryInfo.Location = new System.Drawing.Point(580, 3);
            this.btnQryInfo.Size = new System.Drawing.Size(147, 25);
            this.btnQryInfo.Text = "&M 跳转到交易分页查询";
            this.btnQryInfo.Visible = false;
            this.btnQryInfo.Click += new System.EventHandler(this.btnQryInfo_Click);
            // 
            // panelEx2: query, export and exit
            // 
            this.panelEx2.Controls.Add(this.buttonX2);
            this.panelEx2.Controls.Add(this.buttonX3);
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.Location = new System.Drawing.Point(690, 62);
            this.panelEx2.Size = new System.Drawing.Size(80, 96);
            this.buttonX2.Location = new System.Drawing.Point(0, 0);
            this.buttonX2.Size = new System.Drawing.Size(75, 25);
            this.buttonX2.Text = "查  询";
            this.buttonX2.Click += new System.EventHandler(this.btnSubmit_Click);
            this.buttonX3.Location = new System.Drawing.Point(0, 32);
            this.buttonX3.Size = new System.Drawing.Size(75, 25);
            this.buttonX3.Text = "导出数据";
            this.buttonX3.Click += new System.EventHandler(this.btnImport_Click);
            this.buttonX1.Location = new System.Drawing.Point(0, 64);
            this.buttonX1.Size = new System.Drawing.Size(75, 25);
            this.buttonX1.Text = "退  出";
            this.buttonX1.Click += new System.EventHandler(this.btnExit_Click);
            this.btnSubmit.Visible = false;
            this.btnImport.Visible = false;
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(690, 166);
            // 
            // panelEx1: count and total
            // 
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.lxCnt);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.lxAmt);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Size = new System.Drawing.Size(820, 28);
            this.labelX3.Location = new System.Drawing.Point(15, 5);
            this.labelX3.Size = new System.Drawing.Size(60, 18);
            this.labelX3.Text = "总笔数：";
            this.lxCnt.Location = new System.Drawing.Point(75, 5);
            this.lxCnt.Size = new System.Drawing.Size(100, 18);
            this.lxCnt.Text = "0笔";
            this.labelX5.Location = new System.Drawing.Point(190, 5);
            this.labelX5.Size = new System.Drawing.Size(80, 18);
            this.labelX5.Text = "总交易金额：";
            this.lxAmt.Location = new System.Drawing.Point(270, 5);
            this.lxAmt.Size = new System.Drawing.Size(160, 18);
            this.lxAmt.Text = "0.00";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.txtStartDate);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.txtEndDate);
            this.groupPanel2.Controls.Add(this.groupPanel1);
            this.groupPanel2.Controls.Add(this.btnSeck);
            this.groupPanel2.Controls.Add(this.btnQryInfo);
            this.groupPanel2.Controls.Add(this.panelEx2);
            this.groupPanel2.Controls.Add(this.panelEx1);
            // 
            // FrmQueryAcctDetial
            // 
            this.Name = "FrmQueryAcctDetial";
            this.TabText = "账户明细查询";
            this.Text = "账户明细查询";
            this.Load += new System.EventHandler(this.FrmQueryAcctDetial_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    partial class FrmDetailQueryWithPrintCmi
    {
        private void InitializeComponent()
        {
            this.cmbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.btnPrintBackForm = new DevComponents.DotNetBar.ButtonX();
            this.chkAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnPreviewForm = new DevComponents.DotNetBar.ButtonX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cmbFilterOp = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtFilterAmt = new PubControl.UCmoney();
            this.btnFilter = new DevComponents.DotNetBar.ButtonX();
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxCr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxDb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lxCnt = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.lxAmt = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1, txtStartDate, labelX2, txtEndDate
            // 
            this.labelX1.Location = new System.Drawing.Point(15, 7);
            this.labelX1.Size = new System.Drawing.Size(56, 18);
            this.labelX1.Text = "起始日期";
            this.txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtStartDate.Location = new System.Drawing.Point(77, 3);
            this.txtStartDate.Size = new System.Drawing.Size(170, 21);
            this.labelX2.Location = new System.Drawing.Point(15, 34);
            this.labelX2.Size = new System.Drawing.Size(56, 18);
            this.labelX2.Text = "终止日期";
            this.txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtEndDate.Location = new System.Drawing.Point(77, 32);
            this.txtEndDate.Size = new System.Drawing.Size(170, 21);
            // 
            // groupPanel1: the side of the filter
            // 
            this.groupPanel1.Controls.Add(this.cbxAll);
            this.groupPanel1.Controls.Add(this.cbxDb);
            this.groupPanel1.Controls.Add(this.cbxCr);
            this.groupPanel1.Location = new System.Drawing.Point(255, 2);
            this.groupPanel1.Size = new System.Drawing.Size(270, 54);
            this.groupPanel1.Text = "查询内容";
            this.cbxAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxAll.Checked = true;
            this.cbxAll.Location = new System.Drawing.Point(4, 24);
            this.cbxAll.Size = new System.Drawing.Size(60, 20);
            this.cbxAll.Text = "全部";
            this.cbxDb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxDb.Location = new System.Drawing.Point(70, 24);
            this.cbxDb.Size = new System.Drawing.Size(95, 20);
            this.cbxDb.Text = "作为付款方";
            this.cbxCr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxCr.Location = new System.Drawing.Point(170, 24);
            this.cbxCr.Size = new System.Drawing.Size(95, 20);
            this.cbxCr.Text = "作为收款方";
            // 
            // the amount filter and the receipt language
            // 
            this.labelX4.Location = new System.Drawing.Point(535, 5);
            this.labelX4.Size = new System.Drawing.Size(35, 18);
            this.labelX4.Text = "金额";
            this.cmbFilterOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterOp.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7});
            this.cmbFilterOp.Location = new System.Drawing.Point(570, 3);
            this.cmbFilterOp.Size = new System.Drawing.Size(50, 22);
            this.comboItem1.Text = "";
            this.comboItem2.Text = "=";
            this.comboItem3.Text = "<>";
            this.comboItem4.Text = ">";
            this.comboItem5.Text = ">=";
            this.comboItem6.Text = "<";
            this.comboItem7.Text = "<=";
            this.txtFilterAmt.Location = new System.Drawing.Point(625, 3);
            this.txtFilterAmt.Size = new System.Drawing.Size(80, 21);
            this.btnFilter.Location = new System.Drawing.Point(712, 2);
            this.btnFilter.Size = new System.Drawing.Size(60, 25);
            this.btnFilter.Text = "筛  选";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            this.labelX6.Location = new System.Drawing.Point(535, 34);
            this.labelX6.Size = new System.Drawing.Size(60, 18);
            this.labelX6.Text = "回单语言";
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Items.AddRange(new object[] {
            this.comboItem8,
            this.comboItem9});
            this.cmbLanguage.Location = new System.Drawing.Point(600, 32);
            this.cmbLanguage.Size = new System.Drawing.Size(105, 22);
            this.comboItem8.Text = "中文";
            this.comboItem9.Text = "English";
            // 
            // panelEx2: query, export and the advanced filter
            // 
            this.panelEx2.Controls.Add(this.buttonX2);
            this.panelEx2.Controls.Add(this.buttonX3);
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.Location = new System.Drawing.Point(690, 62);
            this.panelEx2.Size = new System.Drawing.Size(80, 96);
            this.buttonX2.Location = new System.Drawing.Point(0, 0);
            this.buttonX2.Size = new System.Drawing.Size(75, 25);
            this.buttonX2.Text = "查  询";
            this.buttonX2.Click += new System.EventHandler(this.btnSubmit_Click);
            this.buttonX3.Location = new System.Drawing.Point(0, 32);
            this.buttonX3.Size = new System.Drawing.Size(75, 25);
            this.buttonX3.Text = "导出数据";
            this.buttonX3.Click += new System.EventHandler(this.btnImport_Click);
            this.buttonX1.Location = new System.Drawing.Point(0, 64);
            this.buttonX1.Size = new System.Drawing.Size(75, 25);
            this.buttonX1.Text = "高级查询";
            this.buttonX1.Click += new System.EventHandler(this.btnSeck_Click);
            this.btnSubmit.Visible = false;
            this.btnImport.Visible = false;
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.Location = new System.Drawing.Point(690, 166);
            this.btnReport.Text = "打印列表";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // the receipts of the ticked rows
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.Location = new System.Drawing.Point(690, 206);
            this.chkAll.Size = new System.Drawing.Size(75, 20);
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            this.btnPreviewForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviewForm.Location = new System.Drawing.Point(690, 230);
            this.btnPreviewForm.Size = new System.Drawing.Size(75, 25);
            this.btnPreviewForm.Text = "预览回单";
            this.btnPreviewForm.Click += new System.EventHandler(this.btnPrintBackForm_Click);
            this.btnPrintBackForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintBackForm.Location = new System.Drawing.Point(690, 262);
            this.btnPrintBackForm.Size = new System.Drawing.Size(75, 25);
            this.btnPrintBackForm.Text = "打印回单";
            this.btnPrintBackForm.Click += new System.EventHandler(this.btnPrintBackForm_Click);
            this.lstRecv.HideCheckColumn = false;
            // 
            // panelEx1: count and total
            // 
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.lxCnt);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.lxAmt);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Size = new System.Drawing.Size(820, 28);
            this.labelX3.Location = new System.Drawing.Point(15, 5);
            this.labelX3.Size = new System.Drawing.Size(60, 18);
            this.labelX3.Text = "总笔数：";
            this.lxCnt.Location = new System.Drawing.Point(75, 5);
            this.lxCnt.Size = new System.Drawing.Size(100, 18);
            this.lxCnt.Text = "0笔";
            this.labelX5.Location = new System.Drawing.Point(190, 5);
            this.labelX5.Size = new System.Drawing.Size(80, 18);
            this.labelX5.Text = "总交易金额：";
            this.lxAmt.Location = new System.Drawing.Point(270, 5);
            this.lxAmt.Size = new System.Drawing.Size(160, 18);
            this.lxAmt.Text = "0.00";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.txtStartDate);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.txtEndDate);
            this.groupPanel2.Controls.Add(this.groupPanel1);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.cmbFilterOp);
            this.groupPanel2.Controls.Add(this.txtFilterAmt);
            this.groupPanel2.Controls.Add(this.btnFilter);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.cmbLanguage);
            this.groupPanel2.Controls.Add(this.panelEx2);
            this.groupPanel2.Controls.Add(this.chkAll);
            this.groupPanel2.Controls.Add(this.btnPreviewForm);
            this.groupPanel2.Controls.Add(this.btnPrintBackForm);
            this.groupPanel2.Controls.Add(this.panelEx1);
            // 
            // FrmDetailQueryWithPrintCmi
            // 
            this.Name = "FrmDetailQueryWithPrintCmi";
            this.TabText = "明细查询及电子回单";
            this.Text = "明细查询及电子回单";
            this.Load += new System.EventHandler(this.FrmDetailQueryWithPrintCmi_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
