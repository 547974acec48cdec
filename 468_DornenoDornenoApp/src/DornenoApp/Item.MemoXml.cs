// An item's XML memo, which the object model (304) reads and writes and the first commit declares nowhere: a memo
// that is "<memo>...</memo>" holds one element per kind of memo data (MemoNode). The readable memo is <info> (with
// preserve="0" when a new index text is not to replace it, as the blob indexer reads it); the second text stored with
// it (a file's index text, a workflow link's script) is <PlainText>; the other kinds are elements of their own name.
// Element texts are XML-encoded once more, as the indexer decodes them.
using System;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		private static string MemoElement(MemoNode eNode)
		{
			switch (eNode)
			{
				case MemoNode.Memo:
				case MemoNode.ItemMemo:
				case MemoNode.NodeWfInstLinkMemo:
					return "info";
				case MemoNode.NodeWfInstLinkScript:
					return "PlainText";
				default:
					return eNode.ToString();
			}
		}

		/// <summary>The item's readable memo (its info in an XML memo), as the object model reads an item's Memo.</summary>
		public string GetItemMemo(string sItemKey, string sTimestamp)
		{
			return GetMemoText(GetItemMemo(sItemKey));
		}

		/// <summary>Sets the item's readable memo, as the object model sets an item's Memo: in an XML memo its info, the
		/// memo's other data kept.</summary>
		public bool SetItemMemo(string sItemKey, string sMemo, bool bUpdateIndex, IGaltaNia item)
		{
			return !IsValidXMLMemo(sMemo) && IsValidXMLMemo(GetItemMemo(sItemKey)) ? SetMemoElements(sItemKey, new[] { "info" }, new[] { sMemo }) : SetItemMemo(sItemKey, sMemo);
		}

		public bool IsValidXMLMemo(string sMemo)
		{
			return LoadXmlMemo(sMemo) != null;
		}

		private static XmlDocument LoadXmlMemo(string sMemo)
		{
			if (String.IsNullOrEmpty(sMemo) || !sMemo.TrimStart().StartsWith("<memo", StringComparison.OrdinalIgnoreCase))
				return null;
			var xd = new XmlDocument();
			try
			{
				xd.LoadXml(sMemo);
			}
			catch (XmlException)
			{
				try { xd.LoadXml(DornenoGlobal.StripInvalidXmlChars(sMemo)); }
				catch (XmlException) { return null; }
			}
			return String.Compare(xd.DocumentElement.Name, "memo", true) == 0 ? xd : null;
		}

		/// <summary>The text of that kind in an XML memo; "" when the memo is no XML memo or lacks it.</summary>
		public string GetMemoDataFromXmlText(string sMemo, MemoNode eNode)
		{
			XmlDocument xd = LoadXmlMemo(sMemo);
			XmlNode xn = xd == null ? null : xd.DocumentElement.SelectSingleNode(MemoElement(eNode));
			return xn == null ? String.Empty : DornenoGlobal.XmlDecode(xn.InnerText);
		}

		public string GetMemoDataFromXml(string sItemKey, MemoNode eNode)
		{
			return GetMemoDataFromXmlText(GetItemMemo(sItemKey), eNode);
		}

		public string GetMemoDataFromXml(string sItemKey, MemoNode eNode, string sTimestamp)
		{
			return GetMemoDataFromXml(sItemKey, eNode);
		}

		/// <summary>The readable text of a memo: its info in an XML memo, else the memo itself.</summary>
		public string GetMemoText(string sMemo)
		{
			return IsValidXMLMemo(sMemo) ? GetMemoDataFromXmlText(sMemo, MemoNode.Memo) : sMemo ?? String.Empty;
		}

		/// <summary>Sets the text of that kind in the item's memo, which becomes an XML memo (a plain memo is kept as its info).</summary>
		public bool SetMemoDataInXml(string sItemKey, MemoNode eNode, string sValue)
		{
			return SetMemoElements(sItemKey, new[] { MemoElement(eNode) }, new[] { sValue });
		}

		/// <summary>Sets the readable memo and the text stored with it (a file's index text, a workflow link's script).</summary>
		public bool SetMemoDataInXml(string sItemKey, string sMemo, string sPlainText)
		{
			return SetMemoElements(sItemKey, new[] { "info", "PlainText" }, new[] { sMemo, sPlainText });
		}

		/// <summary>Keeps an item's XML data with the names of its schema and style sheet.</summary>
		public bool AppendXmlDataInToMemo(string sItemKey, string sXmlData, string sXsdSchema, string sXslFileName)
		{
			if (!SetMemoDataInXml(sItemKey, MemoNode.NodeXmlData, sXmlData))
				return false;
			XmlDocument xd = LoadXmlMemo(GetItemMemo(sItemKey));
			var xe = (XmlElement)xd.DocumentElement.SelectSingleNode(MemoElement(MemoNode.NodeXmlData));
			xe.SetAttribute("xsd", sXsdSchema ?? String.Empty);
			xe.SetAttribute("xsl", sXslFileName ?? String.Empty);
			return SetItemMemo(sItemKey, xd.OuterXml);
		}

		public string GetXsdSchemaFromXmldata(string sItemKey)
		{
			return XmlDataAttribute(sItemKey, "xsd");
		}

		public string GetXslFileNameFromXmldata(string sItemKey)
		{
			return XmlDataAttribute(sItemKey, "xsl");
		}

		private string XmlDataAttribute(string sItemKey, string sAttribute)
		{
			XmlDocument xd = LoadXmlMemo(GetItemMemo(sItemKey));
			var xe = xd == null ? null : xd.DocumentElement.SelectSingleNode(MemoElement(MemoNode.NodeXmlData)) as XmlElement;
			return xe == null ? String.Empty : xe.GetAttribute(sAttribute);
		}

		private bool SetMemoElements(string sItemKey, string[] asElements, string[] asValues)
		{
			string sMemo = GetItemMemo(sItemKey);
			XmlDocument xd = LoadXmlMemo(sMemo);
			if (xd == null)
			{
				xd = new XmlDocument();
				xd.AppendChild(xd.CreateElement("memo"));
				if (!String.IsNullOrEmpty(sMemo))
					xd.DocumentElement.AppendChild(xd.CreateElement("info")).InnerText = DornenoGlobal.XmlEncode(sMemo);
			}
			for (int i = 0; i < asElements.Length; i++)
			{
				XmlNode xn = xd.DocumentElement.SelectSingleNode(asElements[i]) ?? xd.DocumentElement.AppendChild(xd.CreateElement(asElements[i]));
				xn.InnerText = DornenoGlobal.XmlEncode(asValues[i] ?? String.Empty);
			}
			return SetItemMemo(sItemKey, xd.OuterXml);
		}
	}
}
