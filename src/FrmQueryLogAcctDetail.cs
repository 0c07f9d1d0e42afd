/*
 * Implements the CQRA18 query form for a selected account over a date range. A query sends one
 * transaction, loads the returned batch file into _QryData and binds it to the grid. The three
 * radio-style checkboxes and the filter dialog then re-filter that stored set locally, without a
 * new query. ShowSummary refreshes the count and total labels after each rebind. Export and print
 * both start from whatever the grid currently shows. Printing swaps TrCode codes for names around
 * the report call.
 */
using System;
using System.Windows.Forms;
using MenuClass;
using ICCPubForm;
using CLNewStrQuery;
using System.Data;
using DevComponents.DotNetBar;
using SyvaLia.Transactions;
using SyvaLia.BusinessObjects.AccountQuery;
using pubField;
using PubControl;
using DetailQuery.Properties;
using SyvaLia.Transactions.Core;
using PublicClass;

namespace DetailQuery
{
    /// <summary>
    /// CQRA18(备付金账户交易查询)
    /// </summary>
    public partial class FrmQueryLogAcctDetail : ICCPubForm.FrmQryAcctInherit
    {
        private ButtonX btnQryInfo;
        /// <summary>
        /// _QryData holds the full result of the last successful query and is the source every
        /// filter selects from. _csData is a separate instance built from the same result and is
        /// the working set for printing. ExportData only wraps the grid's current table for export.
        /// </summary>
        private CLNewStrQuery.csAccountQuery ActQryObj = new CLNewStrQuery.csAccountQuery();
        //客户端检索类 存储查询数据  每次刷新显示用的数据
        private csDataImport _QryData = new csDataImport();
        private csDataImport _csData = new csDataImport();
        private csDataImport ExportData = new csDataImport();
      

        public FrmQueryLogAcctDetail()
        {
            InitializeComponent();
        }

        //初始化
        public override void Init()
        {
            // TransCode is set first so that base.Init runs with it already in place, and so the
            // grid below copies CQRA18 rather than an empty code.
            base.TransCode = "CQRA18";
            base.Init();
            //初始化Grid参数
            this.lstRecv.TransCode = base.TransCode;
            //初始化查询日其
            txtStartDate.Value = System.DateTime.Now;
            txtEndDate.Value = System.DateTime.Now;
        }

        /// <summary>
        /// 校验查询条件
        /// </summary>
        /// <returns></returns>
        protected bool CheckDataCQRA18()
        {
            // The checks run in order: account, then date order, then date span. The first one
            // that fails ends validation, so later checks never run on input that has already been
            // rejected.
            bool ret = base.Validator.CheckAccount(this.cmbDbAcct);
            
            if (ret == false)
            {
                return false;
            }

            ret = base.Validator.CheckQueryDate(this.txtStartDate.Value, this.txtEndDate.Value, this.txtStartDate);
            if (ret == false)
            {
                return false;
            }

            ret = base.Validator.CheckQueryDateSpan(this.txtStartDate.Value, this.txtEndDate.Value, this.txtStartDate);
            if (ret == false)
            {
                return false;
            }

            return true;
        }

