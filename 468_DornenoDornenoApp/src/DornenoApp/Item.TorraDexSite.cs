// The item look-ups that the TorraDex site (012, 458, 319) calls on App.Item and no file declares, written from those
// calls: links are ITEMREL rows (PARENT_KEY/PARENT_TYPE, CHILD_KEY/CHILD_TYPE, RELTYPE_KEY, SEQUENCE, ITEMREL_DELETED
// set when unlinked), books CONTAINER items named by TEXT1.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The style sheet ExportItemXml runs its XML through; none when empty.</summary>
		public string TransformationFile { get; set; } = string.Empty;

		/// <summary>The item types a search may ask for: the types that books hold (RootItemTypes), each with its name.</summary>
		public System.Collections.SortedList SearchItemTypes
		{
			get
			{
				System.Collections.SortedList list = new System.Collections.SortedList();
				foreach (string sType in RootItemTypes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
					list[sType] = m_App.GetDornenoStringFromTable("ITEMTYPE", sType, "SINGULAR");
				return list;
			}
		}

		/// <summary>The item key the ZTC synchronisation (414) mapped to a root case attribute (its mapping's rootcase table,
		/// the attribute's column, e.g. CONFIDENTIALITYTABLE); "" when it is not mapped.</summary>
		public string GetMappingKeyForZTCRootAttributes(string sAttribute)
		{
			DataTable dt = GetMappingDataSet().Tables["rootcase"];
			if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains(sAttribute))
				return string.Empty;
			return DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][sAttribute]);
		}

		/// <summary>The custom functions enabled in the book for items of the type: the CUSTOMFUNCTION items linked below the
		/// book by the relation type CF&lt;type&gt;BOOK (as the management site's book service links them); none while custom
		/// functions are not enabled (FUNCTIONSENABLED).</summary>
		public string[] GetEnabledCustomFunctions(string sBookKey, string sItemType)
		{
			if (!m_App.Config.FunctionsEnabled || String.IsNullOrEmpty(sBookKey))
				return new string[0];
			Dorneno.GaltaNia.IGaltaNia diBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBookKey, m_App);
			return diBook == null ? new string[0] : diBook.GetRelItemKeys("CUSTOMFUNCTION", "CF" + sItemType + "BOOK", true) ?? new string[0];
		}

		/// <summary>Resolves a favorite (a FAVORITES item: its MARK the book it stands for, its ITEMTYPE_KEY2 the book's item
		/// type, as OGaltaNiaFavorite keeps them) to its book and that book's item type; false, leaving both as they are, when
		/// the key is no favorite.</summary>
		public bool GetFavoriteData(string sFavoriteKey, ref string sBookKey, ref string sItemType)
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT MARK, ITEMTYPE_KEY2 FROM ITEM WHERE ITEM_KEY = {0} AND ITEMTYPE_KEY = 'FAVORITES' AND ITEM_DELETED IS NULL", sFavoriteKey);
			if (dt == null || dt.Rows.Count == 0 || DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["MARK"]).Length == 0)
				return false;
			sBookKey = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["MARK"]);
			sItemType = DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEMTYPE_KEY2"]);
			return true;
		}

		/// <summary>The process information of the action code of that description (the memo of the ACTION item GetActionInfo
		/// finds: one of the main item type before a general one); "" when there is none.</summary>
		public string GetActionProcessInfo(string sActionDescription, string sMainItemType)
		{
			string sInfo = GetActionInfo(sActionDescription, sMainItemType);
			return sInfo.Length == 0 ? string.Empty : GetItemMemo(sInfo.Split('|')[0]).Trim();
		}

		/// <summary>The live links below the item per relation type, for the (child type, relation type) pairs given; a
		/// relation type may list several as "A','B" (each counted under its own name).</summary>
		public Dictionary<string, int> CountMultipleChildren(string sItemKey, List<string> lstRelItemTypes, List<string> lstRelTypes)
		{
			return CountMultiple(sItemKey, lstRelItemTypes, lstRelTypes, true);
		}

		/// <summary>As CountMultipleChildren, for the links above the item (parent type, relation type).</summary>
		public Dictionary<string, int> CountMultipleParents(string sItemKey, List<string> lstRelItemTypes, List<string> lstRelTypes)
		{
			return CountMultiple(sItemKey, lstRelItemTypes, lstRelTypes, false);
		}

		private Dictionary<string, int> CountMultiple(string sItemKey, List<string> lstRelItemTypes, List<string> lstRelTypes, bool bChildren)
		{
			Dictionary<string, int> dic = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i < lstRelTypes.Count; i++)
			{
				string sRelItemType = i < lstRelItemTypes.Count ? lstRelItemTypes[i] : null;
				foreach (string sRelType in (lstRelTypes[i] ?? string.Empty).Split(new[] { "','" }, StringSplitOptions.None))
				{
					if (dic.ContainsKey(sRelType))
						continue;
					dic[sRelType] = bChildren ? CountChildren(sItemKey, sRelItemType, sRelType) : CountParents(sItemKey, sRelItemType, sRelType);
				}
			}
			return dic;
		}

		/// <summary>The live links below the item, relation key to child key; sSqlPart is a condition on the link row
		/// (e.g. "RELTYPE_KEY = 'DOCUMENTCHAPTER'") or an ORDER BY clause.</summary>
		public Dictionary<string, string> GetRelatedItemKeys(string sItemKey, string sSqlPart)
		{
			string sPart = (sSqlPart ?? string.Empty).Trim();
			bool bOrder = sPart.StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase);
			string sSql = "SELECT ITEMREL_KEY, CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND ITEMREL_DELETED IS NULL"
				+ (bOrder ? " " + sPart : Condition(sPart));
			Dictionary<string, string> dic = new Dictionary<string, string>();
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", sSql, sItemKey).Rows)
				dic[DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"])] = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
			return dic;
		}

		/// <summary>Whether the item has live links of the relation type to items of that type: as their parent (bIsParent)
		/// or as their child.</summary>
		public bool HasRelItems(string sItemKey, string sRelItemType, bool bIsParent, string sRelType)
		{
			return (bIsParent ? CountChildren(sItemKey, sRelItemType, sRelType) : CountParents(sItemKey, sRelItemType, sRelType)) > 0;
		}

		/// <summary>The key of the book (a CONTAINER, its TEXT1 the name) of that name holding items of the type; "" when none.</summary>
		public string GetBookKeyFromName(string sBookName, string sItemType)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND TEXT1 = {0} AND ITEM_DELETED IS NULL"
				+ Filter("ITEMTYPE_KEY2", sItemType, 1), sBookName, sItemType)).ConvertNullAndTrim();
		}

		/// <summary>Whether a workflow step of that second type (ITEMTYPE_KEY2) is a decision-making step: its name is a
		/// kind of DecisionMakingLinkType (case ignored).</summary>
		public bool DecisionMakingAction(string sItemType2)
		{
			DecisionMakingLinkType type;
			return !String.IsNullOrEmpty(sItemType2) && !sItemType2.All(Char.IsDigit) && Enum.TryParse(sItemType2, true, out type)
				&& Enum.IsDefined(typeof(DecisionMakingLinkType), type) && type != DecisionMakingLinkType.None && type != DecisionMakingLinkType.Unknown;
		}

		/// <summary>The key of the file's main item (a folder or other FileMainItemTypes item): the item itself, or the first
		/// such item it is linked below; "" when none.</summary>
		public string GetFileMainItemKey(Dorneno.GaltaNia.IGaltaNia diItem)
		{
			if (diItem == null)
				return string.Empty;
			string sTypes = m_App.FileMainItemTypes;
			if (("|" + sTypes.Trim('|') + "|").IndexOf("|" + diItem.ItemType + "|", StringComparison.OrdinalIgnoreCase) >= 0)
				return diItem.ItemKey;
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT PARENT_KEY, PARENT_TYPE FROM ITEMREL WHERE CHILD_KEY = {0} AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE", diItem.ItemKey).Rows)
				if (("|" + sTypes.Trim('|') + "|").IndexOf("|" + DornenoGlobal.ConvertNullAndTrim(dr["PARENT_TYPE"]) + "|", StringComparison.OrdinalIgnoreCase) >= 0)
					return DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]);
			return string.Empty;
		}

		/// <summary>An order clause on SEQUENCE as it stands on ITEM: IT_SEQUENCE (a clause on BOOKSEQUENCE stays).</summary>
		public static string SequenceToItSequence(string sIn)
		{
			if (!String.IsNullOrEmpty(sIn) && sIn.IndexOf("BOOKSEQUENCE", StringComparison.InvariantCultureIgnoreCase) < 0)
				sIn = sIn.Replace("SEQUENCE", "IT_SEQUENCE").Replace("IT_IT_SEQUENCE", "IT_SEQUENCE");
			return sIn;
		}

		/// <summary>The item's row (and, with bIncludeChildren, the rows of the items linked below it) as XML, run through
		/// TransformationFile when one is set.</summary>
		public string ExportItemXml(string sItemKey, string sItemType, bool bIncludeChildren)
		{
			DataSet ds = new DataSet("ITEMS");
			ds.Tables.Add(m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", sItemKey).Copy());
			if (bIncludeChildren)
				ds.Tables.Add(m_App.ParamQuery("CHILDREN", "SELECT I.* FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY = {0} AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY = R.CHILD_KEY AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE", sItemKey).Copy());
			string sXml = ds.GetXml();
			if (String.IsNullOrEmpty(TransformationFile) || !File.Exists(TransformationFile))
				return sXml;
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(TransformationFile);
			using (StringReader sr = new StringReader(sXml))
			using (XmlReader xr = XmlReader.Create(sr))
			using (StringWriter sw = new StringWriter())
			{
				xslt.Transform(xr, null, sw);
				return sw.ToString();
			}
		}
	}
}
