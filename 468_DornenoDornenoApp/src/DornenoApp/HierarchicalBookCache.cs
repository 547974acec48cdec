// The sub-books a hierarchical book drop-down offers (319's BookDropdown), written from its caller: the direct
// sub-books of a book (CONTAINER children, in their sequence) on which the user holds the rights asked ("R" view, "A"
// add, "C" change), as BOOKS/BOOK elements with the ITEM_KEY and TEXT1 attributes the drop-down reads.
using System;
using System.Data;
using System.Linq;
using System.Xml;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public class HierarchicalBookCache
	{
		private readonly string m_sParentKey;
		private readonly string m_sRequiredRights;
		private readonly App m_App;

		public HierarchicalBookCache(string sParentKey, string sRequiredRights, App app)
		{
			m_sParentKey = sParentKey ?? string.Empty;
			m_sRequiredRights = (sRequiredRights ?? string.Empty).ToUpperInvariant();
			m_App = app;
		}

		public bool AddDecisionMakingDocumentstoList { get; set; }
		public string SelectedBookKey { get; set; }
		public string DisplayCaseKey { get; set; }
		public string ExclusiveItemKey { get; set; }
		/// <summary>Only the books of BookKeystoShow (a ","-list) are offered.</summary>
		public bool ShowRelatedCaseTypesOnly { get; set; }
		public string BookKeystoShow { get; set; }
		/// <summary>Asked from a pending item: the right to view a book suffices.</summary>
		public bool RequestedFromPendingItems { get; set; }

		public XmlDocument GetBookXml()
		{
			XmlDocument xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("BOOKS"));
			string[] asShow = (BookKeystoShow ?? string.Empty).Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, TEXT1", m_sParentKey);
			foreach (DataRow dr in dt.Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (ShowRelatedCaseTypesOnly && asShow.Length > 0 && !asShow.Contains(sKey, StringComparer.OrdinalIgnoreCase))
					continue;
				if (!HasRequiredRights(new DornenoRights(m_App, sKey, "CONTAINER", m_App.User, null)))
					continue;
				XmlElement xe = xd.CreateElement("BOOK");
				xe.SetAttribute("ITEM_KEY", sKey);
				xe.SetAttribute("TEXT1", DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]));
				xd.DocumentElement.AppendChild(xe);
			}
			return xd;
		}

		private bool HasRequiredRights(DornenoRights rights)
		{
			if (!rights.MayView)
				return false;
			if (RequestedFromPendingItems)
				return true;
			switch (m_sRequiredRights)
			{
				case "A": return rights.MayAdd;
				case "C": return rights.MayEdit;
				default: return true;
			}
		}
	}
}
