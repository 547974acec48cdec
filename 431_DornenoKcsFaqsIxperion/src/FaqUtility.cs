using System.Xml;

namespace Dorneno.Kcs.Faqs.Ixperion
{
    /// <summary>
    /// The XML reading the Ixperion helper shares with the other FAQ connectors.
    /// </summary>
    public static class FaqUtility
    {
        public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm = null)
        {
            // A missing node gives an empty string instead of null.
            XmlNode xmlNode = nsm == null ? node.SelectSingleNode(xPathQuery) : node.SelectSingleNode(xPathQuery, nsm);
            return xmlNode == null ? string.Empty : xmlNode.InnerText;
        }
    }
}
