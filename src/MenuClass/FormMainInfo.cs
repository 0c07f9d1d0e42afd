using System;
using System.Drawing;
using System.Windows.Forms;
using DetailQuery;

namespace MenuClass
{
    /// <summary>The main window: its menu opens the query screens.</summary>
    public class FormMainInfo : Form
    {
        public FormMainInfo()
        {
            Instance = this;
            Text = "企业账户明细查询";
            ClientSize = new Size(640, 400);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem query = new ToolStripMenuItem("明细查询(&Q)");
            AddScreen(query, "账户明细查询", typeof(FrmQueryAcctDetial));
            AddScreen(query, "明细查询及电子回单", typeof(FrmDetailQueryWithPrintCmi));
            AddScreen(query, "打印电子回单", typeof(FrmQueryAcctDetialWithPrint));
            AddScreen(query, "备付金账户交易查询", typeof(FrmQueryLogAcctDetail));
            menu.Items.Add(query);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        public static FormMainInfo Instance { get; private set; }

        /// <summary>Opens a new screen of formType; a null type, a screen of a module this program lacks, opens nothing.</summary>
        public void FormShow(Type formType, string param)
        {
            if (formType != null)
            {
                ((Form)Activator.CreateInstance(formType)).Show(this);
            }
        }

        private void AddScreen(ToolStripMenuItem menu, string text, Type formType)
        {
            menu.DropDownItems.Add(text, null, (s, e) => FormShow(formType, ""));
        }
    }
}
