/*
 * Opens each of the four query screens, picks an account and a period, presses the query button
 * and checks the grid, the count label lxCnt and the total label lxAmt against the six-row ledger
 * that Ui writes. Ui.Query returns the texts of the message boxes that came up. A normal query
 * expects none, and an empty period or an unknown account expects exactly one message. The last
 * test sends a print-count transaction directly instead of going through a screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DetailQuery.Models;
using ICCPubForm;
using Xunit;

namespace DetailQuery.Tests
{
    /// <summary>Each screen's query against the bank's server stand-in.</summary>
    public class QueryTests
    {
        /// <summary>
        /// Count and total are compared as the labels show them, with the 笔 suffix and thousands
        /// separators.
        /// </summary>
        private static void AssertListed(Form screen, int rows, string count, string total)
        {
            Assert.Equal(rows, Ui.Grid(screen).Rows.Count);
            Assert.Equal(count, Ui.Text(screen, "lxCnt"));
            Assert.Equal(total, Ui.Text(screen, "lxAmt"));
        }

        [Fact]
        public void AccountDetail_QueryByCqra10()
        {
            using (FrmQueryAcctDetial screen = Ui.Open<FrmQueryAcctDetial>())
            {
                Assert.Equal("CQRA10", screen.TransCode);
                Assert.Empty(Ui.Query(screen, "buttonX2"));
                // Dec 1 to Dec 14 holds four rows of the account: -1500 + 23000.50 - 200 - 80 =
                // 21,220.50. The November row and the other account's row stay out.
                AssertListed(screen, 4, "4笔", "21,220.50");
                Assert.Equal("20261201", Ui.Grid(screen).Rows[0].Cells["TrDate"].Value);

                // Nov 21 to Nov 29 falls between the November row and the first December row, so
                // the server has nothing to return.
                Assert.Equal(new[] { "该账号这个时间段内没有发生交易!" }, Ui.Query(screen, "buttonX2", 0, Ui.Dec1.AddDays(-10), Ui.Dec1.AddDays(-2)));
                AssertListed(screen, 0, "0笔", "0.00");

                // Index 3 of the account list is an account the ledger does not hold, so the reply
                // becomes this message.
                Assert.Equal(new[] { "账号不存在：190901040000001" }, Ui.Query(screen, "buttonX2", 3));
            }
        }

        [Fact]
        public void AccountDetail_QueryByC503WhenIsCme()
        {
            // IsCme is static and shared by every screen, so it is reset in finally; the assembly
            // attribute in Ui makes the tests run one at a time.
            FrmBaseInherit.IsCme = true;
            try
            {
                using (FrmQueryAcctDetial screen = Ui.Open<FrmQueryAcctDetial>())
                {
                    Assert.Equal("C503", screen.TransCode);
                    Assert.False(Ui.Get<Control>(screen, "buttonX3").Visible);
                    Ui.Query(screen, "buttonX2");
                    AssertListed(screen, 4, "4笔", "21,220.50");
                    // V1 is the voucher number Row gives the first ledger row, so this checks that
                    // the screen fills VchNo.
                    Assert.Equal("V1", Ui.Grid(screen).Rows[0].Cells["VchNo"].Value);
                }
            }
            finally
            {
                FrmBaseInherit.IsCme = false;
            }
        }

        [Fact]
        public void DetailWithReceipts_QueryResetsTheFilters()
        {
            using (FrmDetailQueryWithPrintCmi screen = Ui.Open<FrmDetailQueryWithPrintCmi>())
            {
                Ui.Get<CheckBox>(screen, "cbxDb").Checked = true;
                Ui.Get<ComboBox>(screen, "cmbFilterOp").SelectedIndex = 3;
                Ui.Query(screen, "buttonX2");
                AssertListed(screen, 4, "4笔", "21,220.50");
                // After the query the filters are back to all rows: cbxAll on, cbxDb off and the
                // operator at index 0, although both were set before.
                Assert.True(Ui.Get<CheckBox>(screen, "cbxAll").Checked);
                Assert.False(Ui.Get<CheckBox>(screen, "cbxDb").Checked);
                Assert.Equal(0, Ui.Get<ComboBox>(screen, "cmbFilterOp").SelectedIndex);
            }
        }

        /// <summary>C503 by AccountDetailQryBO: the reversal is left out and the total adds the magnitudes.</summary>
        [Fact]
        public void ReceiptPrint_QueryLeavesOutReversals()
        {
            using (FrmQueryAcctDetialWithPrint screen = Ui.Open<FrmQueryAcctDetialWithPrint>())
            {
                Ui.Query(screen, "btnSubmit");
                // The reversal (AmtIndex 3, 200.00) is dropped and the rest add as magnitudes:
                // 1500 + 23000.50 + 80 = 24,580.50.
                AssertListed(screen, 3, "3笔", "24,580.50");

                Ui.Get<CheckBox>(screen, "cbxDb").Checked = true;
                Ui.Query(screen, "btnSubmit");
                // With cbxDb checked only the two payments remain: 1500 + 80 = 1,580.00.
                AssertListed(screen, 2, "2笔", "1,580.00");
            }
        }

        [Fact]
        public void ReserveAccount_QueryByCqra18BatchFile()
        {
            using (FrmQueryLogAcctDetail screen = Ui.Open<FrmQueryLogAcctDetail>())
            {
                Ui.Query(screen, "buttonX2");
                AssertListed(screen, 4, "4笔", "21,220.50");
                Assert.Equal("0102", Ui.Grid(screen).Rows[1].Cells["TrCode"].Value);

                // Dec 15 alone has no rows; this screen's message has no exclamation mark, unlike
                // the CQRA10 screen's.
                Assert.Equal(new[] { "该账号这个时间段内没有发生交易" }, Ui.Query(screen, "buttonX2", 0, Ui.Dec14.AddDays(1), Ui.Dec14.AddDays(1)));
                Assert.Equal(new[] { "账号不存在：190901040000001" }, Ui.Query(screen, "buttonX2", 3));
                // The failed query leaves the grid and both labels cleared.
                AssertListed(screen, 0, "0笔", "0.00");
            }
        }

        /// <summary>Every node attribute goes out; only TransNode properties come back from the reply.</summary>
        [Fact]
        public void TransNodesGoOutAndComeBack()
        {
            // Sends one print-count request and checks that the timestamp sent comes back
            // unchanged.
            Func<string, FetchPrintNumTransInfo> count = stamp =>
            {
                FetchPrintNumTransInfo trans = new FetchPrintNumTransInfo { DbAccountNo = Ui.Acct, StartTimeStamp = stamp, PrintNum = "0" };
                Assert.True(trans.Execute());
                Assert.Equal(stamp, trans.StartTimeStamp);
                return trans;
            };
            // A fresh GUID stamp starts a count the server has not seen: the same stamp gives 1
            // and then 2, and a different stamp starts again at 1.
            string first = Guid.NewGuid().ToString("N");
            Assert.Equal("1", count(first).PrintNum);
            Assert.Equal("2", count(first).PrintNum);
            Assert.Equal("1", count(first + "x").PrintNum);
        }
    }
}
