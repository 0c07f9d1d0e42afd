/*
 * Sets up and drives the program for the tests. A static constructor runs once per test run: it
 * writes a ledger file, starts BankServer on a free port, points the program's data and print
 * folders into a temporary folder and signs in. Open shows a screen, Get and Call reach private
 * fields and methods by reflection, and Query fills the account and period before pressing a
 * button. Dialogs runs the button's action while a 50 ms Windows Forms timer answers whatever form
 * comes up, and Pump keeps the message loop turning until a condition holds or time runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICCPubForm;
using SyvaLia.Transactions.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DetailQuery.Tests
{
    /// <summary>
    /// Drives the program as a user does: sign-in, the bank's server stand-in on a free port with
    /// a small ledger, screens, buttons, and the dialogs that come up (answered by a timer).
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Every ledger row but the last belongs to this account, and it is index 0 of each
        /// screen's account list.
        /// </summary>
        public const string Acct = "190101040012345";
        /// <summary>
        /// Dec1 and Dec14 bound the default period that Query uses.
        /// </summary>
        public static readonly DateTime Dec1 = new DateTime(2026, 12, 1), Dec14 = new DateTime(2026, 12, 14);
        /// <summary>
        /// A new GUID per run keeps this folder apart from those of earlier runs.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "DetailQueryTests" + Guid.NewGuid().ToString("N"));
        public static readonly string ExportFile = Path.Combine(Folder, "export.csv");

        static Ui()
        {
            // Account 1 in December: a payment, a receipt, a reversal, a payment; one more row
            // before the period, and one of another account.
            string[] rows =
            {
                Row(Acct, "20261201", "-1500.00", "0", "0101", 1),
                Row(Acct, "20261203", "23000.50", "0", "0102", 2),
                Row(Acct, "20261205", "-200.00", "3", "0101", 3),
                Row(Acct, "20261210", "-80.00", "0", "0103", 4),
                Row(Acct, "20261120", "500.00", "0", "0101", 5),
                Row("190201040067890", "20261202", "100.00", "0", "0101", 6),
            };
            Directory.CreateDirectory(Folder);
            string ledger = Path.Combine(Folder, "ledger.txt");
            // The header names the 25 fields that Row joins with | in the same order.
            File.WriteAllLines(ledger, new[] { "AccNo|Prov|Ccy|Cur|AccName|Name|TrDate|TimeStab|TrJrn|VchNo|CustRef|TransCode|TrCode|TrType|TrFrom|Amt|AmtIndex|Abs|Cmt|PostScript|OppAccNo|OppName|OppBkName|OppProv|OppCcy" }.Concat(rows));
            // Start(0) takes any free port and returns the one bound, which TransSender then sends
            // to.
            BankServer.Server server = new BankServer.Server(ledger, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Interface.txt"), Folder);
            TransSender.Port = server.Start(0);
            pubField.pubDataPath.DetailPath = Folder + Path.DirectorySeparatorChar;
            ReportFactory.PrintFolder = Path.Combine(Folder, "Printed");
            // Sign-in runs last, after the port and the folders are set.
            SignIn.Run();
        }

        private static string Row(string acct, string date, string amt, string amtIndex, string code, int n)
        {
            // Trace n = 1 on 20261201: TimeStab 20261201093001000000, TrJrn 100001, VchNo V1,
            // CustRef R1, OppAccNo 199901040000001. The code fills both TransCode and TrCode, and
            // Prov is 11 for Acct and 12 otherwise.
            return string.Join("|", acct, acct == Acct ? "11" : "12", "01", "01", "测试公司", "测试公司", date, date + "09300" + n + "000000", "10000" + n,
                "V" + n, "R" + n, code, code, "", "2", amt, amtIndex, "01", "备注" + n, "附言" + n, "19990104000000" + n, "对方" + n, "对方银行", "33", "01");
        }

        public static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            // Pumping 100 ms lets the shown form handle its start-up messages before the test
            // touches its controls.
            Pump(() => false, 100);
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            // Walks up the base classes because reflection finds a private field only on the type
            // that declares it. If no class in the chain has the field, it throws
            // ArgumentException with the name.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new ArgumentException(name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                // Only non-public methods are found, instance or static. Reflection wraps a throw
                // in TargetInvocationException; it is unwrapped so the test sees the method's own
                // exception.
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static DataGridView Grid(Form form)
        {
            // The list control lstRecv keeps its DataGridView in a field named grid.
            return Get<DataGridView>(Get<Control>(form, "lstRecv"), "grid");
        }

        public static string Text(Form form, string label)
        {
            return Get<Control>(form, label).Text;
        }

        /// <summary>Chooses account index and the period, then presses button; the dialogs that come up are returned.</summary>
        public static List<string> Query(Form form, string button, int account = 0, DateTime? start = null, DateTime? end = null, int wait = 5000)
        {
            // account is an index into cmbDbAcct, not an account number.
            Get<ComboBox>(form, "cmbDbAcct").SelectedIndex = account;
            Get<DateTimePicker>(form, "txtStartDate").Value = start ?? Dec1;
            Get<DateTimePicker>(form, "txtEndDate").Value = end ?? Dec14;
            // Done as soon as the grid has a row or any dialog text has been collected; a query
            // that shows neither waits the full wait.
            return Dialogs(() => Click(form, button), seen => Grid(form).Rows.Count > 0 || seen.Count > 0, wait: wait);
        }

        /// <summary>
        /// Runs action and then waits until done (or 5 s), answering every dialog: a message box
        /// with answer (OK or Yes by default), the file dialog with ExportFile, the advanced filter
        /// with seck, a report window by closing it. Returns each message's and report's text.
        /// </summary>
        public static List<string> Dialogs(Action action, Func<List<string>, bool> done = null,
            Func<string, DialogResult> answer = null, Action<Form> seck = null, int wait = 5000)
        {
            List<string> seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it also fires inside a modal
            // dialog's own message loop. That lets it answer the dialog while action is still
            // blocked behind it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because answering or closing a dialog changes
                // Application.OpenForms while it is being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = dialog.GetType().Name;
                    // The message box and file dialog are matched by type name and reached through
                    // their private fields.
                    if (type == "MessageBoxForm")
                    {
                        string text = Get<string>(dialog, "msgbox_text");
                        seen.Add(text);
                        // answer may return None to take the default: OK when the buttons are OK
                        // or OKCancel, and Yes for the other button sets.
                        DialogResult result = answer == null ? DialogResult.None : answer(text);
                        dialog.DialogResult = result != DialogResult.None ? result
                            : Get<MessageBoxButtons>(dialog, "msgbox_buttons") <= MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;
                    }
                    else if (type == "DialogForm")
                    {
                        // Types ExportFile as the file name and presses the dialog's button, so
                        // exported files land in Folder.
                        FileDialog file = Get<FileDialog>(dialog, "owner");
                        Get<ComboBox>(file, "fileNameComboBox").Text = ExportFile;
                        Get<Button>(file, "openSaveButton").PerformClick();
                    }
                    else if (dialog is FrmSeck)
                    {
                        // The advanced filter is filled by seck, for example one built by Seck.
                        seck(dialog);
                    }
                    else if (dialog.Controls.Count == 1 && dialog.Controls[0] is TextBox)
                    {
                        seen.Add(dialog.Controls[0].Text);
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                // Without done there is no end condition, so it pumps a fixed 300 ms. With done,
                // it stops as soon as done is true or wait runs out.
                Pump(() => done != null && done(seen), done == null ? 300 : wait);
            }
            finally
            {
                // Stopping in finally keeps the timer from answering a later test's dialogs when
                // action throws.
                timer.Stop();
            }
            return seen;
        }

        /// <summary>The advanced filter's answer: the column of that caption, the operator, the value, then OK.</summary>
        public static Action<Form> Seck(string caption, string op, string value)
        {
            return dialog =>
            {
                ComboBox column = Get<ComboBox>(dialog, "cmbColumn");
                // IndexOf gives -1 for a caption or operator not in the list, which leaves nothing
                // selected.
                column.SelectedIndex = column.Items.IndexOf(caption);
                ComboBox ops = Get<ComboBox>(dialog, "cmbOp");
                ops.SelectedIndex = ops.Items.IndexOf(op);
                Get<TextBox>(dialog, "txtValue").Text = value;
                Get<Button>(dialog, "btnOk").PerformClick();
            };
        }

        public static void Pump(Func<bool> done, int milliseconds)
        {
            // Checks done before each round, then turns the message loop and sleeps 10 ms. The
            // final DoEvents runs even when done was true at the start, so queued messages are
            // still handled.
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>Ticks the check boxes of these rows of the list.</summary>
        public static void Tick(Form form, params int[] rows)
        {
            foreach (int row in rows)
            {
                // Cell 0 is the check box column; the value is set on the cell directly rather
                // than by a click.
                Grid(form).Rows[row].Cells[0].Value = true;
            }
        }

        /// <summary>The newest printed pages, oldest first.</summary>
        public static string[] Printed(int count)
        {
            // Sorts by the number after the last underscore in the file name, so _10 comes after
            // _9. Reverse, Take, Reverse keeps the last count pages in ascending order: with pages
            // 1 to 5 and count 2, it gives 4 and 5.
            return new DirectoryInfo(ReportFactory.PrintFolder).GetFiles()
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f.Name).Split('_').Last()))
                .Select(f => File.ReadAllText(f.FullName, Encoding.UTF8)).Reverse().Take(count).Reverse().ToArray();
        }
    }
}
