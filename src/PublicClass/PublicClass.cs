using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using pubField;

namespace PublicClass
{
    /// <summary>A report to show or print: its template, data and parameters.</summary>
    public interface IReportBuilder
    {
        string ReportFile { get; set; }
        DataTable DataSource { get; set; }
        string DataSourceName { get; set; }
        void AddParameter(string name, string value = "");
        /// <summary>modal: the window must be closed before the caller goes on.</summary>
        void ShowReport(bool modal);
        void PrintReport();
    }

    /// <summary>A failure the user is told of: a refused transaction, or no answer from the bank.</summary>
    public class IccException : Exception
    {
        public IccException(string message) : base(message)
        {
        }
    }

    public interface ILog
    {
        void Log(string source, string text);
    }

    public static class LogFactory
    {
        /// <summary>Appends to error.log in the folder of the bank's batch files.</summary>
        public static readonly ILog ErrorFileLogger = new FileLogger();

        private class FileLogger : ILog
        {
            public void Log(string source, string text)
            {
                Directory.CreateDirectory(pubDataPath.DetailPath);
                File.AppendAllText(pubDataPath.DetailPath + "error.log",
                    string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, source, text, Environment.NewLine),
                    Encoding.UTF8);
            }
        }
    }

    public static class LocaleFramework
    {
        /// <summary>The text of a key such as "@NoDataForExport", from the program's resources; the key itself when there is none.</summary>
        public static string GetString(string key)
        {
            return DetailQuery.Properties.Resources.ResourceManager.GetString(key.TrimStart('@')) ?? key;
        }
    }

    /// <summary>The code tables of Data/Dictionary.txt (id|code|name a line).</summary>
    public class Dictionary
    {
        public enum DictionaryId
        {
            DictTransAbstractS = 26,
            DictTransAmtFlagS = 41,
            DictTransCodeS = 97,
            DictDeptCodeS = 127,
        }

        private static List<string[]> entries;

        private static List<string[]> Entries
        {
            get
            {
                if (entries == null)
                {
                    entries = new List<string[]>();
                    foreach (string line in File.ReadAllLines(pubDataPath.DataFile("Dictionary.txt"), Encoding.UTF8))
                    {
                        if (!line.StartsWith("#") && line.Contains("|"))
                        {
                            entries.Add(line.Split('|'));
                        }
                    }
                }
                return entries;
            }
        }

        /// <summary>The name of code in table id; the code itself when the table lacks it.</summary>
        public string GetValue(int id, string code)
        {
            return Find(id, code, 1, 2) ?? code;
        }

        /// <summary>The code of name in table id; the name itself when the table lacks it.</summary>
        public string GetSubID(int id, string name)
        {
            return Find(id, name, 2, 1) ?? name;
        }

        private static string Find(int id, string value, int from, int to)
        {
            foreach (string[] entry in Entries)
            {
                if (entry[0] == id.ToString() && entry[from] == value)
                {
                    return entry[to];
                }
            }
            return null;
        }
    }
}
