// Stand-in for the RDLC report renderer and the printer. The report templates and the renderer
// are not part of this program: a page here is plain text that lists the report's name, each
// parameter with its value and the data rows. Show puts that page in a window; Print writes it
// to a file in the folder it is given, in place of the printer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ReportStandIn
{
    public class ReportPage
    {
        private static int printed;

        public string ReportFile { get; set; }
        public DataTable Data { get; set; }
        public List<KeyValuePair<string, string>> Parameters { get; } = new List<KeyValuePair<string, string>>();

        public string Render()
        {
            StringBuilder page = new StringBuilder();
            page.AppendLine("报表: " + ReportFile);
            foreach (KeyValuePair<string, string> p in Parameters)
            {
                page.AppendLine(p.Key + " = " + p.Value);
            }
            if (Data != null)
            {
                page.AppendLine();
                List<string> cells = new List<string>();
                foreach (DataColumn c in Data.Columns)
                {
                    cells.Add(c.Caption);
                }
                page.AppendLine(string.Join(" | ", cells));
                foreach (DataRow row in Data.Rows)
                {
                    page.AppendLine(string.Join(" | ", row.ItemArray));
                }
            }
            return page.ToString();
        }

        /// <summary>A modal window when modal is true, else one that stays open beside the caller; Escape closes it.</summary>
        public void Show(bool modal)
        {
            Form window = new Form();
            window.Text = ReportFile;
            window.Size = new Size(640, 560);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            text.Lines = Render().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            window.Controls.Add(text);
            window.KeyPreview = true;
            window.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) window.Close(); };
            window.Shown += (s, e) => text.Select(0, 0);
            if (modal)
            {
                window.ShowDialog();
                window.Dispose();
            }
            else
            {
                window.Show();
            }
        }

        /// <summary>Writes the page to a new file in folder and returns its path.</summary>
        public string Print(string folder)
        {
            Directory.CreateDirectory(folder);
            string name = string.Format("{0}_{1:yyyyMMddHHmmssfff}_{2}.txt",
                Path.GetFileNameWithoutExtension(ReportFile), DateTime.Now,
                System.Threading.Interlocked.Increment(ref printed));
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, Render(), new UTF8Encoding(false));
            return path;
        }
    }
}