        private void ShowSummary(System.Data.DataTable dt)
        {
            double d_AmtTotal = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    d_AmtTotal = d_AmtTotal + System.Convert.ToDouble(dt.Rows[i]["Amt"]);
                }
                catch (System.Exception)
                {
                }
            }
            this.lxAmt.Text = d_AmtTotal.ToString("N");
            this.lxCnt.Text = dt.Rows.Count.ToString() + "笔";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //查寻按钮点击时重置一些查寻的参数及界面显示。防止不是第一次查寻并且返回有查询内容时再次按查询按钮使他变为空记录。
        protected  override void btnSubmit_Click(object sender, EventArgs e)
        {
            //清空公共的_QryData、_csData实体中数据
            this._QryData.Clear(true);
            // All state from a previous query is cleared before validation. A failed check or an
            // empty result therefore leaves an empty grid and zero totals, not stale rows.
            // Resetting cbxAll means later filters start from the "all" view.
            this._csData.Clear(true);
            //清空界面
            this.lstRecv.UcDataSource = null;
            this.lstRecv.ClearRows();
            this.lxCnt.Text = "0笔";
            this.lxAmt.Text = "0.00";
            this.cbxAll.Checked = true;

            if (!CheckDataCQRA18())
            {
                return;
            }
            //初始化查询交易
            Trans_CQRA18 Trans = new Trans_CQRA18();
            Trans.TransCode = base.TransCode;
            // The account number, currency and province are all taken from the text of the chosen
            // cmbDbAcct entry through Account.GetSubItem.
            Trans.DbAccountNo = base.Account.GetSubItem(this.cmbDbAcct.Text, csAccountQuery.dataID.cnAccountNo);
            Trans.DbCurrency = base.Account.GetSubItem(this.cmbDbAcct.Text, csAccountQuery.dataID.cnCurrency);
            Trans.DbProvince = base.Account.GetSubItem(this.cmbDbAcct.Text, csAccountQuery.dataID.cnProvince);
            // Both dates are sent as eight-digit year-month-day strings. The time part of the
            // pickers is dropped.
            Trans.StartDate = txtStartDate.Value.ToString("yyyyMMdd");
            Trans.EndDate = txtEndDate.Value.ToString("yyyyMMdd");

            bool ret = Trans.Execute();

            if (ret == true)
            {
                string fileName = Trans.BatchFileName;
                // A successful query with an empty BatchFileName means there were no transactions
                // in the range. A non-empty name is loaded from DetailPath, using the column
                // layout registered for this trans code and the record count the transaction
                // reported.
                if (!string.IsNullOrEmpty(fileName))
                {
                    csDataImport _QrySlfData = new csDataImport();
                    _QrySlfData.loadHeadByInterFace(base.TransCode);
                    _QrySlfData.LoadFile(pubDataPath.DetailPath + fileName, Trans.RecordNum);
                    //保存获此次交易数据实体 用于快速筛选
                    this._QryData = _QrySlfData;
                    this._csData = new csDataImport(_QrySlfData);
                    //绑定到列表
                    this.lstRecv.UcDataSource = _QrySlfData.dtIccData;
                    this.lstRecv.BindDatatoGrid(base.TransCode);
                    this.ShowSummary(this._QryData.dtIccData);
                }
                else
                {
                    this.PubDialog.ShowDlgForm(Resources.NoTransInThisTime, pubField.pubDlgInfo.mt_Error, 0);
                }
            }
        }

        /// <summary>
        /// 跳转到明细交易查询
        /// </summary>
        private void btnQryInfo_Click(object sender, EventArgs e)
        {
            //跳转到交易明细查询界面
            FormMainInfo form = FormMainInfo.Instance;
            // The target form is resolved from an assembly-qualified type name at run time and
            // opened through the shared FormMainInfo instance. The button that raises this handler
            // is hidden by the designer setup.
            Type t = Type.GetType("OtherQuery.FrmQryAcctDetail,OtherQuery");
            form.FormShow(t, "");
        }

        //导出按钮点击
        //只保存符合筛选条件的现在Grid中显示的记录
        private void btnImport_Click(object sender, EventArgs e)
        {
            //开始记录数据源
            this.ExportData.dtIccData = this.lstRecv.UcDataSource;
            //将交易流水类型编码写入交易流水类型列 以便导出
            this.TranslateTrCodeToTyType();
            //导出数据
            base.ExportTable(this.ExportData.dtIccData, base.TransCode);
        }

        private void FrmQueryLogAcctDetail_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        /// <summary>
        /// All three radio-style handlers return early on the unchecked transition, so only the box
        /// being selected rebinds the grid. This one rebinds the full stored result.
        /// </summary>
        private void cbxAll_CheckedChanged(object sender, EventArgs e)
        {
            //已选中则显示查询结果
            if (!this.cbxAll.Checked)
            {
                return;
            }

            //刷新
            this.lstRecv.UcDataSource = this._QryData.dtIccData;
            //组织列表结构
            this.lstRecv.BindDatatoGrid(base.TransCode);
            this.lxCnt.Text = this._QryData.iRecordCounts.ToString() + "笔";
            this.ShowSummary(this._QryData.dtIccData);
        }

        private void cbxDb_CheckedChanged(object sender, EventArgs e)
        {
            //已选中则显示查询结果
            if (!this.cbxDb.Checked)
            {
                return;
            }
            //查询数据有效性判断
            if (this._QryData.dtIccData == null || this._QryData.dtIccData.Columns.Count == 0)
            {
                return;
            }
            //存储查询后数据
            csDataImport _SelAfterData = new csDataImport();
            //筛选付款（金额小于等于0）
            if (this._QryData.select(ref _SelAfterData,
                " Amt<='0' "
                ))
            {
                //刷新
                this.lstRecv.UcDataSource = _SelAfterData.dtIccData;
                //组织列表结构
                this.lstRecv.BindDatatoGrid(base.TransCode);
                // select returns true on success; on failure the error text is in sErrMessage. A
                // zero amount matches both the payment and the receipt filter.
                this.lxCnt.Text = _SelAfterData.iRecordCounts.ToString() + "笔";
            }
            else
            {
                MessageBox.Show(this._QryData.sErrMessage);
                return;
            }
            // The summary is recomputed from the filtered table, so the total covers only the rows
            // that pass the filter.
            this.ShowSummary(_SelAfterData.dtIccData);
        }

