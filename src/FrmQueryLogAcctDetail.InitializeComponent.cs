using System;
using System.Drawing;
using System.Windows.Forms;

using MenuClass;
using ICCPubForm;
using CLNewStrQuery;
using PublicClass;

namespace DetailQuery
{
	public partial class FrmQueryLogAcctDetail
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer 支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnQryInfo = new DevComponents.DotNetBar.ButtonX();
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
            this.groupPanel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx3
            // 
            this.panelEx3.Location = new System.Drawing.Point(0, 436);
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Controls.Add(this.buttonX3);
            this.panelEx2.Controls.Add(this.buttonX2);
            this.panelEx2.Location = new System.Drawing.Point(684, 52);
            // 
            // panelEx1
            // 
            this.panelEx1.Location = new System.Drawing.Point(-8, -8);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnSeck);
            this.groupPanel1.Controls.Add(this.cbxAll);
            this.groupPanel1.Controls.Add(this.cbxDb);
            this.groupPanel1.Controls.Add(this.cbxCr);
            this.groupPanel1.Controls.Add(this.btnQryInfo);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.txtEndDate);
            this.groupPanel1.Controls.Add(this.txtStartDate);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(770, 87);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopRight;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomColor = System.Drawing.Color.PaleTurquoise;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.PaleTurquoise;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftColor = System.Drawing.Color.PaleTurquoise;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightColor = System.Drawing.Color.PaleTurquoise;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopColor = System.Drawing.Color.PaleTurquoise;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.TabStop = false;
            // 
            // txtStartDate
            // 
            this.txtStartDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtStartDate.Location = new System.Drawing.Point(78, 4);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(136, 23);
            this.txtStartDate.TabIndex = 0;
            // 
            // txtEndDate
            // 
            this.txtEndDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtEndDate.Location = new System.Drawing.Point(78, 35);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(136, 23);
            this.txtEndDate.TabIndex = 1;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.labelX2.Location = new System.Drawing.Point(0, 35);
            this.labelX2.Name = "labelX2";
            this.labelX2.PaddingLeft = 1;
            this.labelX2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.labelX2.Size = new System.Drawing.Size(72, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "查询止日";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX2.TextColor = System.Drawing.Color.Black;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.labelX1.Location = new System.Drawing.Point(0, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.PaddingLeft = 1;
            this.labelX1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.labelX1.Size = new System.Drawing.Size(72, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "查询起日";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextColor = System.Drawing.Color.Black;
            // 
            // btnQryInfo
            // 
            this.btnQryInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQryInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQryInfo.Location = new System.Drawing.Point(460, 13);
            this.btnQryInfo.Name = "btnQryInfo";
            this.btnQryInfo.Size = new System.Drawing.Size(147, 31);
            this.btnQryInfo.TabIndex = 3;
            this.btnQryInfo.Text = "&M 跳转到交易分页查询";
            this.btnQryInfo.Visible = false;
            this.btnQryInfo.Click += new System.EventHandler(this.btnQryInfo_Click);
            // 
            // cbxCr
            // 
            this.cbxCr.AutoSize = true;
            // 
            // 
            // 
            this.cbxCr.BackgroundStyle.Class = "";
            this.cbxCr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxCr.ForeColor = System.Drawing.Color.Blue;
            this.cbxCr.Location = new System.Drawing.Point(223, 63);
            this.cbxCr.Name = "cbxCr";
            this.cbxCr.Size = new System.Drawing.Size(100, 20);
            this.cbxCr.TabIndex = 2;
            this.cbxCr.Text = "(P)派款增加";
            this.cbxCr.CheckedChanged += new System.EventHandler(this.cbxCr_CheckedChanged);
            // 
            // cbxDb
            // 
            this.cbxDb.AutoSize = true;
            // 
            // 
            // 
            this.cbxDb.BackgroundStyle.Class = "";
            this.cbxDb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbxDb.ForeColor = System.Drawing.Color.Blue;
            this.cbxDb.Location = new System.Drawing.Point(98, 63);
            this.cbxDb.Name = "cbxDb";
            this.cbxDb.Size = new System.Drawing.Size(101, 20);
            this.cbxDb.TabIndex = 1;
            this.cbxDb.Text = "(F)付款减少";
            this.cbxDb.CheckedChanged += new System.EventHandler(this.cbxDb_CheckedChanged);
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
            this.cbxAll.ForeColor = System.Drawing.Color.Blue;
            this.cbxAll.Location = new System.Drawing.Point(6, 63);
            this.cbxAll.Name = "cbxAll";
            this.cbxAll.Size = new System.Drawing.Size(93, 20);
            this.cbxAll.TabIndex = 0;
            this.cbxAll.Text = "(A)所有交易";
            this.cbxAll.CheckedChanged += new System.EventHandler(this.cbxAll_CheckedChanged);
            // 
            // btnSeck
            // 
            this.btnSeck.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSeck.Location = new System.Drawing.Point(326, 48);
            this.btnSeck.Name = "btnSeck";
            this.btnSeck.Size = new System.Drawing.Size(65, 31);
            this.btnSeck.TabIndex = 32;
            this.btnSeck.Text = "筛选";
            this.btnSeck.Click += new System.EventHandler(this.btnSeck_Click);
            // 
            // labelX3
            // 
            this.labelX3.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.labelX3.Location = new System.Drawing.Point(-3, 432);
            this.labelX3.Name = "labelX3";
            this.labelX3.PaddingLeft = 1;
            this.labelX3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.labelX3.Size = new System.Drawing.Size(72, 23);
            this.labelX3.TabIndex = 1;
            this.labelX3.Text = "交易记录:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX3.TextColor = System.Drawing.Color.Black;
            // 
            // lxCnt
            // 
            this.lxCnt.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            // 
            // 
            // 
            this.lxCnt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxCnt.Location = new System.Drawing.Point(68, 432);
            this.lxCnt.Name = "lxCnt";
            this.lxCnt.PaddingLeft = 1;
            this.lxCnt.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.lxCnt.Size = new System.Drawing.Size(93, 23);
            this.lxCnt.TabIndex = 1;
            this.lxCnt.Text = "0笔";
            this.lxCnt.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lxCnt.TextColor = System.Drawing.Color.Black;
            // 
            // labelX5
            // 
            this.labelX5.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.labelX5.Location = new System.Drawing.Point(158, 432);
            this.labelX5.Name = "labelX5";
            this.labelX5.PaddingLeft = 1;
            this.labelX5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.labelX5.Size = new System.Drawing.Size(72, 23);
            this.labelX5.TabIndex = 1;
            this.labelX5.Text = "发生金额:";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX5.TextColor = System.Drawing.Color.Black;
            // 
            // lxAmt
            // 
            this.lxAmt.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            // 
            // 
            // 
            this.lxAmt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lxAmt.Location = new System.Drawing.Point(225, 432);
            this.lxAmt.Name = "lxAmt";
            this.lxAmt.PaddingLeft = 1;
            this.lxAmt.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(167)))), ((int)(((byte)(127)))));
            this.lxAmt.Size = new System.Drawing.Size(160, 23);
            this.lxAmt.TabIndex = 1;
            this.lxAmt.Text = "0.00";
            this.lxAmt.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lxAmt.TextColor = System.Drawing.Color.Black;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(0, 131);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(686, 295);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 42;
            // 
            // 
            // 
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            // 
            // 
            // 
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx2
            // 
            this.panelEx2.AntiAlias = true;
            this.panelEx2.Controls.Add(this.groupPanel1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 52);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(770, 87);
            // 
            // 
            // 
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.PaleTurquoise;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 46;
            // 
            // buttonX1
            // 
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.ForeColor = System.Drawing.Color.Red;
            this.buttonX1.Location = new System.Drawing.Point(604, 4);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.PopupFont = new System.Drawing.Font("宋体", 9F);
            this.buttonX1.Size = new System.Drawing.Size(84, 31);
            this.buttonX1.TabIndex = 26;
            this.buttonX1.Text = "退    出";
            this.buttonX1.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX3.ForeColor = System.Drawing.Color.White;
            this.buttonX3.Location = new System.Drawing.Point(512, 4);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.PopupFont = new System.Drawing.Font("宋体", 9F);
            this.buttonX3.Size = new System.Drawing.Size(84, 31);
            this.buttonX3.TabIndex = 25;
            this.buttonX3.Text = "导出数据...";
            this.buttonX3.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX2.Location = new System.Drawing.Point(420, 4);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.PopupFont = new System.Drawing.Font("宋体", 9F);
            this.buttonX2.Size = new System.Drawing.Size(84, 31);
            this.buttonX2.TabIndex = 24;
            this.buttonX2.Text = "查    询";
            this.buttonX2.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.Visible = false;
            this.btnImport.Visible = false;
            // 
            // FrmQueryLogAcctDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(770, 470);
            this.Controls.Add(this.lxAmt);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.lxCnt);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmQueryLogAcctDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "备付金账户交易查询（CQRA18）";
            this.Load += new System.EventHandler(this.FrmQueryLogAcctDetail_Load);
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.panelEx2, 0);
            this.Controls.SetChildIndex(this.labelX3, 0);
            this.Controls.SetChildIndex(this.lxCnt, 0);
            this.Controls.SetChildIndex(this.labelX5, 0);
            this.Controls.SetChildIndex(this.lxAmt, 0);
            this.Controls.SetChildIndex(this.panelEx3, 0);
            this.Controls.SetChildIndex(this.ribbonClient, this.Controls.GetChildIndex(this.panelEx2));
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
