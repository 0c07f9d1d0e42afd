/*
 * Covers start-up and shared helpers: the main menu opening every screen with the signed-in
 * accounts, the input checks that block a query, the conversion of amounts to Chinese capital
 * figures, and filtering in csDataImport. Each test relies on the ledger, server and sign-in that
 * Ui's static constructor sets up.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CLNewStrQuery;
using CLPubFunction;
using MenuClass;
using Xunit;

namespace DetailQuery.Tests
{
    public class StartTests
    {
        [Fact]
        public void MenuOpensEachScreenWithTheAccounts()
        {
            // Reading Ui.Folder runs Ui's static constructor, which starts the server and signs in
            // before the main form is built.
            Assert.NotNull(Ui.Folder); // signs in
            using (FormMainInfo main = new FormMainInfo())
            {
                main.Show();
                ToolStripMenuItem menu = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                Assert.Equal(4, menu.DropDownItems.Count);
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    item.PerformClick();
                    // Lets the new screen load its account list before it is read. Each click adds
                    // one form to OwnedForms, so Last is the one just opened.
                    Ui.Pump(() => false, 100);
                    Form screen = main.OwnedForms.Last();
                    ComboBox accounts = Ui.Get<ComboBox>(screen, "cmbDbAcct");
                    Assert.Equal(4, accounts.Items.Count);
                    Assert.Equal(Ui.Acct + " 北京示例科技有限公司", accounts.Items[0]);
                }
                Assert.Equal(new[] { "FrmQueryAcctDetial", "FrmDetailQueryWithPrintCmi", "FrmQueryAcctDetialWithPrint", "FrmQueryLogAcctDetail" },
                    main.OwnedForms.Select(f => f.GetType().Name));
            }
        }

        /// <summary>No account, the start after the end, over 90 days: a balloon at the input and no query.</summary>
        [Fact]
        public void QueryInputIsChecked()
        {
            using (FrmQueryAcctDetialWithPrint balloons = Ui.Open<FrmQueryAcctDetialWithPrint>())
            using (FrmQueryLogAcctDetail validator = Ui.Open<FrmQueryLogAcctDetail>())
            {
                foreach (Form screen in new Form[] { balloons, validator })
                {
                    // The two screens differ in their query button and in which date picker
                    // carries the date balloon.
                    string button = screen == balloons ? "btnSubmit" : "buttonX2";
                    ComboBox account = Ui.Get<ComboBox>(screen, "cmbDbAcct");
                    DateTimePicker start = Ui.Get<DateTimePicker>(screen, "txtStartDate");
                    DateTimePicker end = Ui.Get<DateTimePicker>(screen, "txtEndDate");
                    ToolTip tip = Ui.Get<ToolTip>(screen, "balloonTip");
                    Control dates = screen == balloons ? end : start;

                    // No account is chosen yet, so the click only raises the balloon.
                    Ui.Click(screen, button);
                    Assert.Equal("请选择账号", tip.GetToolTip(account));

                    // Dec 15 to Dec 14 puts the start after the end. A 300 ms wait is enough
                    // because no grid rows or dialogs are expected, so Query's done condition
                    // never holds.
                    Assert.Empty(Ui.Query(screen, button, 0, Ui.Dec14.AddDays(1), Ui.Dec14, 300));
                    Assert.Equal("起始日期不能大于终止日期", tip.GetToolTip(dates));

                    // Ninety-one days is one over the limit; the ninety-day period below is
                    // accepted.
                    Assert.Empty(Ui.Query(screen, button, 0, Ui.Dec14.AddDays(-91), Ui.Dec14, 300));
                    Assert.Equal("查询区间不能超过三个月", tip.GetToolTip(dates));
                    Assert.Equal(0, Ui.Grid(screen).Rows.Count);

                    Ui.Query(screen, button, 0, Ui.Dec14.AddDays(-90), Ui.Dec14);
                    // From Sep 15 the November row joins the four December rows, making five; the
                    // receipt screen drops the reversal and lists 4.
                    Assert.Equal(screen == balloons ? 4 : 5, Ui.Grid(screen).Rows.Count);
                }
            }
        }

        [Fact]
        public void NumToCharWritesChineseCapitals()
        {
            CSPubFunction f = new CSPubFunction();
            // Trace 10005.08: 壹万, then 零 for the empty thousands to tens, 伍元, 零 for the empty
            // jiao, then 捌分. 整 ends only the amounts that have no fen.
            Assert.Equal("壹仟贰佰叁拾肆元伍角整", f.NumToChar(1234.50m));
            Assert.Equal("壹万零伍元零捌分", f.NumToChar(10005.08m));
            Assert.Equal("壹拾万零壹佰元整", f.NumToChar(100100m));
            Assert.Equal("壹亿零壹元整", f.NumToChar(100000001m));
            Assert.Equal("伍分", f.NumToChar(0.05m));
            Assert.Equal("零元整", f.NumToChar(0m));
            // FormatCurrencyToStrNum drops the thousands separators here and keeps the decimals.
            Assert.Equal("1234.50", f.FormatCurrencyToStrNum("1,234.50"));
        }

        [Fact]
        public void SelectFiltersAndReportsABadFilter()
        {
            csDataImport data = new csDataImport();
            // The CQRA18 header supplies the columns that the seven values of each added row fill,
            // in order.
            data.loadHeadByInterFace("CQRA18");
            data.dtIccData.Rows.Add("20261201", "t1", "1", Ui.Acct, "0101", "", -5.0);
            data.dtIccData.Rows.Add("20261202", "t2", "2", Ui.Acct, "0102", "", 7.0);
            csDataImport result = null;
            // Only the second row has Amt > 0, so the result holds t2 while the source keeps both
            // rows.
            Assert.True(data.select(ref result, "Amt > 0"));
            Assert.Equal("t2", result.GetFieldByName("TimeStab"));
            Assert.Equal(2, data.iRecordCounts);

            // An unknown column makes select return false and set sErrMessage; result still
            // reports the one record from the earlier select.
            Assert.False(data.select(ref result, "NoSuchColumn > 0"));
            Assert.NotEqual("", data.sErrMessage);
            Assert.Equal(1, result.iRecordCounts);
        }
    }
}
