// A stand-in for the bank's server: it answers the client's XML requests from a ledger file
// (ledger.txt) instead of real account data. One request per TCP connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace BankServer
{
    public class Server
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        private readonly string ledgerPath;
        private readonly string interfacePath;
        private readonly string outDir;
        private readonly Dictionary<string, int> printCounts = new Dictionary<string, int>();
        private readonly object fileLock = new object();
        private TcpListener listener;

        public Server(string ledgerPath, string interfacePath, string outDir)
        {
            this.ledgerPath = ledgerPath;
            this.interfacePath = interfacePath;
            this.outDir = outDir;
        }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) and returns the port used.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    var buffer = new MemoryStream();
                    stream.CopyTo(buffer);
                    string reply = Handle(buffer.ToArray());
                    byte[] bytes = Utf8.GetBytes(reply);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                    client.Client.Shutdown(SocketShutdown.Send);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("BankServer: connection failed: " + e.Message);
            }
        }

        /// <summary>Answers one request (UTF-8 XML bytes) with one reply document.</summary>
        private string Handle(byte[] request)
        {
            string code = "";
            try
            {
                string text = Utf8.GetString(request).TrimStart('\uFEFF').Trim();
                var doc = new XmlDocument();
                doc.LoadXml(text);
                code = Node(doc, "/ap/CCTransCode");
                switch (code)
                {
                    case "CQRA10":
                    case "C503":
                    case "CQRA18":
                        return QueryDetail(doc, code);
                    case "C408":
                        return PrintCount(doc, code);
                    default:
                        return Refuse(code, "不支持的交易：" + code);
                }
            }
            catch (XmlException e)
            {
                return Refuse(code, "请求报文格式错误：" + e.Message);
            }
            catch (Exception e)
            {
                return Refuse(code, "系统错误：" + e.Message);
            }
        }

        private string QueryDetail(XmlDocument doc, string code)
        {
            string accNo = Node(doc, "/ap/Cmp/DbAccNo");
            string start = Node(doc, "/ap/Corp/StartDate");
            string end = Node(doc, "/ap/Corp/EndDate");

            List<string> header;
            List<string[]> rows = ReadLedger(out header);
            int accCol = header.IndexOf("AccNo");
            int dateCol = header.IndexOf("TrDate");
            if (!AccountKnown(rows, accCol, accNo))
                return Refuse(code, "账号不存在：" + accNo);

            var selected = new List<string[]>();
            foreach (string[] row in rows)
            {
                string date = Field(row, dateCol);
                if (Field(row, accCol) == accNo
                    && string.CompareOrdinal(start, date) <= 0
                    && string.CompareOrdinal(date, end) <= 0)
                    selected.Add(row);
            }

            string fileName = "";
            if (selected.Count > 0)
            {
                List<string> columns = ReadInterfaceColumns(code);
                var index = new int[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                    index[i] = header.IndexOf(columns[i]);

                var sb = new StringBuilder();
                foreach (string[] row in selected)
                {
                    for (int i = 0; i < index.Length; i++)
                    {
                        if (i > 0) sb.Append('|');
                        sb.Append(Field(row, index[i]));
                    }
                    sb.Append("\r\n");
                }
                fileName = WriteBatchFile(code, accNo, sb.ToString());
            }

            return "<ap><CCTransCode>" + Esc(code) + "</CCTransCode><RespCode>0000</RespCode><RespInfo>交易成功</RespInfo>"
                + "<Cmp><BatchFileName>" + Esc(fileName) + "</BatchFileName></Cmp>"
                + "<Corp><RecordNum>" + selected.Count + "</RecordNum></Corp></ap>";
        }

        private string PrintCount(XmlDocument doc, string code)
        {
            string accNo = Node(doc, "/ap/Cmp/DbAccNo");
            string stamp = Node(doc, "/ap/Cmp/StartTime");

            List<string> header;
            List<string[]> rows = ReadLedger(out header);
            if (!AccountKnown(rows, header.IndexOf("AccNo"), accNo))
                return Refuse(code, "账号不存在：" + accNo);

            int n;
            string key = accNo + stamp;
            lock (printCounts)
            {
                printCounts.TryGetValue(key, out n);
                n++;
                printCounts[key] = n;
            }
            return "<ap><CCTransCode>" + Esc(code) + "</CCTransCode><RespCode>0000</RespCode><RespInfo>交易成功</RespInfo>"
                + "<Cme><PrNum>" + n + "</PrNum></Cme></ap>";
        }

        private string WriteBatchFile(string code, string accNo, string content)
        {
            lock (fileLock)
            {
                Directory.CreateDirectory(outDir);
                string baseName = code + "_" + accNo + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                string name = baseName + ".txt";
                for (int i = 1; File.Exists(Path.Combine(outDir, name)); i++)
                    name = baseName + "_" + i + ".txt";
                File.WriteAllText(Path.Combine(outDir, name), content, Utf8);
                return name;
            }
        }

        private List<string[]> ReadLedger(out List<string> header)
        {
            string[] lines = File.ReadAllLines(ledgerPath, Utf8);
            header = new List<string>();
            var rows = new List<string[]>();
            foreach (string raw in lines)
            {
                string line = raw.TrimStart('\uFEFF');
                if (line.Trim().Length == 0) continue;
                string[] fields = line.Split('|');
                if (header.Count == 0)
                {
                    foreach (string f in fields) header.Add(f.Trim());
                    continue;
                }
                rows.Add(fields);
            }
            return rows;
        }

        private List<string> ReadInterfaceColumns(string code)
        {
            var columns = new List<string>();
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(interfacePath, Utf8))
            {
                string line = raw.TrimStart('\uFEFF').Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection) break;
                    inSection = line.Substring(1, line.Length - 2).Trim() == code;
                    continue;
                }
                if (inSection)
                    columns.Add(line.Split('|')[0].Trim());
            }
            if (columns.Count == 0)
                throw new InvalidOperationException("接口文件中没有交易 " + code + " 的定义");
            return columns;
        }

        private static bool AccountKnown(List<string[]> rows, int accCol, string accNo)
        {
            if (accCol < 0 || accNo.Length == 0) return false;
            foreach (string[] row in rows)
                if (Field(row, accCol) == accNo) return true;
            return false;
        }

        private static string Field(string[] row, int i)
        {
            return i >= 0 && i < row.Length ? row[i].Trim() : "";
        }

        private static string Node(XmlDocument doc, string xpath)
        {
            XmlNode n = doc.SelectSingleNode(xpath);
            return n == null ? "" : n.InnerText.Trim();
        }

        private static string Refuse(string code, string message)
        {
            return "<ap><CCTransCode>" + Esc(code) + "</CCTransCode><RespCode>9999</RespCode><RespInfo>"
                + Esc(message) + "</RespInfo></ap>";
        }

        private static string Esc(string s)
        {
            return SecurityElement.Escape(s ?? "");
        }
    }
}
