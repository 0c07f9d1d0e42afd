/*
 * Runs a query on one of the operator's accounts. Init fills the account box from the pooled
 * account list and lays out the list for TransCode. The query button runs CheckData, then
 * AsynSubmitTrans, which builds the package with MakePackage, sends it on a worker thread, loads
 * the reply's batch file into CsDataImportObj and calls ShowRecvMsg. Screens change a query by
 * overriding these virtual steps. The export button writes the list's source rows as CSV under the
 * interface's captions.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CLNewStrQuery;
using CLPubFunction;
using CLPubXml;
using DataPool;
using pubField;
using PublicClass;
using SyvaLia.Transactions.Core;

namespace ICCPubForm
{
    /// <summary>
    /// A query screen on one of the operator's accounts: the account box above, the result list
    /// below with the query, export and report buttons. A screen sets TransCode, places its own
    /// controls in its designer and overrides the steps of a query.
    /// </summary>
    public class FrmQryAcctInherit : FrmBaseInherit
    {
        protected DevComponents.DotNetBar.Ribbon.RibbonClientPanel ribbonClient;
        protected DevComponents.DotNetBar.Controls.GroupPanel groupPanel91;
        protected DevComponents.DotNetBar.LabelX labelAccNo;
        protected DevComponents.DotNetBar.Controls.ComboBoxEx cmbDbAcct;
        protected DevComponents.DotNetBar.ButtonX btnAcctSeck;
        protected DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        protected DevComponents.DotNetBar.Controls.GroupPanel GroupPanelList;
        protected PubControl.UCDataList lstRecv;
        protected DevComponents.DotNetBar.ButtonX btnSubmit;
        protected DevComponents.DotNetBar.ButtonX btnImport;
        protected DevComponents.DotNetBar.ButtonX btnReport;
        protected DevComponents.DotNetBar.PanelEx panelEx3;

        protected csDataImport CsDataImportObj = new csDataImport();
        protected csAccountQuery Account = new csAccountQuery();
        /// <summary>
        /// This is PublicClass.Dictionary, the code tables read from Data/Dictionary.txt, not the
        /// generic collection.
        /// </summary>
        protected Dictionary DictObj = new Dictionary();
        protected csDataPool DataPoolObj = new csDataPool();
        protected csOperXml OperXmlObj = new csOperXml();
        protected CSPubFunction CSPubFuntionObj = new CSPubFunction();
        protected Validator Validator;

        public FrmQryAcctInherit()
        {
            Validator = new Validator(this);
            InitializeComponent();
        }

        /// <summary>The transaction the screen queries; set before Init.</summary>
        public string TransCode { get; set; }

        /// <summary>Fills the account box from the account list and lays out the list for TransCode.</summary>
        public virtual void Init()
        {
            // Replaces the empty object made with the field by the list that SignIn.Run stored in
            // the pool. Items go in by index, and later lookups go by the box's text through
            // GetSubItem.
            Account = (csAccountQuery)DataPoolObj.GetDatabyKey("AccountList");
            cmbDbAcct.Items.Clear();
            for (int i = 0; i < Account.iRecordCounts; i++)
            {
                cmbDbAcct.Items.Add(Account.ItemText(i));
            }
            // Builds the columns from TransCode's interface; rows appear only if
            // lstRecv.UcDataSource is already set.
            lstRecv.BindDatatoGrid(TransCode);
        }

        protected virtual bool CheckData()
        {
            // Overrides can add checks; btnSubmit_Click sends nothing while this returns false.
            return Validator.CheckAccount(cmbDbAcct);
        }

        /// <summary>The request package: the transaction code and the chosen account.</summary>
        protected virtual bool MakePackage()
        {
            // A new document each time, so nodes set by an earlier query do not carry over into
            // this one.
            OperXmlObj = new csOperXml();
            OperXmlObj.updateXmlNode("/ap/CCTransCode", TransCode);
            // Account number, province and currency are looked up by the box's whole text, which
            // ItemText put there in Init.
            OperXmlObj.updateXmlNode("/ap/Cmp/DbAccNo", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnAccountNo));
            OperXmlObj.updateXmlNode("/ap/Cmp/DbProv", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnProvince));
            OperXmlObj.updateXmlNode("/ap/Cmp/DbCur", Account.GetSubItem(cmbDbAcct.Text, csAccountQuery.dataID.cnCurrency));
            return true;
        }

        /// <summary>Shows the records now in CsDataImportObj; called on the worker thread of AsynSubmitTrans.</summary>
        protected virtual bool ShowRecvMsg()
        {
            return true;
        }

        /// <summary>
        /// Sends the package of MakePackage on a worker thread, loads the batch file the reply
        /// names into CsDataImportObj, then calls ShowRecvMsg. A failure is shown in a message.
        /// </summary>
        protected void AsynSubmitTrans()
        {
            MakePackage();
            // Copied into locals on the UI thread, so a later click that rebuilds OperXmlObj does
            // not change the request this worker sends.
            csOperXml request = OperXmlObj;
            string transCode = TransCode;
            Thread worker = new Thread(() =>
            {
                try
                {
                    csOperXml reply = TransSender.Send(request);
                    // Filled in a local and published only when complete, so CsDataImportObj never
                    // holds a half-loaded batch.
                    csDataImport data = new csDataImport();
                    data.loadHeadByInterFace(transCode);
                    string fileName = reply.GetNodeValue("/ap/Cmp/BatchFileName");
                    // An empty name leaves data with the interface's columns and no rows.
                    // RecordNum is parsed only when a file is named, and a non-number there throws
                    // into the catch below.
                    if (fileName != "")
                    {
                        data.LoadFile(pubDataPath.DetailPath + fileName, int.Parse(reply.GetNodeValue("/ap/Corp/RecordNum")));
                    }
                    CsDataImportObj = data;
                    ShowRecvMsg();
                }
                catch (Exception ex)
                {
                    // The worker does not touch the form, so the error dialog is queued to the UI
                    // thread with BeginInvoke.
                    BeginInvoke(new MethodInvoker(() => PubDialog.ShowDlgForm(ex.Message, pubDlgInfo.mt_Error)));
                }
            });
            // A background thread does not keep the process alive after the main window closes,
            // even while the send is still waiting.
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>The account fields of a transaction from the account that an account box's text names.</summary>
        protected void SetTransAccountInfo(AccountTransInfo req, string accountText)
        {
            // Same lookups as MakePackage, for a request object instead of the XML package.
            req.DbAccountNo = Account.GetSubItem(accountText, csAccountQuery.dataID.cnAccountNo);
            req.DbProvince = Account.GetSubItem(accountText, csAccountQuery.dataID.cnProvince);
            req.DbCurrency = Account.GetSubItem(accountText, csAccountQuery.dataID.cnCurrency);
        }

        /// <summary>Places each control at the left edge of the query button.</summary>
        protected void AlignControlsLeftToSubmit(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                control.Left = btnSubmit.Left;
            }
        }

        /// <summary>
        /// Asks for a file and writes the rows to it as CSV, under the captions of transCode's
        /// columns.
        /// </summary>
        protected void ExportTable(DataTable table, string transCode)
        {
            // Null and zero-row tables stop here with a message, before any file dialog opens.
            if (table == null || table.Rows.Count == 0)
            {
                PubDialog.ShowDlgForm(LocaleFramework.GetString("@NoDataForExport"));
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                dialog.FileName = transCode + ".csv";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                csDataImport head = new csDataImport();
                head.loadHeadByInterFace(transCode);
                StringBuilder text = new StringBuilder();
                // Columns and their order come from the interface, not from table; the column with
                // ordinal 0 gets no leading comma.
                foreach (DataColumn column in head.dtIccData.Columns)
                {
                    text.Append(column.Ordinal == 0 ? "" : ",").Append(CsvField(column.Caption));
                }
                text.AppendLine();
                foreach (DataRow row in table.Rows)
                {
                    foreach (DataColumn column in head.dtIccData.Columns)
                    {
                        // A column the table lacks becomes an empty field, so every line has as
                        // many fields as the header. Convert.ToString turns DBNull into an empty
                        // string.
                        object value = table.Columns.Contains(column.ColumnName) ? row[column.ColumnName] : "";
                        text.Append(column.Ordinal == 0 ? "" : ",").Append(CsvField(Convert.ToString(value)));
                    }
                    text.AppendLine();
                }
                // Encoding.UTF8 writes a byte order mark before the text; an existing file is
                // overwritten.
                File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
            }
        }

        protected void ExportTable(csDataImport data, string transCode)
        {
            ExportTable(data.dtIccData, transCode);
        }

        /// <summary>
        /// Every field is quoted and inner quotes are doubled, so commas and line breaks stay
        /// inside one field. For example, a"b becomes "a""b".
        /// </summary>
        private static string CsvField(string value)
        {
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        protected virtual void btnSubmit_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                AsynSubmitTrans();
            }
        }

        /// <summary>Exports the rows the list shows.</summary>
        protected virtual void btnImport_Click(object sender, EventArgs e)
        {
            // Exports every row of UcDataSource, ticked or not.
            ExportTable(lstRecv.UcDataSource, TransCode);
        }

        protected virtual void btnReport_Click(object sender, EventArgs e)
        {
        }

        private void btnAcctSeck_Click(object sender, EventArgs e)
        {
            // The box is a DropDownList, so picking from the opened list is the only way to choose
            // an account.
            cmbDbAcct.Focus();
            cmbDbAcct.DroppedDown = true;
        }

        /// <summary>
        /// The Fill panels are added before their Top and Bottom neighbours because docking starts
        /// from the last-added control. The strips take their space first, and the Fill panel gets
        /// what is left.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonClient = new DevComponents.DotNetBar.Ribbon.RibbonClientPanel();
            groupPanel91 = new DevComponents.DotNetBar.Controls.GroupPanel();
            labelAccNo = new DevComponents.DotNetBar.LabelX();
            cmbDbAcct = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            btnAcctSeck = new DevComponents.DotNetBar.ButtonX();
            groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            GroupPanelList = new DevComponents.DotNetBar.Controls.GroupPanel();
            lstRecv = new PubControl.UCDataList();
            btnSubmit = new DevComponents.DotNetBar.ButtonX();
            btnImport = new DevComponents.DotNetBar.ButtonX();
            btnReport = new DevComponents.DotNetBar.ButtonX();
            panelEx3 = new DevComponents.DotNetBar.PanelEx();
            SuspendLayout();

            labelAccNo.Location = new Point(10, 15);
            labelAccNo.Size = new Size(56, 18);
            labelAccNo.Text = "账  号";
            cmbDbAcct.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDbAcct.Location = new Point(72, 13);
            cmbDbAcct.Size = new Size(500, 22);
            btnAcctSeck.Location = new Point(590, 13);
            btnAcctSeck.Size = new Size(75, 23);
            btnAcctSeck.Text = "选择账号";
            btnAcctSeck.Click += btnAcctSeck_Click;
            groupPanel91.Controls.Add(labelAccNo);
            groupPanel91.Controls.Add(cmbDbAcct);
            groupPanel91.Controls.Add(btnAcctSeck);
            groupPanel91.Dock = DockStyle.Top;
            groupPanel91.Size = new Size(820, 52);
            groupPanel2.Size = new Size(820, 455);

            lstRecv.Dock = DockStyle.Fill;
            GroupPanelList.Controls.Add(lstRecv);
            GroupPanelList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GroupPanelList.Location = new Point(15, 62);
            GroupPanelList.Size = new Size(652, 355);
            btnSubmit.Location = new Point(690, 62);
            btnSubmit.Size = new Size(75, 25);
            btnSubmit.Text = "查  询";
            btnSubmit.Click += btnSubmit_Click;
            btnImport.Location = new Point(690, 94);
            btnImport.Size = new Size(75, 25);
            btnImport.Text = "导  出";
            btnImport.Click += btnImport_Click;
            btnReport.Location = new Point(690, 231);
            btnReport.Size = new Size(75, 25);
            btnReport.Text = "打  印";
            btnReport.Click += btnReport_Click;
            groupPanel2.Controls.Add(GroupPanelList);
            groupPanel2.Controls.Add(btnSubmit);
            groupPanel2.Controls.Add(btnImport);
            groupPanel2.Controls.Add(btnReport);
            groupPanel2.Dock = DockStyle.Fill;

            ribbonClient.Controls.Add(groupPanel2);
            ribbonClient.Controls.Add(groupPanel91);
            ribbonClient.Dock = DockStyle.Fill;
            ribbonClient.Size = new Size(820, 507);
            panelEx3.Dock = DockStyle.Bottom;
            panelEx3.Size = new Size(820, 8);

            ClientSize = new Size(820, 515);
            Controls.Add(ribbonClient);
            Controls.Add(panelEx3);
            ResumeLayout(false);
        }
    }
}
