// A value of an object item's XML data (a BAG object, a cadastral lot), as the BAG object item (361) reads its
// last-updated stamp; declared nowhere in the first commit.
using System;
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoMacro
	{
		/// <summary>
		/// The text of the first node that the XPath finds in the item's XML data, its prefix standing for the namespace
		/// that the data gives it; empty when the item holds no such data or node.
		/// </summary>
		public static string ObjectAttribute(IGaltaNia it, string sPrefix, string sXPath)
		{
			try
			{
				string sXml = it == null ? null : it.XmlData;
				if (!String.IsNullOrEmpty(sXml))
				{
					var xd = new XmlDocument();
					xd.LoadXml(sXml);
					var xnm = new XmlNamespaceManager(xd.NameTable);
					string sNamespace = xd.DocumentElement.GetNamespaceOfPrefix(sPrefix);
					xnm.AddNamespace(sPrefix, sNamespace);
					XmlNode xn = xd.SelectSingleNode(sXPath, xnm);
					if (xn != null)
						return xn.InnerText;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return String.Empty;
		}
	}
}
