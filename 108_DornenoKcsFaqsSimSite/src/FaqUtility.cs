using System.Text.RegularExpressions;
using System.Xml;

namespace Dorneno.Kcs.Faqs.SimSite
{
    /// <summary>
    /// The XML reading the SimSite helper shares with the other FAQ connectors.
    /// </summary>
    public static class FaqUtility
    {
        public static string GetXpathString(XmlNode node, string xPathQuery, XmlNamespaceManager nsm = null)
        {
            // A missing node gives an empty string instead of null.
            XmlNode xmlNode = nsm == null ? node.SelectSingleNode(xPathQuery) : node.SelectSingleNode(xPathQuery, nsm);
            return xmlNode == null ? string.Empty : xmlNode.InnerText;
        }

        /// <summary>
        /// The XML without its xmlns declarations, so that XPath can name elements without prefixes.
        /// </summary>
        public static string RemoveNamespaces(string entryXml)
        {
            return Regex.Replace(entryXml, @"\s+xmlns(:\w+)?\s*=\s*""[^""]*""", string.Empty);
        }
    }
}
