/*
 * Two query forms fetch an account's transactions for a date range and show them in the lstRecv
 * grid, with a count and an amount total. A query starts in btnSubmit_Click, which validates the
 * input. It then either runs the base class's asynchronous submit, after MakePackage fills in the
 * dates, or, in FrmQueryAcctDetial's IsCme mode, runs a business object synchronously.
 * Asynchronous replies come back through ShowRecvMsg, which moves to the UI thread and hands off
 * to UpdateUI and then to the filtering methods. The full reply stays in the inherited
 * CsDataImportObj, while filteredData or resultData holds the subset on screen, which exports,
 * reports and printing read. FrmDetailQueryWithPrintCmi adds amount filters and builds one receipt
 * report per checked row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ICCPubForm;
using PublicClass;
using DataPool;
using pubField;
using SyvaLia.BusinessObjects.AccountQuery;
using CLNewStrQuery;
using CLPubFunction;
using System.Data;
using CLPubXml;
using System.Linq;
using System.Reflection;
using DetailQuery.Models;
using MenuClass;

namespace DetailQuery
{
    public partial class FrmQueryAcctDetial : FrmQryAcctInherit
    {
        #region 私有变量

        private DevComponents.DotNetBar.ButtonX btnQryInfo;
        public System.Windows.Forms.DateTimePicker txtStartDate;
        public System.Windows.Forms.DateTimePicker txtEndDate;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxCr;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxDb;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxAll;
        private DevComponents.DotNetBar.ButtonX btnSeck;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lxCnt;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX lxAmt;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        //CQRA10返回数据进行过滤后
        private csDataImport filteredData;
        #endregion

        /// <summary>
        /// components holds the designer-created components; they are released only on explicit
        /// disposal, before the base form does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        public FrmQueryAcctDetial()
        {
            InitializeComponent();
        }

        #region Override FrmQryAcctInherit method

        /// <summary>
        /// TransCode is chosen before base.Init so the base initialization sees the right code, and
        /// the C503 path also hides buttonX3. lstRecv is then given the same code, and both date
        /// pickers default to today.
        /// </summary>
        public override void Init()
        {
            if (FrmBaseInherit.IsCme)
            {
                TransCode = "C503";
                buttonX3.Visible = false;
            }
            else
            {
                TransCode = "CQRA10";
                buttonX3.Visible = true;
            }

            base.Init();

            lstRecv.TransCode = TransCode;
            txtStartDate.Value = DateTime.Now;
            txtEndDate.Value = DateTime.Now;
        }

        /// <summary>
        /// The base class builds the request first. These calls then overwrite its date nodes with
        /// the picker dates as eight-digit yyyyMMdd strings and blank the StartTime node.
        /// </summary>
        protected override bool MakePackage()
        {
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/Corp/StartDate", txtStartDate.Value.ToString("yyyyMMdd"));
            OperXmlObj.updateXmlNode("/ap/Corp/EndDate", txtEndDate.Value.ToString("yyyyMMdd"));
            OperXmlObj.updateXmlNode("/ap/Cmp/StartTime", "");
            return true;
        }

        /// <summary>
        /// Runs the account, query-date and date-span checks in that order and stops at the first
        /// one that fails, so later checks never run on a rejected account.
        /// </summary>
        protected bool CheckDataCQRA10()
        {//检查输入
            if (!Validator.CheckAccount(cmbDbAcct))
            {
                return false;
            }
            if (!Validator.CheckQueryDate(txtStartDate.Value.Date,
                txtEndDate.Value.Date, txtStartDate))
            {
                return false;
            }

            if (!Validator.CheckQueryDateSpan(txtStartDate.Value,
                txtEndDate.Value, txtStartDate))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called on the UI thread through ShowRecvMsg once an asynchronous reply is in. With no
        /// result or zero records it shows an error dialog and clears the grid and totals.
        /// Otherwise it reapplies whichever debit or credit checkbox filter is active.
        /// </summary>
        private void UpdateUI()
        {
            if ((CsDataImportObj == null)
                || CsDataImportObj.iRecordCounts == 0)
            {
                PubDialog.ShowDlgForm("该账号这个时间段内没有发生交易!",
                    pubDlgInfo.mt_Error);

                this.lstRecv.ClearRows();
                this.ShowSummary(null);
            }
            else
            {
                this.ShowFilteredData();
            }
        }

        /// <summary>
        /// Binds the grid to CsDataImportObj, narrowed by a filter expression through select when
        /// one is given. filteredData ends as the bound subset, or null when there is no data or
        /// select fails. Every exit path also refreshes the totals, so the labels always describe
        /// the same rows as the grid.
        /// </summary>
        private void DataBind(string filter)
        {
            if (CsDataImportObj == null
                || CsDataImportObj.dtIccData == null
                || CsDataImportObj.dtIccData.Rows.Count == 0)
            {
                this.filteredData = null;
                this.lstRecv.ClearRows();
                this.ShowSummary(null);
                return;
            }

            if (string.IsNullOrEmpty(filter))
            {
                this.filteredData = CsDataImportObj;
            }
            else
            {
                // select fills filteredData through the ref parameter; on failure the reason is
                // read from CsDataImportObj.sErrMessage and the screen is emptied.
                if (!CsDataImportObj.select(ref this.filteredData, filter))
                {
                    MessageBox.Show(CsDataImportObj.sErrMessage);
                    this.filteredData = null;
                    this.lstRecv.ClearRows();
                    this.ShowSummary(null);
                    return;
                }
            }

            this.lstRecv.UcDataSource = this.filteredData.dtIccData;
            this.lstRecv.BindDatatoGrid(TransCode);

            this.ShowSummary(this.filteredData.dtIccData);
        }

        private void ShowSummary(DataTable dt)
        {
            double amt = 0;
            int cnt = 0;
            if (dt != null)
            {
                cnt = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        amt += Convert.ToDouble(dt.Rows[i]["Amt"]);
                    }
                    catch (Exception)
                    { }
                }
            }

            this.lxAmt.Text = amt.ToString("N");
            this.lxCnt.Text = cnt.ToString() + "笔";
        }

        /// <summary>
        /// Invoke runs UpdateUI synchronously on the thread that owns the form, so UpdateUI can
        /// touch controls even when the reply is delivered on another thread. This method returns
        /// only after UpdateUI finishes.
        /// </summary>
        protected override bool ShowRecvMsg()
        {
            this.Invoke(new MethodInvoker(UpdateUI));
            return true;
        }
        #endregion

        #region 按钮处理事件
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the previous result, the grid and the totals before validating, so a rejected
        /// query still leaves an empty screen. IsCme chooses the synchronous business-object path;
        /// otherwise the base class's AsynSubmitTrans runs the request, and its reply arrives
        /// through ShowRecvMsg.
        /// </summary>
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
            CsDataImportObj.Clear(true);
            this.lstRecv.UcDataSource = null;
            this.lstRecv.ClearRows();
            this.lxCnt.Text = "0笔";
            this.lxAmt.Text = "0.00";
            //检查数据
            if (!CheckDataCQRA10())
                return;

            if (IsCme)
            {
                QueryDetailCme();
            }
            else
            {
                AsynSubmitTrans();
            }
        }

        /// <summary>
        /// Builds the request from the selected account's number, province and currency, each taken
        /// from cmbDbAcct.Text by Account.GetSubItem, plus both dates as yyyyMMdd. On success the
        /// response replaces CsDataImportObj and the current checkbox filter is applied. On failure
        /// only the summary is reset, because btnSubmit_Click has already cleared the grid.
        /// </summary>
        private void QueryDetailCme()
        {
            AccountDetailQryBO bo = new AccountDetailQryBO();
            bo.TransCode = TransCode;
            bo.DbAccountNo = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnAccountNo);
            bo.DbProvince = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnProvince);
            bo.DbCurrency = Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnCurrency);
            bo.StartDate = txtStartDate.Value.ToString("yyyyMMdd");
            bo.EndDate = txtEndDate.Value.ToString("yyyyMMdd");

            if (bo.ExecuteList())
            {
                CsDataImportObj = new csDataImport(bo.ResponseData);
                ShowFilteredData();
            }
            else
            {
                this.filteredData = null;
                this.ShowSummary(null);
            }
        }

        /// <summary>
        /// 取对方信息
        /// </summary>
        private void btnQryInfo_Click(object sender, EventArgs e)
        {
            // Resolves the other form from its assembly-qualified type name at run time and opens
            // it through the shared FormMainInfo instance.
            FormMainInfo fmi = FormMainInfo.Instance;
            Type t = Type.GetType("OtherQuery.FrmQryAcctDetail,OtherQuery");
            fmi.FormShow(t, "");
        }

        /// <summary>
        /// Exports the table the grid is currently bound to, which is the filtered view and not
        /// necessarily the full reply.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            ExportTable(lstRecv.UcDataSource, TransCode);
        }

        /// <summary>
        /// Init runs on load, after InitializeComponent has created the controls it sets.
        /// </summary>
        private void FrmQueryAcctDetial_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// cbxDb takes precedence over cbxCr. With neither box checked the filter stays null and
        /// DataBind shows every row; both filters compare Amt with zero.
        /// </summary>
        private void ShowFilteredData()
        {
            string filter = null;
            if (cbxDb.Checked)
            {
                filter = "Amt <= '0'";
            }
            else if (cbxCr.Checked)
            {
                filter = "Amt >= '0'";
            }

            this.DataBind(filter);
        }

        /// <summary>
        /// All three checkbox handlers rerun the same filter, so the grid follows whichever box is
        /// checked after the change.
        /// </summary>
        private void cbxAll_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowFilteredData();
        }

        private void cbxDb_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowFilteredData();
        }

        private void cbxCr_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowFilteredData();
        }

        /// <summary>
        /// Uses the grid's current data source, so the rdlc report shows the same filtered rows as
        /// the screen, with the picker dates passed as short-date parameters.
        /// </summary>
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            PublicClass.IReportBuilder rb = ICCPubForm.ReportFactory.CreateReportBuilder();
            rb.ReportFile = "rtAcctDetail.rdlc";
            rb.DataSource = lstRecv.UcDataSource;
            rb.DataSourceName = "AcctDetail";
            rb.AddParameter("AcctDetail_StartDate", this.txtStartDate.Value.ToShortDateString());
            rb.AddParameter("AcctDetail_EndDate", this.txtEndDate.Value.ToShortDateString());
            rb.ShowReport(true);
        }
        #endregion

        /// <summary>
        /// FrmSeck returns its condition in strOutWhere. DataBind uses it in place of the checkbox
        /// filter, not combined with it, and the dialog is disposed whether or not it was
        /// confirmed.
        /// </summary>
        private void btnSeck_Click(object sender, EventArgs e)
        {
            FrmSeck obj = new FrmSeck();
            obj.TransCode = TransCode;
            if (obj.ShowDialog(this) == DialogResult.OK)
            {
                DataBind(obj.strOutWhere);
            }
            obj.Dispose();
        }
    }

    public partial class FrmDetailQueryWithPrintCmi : FrmQryAcctInherit
    {
        private csAccountQuery ActQryObj = new csAccountQuery();

        /// <summary>
        /// The data set last shown in the grid. Export, the report and receipt printing read it,
        /// and the grid's row indices line up with its rows.
        /// </summary>
        private csDataImport resultData;
        /// <summary>
        /// Read from the shared data pool under the ClientInfo key on every access; CreateReport
        /// takes the operator number from it.
        /// </summary>
        private csDataImport clientInfo
        {
            get { return (csDataImport)DataPoolObj.GetDatabyKey("ClientInfo"); }
        }

        #region 私有变量

        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;

        private DevComponents.DotNetBar.ButtonX btnPrintBackForm;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAll;
        private DevComponents.DotNetBar.ButtonX btnPreviewForm;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFilterOp;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        /// <summary>
        /// Operator text for each cmbFilterOp index, where index 0 means no amount filter.
        /// btnFilter_Click applies indices 1 and 2 to the signed amount and indices 3 to 6 to its
        /// magnitude.
        /// </summary>
        private readonly string[] ops = { "", "=", "<>", ">", ">=", "<", "<=" };
        private DevComponents.DotNetBar.LabelX labelX4;
        private PubControl.UCmoney txtFilterAmt;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.ButtonX btnFilter;
        public System.Windows.Forms.DateTimePicker txtStartDate;
        public System.Windows.Forms.DateTimePicker txtEndDate;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxCr;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxDb;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxAll;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lxCnt;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX lxAmt;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both combos start at index 0, giving no amount operator and the default receipt layout;
        /// index 1 of cmbLanguage selects the English receipt file.
        /// </summary>
        public FrmDetailQueryWithPrintCmi()
        {
            InitializeComponent();
            cmbFilterOp.SelectedIndex = 0;
            cmbLanguage.SelectedIndex = 0;
        }

        #region Override FrmQryAcctInherit method

        /// <summary>
        /// Always CQRA10, set before base.Init so the base initialization works with it. lstRecv
        /// gets the same code, and both dates default to today.
        /// </summary>
        public override void Init()
        {
            TransCode = "CQRA10";
            base.Init();

            lstRecv.TransCode = TransCode;
            txtStartDate.Value = DateTime.Now;
            txtEndDate.Value = DateTime.Now;
        }

        /// <summary>
        /// Overwrites the base package's date nodes with the picker dates as yyyyMMdd and blanks
        /// StartTime.
        /// </summary>
        protected override bool MakePackage()
        {
            base.MakePackage();
            OperXmlObj.updateXmlNode("/ap/Corp/StartDate", txtStartDate.Value.ToString("yyyyMMdd"));
            OperXmlObj.updateXmlNode("/ap/Corp/EndDate", txtEndDate.Value.ToString("yyyyMMdd"));
            OperXmlObj.updateXmlNode("/ap/Cmp/StartTime", "");
            return true;
        }

        /// <summary>
        /// Account, query-date and date-span checks in order, stopping at the first that fails;
        /// here both date checks use the date part only.
        /// </summary>
        protected bool CheckDataCQRA10()
        {//检查输入
            if (!Validator.CheckAccount(cmbDbAcct))
            {
                return false;
            }

            if (!Validator.CheckQueryDate(txtStartDate.Value.Date,
                txtEndDate.Value.Date, txtStartDate))
            {
                return false;
            }

            if (!Validator.CheckQueryDateSpan(txtStartDate.Value.Date,
                txtEndDate.Value.Date, txtStartDate))
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Runs on the UI thread via ShowRecvMsg. An empty reply only shows a message, because
        /// btnSubmit_Click has already cleared the grid and totals. Otherwise all rows are shown
        /// unfiltered, matching the checkbox and operator reset made at submit.
        /// </summary>
        private void UpdateUI()
        {
            if ((CsDataImportObj == null)
                || CsDataImportObj.iRecordCounts == 0)
            {
                PubDialog.ShowDlgForm("该账号这个时间段内没有发生交易!",
                    pubDlgInfo.mt_Error);
            }
            else
            {
                this.ShowFilteredData(null);
            }
        }

        private void ShowSummary(DataTable dt)
        {
            double amt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    amt += Convert.ToDouble(dt.Rows[i]["Amt"]);
                }
                catch (Exception)
                { }
            }

            this.lxAmt.Text = amt.ToString("N");
            this.lxCnt.Text = dt.Rows.Count.ToString() + "笔";
        }

        /// <summary>
        /// Invoke runs UpdateUI synchronously on the form's own thread and returns only after it
        /// finishes.
        /// </summary>
        protected override bool ShowRecvMsg()
        {
            this.Invoke(new MethodInvoker(UpdateUI));
            return true;
        }
        #endregion

        #region 按钮处理事件

        /// <summary>
        /// Validation comes first here, so a rejected query leaves the previous result on screen.
        /// Resetting cbxAll and the operator keeps the controls consistent with the unfiltered view
        /// that UpdateUI shows for the new reply.
        /// </summary>
        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
            //检查数据
            if (!CheckDataCQRA10())
                return;

            CsDataImportObj.Clear(true);
            lstRecv.UcDataSource = null;
            lstRecv.ClearRows();
            lxCnt.Text = "0笔";
            lxAmt.Text = "0.00";

            cbxAll.Checked = true;
            cmbFilterOp.SelectedIndex = 0;
            AsynSubmitTrans();
        }

        /// <summary>
        /// Exports resultData, the subset currently shown. Before anything has been shown it is
        /// null, and a localized message appears instead.
        /// </summary>
        protected override void btnImport_Click(object sender, EventArgs e)
        {
            if (resultData == null)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetString("@NoDataForExport"));
                return;
            }

            ExportTable(resultData, TransCode);
        }

        private void FrmDetailQueryWithPrintCmi_Load(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Builds a filter from the debit or credit choice plus, when an operator is chosen and the
        /// amount is non-zero, an amount condition joined with AND. Choosing an operator with a
        /// zero amount resets the operator to blank. An empty filter shows all rows.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            string filter = "";
            if (cbxDb.Checked)
            {
                filter = "Amt < 0";
            }
            else if (cbxCr.Checked)
            {
                filter = "Amt > 0";
            }

            if (cmbFilterOp.SelectedIndex > 0 && txtFilterAmt.Value != 0)
            {
                if (filter != "")
                {
                    filter += " AND ";
                }

                // The = and <> operators compare the signed amount as entered, for example (Amt =
                // -50).
                if (cmbFilterOp.SelectedIndex <= 2)
                {
                    filter += string.Format("(Amt {0} {1})",
                       ops[cmbFilterOp.SelectedIndex], txtFilterAmt.Value.ToString());
                }
                else
                {
                    // From index 3 on, the conditions compare magnitudes, using t, the entered
                    // amount without its sign.
                    double t = Math.Abs(txtFilterAmt.Value);
                    int i = cmbFilterOp.SelectedIndex;

                    // For < and <= (indices 5 and 6), i drops by 2 to 3 or 4, so ops[i + 2] is the
                    // chosen operator and ops[i] its mirror. Index 5 with 100 gives (Amt < 100 AND
                    // Amt > -100), meaning a magnitude under 100.
                    if (i > 4)
                    {
                        i -= 2;
                        filter += string.Format("(Amt {0} {1} AND Amt {2} {3})",
                            ops[i + 2], t.ToString(), ops[i], "-" + t.ToString());
                    }
                    else
                    {
                        // For > and >= (indices 3 and 4), ops[i + 2] is the mirrored operator.
                        // Index 3 with 100 or -100 gives (Amt > 100 OR Amt < -100), and with cbxDb
                        // checked the whole filter becomes Amt < 0 AND (Amt > 100 OR Amt < -100).
                        filter += string.Format("(Amt {0} {1} OR Amt {2} {3})",
                            ops[i], t.ToString(), ops[i + 2], "-" + t.ToString());
                    }
                }
            }
            else
            {
                cmbFilterOp.SelectedIndex = 0;
            }

            ShowFilteredData(filter);
        }

        /// <summary>
        /// Needs a prior query: a missing table, or one with no columns, counts as nothing to
        /// filter. The grid is cleared before select runs, so a failed filter leaves it empty with
        /// zero totals while resultData keeps the earlier set. On success the grid, the count, the
        /// totals and resultData all move to the new subset.
        /// </summary>
        private void ShowFilteredData(string filter)
        {
            csDataImport data = null;
            if ((CsDataImportObj.dtIccData == null)
                || CsDataImportObj.dtIccData.Columns.Count == 0)
            {
                MessageBox.Show("请先查询数据");
                return;
            }
            lstRecv.ClearRows();
            if (string.IsNullOrEmpty(filter))
            {
                data = CsDataImportObj;
            }
            else
            {
                if (!CsDataImportObj.select(ref data, filter))
                {
                    MessageBox.Show(CsDataImportObj.sErrMessage);
                    lxAmt.Text = "0.00";
                    lxCnt.Text = "0笔";
                    return;
                }

            }

            lstRecv.UcDataSource = data.dtIccData;
            lstRecv.BindDatatoGrid(TransCode);
            lxCnt.Text = data.iRecordCounts.ToString() + "笔";

            ShowSummary(data.dtIccData);
            resultData = data;
        }

        /// <summary>
        /// Shows the rdlc report over resultData, the rows currently displayed, and shows a message
        /// instead when there are none.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            if ((resultData == null) || (resultData.iRecordCounts == 0))
            {
                PubDialog.ShowDlgForm("无记录");
            }
            else
            {
                PublicClass.IReportBuilder rb = ICCPubForm.ReportFactory.CreateReportBuilder();
                rb.ReportFile = "rtAcctDetail.rdlc";
                rb.DataSourceName = "AcctDetail";
                rb.DataSource = resultData.dtIccData;
                rb.AddParameter("AcctDetail_StartDate", this.txtStartDate.Value.ToShortDateString());
                rb.AddParameter("AcctDetail_EndDate", this.txtEndDate.Value.ToShortDateString());
                rb.ShowReport(true);
            }
        }

        /// <summary>
        /// Applies the dialog's strOutWhere as the whole filter, replacing any debit, credit or
        /// amount condition from btnFilter_Click.
        /// </summary>
        private void btnSeck_Click(object sender, EventArgs e)
        {
            FrmSeck obj = new FrmSeck();
            obj.TransCode = TransCode;
            if (obj.ShowDialog(this) == DialogResult.OK)
            {
                ShowFilteredData(obj.strOutWhere);
            }
            obj.Dispose();
        }
        #endregion

        /// <summary>
        /// Works on the rows checked in the grid and asks for confirmation only before direct
        /// printing. The clicked button is disabled and a wait cursor shown until every receipt is
        /// done. DoEvents lets that state repaint before the loop, and the finally block restores
        /// it even if a report call throws.
        /// </summary>
        private void btnPrintBackForm_Click(object sender, EventArgs e)
        {
            // This is true only for the print button, so the confirmation prompt and direct
            // printing belong to that button, and the other button previews.
            bool printDirectly = sender == btnPrintBackForm;

            var rows = this.lstRecv.GetCheckedIndices().ToArray();
            if (rows == null || rows.Length == 0)
            {
                PubDialog.ShowDlgForm("请在列表中至少勾选一条记录");
                return;
            }

            //打印类型确认
            if (printDirectly)
            {
                var result = MessageBox.Show(this, "确认打印选中的项的回单吗？", "", MessageBoxButtons.OKCancel);
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            try
            {
                (sender as Control).Enabled = false;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Application.DoEvents();

                DoPrintReport(rows, printDirectly);
            }
            finally
            {
                (sender as Control).Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Each index addresses resultData.dtIccData directly, which relies on the grid being bound
        /// to that same table in the same order. An ArgumentException or IccException marks the row
        /// as failed. During direct printing the user can continue with Yes or stop the remaining
        /// rows with No or Cancel; in preview, failed rows are passed over without a message.
        /// </summary>
        private void DoPrintReport(int[] indices, bool printDirectly)
        {
            foreach (var i in indices)
            {
                var dr = resultData.dtIccData.Rows[i];

                bool checkSucceed = true;
                string msg = null;
                try
                {
                    var rb = this.CreateReport(dr, true);
                    if (printDirectly)
                    {
                        rb.PrintReport();
                    }
                    else
                    {
                        rb.ShowReport(true);
                    }
                }
                catch (ArgumentException ex)
                {
                    checkSucceed = false;
                    msg = ex.Message;
                }
                catch (IccException ex)
                {
                    checkSucceed = false;
                    msg = ex.Message;
                }

                if (!checkSucceed && printDirectly)
                {
                    var result = MessageBox.Show(this, msg + "\r\n继续打印？", "", MessageBoxButtons.YesNoCancel);
                    if (result != System.Windows.Forms.DialogResult.Yes)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one receipt from a detail row. The row's own account columns form the payer object
        /// and its Opp columns the payee object. Pay or Receive changes only the title texts, not
        /// which account is printed on which side.
        /// </summary>
        private PublicClass.IReportBuilder CreateReport(DataRow row, bool showPrintNum)
        {
            var payer = new AccountInfo();
            var payee = new AccountInfo();

            payer.AccountName = (string)row["AccName"];
            payer.AccountNo = (string)row["AccNo"];
            payer.ProvinceNo = (string)row["Prov"];

            // Finds the account's row in Account by its number to get the opening bank name. With
            // no match (an index below zero), a fixed bank name is printed instead.
            var acctRowId = this.Account.getIndexByFilterStr(String.Format("AccNo='{0}'", payer.AccountNo));
            if (acctRowId >= 0)
            {
                payer.BankName = this.Account.GetFieldByNames("OpenBkName", acctRowId); // 开户行
            }
            else
            {
                payer.BankName = "示例开户机构";
            }

            payee.AccountName = (string)row["OppName"];
            payee.AccountNo = (string)row["OppAccNo"];
            payee.BankName = (string)row["OppBkName"];
            payee.ProvinceNo = (string)row["OppProv"];

            var tradeType = GetTradeType(row);

            var rb = ICCPubForm.ReportFactory.CreateReportBuilder();
            // cmbLanguage index 1 selects the English receipt layout; any other index uses the
            // default layout.
            rb.ReportFile = cmbLanguage.SelectedIndex == 1 ? "明细电子回单-英文.rdlc" : "明细电子回单.rdlc";
            // Pay puts the debit titles on the From side. Receive swaps every title pair, so the
            // From side reads as the beneficiary.
            if (tradeType == TradeType.Pay)
            {
                rb.AddParameter("FromTitle", "付款");
                rb.AddParameter("ToTitle", "收款");
                rb.AddParameter("ReportType", "付款");
                rb.AddParameter("ReportTypeEn", "Payment");
                rb.AddParameter("FromTitleEn", "Debit");
                rb.AddParameter("Payer", "Payer");
                rb.AddParameter("ToTitleEn", "Bene.");
                rb.AddParameter("ToName", "Beneficiary");
            }
            else
            {
                rb.AddParameter("FromTitle", "收款");
                rb.AddParameter("ToTitle", "付款");
                rb.AddParameter("ReportType", "收款");
                rb.AddParameter("ReportTypeEn", "Receipt");
                rb.AddParameter("FromTitleEn", "Bene.");
                rb.AddParameter("Payer", "Beneficiary");
                rb.AddParameter("ToTitleEn", "Debit");
                rb.AddParameter("ToName", "Payer");
            }
            // The receipt number is the TimeStab text followed directly by TrJrn.
            rb.AddParameter("ReportNo", (string)row["TimeStab"] + (string)row["TrJrn"]);
            rb.AddParameter("TransDate", FormatDate((string)row["TrDate"]));
            rb.AddParameter("SerialNo", "" + row["CustRef"]);
            // The codes in TransCode, TrFrom, Cur and Abs are turned into display text through
            // DictObj before printing.
            rb.AddParameter("TransType", DictObj.GetValue((int)Dictionary.DictionaryId.DictTransCodeS, (string)row["TransCode"]));
            rb.AddParameter("JrnNo", (string)row["TrJrn"]);
            rb.AddParameter("TransTime", FormatTime((string)row["TimeStab"]));
            rb.AddParameter("Source", DictObj.GetValue((int)Dictionary.DictionaryId.DictDeptCodeS, (string)row["TrFrom"]));
            // Province numbers are prefixed to both account numbers.
            rb.AddParameter("DbAccNo", payer.ProvinceNo + payer.AccountNo);
            rb.AddParameter("DbAccName", payer.AccountName);
            rb.AddParameter("DbAccBankName", payer.BankName);
            rb.AddParameter("CrAccNo", payee.ProvinceNo + payee.AccountNo);
            rb.AddParameter("CrAccName", payee.AccountName);
            rb.AddParameter("CrAccBankName", payee.BankName);
            // The amount is printed as its absolute value, and the sign shows only through the Pay
            // or Receive titles. For Amt -1234.5 the figure reads 1,234.50.
            var amt_d = Math.Abs(Decimal.Parse(Convert.ToString(row["Amt"])));
            rb.AddParameter("AmtWord", CSPubFuntionObj.NumToChar(amt_d));
            rb.AddParameter("Amt", amt_d.ToString("N"));
            rb.AddParameter("Cur", DictObj.GetValue((int)Dictionary.DictionaryId.DictTransAmtFlagS, (string)row["Cur"]));
            rb.AddParameter("Summary", DictObj.GetValue((int)Dictionary.DictionaryId.DictTransAbstractS, (string)row["Abs"]));

            rb.AddParameter("Postscript", (string)row["PostScript"]);
            rb.AddParameter("PrintDate", DateTime.Now.ToString("yyyy-MM-dd"));
            rb.AddParameter("ValidateCode");
            rb.AddParameter("PrintCount");
            rb.AddParameter("User", this.clientInfo.GetFieldByName("OpNo"));
          
            return rb;
        }

        /// <summary>
        /// Parses Amt through FormatCurrencyToStrNum before it looks at AmtIndex. Rows with
        /// AmtIndex 3 or 4 throw ArgumentException, which DoPrintReport turns into a per-row
        /// message. Otherwise zero or more is a receipt and a negative amount a payment, so -20
        /// gives Pay.
        /// </summary>
        private TradeType GetTradeType(DataRow row)
        {
            string amtIndex = row["AmtIndex"].ToString();

            double amt = double.Parse(CSPubFuntionObj.FormatCurrencyToStrNum(row["Amt"].ToString()));

            if (amtIndex == "3" || amtIndex == "4")
            {
                throw new ArgumentException("当前记录为抹账记录，不能预览或打印");
            }

            return (amt >= 0) ? TradeType.Receive : TradeType.Pay;
        }

        /// <summary>
        /// Inserting at 6 before 4 keeps the first insert position valid, so 12345678 becomes
        /// 1234-56-78. Values shorter than eight characters come back unchanged, and null or empty
        /// gives empty.
        /// </summary>
        private static string FormatDate(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return "";
            }
            else if (value.Length < 8)
            {
                return value;
            }
            else
            {
                return value.Insert(6, "-").Insert(4, "-");
            }
        }

        /// <summary>
        /// Takes the six characters after the first eight and splits them into pairs with colons,
        /// inserting at 4 before 2: 12345678901234 gives 90:12:34. Values of eight characters or
        /// fewer come back as they are. Values of 9 to 13 characters make Substring throw
        /// ArgumentOutOfRangeException, which DoPrintReport reports for that row as an
        /// ArgumentException.
        /// </summary>
        private string FormatTime(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return "";
            }
            else if (value.Length <= 8)
            {
                return value;
            }

            return value.Remove(0, 8).Substring(0, 6).Insert(4, ":").Insert(2, ":");
        }

        /// <summary>
        /// Checks or unchecks every grid row, and the checked rows are what the print and preview
        /// buttons use.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            this.lstRecv.CheckAll = this.chkAll.Checked;
        }
    }
}
