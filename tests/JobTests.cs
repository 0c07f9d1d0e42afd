/*
 * Drives the query screens as a user would, through the Ui helpers, after the December query, and
 * checks what each action leaves behind: grid rows, the count and total labels, the messages
 * shown, exported files and rendered report pages. Queried opens a screen and runs its query.
 * Check, AssertSeck, Export and Report each wrap one action and assert or return its result. Read
 * together, the filter and total assertions show that the four rows are debits of -1,500, -200 and
 * -80 and one credit of 23,000.50. Most tests open their own screen in a using block, so nothing
 * carries over from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DetailQuery.Tests
{
    /// <summary>The screens' jobs after a query of account 1 in December (a payment, a receipt, a reversal, a payment).</summary>
    public class JobTests
    {
        /// <summary>
        /// Opens a screen of type T and clicks its query button, which is buttonX2 unless the
        /// caller names another, such as btnSubmit on the receipt-print screen.
        /// </summary>
        private static T Queried<T>(string button = "buttonX2") where T : Form, new()
        {
            T screen = Ui.Open<T>();
            Ui.Query(screen, button);
            return screen;
        }

        /// <summary>
        /// Ticks a side box and requires that no dialog appears. The grid, the count label (the
        /// rows followed by 笔) and the total label must then agree. The total is formatted with
        /// thousands separators and two decimals, as in -1,780.00.
        /// </summary>
        private static void Check(Form screen, string box, int rows, string total)
        {
            Assert.Empty(Ui.Dialogs(() => Ui.Get<CheckBox>(screen, box).Checked = true));
            Assert.Equal(rows, Ui.Grid(screen).Rows.Count);
            Assert.Equal(rows + "笔", Ui.Text(screen, "lxCnt"));
            Assert.Equal(total, Ui.Text(screen, "lxAmt"));
        }

        private static void AssertSeck(Form screen, string button)
        {
            // The advanced filter 交易金额 > 0 keeps only the 23,000.50 credit, so one row and 1笔
            // remain on every screen that offers it.
            Ui.Dialogs(() => Ui.Click(screen, button), seck: Ui.Seck("交易金额", ">", "0"));
            Assert.Equal(1, Ui.Grid(screen).Rows.Count);
            Assert.Equal("1笔", Ui.Text(screen, "lxCnt"));
        }

        /// <summary>Exports by button and returns the file's lines.</summary>
        private static string[] Export(Form screen, string button)
        {
            // Deleting the file first means a file left by an earlier export cannot pass the
            // check; if the click writes nothing, ReadAllLines throws.
            File.Delete(Ui.ExportFile);
            Ui.Dialogs(() => Ui.Click(screen, button));
            return File.ReadAllLines(Ui.ExportFile, Encoding.UTF8);
        }

        private static string Report(Form screen, string button)
        {
            // Single fails unless exactly one dialog or page is shown, so the click must produce
            // one report and nothing else.
            return Ui.Dialogs(() => Ui.Click(screen, button)).Single();
        }

        /// <summary>
        /// Builds a one-row table with the two columns GetTradeType reads: Amt as a double and
        /// AmtIndex as text.
        /// </summary>
        private static DataRow Row(string amt, string amtIndex)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Amt", typeof(double));
            table.Columns.Add("AmtIndex");
            return table.Rows.Add(double.Parse(amt), amtIndex);
        }

        [Fact]
        public void AccountDetail_RadioBoxesRefilter()
        {
            using (FrmQueryAcctDetial screen = Queried<FrmQueryAcctDetial>())
            {
                // The three debits sum to -1,500 - 200 - 80 = -1,780.00; adding the credit gives
                // 23,000.50 - 1,780.00 = 21,220.50 for all four rows.
                Check(screen, "cbxDb", 3, "-1,780.00");
                Check(screen, "cbxCr", 1, "23,000.50");
                Check(screen, "cbxAll", 4, "21,220.50");
            }
        }

        [Fact]
        public void AccountDetail_AdvancedFilter()
        {
            using (FrmQueryAcctDetial screen = Queried<FrmQueryAcctDetial>())
            {
                AssertSeck(screen, "btnSeck");
            }
        }

        [Fact]
        public void AccountDetail_ExportTheShownRows()
        {
            using (FrmQueryAcctDetial screen = Queried<FrmQueryAcctDetial>())
            {
                string[] lines = Export(screen, "buttonX3");
                // One header line plus one line per row; the first data row is the -1,500 payment,
                // written quoted and without decimals.
                Assert.Equal(5, lines.Length);
                Assert.StartsWith("\"交易日期\",\"时间戳\"", lines[0]);
                Assert.Contains("\"-1500\"", lines[1]);
            }
        }

        [Fact]
        public void AccountDetail_ReportOfTheResult()
        {
            using (FrmQueryAcctDetial screen = Queried<FrmQueryAcctDetial>())
            {
                string page = Report(screen, "btnReport");
                Assert.StartsWith("报表: rtAcctDetail.rdlc", page);
                Assert.Contains("AcctDetail_StartDate = " + Ui.Dec1.ToShortDateString(), page);
                // Data rows are the lines that begin with the year of their date, so four rows
                // give four such lines.
                Assert.Equal(4, page.Split('\n').Count(line => line.StartsWith("2026")));
                Check(screen, "cbxDb", 3, "-1,780.00");
                // After the debit box is ticked the report has three rows: it follows the filtered
                // list, not the whole query.
                Assert.Equal(3, Report(screen, "btnReport").Split('\n').Count(line => line.StartsWith("2026")));
            }
        }

        [Fact]
        public void ExitClosesTheScreen()
        {
            // No using block here: the exit button itself must dispose each screen, which
            // IsDisposed then proves.
            foreach (Form screen in new Form[] { Ui.Open<FrmQueryAcctDetial>(), Ui.Open<FrmQueryLogAcctDetail>() })
            {
                Ui.Click(screen, "buttonX1");
                Assert.True(screen.IsDisposed);
            }
        }

        /// <summary>"=" and "&lt;&gt;" take the signed amount, the others its magnitude; 0 is no amount filter.</summary>
        [Fact]
        public void DetailWithReceipts_FilterBySideAndAmount()
        {
            using (FrmDetailQueryWithPrintCmi screen = Queried<FrmDetailQueryWithPrintCmi>())
            {
                ComboBox op = Ui.Get<ComboBox>(screen, "cmbFilterOp");
                PubControl.UCmoney amount = Ui.Get<PubControl.UCmoney>(screen, "txtFilterAmt");
                // Sets the operator by index and the amount, clicks btnFilter, then expects no
                // dialog and the given row count.
                Action<int, double, int> filter = (index, value, rows) =>
                {
                    op.SelectedIndex = index;
                    amount.Text = value.ToString();
                    Assert.Empty(Ui.Dialogs(() => Ui.Click(screen, "btnFilter")));
                    Assert.Equal(rows, Ui.Grid(screen).Rows.Count);
                };
                // Index 3 with 100 keeps the three rows whose magnitude exceeds 100 (1,500, 200
                // and 23,000.50); index 6 with 200 keeps two rows.
                filter(3, 100, 3);
                filter(6, 200, 2);
                // Index 1 with -1,500 finds only the -1,500 payment, and index 2 the three other
                // rows, so these two compare the signed amount.
                filter(1, -1500, 1);
                filter(2, -1500, 3);
                // Ticking the debit box keeps the amount filter in place: the next click applies
                // both, so index 3 with 100 now leaves the -1,500 and -200 debits.
                Ui.Get<CheckBox>(screen, "cbxDb").Checked = true;
                filter(3, 100, 2);
                // The single debit left by index 5 with 100 is the -80 row, which therefore is
                // also the total.
                filter(5, 100, 1);
                Assert.Equal("-80.00", Ui.Text(screen, "lxAmt"));
                // An amount of 0 lifts the amount filter and leaves the three debits; the operator
                // box also returns to its first entry.
                filter(4, 0, 3);
                Assert.Equal(0, op.SelectedIndex);
            }
        }

        [Fact]
        public void DetailWithReceipts_AdvancedFilter()
        {
            using (FrmDetailQueryWithPrintCmi screen = Queried<FrmDetailQueryWithPrintCmi>())
            {
                AssertSeck(screen, "buttonX1");
            }
        }

        [Fact]
        public void DetailWithReceipts_ExportTheShownRows()
        {
            using (FrmDetailQueryWithPrintCmi screen = Ui.Open<FrmDetailQueryWithPrintCmi>())
            {
                // Before any query there is nothing to export, and only this message appears.
                Assert.Equal(new[] { "没有可导出的数据" }, Ui.Dialogs(() => Ui.Click(screen, "buttonX3")));
                Ui.Query(screen, "buttonX2");
                // The credit side is applied with btnFilter, so the export holds the header and
                // the one credit row.
                Ui.Get<CheckBox>(screen, "cbxCr").Checked = true;
                Ui.Click(screen, "btnFilter");
                Assert.Equal(2, Export(screen, "buttonX3").Length);
            }
        }

        [Fact]
        public void DetailWithReceipts_ReportOfTheShownRows()
        {
            using (FrmDetailQueryWithPrintCmi screen = Queried<FrmDetailQueryWithPrintCmi>())
            {
                Ui.Get<CheckBox>(screen, "cbxDb").Checked = true;
                Ui.Click(screen, "btnFilter");
                string page = Report(screen, "btnReport");
                Assert.StartsWith("报表: rtAcctDetail.rdlc", page);
                Assert.Equal(3, page.Split('\n').Count(line => line.StartsWith("2026")));
            }
        }

        [Fact]
        public void DetailWithReceipts_ReceiptsOfTheTickedRows()
        {
            using (FrmDetailQueryWithPrintCmi screen = Queried<FrmDetailQueryWithPrintCmi>())
            {
                Assert.Equal(new[] { "请在列表中至少勾选一条记录" }, Ui.Dialogs(() => Ui.Click(screen, "btnPreviewForm")));

                // Ticks rows 0, 1 and 2; the preview returns only two receipt pages, so one of the
                // three ticked rows gives no page.
                Ui.Tick(screen, 0, 1, 2);
                List<string> pages = Ui.Dialogs(() => Ui.Click(screen, "btnPreviewForm"));
                Assert.Equal(2, pages.Count);
                Assert.StartsWith("报表: 明细电子回单.rdlc", pages[0]);
                foreach (string line in new[] { "ReportType = 付款", "AmtWord = 壹仟伍佰元整", "Amt = 1,500.00", "DbAccNo = 11" + Ui.Acct,
                    "DbAccBankName = 示例银行北京分行营业部", "CrAccName = 对方1", "TransDate = 2026-12-01", "TransTime = 09:30:01",
                    "TransType = 转账", "Source = 网上银行", "Summary = 货款", "Cur = 人民币", "User = 0001" })
                {
                    Assert.Contains(line, pages[0]);
                }
                Assert.Contains("ReportType = 收款", pages[1]);

                // With every row ticked and the second language chosen, printing first asks for
                // confirmation, then warns about a reversal row and asks whether to go on; three
                // printed pages are then read back, all in the English template.
                Ui.Get<CheckBox>(screen, "chkAll").Checked = true;
                Ui.Get<ComboBox>(screen, "cmbLanguage").SelectedIndex = 1;
                List<string> seen = Ui.Dialogs(() => Ui.Click(screen, "btnPrintBackForm"));
                Assert.Equal(new[] { "确认打印选中的项的回单吗？", "当前记录为抹账记录，不能预览或打印\r\n继续打印？" }, seen);
                string[] printed = Ui.Printed(3);
                Assert.StartsWith("报表: 明细电子回单-英文.rdlc", printed[0]);
                Assert.Contains("ReportTypeEn = Payment", printed[0]);
                Assert.Contains("ReportTypeEn = Receipt", printed[1]);
                Assert.Contains("JrnNo = 100004", printed[2]);
            }
        }

        [Fact]
        public void TradeTypeAndDates()
        {
            using (FrmDetailQueryWithPrintCmi cmi = new FrmDetailQueryWithPrintCmi())
            using (FrmQueryAcctDetialWithPrint withPrint = new FrmQueryAcctDetialWithPrint())
            {
                // On this screen AmtIndex 0 reads a zero amount as Receive and -1 as Pay.
                Assert.Equal("Receive", Ui.Call(cmi, "GetTradeType", Row("0", "0")).ToString());
                Assert.Equal("Pay", Ui.Call(cmi, "GetTradeType", Row("-1", "0")).ToString());
                // On the receipt-print screen AmtIndex 1 reverses that reading: a positive amount
                // is Pay and a negative one is Receive.
                Assert.Equal("Pay", Ui.Call(withPrint, "GetTradeType", Row("1", "1")).ToString());
                Assert.Equal("Receive", Ui.Call(withPrint, "GetTradeType", Row("-1", "1")).ToString());
                foreach (Form screen in new Form[] { cmi, withPrint })
                {
                    // Both screens reject an AmtIndex of 4 with ArgumentException.
                    Assert.Throws<ArgumentException>(() => Ui.Call(screen, "GetTradeType", Row("1", "4")));
                }

                // An eight-digit date gains dashes; a shorter string comes back unchanged.
                Assert.Equal("2024-01-15", Ui.Call(cmi, "FormatDate", "20240115"));
                Assert.Equal("2024", Ui.Call(cmi, "FormatDate", "2024"));
                // In a 20-digit stamp the time follows the eight date digits, so 143005 gives
                // 14:30:05; an eight-digit value comes back as it is.
                Assert.Equal("14:30:05", Ui.Call(cmi, "FormatTime", "20240115143005123456"));
                Assert.Equal("20240115", Ui.Call(cmi, "FormatTime", "20240115"));
            }
        }

        [Fact]
        public void ReceiptPrint_AdvancedFilter()
        {
            using (FrmQueryAcctDetialWithPrint screen = Queried<FrmQueryAcctDetialWithPrint>("btnSubmit"))
            {
                AssertSeck(screen, "btnSeck");
            }
        }

        [Fact]
        public void ReceiptPrint_PreviewTheSelectedReceipt()
        {
            using (FrmQueryAcctDetialWithPrint screen = Queried<FrmQueryAcctDetialWithPrint>("btnSubmit"))
            {
                // With no grid row selected only the prompt appears; once row 0, the -1,500
                // payment, is selected, the click gives one page.
                Assert.Equal(new[] { "请在列表中选择一条记录" }, Ui.Dialogs(() => Ui.Click(screen, "btnReport")));
                Ui.Grid(screen).Rows[0].Selected = true;
                string page = Report(screen, "btnReport");
                // A preview carries PrintNum X instead of a bank count, and it shows the amount
                // both in words and as 1,500.00.
                foreach (string line in new[] { "报表: rtDetailReport.rdlc", "ReportType = 付款", "PrintNum = X", "AMT = 壹仟伍佰元整", "AMT_1 = 1,500.00",
                    "DbAcctNo = 11" + Ui.Acct, "CrAcctNO = 3319990104000000" + "1", "ReportTime = 2026年12月01日", "TradeType = 转账", "Abstract = 货款" })
                {
                    Assert.Contains(line, page);
                }
            }
        }

        [Fact]
        public void ReceiptPrint_PrintWithTheBanksPrintCount()
        {
            using (FrmQueryAcctDetialWithPrint screen = Queried<FrmQueryAcctDetialWithPrint>("btnSubmit"))
            {
                Assert.Equal(new[] { "请在列表中至少勾选一条记录" }, Ui.Dialogs(() => Ui.Click(screen, "btnPrintReport")));
                Ui.Tick(screen, 2);
                // Printing the same ticked row twice shows PrintNum 1 and then 2, so each print
                // takes a new count instead of repeating the first.
                for (int count = 1; count <= 2; count++)
                {
                    Assert.Equal(new[] { "确认打印选中的项的回单吗？" }, Ui.Dialogs(() => Ui.Click(screen, "btnPrintReport")));
                    string page = Ui.Printed(1)[0];
                    Assert.Contains("JrnNO = 100004", page);
                    Assert.Contains("PrintNum = " + count, page);
                }
            }
        }

        [Fact]
        public void ReceiptPrint_ExportTheResult()
        {
            using (FrmQueryAcctDetialWithPrint screen = Queried<FrmQueryAcctDetialWithPrint>("btnSubmit"))
            {
                string[] lines = Export(screen, "btnImport");
                Assert.Equal(4, lines.Length);
                Assert.StartsWith("\"交易日期\",\"时间戳\",\"日志号\",\"凭证号\"", lines[0]);
            }
        }

        [Fact]
        public void ReserveAccount_RadioBoxesRefilter()
        {
            using (FrmQueryLogAcctDetail screen = Queried<FrmQueryLogAcctDetail>())
            {
                Check(screen, "cbxDb", 3, "-1,780.00");
                Check(screen, "cbxCr", 1, "23,000.50");
                Check(screen, "cbxAll", 4, "21,220.50");
            }
        }

        [Fact]
        public void ReserveAccount_AdvancedFilter()
        {
            using (FrmQueryLogAcctDetail screen = Queried<FrmQueryLogAcctDetail>())
            {
                AssertSeck(screen, "btnSeck");
            }
        }

        /// <summary>The report shows the transaction types by name (dictionary 99); the list keeps the codes.</summary>
        [Fact]
        public void ReserveAccount_PrintReportWithTypeNames()
        {
            using (FrmQueryLogAcctDetail screen = Queried<FrmQueryLogAcctDetail>())
            {
                string page = Report(screen, "btnReport");
                Assert.StartsWith("报表: rtLogAcctDetail.rdlc", page);
                // The page joins its cells with " | ", so the spaces are removed before looking
                // for a type name between two separators.
                Assert.Contains("|备付金转入|", page.Replace(" ", ""));
                Assert.Contains("|备付金划出|", page.Replace(" ", ""));
                DataTable shown = Ui.Get<PubControl.UCDataList>(screen, "lstRecv").UcDataSource;
                // After the report the grid still shows the codes, in query order.
                Assert.Equal(new[] { "0101", "0102", "0101", "0103" }, shown.Rows.Cast<DataRow>().Select(r => r["TrCode"]));
            }
        }

        /// <summary>Printing a filtered list leaves the query's rows for the next filter.</summary>
        [Fact]
        public void ReserveAccount_PrintFilteredThenAllShowsTheQuery()
        {
            using (FrmQueryLogAcctDetail screen = Queried<FrmQueryLogAcctDetail>())
            {
                // Filters to the debits, prints, then picks all: the four query rows and their
                // total must come back.
                Check(screen, "cbxDb", 3, "-1,780.00");
                Report(screen, "btnReport");
                Check(screen, "cbxAll", 4, "21,220.50");
            }
        }

        [Fact]
        public void ReserveAccount_ExportWithTheTypeCodes()
        {
            using (FrmQueryLogAcctDetail screen = Ui.Open<FrmQueryLogAcctDetail>())
            {
                Assert.Equal(new[] { "没有可导出的数据" }, Ui.Dialogs(() => Ui.Click(screen, "buttonX3")));
            }
            using (FrmQueryLogAcctDetail screen = Queried<FrmQueryLogAcctDetail>())
            {
                Assert.Empty(Ui.Dialogs(() => Ui.Get<CheckBox>(screen, "cbxCr").Checked = true));
                string[] lines = Export(screen, "buttonX3");
                Assert.Equal(2, lines.Length);
                // The credit row carries the code 0102 in two adjacent columns, as codes and not
                // as dictionary names.
                Assert.Contains("\"0102\",\"0102\"", lines[1]);
            }
        }
    }
}
