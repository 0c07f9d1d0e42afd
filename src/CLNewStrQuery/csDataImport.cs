using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using pubField;

namespace CLNewStrQuery
{
    /// <summary>
    /// A transaction's records in a DataTable whose columns come from the interface definitions
    /// (Data/Interface.txt: a [code] line, then Name|Caption|Type a column, N for a number).
    /// </summary>
    public class csDataImport
    {
        private static Dictionary<string, List<string[]>> interfaces;

        public DataTable dtIccData = new DataTable();
        public string sErrMessage = "";

        public csDataImport()
        {
        }

        /// <summary>The same records as source.</summary>
        public csDataImport(csDataImport source)
        {
            dtIccData = source.dtIccData;
        }

        public int iRecordCounts
        {
            get { return dtIccData == null ? 0 : dtIccData.Rows.Count; }
        }

        /// <summary>Drops the records, and with withHead the columns too.</summary>
        public void Clear(bool withHead)
        {
            if (withHead || dtIccData == null)
            {
                dtIccData = new DataTable();
            }
            else
            {
                dtIccData.Rows.Clear();
            }
        }

        /// <summary>
        /// The records that match a DataTable row filter, as a new result. True on success; false
        /// with the reason in sErrMessage.
        /// </summary>
        public bool select(ref csDataImport result, string filter)
        {
            try
            {
                DataTable table = dtIccData.Clone();
                foreach (DataRow row in dtIccData.Select(filter))
                {
                    table.ImportRow(row);
                }
                result = new csDataImport();
                result.dtIccData = table;
                return true;
            }
            catch (Exception ex)
            {
                sErrMessage = ex.Message;
                return false;
            }
        }

        /// <summary>Empties the table and gives it the columns of transCode's interface.</summary>
        public void loadHeadByInterFace(string transCode)
        {
            dtIccData = new DataTable(transCode);
            foreach (string[] field in Interface(transCode))
            {
                DataColumn column = dtIccData.Columns.Add(field[0], field[2] == "N" ? typeof(double) : typeof(string));
                column.Caption = field[1];
            }
        }

        /// <summary>Adds up to recordNum records of a batch file: a record a line, its fields separated by '|'.</summary>
        public void LoadFile(string fileName, int recordNum)
        {
            string[] lines = File.ReadAllLines(fileName, Encoding.UTF8);
            for (int i = 0; i < lines.Length && i < recordNum; i++)
            {
                string[] fields = lines[i].Split('|');
                DataRow row = dtIccData.NewRow();
                for (int j = 0; j < fields.Length && j < dtIccData.Columns.Count; j++)
                {
                    if (dtIccData.Columns[j].DataType != typeof(double))
                    {
                        row[j] = fields[j];
                    }
                    else if (fields[j] != "")
                    {
                        row[j] = double.Parse(fields[j], CultureInfo.InvariantCulture);
                    }
                }
                dtIccData.Rows.Add(row);
            }
        }

        public string GetFieldByNames(string column, int row)
        {
            return Convert.ToString(dtIccData.Rows[row][column]);
        }

        public void SetFieldByNames(string column, string value, int row)
        {
            dtIccData.Rows[row][column] = value;
        }

        /// <summary>The field of the first record.</summary>
        public string GetFieldByName(string column)
        {
            return GetFieldByNames(column, 0);
        }

        /// <summary>The index of the first record that matches a row filter, or -1.</summary>
        public int getIndexByFilterStr(string filter)
        {
            DataRow[] rows = dtIccData.Select(filter);
            return rows.Length == 0 ? -1 : dtIccData.Rows.IndexOf(rows[0]);
        }

        private static List<string[]> Interface(string transCode)
        {
            if (interfaces == null)
            {
                Dictionary<string, List<string[]>> read = new Dictionary<string, List<string[]>>();
                List<string[]> fields = null;
                foreach (string line in File.ReadAllLines(pubDataPath.DataFile("Interface.txt"), Encoding.UTF8))
                {
                    if (line.StartsWith("["))
                    {
                        read[line.Trim('[', ']')] = fields = new List<string[]>();
                    }
                    else if (!line.StartsWith("#") && line.Contains("|"))
                    {
                        fields.Add(line.Split('|'));
                    }
                }
                interfaces = read;
            }
            return interfaces[transCode];
        }
    }

    /// <summary>The operator's accounts (the AccountList interface: AccNo, Prov, Cy, AccName, OpenBkName).</summary>
    public class csAccountQuery : csDataImport
    {
        public enum dataID
        {
            cnAccountNo,
            cnProvince,
            cnCurrency,
        }

        private static readonly string[] columns = { "AccNo", "Prov", "Cy" };

        /// <summary>How an account stands in the account box: its number, a space, its name.</summary>
        public string ItemText(int row)
        {
            return GetFieldByNames("AccNo", row) + " " + GetFieldByNames("AccName", row);
        }

        /// <summary>A field of the account that an account box's text names; "" for none.</summary>
        public string GetSubItem(string accountText, dataID id)
        {
            string accountNo = accountText.Split(' ')[0];
            for (int i = 0; i < iRecordCounts; i++)
            {
                if (GetFieldByNames("AccNo", i) == accountNo)
                {
                    return GetFieldByNames(columns[(int)id], i);
                }
            }
            return "";
        }
    }
}
