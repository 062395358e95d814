// Stands in for Microsoft's MSXML2 COM library (msxml6: DOMDocument60, IXMLDOMNode,
// IXMLDOMNodeList), written over System.Xml with the members HSConv calls.
using System.Xml;

namespace MSXML2
{
    public interface IXMLDOMNode
    {
        string text { get; set; }
        string xml { get; }
        IXMLDOMNode firstChild { get; }
        bool hasChildNodes();
        IXMLDOMNode appendChild(IXMLDOMNode newChild);
        IXMLDOMNode selectSingleNode(string queryString);
        IXMLDOMNodeList selectNodes(string queryString);
    }

    public interface IXMLDOMNodeList
    {
        IXMLDOMNode this[int index] { get; }
        int length { get; }
    }

    /// <summary>
    /// A DOM document. As in MSXML, a node created by one document may be appended to another:
    /// every document makes its nodes from one shared System.Xml owner and keeps its own top-level
    /// nodes in a fragment of it.
    /// </summary>
    public class DOMDocument60 : IXMLDOMNode
    {
        private static readonly XmlDocument owner = new XmlDocument();
        private readonly XmlDocumentFragment content = owner.CreateDocumentFragment();

        public IXMLDOMNode createElement(string tagName)
        {
            return new DOMNode(owner.CreateElement(tagName));
        }

        /// <summary>Replaces the content with the parsed text; false when it is not well formed.</summary>
        public bool loadXML(string bstrXML)
        {
            XmlDocument parsed = new XmlDocument();
            try
            {
                parsed.LoadXml(bstrXML);
            }
            catch (XmlException)
            {
                return false;
            }
            content.RemoveAll();
            foreach (XmlNode node in parsed.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.XmlDeclaration)
                    content.AppendChild(owner.ImportNode(node, true));
            }
            return true;
        }

        /// <summary>The serialised document, without an XML declaration.</summary>
        public string xml { get { return content.InnerXml; } }
        public string text { get { return content.InnerText; } set { content.InnerText = value; } }
        public IXMLDOMNode firstChild { get { return DOMNode.Wrap(content.FirstChild); } }
        public bool hasChildNodes() { return content.HasChildNodes; }
        public IXMLDOMNode appendChild(IXMLDOMNode newChild) { return DOMNode.Append(content, newChild); }
        public IXMLDOMNode selectSingleNode(string queryString) { return DOMNode.Wrap(content.SelectSingleNode(queryString)); }
        public IXMLDOMNodeList selectNodes(string queryString) { return new DOMNodeList(content.SelectNodes(queryString)); }
    }

    internal class DOMNode : IXMLDOMNode
    {
        private readonly XmlNode node;

        public DOMNode(XmlNode node) { this.node = node; }

        public static IXMLDOMNode Wrap(XmlNode node) { return node == null ? null : new DOMNode(node); }

        public static IXMLDOMNode Append(XmlNode parent, IXMLDOMNode newChild)
        {
            parent.AppendChild(((DOMNode)newChild).node);
            return newChild;
        }

        public string text { get { return node.InnerText; } set { node.InnerText = value; } }
        public string xml { get { return node.OuterXml; } }
        public IXMLDOMNode firstChild { get { return Wrap(node.FirstChild); } }
        public bool hasChildNodes() { return node.HasChildNodes; }
        public IXMLDOMNode appendChild(IXMLDOMNode newChild) { return Append(node, newChild); }
        public IXMLDOMNode selectSingleNode(string queryString) { return Wrap(node.SelectSingleNode(queryString)); }
        public IXMLDOMNodeList selectNodes(string queryString) { return new DOMNodeList(node.SelectNodes(queryString)); }
    }

    internal class DOMNodeList : IXMLDOMNodeList
    {
        private readonly XmlNodeList list;

        public DOMNodeList(XmlNodeList list) { this.list = list; }

        public IXMLDOMNode this[int index] { get { return DOMNode.Wrap(list[index]); } }
        public int length { get { return list.Count; } }
    }
}
