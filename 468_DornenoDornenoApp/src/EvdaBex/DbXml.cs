// The namespaces of an XML document for XPath queries, which the WOPI converter (469), the geo layers (328) and the
// BAG web service (011) ask DbXml for and the first commit declares nowhere.
using System.Xml;

namespace Dorneno.EvdaBex
{
	public static class DbXml
	{
		/// <summary>A namespace manager holding every prefix declared on the element and below it (the default
		/// namespace under the empty prefix), for XPath queries on the element's document.</summary>
		public static XmlNamespaceManager GetNameSpaces(XmlElement xe)
		{
			XmlNamespaceManager xnm = new XmlNamespaceManager(xe.OwnerDocument.NameTable);
			foreach (XmlNode xn in xe.SelectNodes("descendant-or-self::*/namespace::*"))
			{
				string sPrefix = xn.LocalName == "xmlns" ? string.Empty : xn.LocalName;
				if (sPrefix != "xml" && xnm.LookupNamespace(sPrefix) == null)
					xnm.AddNamespace(sPrefix, xn.Value);
			}
			return xnm;
		}
	}
}
