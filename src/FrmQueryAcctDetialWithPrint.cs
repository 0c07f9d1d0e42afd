/*
 * Queries an account's transaction details for a date range and prints receipt slips for the
 * chosen rows. Submitting validates the inputs, runs a C503 detail query and stores the response
 * in the inherited CsDataImportObj. ShowRecvMsg or the advanced-query dialog then filters that set
 * into ResultData and binds it to lstRecv, along with the record count and total amount. Preview
 * and print take row indices from lstRecv and read those rows from ResultData, so the grid and
 * ResultData must stay bound to the same table. Each receipt is built by CreateReport, which asks
 * for a print count through a separate C408 request when printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ICCPubForm;
using SyvaLia.BusinessObjects.AccountQuery;
using CLNewStrQuery;
using pubField;
using DetailQuery.Models;
using System.Security.Cryptography;
using PublicClass;
using DetailQuery;

namespace DetailQuery
{
    public partial class FrmQueryAcctDetialWithPrint : FrmQryAcctInherit
    {
        /// <summary>
        /// Holds the filtered result currently shown in lstRecv; grid indices used by preview and
        /// print refer to rows of its dtIccData.
        /// </summary>
        private csDataImport ResultData = null;
        
        public FrmQueryAcctDetialWithPrint()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control passed to the inherited
            // alignment helper already exists.
            AlignControlsLeftToSubmit(btnAcctSeck, btnImport, btnReport,
                                      btnSeck, labelX3, lxCnt, labelX5, lxAmt, chkAll,btnPrintReport);
        }

        #region 初始化和重载
        public override void Init()
        {
            // The transaction code is assigned before base.Init() runs, then copied to lstRecv so
            // the grid binds with the same code.
            TransCode = "C503";
            base.Init();
            lstRecv.TransCode = TransCode;
            // Both pickers default to now, giving a one-day range that passes CheckData.
            txtStartDate.Value = DateTime.Now;
            txtEndDate.Value = DateTime.Now;
        }
        protected override bool CheckData()
        {
            TimeSpan ts;
            // Only the date parts are compared, so the time of day on either picker never affects
            // the range check.
            ts = txtEndDate.Value.Date - txtStartDate.Value.Date;

            if (cmbDbAcct.Text == "")
            {
                balloon(Properties.Resources.TiShi, Properties.Resources.PlsSelectAcctNo, this.cmbDbAcct);
                return false;
            }

            if (this.txtStartDate.Value.Date > this.txtEndDate.Value.Date)
            {
                this.balloon(Properties.Resources.TiShi, Properties.Resources.StartDtCannotGreateThanEndDt, this.txtEndDate);
                return false;
            }
            // The range is checked in whole days, up to 90 inclusive. In a non-leap year, the
            // first of January to the first of April is 90 days and passes; ending a day later
            // gives 91 and is rejected.
            if (ts.Days > 90)
            {
                this.balloon(Properties.Resources.TiShi, Properties.Resources.QryAreaNoLargeThanThreeMonths, this.txtEndDate);
                return false;
            }
            return true;
        }

        private void btnQryInfo_Click(object sender, EventArgs e)
        {
            MenuClass.FormMainInfo vFrmMainFrm = MenuClass.FormMainInfo.Instance;
            // Resolves the other form by its assembly-qualified type name and asks the main frame
            // singleton to show it.
            Type t = Type.GetType("OtherQuery.FrmQryAcctDetail,OtherQuery");
            vFrmMainFrm.FormShow(t,"");
        }

        private void FrmQueryAcctDetialWithPrint_Load(object sender, EventArgs e)
        {
            Init();
        }

        protected override bool ShowRecvMsg()
        {
            string filter = "";

            // Nothing has been queried yet, or the query returned no rows.
            if (CsDataImportObj == null || CsDataImportObj.dtIccData == null || CsDataImportObj.dtIccData.Rows.Count == 0)
            {
                this.PubDialog.ShowDlgForm(Properties.Resources.NoShowData, pubDlgInfo.mt_Information);
                return false;
            }

            // The two radio buttons choose the direction by the sign of Amt; with the All option
            // checked the filter stays empty and only the AmtIndex exclusion applies.
            if (this.cbxCr.Checked == true)
            {
                filter = "Amt >= 0.00";
            }
            else if (this.cbxDb.Checked == true)
            {
                filter = "Amt < 0.00 ";
            }

            // For example, the receiver option ends as "Amt >= 0.00 AND AmtIndex <> 3 AND AmtIndex
            // <> 4".
            ApplySpecialFilter(ref filter);

            if (CsDataImportObj.select(ref ResultData, filter) == false)
            {
                this.PubDialog.ShowDlgForm(Properties.Resources.SelectError, pubDlgInfo.mt_Information); 
                return false;
            }
            if (ResultData == null)
            {
                this.PubDialog.ShowDlgForm(Properties.Resources.NoShowData, pubDlgInfo.mt_Information);
                return false;
            }
            BindData(ResultData);
            return true;
        }

        private void BindData(csDataImport data)
        {
            lstRecv.UcDataSource = data.dtIccData;
            lstRecv.BindDatatoGrid(this.TransCode);
            double allAmt = 0;
            // Sums absolute amounts, so payments and receipts both add to the total: rows of 100
            // and -50 give 150. A row whose Amt cannot be converted is skipped and still counts in
            // iRecordCounts.
            for (int i = 0; i < data.iRecordCounts; i++)
            {
                try
                {
                    allAmt += Math.Abs(Convert.ToDouble(data.GetFieldByNames("Amt", i)));
                }
                catch (System.Exception)
                {
                }
            }
            // The "N" format uses the current culture, with group separators and its default
            // decimal places.
            this.lxAmt.Text = allAmt.ToString("N");
            this.lxCnt.Text = String.Format(Properties.Resources.RecordCount, data.iRecordCounts.ToString());
        }

        private void ApplySpecialFilter(ref string filter)
        {
            // Rows with AmtIndex 3 or 4 are always excluded; GetTradeType refuses to build a
            // receipt for them.
            if (!string.IsNullOrEmpty(filter))
            {
                filter = filter + " AND AmtIndex <> 3 AND AmtIndex <> 4";
            }
            else 
            {
                filter = "AmtIndex <> 3 AND AmtIndex <> 4";
            }
        }
        #endregion

        protected override void btnSubmit_Click(object sender, EventArgs e)
        {
            // The totals and the grid are cleared before validation, so a rejected or failed query
            // leaves an empty display rather than stale rows.
            this.lxCnt.Text = String.Format(Properties.Resources.RecordCount, "0");
            this.lxAmt.Text = "0.00";
            lstRecv.ClearRows();
            if (!CheckData())
            {
                return;
            }
            var req = new AccountDetailQryBO();
            req.TransCode = this.TransCode;
            this.SetTransAccountInfo(req, this.cmbDbAcct.Text);
            // Dates are sent as yyyyMMdd strings built from the picker values.
            req.StartDate = this.txtStartDate.Value.ToString("yyyyMMdd");
            req.EndDate = this.txtEndDate.Value.ToString("yyyyMMdd");

            // Only a successful query replaces CsDataImportObj; otherwise the previous data set is
            // kept.
            if (req.ExecuteList())
            {
                this.CsDataImportObj = req.ResponseData;
                this.ShowRecvMsg();
            }
        }

        private void btnSeck_Click(object sender, EventArgs e)
        {
            FrmSeck seckForm = new FrmSeck();
            seckForm.TransCode = this.TransCode;
            if (seckForm.ShowDialog(this) == DialogResult.OK)
            {
                csDataImport data = new csDataImport();
                string filter = seckForm.strOutWhere;
                ApplySpecialFilter(ref filter);
                // The advanced filter is applied to the full query result in CsDataImportObj, not
                // to the currently displayed ResultData, so it replaces any direction filter
                // chosen earlier.
                if (this.CsDataImportObj.select(ref data, filter))
                {
                    ResultData = data;
                    this.BindData(ResultData);
                }
                else
                {
                    this.PubDialog.ShowDlgForm(this.CsDataImportObj.sErrMessage);
                }
            }
            // The dialog is disposed whether or not OK was pressed.
            seckForm.Dispose();
        }

        #region 报表
        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (lstRecv.SelectedIndex >= 0)
            {
                try
                {
                    // Preview passes showPrintNum false, so no C408 request is made and the print
                    // count shows as "X".
                    IReportBuilder report = CreateReport(ResultData.dtIccData.Rows[lstRecv.SelectedIndex], false);
                    report.ShowReport(false);
                }
                catch (ArgumentException ex)
                {
                    // Raised by GetTradeType when the selected row has AmtIndex 3 or 4.
                    this.PubDialog.ShowDlgForm(ex.Message);
                }
            }
            else
            {
                this.PubDialog.ShowDlgForm(Properties.Resources.PlsSelectOneRecord);
            }
        }

        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            // Uses the checked rows of the grid, not the single selected row that preview uses.
            int[] selectedRows = lstRecv.GetCheckedIndices();

            if (selectedRows == null || selectedRows.Length == 0)
            {
                this.PubDialog.ShowDlgForm(Properties.Resources.PlsSelectOneLessRecord);
                return;
            }

            DialogResult result = MessageBox.Show
                (this, "确认打印选中的项的回单吗？", "", MessageBoxButtons.OKCancel);
            if (result != DialogResult.OK)
                return;

            try
            {
                // The button stays disabled while the rows print; the finally block re-enables it
                // even if a print call throws something not caught below.
                btnPrintReport.Enabled = false;
                foreach (int rowIndex in selectedRows)
                {
                    bool success = true;
                    string message = null;
                    try
                    {
                        IReportBuilder report = CreateReport(ResultData.dtIccData.Rows[rowIndex], true);
                        report.PrintReport();
                    }
                    catch (ArgumentException ex)
                    {
                        success = false;
                        message = ex.Message;
                    }
                    catch (IccException ex)
                    {
                        success = false;
                        message = ex.Message;
                    }

                    if (!success)
                    {
                        result = MessageBox.Show
                            (this, message + "\r\n继续打印？", "", MessageBoxButtons.YesNoCancel);
                        // Only Yes continues with the next row; No or Cancel stops the remaining
                        // prints.
                        if (result != DialogResult.Yes)
                            break;
                    }
                }
            }
            finally
            {
                btnPrintReport.Enabled = true;
            }
        }

        /// <summary>
        /// 根据结果集一行的数据生成报表
        /// </summary>
        /// <param name="row"></param>
        private IReportBuilder CreateReport(DataRow row, bool showPrintNum)
        {
            IReportBuilder report = ReportFactory.CreateReportBuilder();
            report.ReportFile = "rtDetailReport.rdlc";
            // The direct casts require these columns to hold strings, and Amt a double; DBNull or
            // any other type throws InvalidCastException.
            string timeStamp = (string)row["TimeStab"];
            string trjn = (string)row["TrJrn"];
            TradeType tradeType = GetTradeType(row);
            string reportType = "收款";
            if (tradeType == TradeType.Pay)
                reportType = "付款";

            //检查并交换借贷方
            AccountInfo payingAccount = new AccountInfo();
            AccountInfo receivingAccount = new AccountInfo();
            payingAccount.AccountNo = (string)row["OppAccNo"];
            payingAccount.AccountName = (string)row["OppName"];
            payingAccount.BankName = (string)row["OppBkName"];
            payingAccount.Currency = (string)row["OppCcy"];
            payingAccount.Province = (string)row["OppProv"];
            receivingAccount.AccountNo = (string)row["AccNo"];
            receivingAccount.AccountName = (string)row["Name"];
            receivingAccount.Currency = (string)row["Ccy"];
            receivingAccount.Province = (string)row["Prov"];
            // The queried account's bank name is left blank, so after a swap the payer's bank name
            // on a payment receipt is empty.
            receivingAccount.BankName = "";
            string money = Math.Abs((double)row["Amt"]).ToString("F2");

            if (tradeType == TradeType.Pay)
            {
                AccountInfo temp = payingAccount;
                payingAccount = receivingAccount;
                receivingAccount = temp;
            }

            //计算打印次数
            string printNum;
            if (showPrintNum)
            {
                printNum = GetPrintNum(row).ToString();
                // GetPrintNum returns -1 on any failure; this becomes an IccException, which the
                // print loop reports row by row.
                if (printNum == "-1")
                    throw new IccException("获取打印次数失败");
            }
            else
            {
                printNum = "X";
            }
            
            string tradeDate = (string)row["TrDate"];
            if (tradeDate.Length >= 8)
            {
                // Inserting at index 6 first keeps index 4 valid for the second insert: "YYYYMMDD"
                // becomes "YYYY年MM月DD日". Shorter values are printed as they are.
                tradeDate = tradeDate.Insert(6, "月").Insert(4, "年") + "日";
            }

            report.AddParameter("SerialNO", (string)row["CustRef"]);
            report.AddParameter("CrAcctOpBnk");
            report.AddParameter("ReportType", reportType);
            report.AddParameter("ReportTime", tradeDate);
            // The report number is the timestamp and the journal number joined without a
            // separator.
            report.AddParameter("ReportNO", timeStamp + trjn);
            report.AddParameter("JrnNO", (string)row["TrJrn"]);
            report.AddParameter("VchNO", (string)row["VchNo"]);
            report.AddParameter("TradeType", base.DictObj.GetValue((int)Dictionary.DictionaryId.DictTransCodeS, (string)row["TrCode"]));
            report.AddParameter("TradeFrom", base.DictObj.GetValue((int)Dictionary.DictionaryId.DictDeptCodeS, (string)row["TrFrom"]));

            report.AddParameter("DbAcctNo", payingAccount.Province + payingAccount.AccountNo);
            report.AddParameter("DbAcctName", payingAccount.AccountName);
            report.AddParameter("DbAcctOpBnk", payingAccount.BankName);

            report.AddParameter("CrAcctNO", receivingAccount.Province + receivingAccount.AccountNo);
            report.AddParameter("CrAcctName", receivingAccount.AccountName);
            report.AddParameter("Cur", base.DictObj.GetValue((int)Dictionary.DictionaryId.DictTransAmtFlagS, receivingAccount.Currency));

            // money is already the absolute value formatted with two decimals, so the uppercase
            // amount never carries a sign.
            report.AddParameter("AMT", GetMoneyUppercase(money, false));
            report.AddParameter("AMT_1", GetMoneyLowercase((double)row["Amt"]));
            report.AddParameter("Abstract", base.DictObj.GetValue((int)Dictionary.DictionaryId.DictTransAbstractS, (string)row["Abs"]));
            report.AddParameter("Cmt", (string)row["Cmt"]);
            report.AddParameter("TimeTab", (string)row["TimeStab"]);
            report.AddParameter("PrintDate", DateTime.Now.ToString("yyyy年M月d日"));
            report.AddParameter("PrintNum", printNum);
            return report;
        }

        /// <summary>
        /// 获取交易方向
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private TradeType GetTradeType(DataRow row)
        {
            // The Amt string is normalised by the shared currency helper before parsing. AmtIndex
            // "1" flips the sign, and a negative result means a payment. For example, Amt -200
            // with index 1 gives 200 and a receipt, while -200 with index 2 stays -200 and gives a
            // payment.
            string amtIndex = row["AmtIndex"].ToString();
            double money = double.Parse(CSPubFuntionObj.FormatCurrencyToStrNum(row["Amt"].ToString()));
            double value;
            if (amtIndex == "3" || amtIndex == "4")
            {
                throw new ArgumentException("当前记录为抹账记录，不能预览或打印");
            }
            else
            {
                value = money;
            }

            if (amtIndex == "1")
            {
                value = -1 * money;
            }
            return value < 0 ? TradeType.Pay : TradeType.Receive;
        }

        /// <summary>
        /// 获取大写金额
        /// </summary>
        /// <param name="rawMoney"></param>
        /// <param name="alwaysPositive">总是返回正数</param>
        /// <returns></returns>
        private string GetMoneyUppercase(string rawMoney, bool alwaysPositive)
        {
            // Parsed as decimal so that the uppercase conversion works on an exact value rather
            // than a double.
            decimal money = decimal.Parse(CSPubFuntionObj.FormatCurrencyToStrNum(rawMoney));
            if (alwaysPositive && money < 0.0m)
            {
                money = Math.Abs(money);
            }

            return CSPubFuntionObj.NumToChar(money);
        }

        /// <summary>
        /// 获取小写金额
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        static private string GetMoneyLowercase(double amount)
        {
            // The invariant culture formats 1234.5 as "¤1,234.50"; removing the first character
            // leaves "1,234.50". Math.Abs ensures the value has no negative pattern before that
            // character is removed.
            return Math.Abs(amount).ToString("C", System.Globalization.CultureInfo.InvariantCulture)
                .Remove(0, 1);
        }

        /// <summary>
        /// 获取打印次数
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private int GetPrintNum(DataRow row)
        {
            FetchPrintNumTransInfo req = new FetchPrintNumTransInfo();
            ILog log = LogFactory.ErrorFileLogger;
            // Looks up the print count with a C408 request keyed by the queried account's number,
            // currency and province and the row's timestamp; PrintNum is sent as "0".
            req.TransCode = "C408";
            req.DbAccountNo = (string)row["AccNo"];
            req.DbCurrency = (string)row["Ccy"];
            req.DbProvince = (string)row["Prov"];
            req.StartTimeStamp = (string)row["TimeStab"];
            req.PrintNum = "0";
            if (!req.Execute())
            {
                log.Log("DetailQryWithPrint", "获取打印次数失败");
                return -1;
            }

            // An empty PrintNum in the response also yields -1.
            int printNum = -1;
            if (!string.IsNullOrEmpty(req.PrintNum))
            {
                if (!int.TryParse(req.PrintNum, out printNum))
                {
                    log.Log("DetailQryWithPrint", "打印次数格式错误");
                    // TryParse sets printNum to 0 on failure, so it is reset to -1 to signal the
                    // error.
                    printNum = -1;
                }
            }
            return printNum;
        }
        #endregion

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or clearing the box sets the check state of every row in the grid at once.
            lstRecv.CheckAll = chkAll.Checked;
        }
    }
}
