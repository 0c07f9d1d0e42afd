using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CLNewStrQuery;
using CLPubXml;
using pubField;
using PublicClass;
using SyvaLia.Transactions;
using SyvaLia.Transactions.Core;

namespace SyvaLia.Transactions.Core
{
    /// <summary>A property that goes into the request package at XPath and is filled from the reply's node there.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TransNodeAttribute : Attribute
    {
        public TransNodeAttribute(string xpath)
        {
            XPath = xpath;
        }

        public string XPath { get; private set; }
    }

    /// <summary>A property that only goes into the request package.</summary>
    public class SendTransNodeAttribute : TransNodeAttribute
    {
        public SendTransNodeAttribute(string xpath) : base(xpath)
        {
        }
    }

    /// <summary>
    /// Sends a package to the bank's server (the settings ServerAddress and ServerPort) and reads
    /// its reply: one XML document each way on one connection.
    /// </summary>
    public static class TransSender
    {
        public static string Address = ConfigurationManager.AppSettings["ServerAddress"] ?? "127.0.0.1";
        public static int Port = int.Parse(ConfigurationManager.AppSettings["ServerPort"] ?? "9718");

        /// <summary>The reply; IccException when the server cannot be reached or refuses the transaction.</summary>
        public static csOperXml Send(csOperXml request)
        {
            csOperXml reply;
            try
            {
                using (TcpClient client = new TcpClient(Address, Port))
                {
                    NetworkStream stream = client.GetStream();
                    byte[] bytes = Encoding.UTF8.GetBytes(request.OuterXml);
                    stream.Write(bytes, 0, bytes.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                    reply = new csOperXml(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                throw new IccException("与银行服务器通讯失败：" + ex.Message);
            }

            if (reply.GetNodeValue("/ap/RespCode") != "0000")
            {
                throw new IccException(reply.GetNodeValue("/ap/RespInfo"));
            }
            return reply;
        }
    }

    /// <summary>A transaction on one of the operator's accounts.</summary>
    public class AccountTransInfo
    {
        [SendTransNode("/ap/CCTransCode")]
        public string TransCode { get; set; }

        [SendTransNode("/ap/Cmp/DbAccNo")]
        public string DbAccountNo { get; set; }

        [SendTransNode("/ap/Cmp/DbProv")]
        public string DbProvince { get; set; }

        [SendTransNode("/ap/Cmp/DbCur")]
        public string DbCurrency { get; set; }

        /// <summary>
        /// Sends the properties that carry a node attribute and fills the TransNode ones from the
        /// reply. A refusal or no answer is shown to the user and gives false.
        /// </summary>
        public bool Execute()
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();
            csOperXml request = new csOperXml();
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                TransNodeAttribute node = Node(property);
                if (node != null)
                {
                    properties.Add(property);
                    request.updateXmlNode(node.XPath, Convert.ToString(property.GetValue(this, null)));
                }
            }

            csOperXml reply;
            try
            {
                reply = TransSender.Send(request);
            }
            catch (IccException ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (PropertyInfo property in properties)
            {
                if (!(Node(property) is SendTransNodeAttribute))
                {
                    property.SetValue(this, Convert.ChangeType(reply.GetNodeValue(Node(property).XPath), property.PropertyType), null);
                }
            }
            return true;
        }

        private static TransNodeAttribute Node(PropertyInfo property)
        {
            return (TransNodeAttribute)Attribute.GetCustomAttribute(property, typeof(TransNodeAttribute));
        }
    }
}

namespace SyvaLia.Transactions
{
    /// <summary>Transactions of the CQRA18 account's period (备付金账户交易查询): the reply names a batch file.</summary>
    public class Trans_CQRA18 : AccountTransInfo
    {
        public Trans_CQRA18()
        {
            TransCode = "CQRA18";
        }

        [SendTransNode("/ap/Corp/StartDate")]
        public string StartDate { get; set; }

        [SendTransNode("/ap/Corp/EndDate")]
        public string EndDate { get; set; }

        /// <summary>Empty when the period has no transactions.</summary>
        [TransNode("/ap/Cmp/BatchFileName")]
        public string BatchFileName { get; set; }

        [TransNode("/ap/Corp/RecordNum")]
        public int RecordNum { get; set; }
    }
}

namespace SyvaLia.BusinessObjects.AccountQuery
{
    /// <summary>
    /// An account's transactions of a period by the transaction in TransCode (C503), whose package
    /// is that of CQRA18: the period out, a batch file back, loaded into ResponseData.
    /// </summary>
    public class AccountDetailQryBO : Trans_CQRA18
    {
        public csDataImport ResponseData { get; private set; }

        public bool ExecuteList()
        {
            if (!Execute())
            {
                return false;
            }
            ResponseData = new csDataImport();
            ResponseData.loadHeadByInterFace(TransCode);
            if (!string.IsNullOrEmpty(BatchFileName))
            {
                ResponseData.LoadFile(pubDataPath.DetailPath + BatchFileName, RecordNum);
            }
            return true;
        }
    }
}
