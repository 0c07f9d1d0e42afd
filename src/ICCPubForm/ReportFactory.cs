/*
 * Creates report builders for the query screens. Each builder passes its template, data,
 * parameters and its show or print calls to its own ReportPage.
 */
using System.Configuration;
using System.Data;
using System.IO;
using PublicClass;
using ReportStandIn;

namespace ICCPubForm
{
    public static class ReportFactory
    {
        /// <summary>Where PrintReport puts its pages: the setting PrintFolder, else Printed in the temporary folder.</summary>
        public static string PrintFolder = ConfigurationManager.AppSettings["PrintFolder"]
            ?? Path.Combine(Path.GetTempPath(), "DetailQuery", "Printed");

        /// <summary>
        /// Returns a new builder on every call, so two reports never share one page's data or
        /// parameters.
        /// </summary>
        public static IReportBuilder CreateReportBuilder()
        {
            return new ReportBuilder();
        }

        /// <summary>Hands the report to the renderer's stand-in (stubs/ReportViewer).</summary>
        private class ReportBuilder : IReportBuilder
        {
            private readonly ReportPage page = new ReportPage();

            public string ReportFile
            {
                get { return page.ReportFile; }
                set { page.ReportFile = value; }
            }

            public DataTable DataSource
            {
                get { return page.Data; }
                set { page.Data = value; }
            }

            /// <summary>
            /// Only stored; the page is not given this name.
            /// </summary>
            public string DataSourceName { get; set; }

            public void AddParameter(string name, string value = "")
            {
                // Parameters are appended, so a repeated name is kept twice, in call order.
                page.Parameters.Add(new System.Collections.Generic.KeyValuePair<string, string>(name, value));
            }

            public void ShowReport(bool modal)
            {
                page.Show(modal);
            }

            public void PrintReport()
            {
                // Pages go to PrintFolder, which is read once from the settings when the class is
                // first used.
                page.Print(PrintFolder);
            }
        }
    }
}
