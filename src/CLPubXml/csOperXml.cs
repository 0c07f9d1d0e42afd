using System.Xml;

namespace CLPubXml
{
    /// <summary>A transaction package: an XML document under the root node ap.</summary>
    public class csOperXml
    {
        private readonly XmlDocument doc = new XmlDocument();

        public csOperXml() : this("<ap/>")
        {
        }

        public csOperXml(string xml)
        {
            doc.LoadXml(xml);
        }

        public string OuterXml
        {
            get { return doc.OuterXml; }
        }

        /// <summary>Sets the text of the node at an absolute path such as /ap/Corp/StartDate, making the missing nodes.</summary>
        public void updateXmlNode(string path, string value)
        {
            XmlNode node = doc;
            foreach (string name in path.Trim('/').Split('/'))
            {
                XmlNode child = node.SelectSingleNode(name);
                if (child == null)
                {
                    child = node.AppendChild(doc.CreateElement(name));
                }
                node = child;
            }
            node.InnerText = value ?? "";
        }

        /// <summary>The text of the node at path, or "" when there is none.</summary>
        public string GetNodeValue(string path)
        {
            XmlNode node = doc.SelectSingleNode(path);
            return node == null ? "" : node.InnerText;
        }
    }
}
