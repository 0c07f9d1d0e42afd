/*
 * Builds one DataTable row filter from a column of TransCode's interface, an operator and a value.
 * Load fills the column box from the interface, so TransCode must be set before the dialog is
 * shown. OK checks the value against the column's type and writes strOutWhere.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CLNewStrQuery;

namespace ICCPubForm
{
    /// <summary>
    /// The advanced filter: a column of TransCode's interface, an operator and a value. OK gives
    /// strOutWhere, a DataTable row filter.
    /// </summary>
    public class FrmSeck : Form
    {
        /// <summary>
        /// Each index in cmbOp is the same index here. 包含 becomes a LIKE match rather than a
        /// comparison.
        /// </summary>
        private static readonly string[] ops = { "=", "<>", ">", ">=", "<", "<=", "包含" };

        private readonly ComboBox cmbColumn = new ComboBox();
        private readonly ComboBox cmbOp = new ComboBox();
        private readonly TextBox txtValue = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        private DataColumnCollection columns;

        public FrmSeck()
        {
            Text = "高级查询";
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            cmbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbColumn.SetBounds(10, 12, 150, 22);
            cmbOp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOp.Items.AddRange(ops);
            cmbOp.SelectedIndex = 0;
            cmbOp.SetBounds(170, 12, 70, 22);
            txtValue.SetBounds(250, 12, 160, 22);
            btnOk.Text = "确定";
            btnOk.SetBounds(250, 52, 75, 25);
            btnOk.Click += btnOk_Click;
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(335, 52, 75, 25);
            Controls.AddRange(new Control[] { cmbColumn, cmbOp, txtValue, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += FrmSeck_Load;
        }

        public string TransCode { get; set; }

        /// <summary>The filter that OK made; null after Cancel.</summary>
        public string strOutWhere { get; private set; }

        private void FrmSeck_Load(object sender, EventArgs e)
        {
            csDataImport head = new csDataImport();
            head.loadHeadByInterFace(TransCode);
            // Kept so that OK can map the chosen caption back, by index, to the column's name and
            // type.
            columns = head.dtIccData.Columns;
            foreach (DataColumn column in columns)
            {
                cmbColumn.Items.Add(column.Caption);
            }
            cmbColumn.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataColumn column = columns[cmbColumn.SelectedIndex];
            string op = ops[cmbOp.SelectedIndex];
            string value = txtValue.Text.Trim();
            double number;
            if (value == "")
            {
                MessageBox.Show(this, "请输入筛选的值");
                return;
            }
            if (column.DataType == typeof(double))
            {
                // Numeric columns refuse 包含 and any text that is not a number. NumberStyles.Number
                // accepts a sign and thousands separators.
                if (op == "包含" || !double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    MessageBox.Show(this, "请输入数字，并选择比较的运算");
                    return;
                }
                // Formatted invariantly so the decimal separator is a dot, as filter expressions
                // need. For example, column Amt, >= and 1,000.5 give [Amt] >= 1000.5.
                strOutWhere = string.Format(CultureInfo.InvariantCulture, "[{0}] {1} {2}", column.ColumnName, op, number);
            }
            else if (op == "包含")
            {
                // Asterisks on both sides match the value anywhere in the text. Single quotes are
                // doubled, so a'b gives [Name] LIKE '*a''b*'.
                strOutWhere = string.Format("[{0}] LIKE '*{1}*'", column.ColumnName, value.Replace("'", "''"));
            }
            else
            {
                strOutWhere = string.Format("[{0}] {1} '{2}'", column.ColumnName, op, value.Replace("'", "''"));
            }
            // Setting DialogResult closes the modal dialog. After an early return above, the
            // dialog stays open for another try.
            DialogResult = DialogResult.OK;
        }
    }
}
