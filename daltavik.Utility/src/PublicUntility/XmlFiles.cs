/*
 * Loads an XML file into the document once, when the object is constructed, and answers XPath
 * queries on it: the first matching node, that node's text, or that node's child nodes.
 * XmlFileName keeps the path, but changing it does not reload anything.
 */
using System.Xml;
namespace PublicUntility
{
    public class XmlFiles:XmlDocument
    {
        private string _xmlFileName;
        public string XmlFileName
        {
            get
            {
                return _xmlFileName;
            }
            set
            {
                _xmlFileName = value;
            }
        }

        public XmlFiles(string xmlFile)
        {
            this.XmlFileName = xmlFile;
            this.Load(xmlFile);
        }

        public XmlNode FindNode(string xPath)
        {
            XmlNode xmlNode=this.SelectSingleNode(xPath);
            return xmlNode;
        }

        public string GetNodeValue(string xPath)
        {
            XmlNode xmlNode = this.SelectSingleNode(xPath);
            // SelectSingleNode returns null when xPath matches nothing, so here and in GetNodeList
            // the path must match a node before its members are read.
            return xmlNode.InnerText;
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            XmlNodeList xmlNodeList = this.SelectSingleNode(xPath).ChildNodes;
            return xmlNodeList;
        }
    }
}