        private void cbxCr_CheckedChanged(object sender, EventArgs e)
        {
            //已选中则显示查询结果
            if (!this.cbxCr.Checked)
            {
                return;
            }
            //查询数据有效性判断
            if (this._QryData.dtIccData == null || this._QryData.dtIccData.Columns.Count == 0)
            {
                return;
            }
            //存储查询后数据
            csDataImport _SelAfterData = new csDataImport();

            //筛选派款（金额大于等于0）
            if (this._QryData.select(ref _SelAfterData,
            " Amt>='0' "
            ))
            {
                //刷新
                this.lstRecv.UcDataSource = _SelAfterData.dtIccData;
                //组织列表结构
                this.lstRecv.BindDatatoGrid(base.TransCode);
                // On a failed select the error is taken from _QryData, the object the filter ran
                // against, and the amount label is reset before returning.
                this.lxCnt.Text = _SelAfterData.iRecordCounts.ToString() + "笔";
            }
            else
            {
                MessageBox.Show(this._QryData.sErrMessage);
                this.lxAmt.Text = "0.00";
                return;
            }
            this.ShowSummary(_SelAfterData.dtIccData);
        }

        /// <summary>
        /// 打印处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            // The report prints the grid's current, possibly filtered, data rather than the full
            // query result.
            this._csData.dtIccData = this.lstRecv.UcDataSource;

            //把交易类型转化为文字
            this.TranslateTrType();

            //创建打印所需rdlc文件,确定法定义与来源
            IReportBuilder rb = ReportFactory.CreateReportBuilder();
            rb.ReportFile = "rtLogAcctDetail.rdlc";
            rb.DataSource = this._csData.dtIccData;
            rb.DataSourceName = "LogAcctDetail";
            rb.AddParameter("AcctDetail_StartDate", this.txtStartDate.Value.ToShortDateString());
            rb.AddParameter("AcctDetail_EndDate", this.txtEndDate.Value.ToShortDateString());
            // TranslateTrCode must run after the report is shown, so that the report receives
            // names while later steps get codes back.
            rb.ShowReport(true);

            //从新把中文转换为编码,以证便后续其他操作正常进行
            this.TranslateTrCode();
        }

        private void btnSeck_Click(object sender, EventArgs e)
        {
            // Filters the stored result with the where text built in FrmSeck. If select leaves
            // _SelAfterData null, the grid and totals are cleared instead of keeping the previous
            // view. A cancelled dialog changes nothing.
            FrmSeck _Frm = new FrmSeck();
            _Frm.TransCode = base.TransCode;
            csDataImport _SelAfterData = null;
            if (_Frm.ShowDialog(this) == DialogResult.OK)
            {
                this._QryData.select(ref _SelAfterData, _Frm.strOutWhere);
                if (_SelAfterData != null)
                {
                    //刷新
                    this.lstRecv.UcDataSource = _SelAfterData.dtIccData;
                    //组织列表结构
                    this.lstRecv.BindDatatoGrid(base.TransCode);
                    this.ShowSummary(_SelAfterData.dtIccData);
                }
                else
                {
                    this.lstRecv.ClearRows();
                    this.lxAmt.Text = "0.00";
                    this.lxCnt.Text = "0笔";
                }
            }
        }

        /// <summary>
        /// 将数据源中存储的交易流水类型编码写入交易流水类型列 用于导出
        /// </summary>
        private void TranslateTrCodeToTyType()
        {
            // Returns quietly when there is no grid data, for example when export is pressed
            // before any query.
            if (this.ExportData.dtIccData == null)
            {
                return;
            }
            for (int i = 0; i < this.ExportData.dtIccData.Rows.Count; i++)
            {
                // TrType receives the raw TrCode text for every row, so the exported table carries
                // the code in both columns.
                this.ExportData.dtIccData.Rows[i]["TrType"] = this.ExportData.dtIccData.Rows[i]["TrCode"].ToString();
            }
        }

        /// <summary>
        /// 把ConsoleTransType字典中的编码替换为其名称
        /// </summary>
        private void TranslateTrType()
        {
            // Walks iRecordCounts rows and replaces each TrCode with its name from dictionary 99
            // through DictObj.GetValue. TranslateTrCode applies GetSubID over the same rows to map
            // the names back.
            for (int i = 0; i < this._csData.iRecordCounts; i++)
            {
                string str = this._csData.GetFieldByNames("TrCode", i);
                str = this.DictObj.GetValue(99, str);
                this._csData.SetFieldByNames("TrCode", str, i);
            }
        }

        /// <summary>
        /// 把ConsoleTransType字典中的名称替换为其编码
        /// </summary>
        private void TranslateTrCode()
        {
            for (int i = 0; i < this._csData.iRecordCounts; i++)
            {
                string str = this._csData.GetFieldByNames("TrCode", i);
                str = this.DictObj.GetSubID(99, str);
                this._csData.SetFieldByNames("TrCode", str, i);
            }
        }

    }
}
