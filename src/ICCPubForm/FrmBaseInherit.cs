using System;
using System.Windows.Forms;
using DetailQuery.Properties;
using pubField;

namespace ICCPubForm
{
    /// <summary>The client's screens: messages, and the balloon that points at a wrong input.</summary>
    public class FrmBaseInherit : Form
    {
        /// <summary>Set at sign-in: the account details are queried by C503 instead of CQRA10.</summary>
        public static bool IsCme;

        private readonly ToolTip balloonTip = new ToolTip();

        public FrmBaseInherit()
        {
            balloonTip.IsBalloon = true;
        }

        public PubDialog PubDialog { get; } = new PubDialog();

        /// <summary>The caption of the screen's tab in the main window.</summary>
        public string TabText { get; set; }

        /// <summary>Shows text in a balloon at control; it stays the control's tip.</summary>
        public void balloon(string title, string text, Control control)
        {
            balloonTip.ToolTipTitle = title;
            balloonTip.SetToolTip(control, text);
            balloonTip.Show(text, control, 0, control.Height, 3000);
        }
    }

    public class PubDialog
    {
        /// <summary>A message box; style is taken for the callers that pass it and changes nothing.</summary>
        public void ShowDlgForm(string text, pubDlgInfo type = pubDlgInfo.mt_Information, int style = 0)
        {
            MessageBox.Show(text, Resources.TiShi, MessageBoxButtons.OK,
                type == pubDlgInfo.mt_Error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }

    /// <summary>The checks of a query's input; each shows its message in a balloon at the control it is given.</summary>
    public class Validator
    {
        private readonly FrmBaseInherit form;

        public Validator(FrmBaseInherit form)
        {
            this.form = form;
        }

        public bool CheckAccount(Control account)
        {
            return Check(account.Text != "", Resources.PlsSelectAcctNo, account);
        }

        /// <summary>The start may not be after the end; times of day do not count.</summary>
        public bool CheckQueryDate(DateTime start, DateTime end, Control control)
        {
            return Check(start.Date <= end.Date, Resources.StartDtCannotGreateThanEndDt, control);
        }

        /// <summary>At most 90 days from the start to the end.</summary>
        public bool CheckQueryDateSpan(DateTime start, DateTime end, Control control)
        {
            return Check((end.Date - start.Date).Days <= 90, Resources.QryAreaNoLargeThanThreeMonths, control);
        }

        private bool Check(bool ok, string message, Control control)
        {
            if (!ok)
            {
                form.balloon(Resources.TiShi, message, control);
            }
            return ok;
        }
    }
}
