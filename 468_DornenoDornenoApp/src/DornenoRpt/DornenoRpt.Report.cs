// Stand-in for the engine's report engine (the report definition format and its renderer are in no file here): a
// report is the XML its callers read (the report node's ItemType, the type of the items it lists, and
// AllowFirstLevelAtRootLevel; `Query` nodes with ItemType, Level, Show and `Fields/Field` with Name, Show,
// DisplayWidth, Format, Label; a `Layout` node with the layout type, template and schedule), kept in the report
// item's memo. Its result lists, per level-1 query, the live items of that type with their shown fields, and under
// each the linked items of the next level's type (`DornenoResult/ITEM[@KEY]`, one element per field).
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		public delegate void CreateReportProgressChange(int iProgress, string status);
		public event CreateReportProgressChange onCreateReportProgressChange;

		private readonly App m_App;
		private string m_sStatus = String.Empty;

		public DornenoRpt(App app)
		{
			m_App = app;
			Layout = new DornenoRptLayout { Owner = this };
			Query = new DornenoRptQueryList(app, this);
		}

		/// <summary>The report item's key.</summary>
		public string Key { get; set; }
		/// <summary>The report item (type REPORT).</summary>
		public Dorneno.GaltaNia.IGaltaNia ReportItem { get { return m_ReportItem ?? Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Key, m_App, "REPORT"); } set { m_ReportItem = value; } }
		/// <summary>The file and page in which a background job on the report writes its progress.</summary>
		public string StatusFilePath { get { return m_App.Item.GetStatusFilePath(Key); } }
		public string StatusHTMLURL { get { return m_App.Item.GetStatusFileHTMLURL(Key); } }
		/// <summary>Only the report's own attributes and queries are read, not the layout's details.</summary>
		public bool LoadOnlyTopLevel { get; set; }
		public DornenoRptLayout Layout { get; private set; }
		public DornenoRptQueryList Query { get; private set; }

		/// <summary>The step the report is at (a string key); setting it tells the listeners.</summary>
		public string Status
		{
			get { return m_sStatus; }
			set { m_sStatus = value; Progress(-1); }
		}

		internal int LastProgress { get; private set; }

		internal void Progress(int iProgress)
		{
			if (iProgress >= 0)
				LastProgress = iProgress;
			if (onCreateReportProgressChange != null)
				onCreateReportProgressChange(LastProgress, m_sStatus);
		}

		/// <summary>Reads the definition from a report XML node; false when it holds no query.</summary>
		public bool FromXml(XmlNode xnReport)
		{
			if (xnReport == null)
				return false;
			WorkflowKey = xnReport.Attributes == null || xnReport.Attributes["WorkflowKey"] == null ? String.Empty : xnReport.Attributes["WorkflowKey"].Value;
			XmlNode xnLayout = xnReport.SelectSingleNode("descendant-or-self::Layout");
			if (xnLayout != null && !LoadOnlyTopLevel)
				Layout.FromXml(xnLayout);
			Query.FromXml(xnReport);
			return Query.Queries.Count > 0;
		}

		/// <summary>Loads the report kept in the item's memo.</summary>
		public bool FromKey(string sItemKey)
		{
			Key = sItemKey;
			string sXml = m_App.Item.GetItemMemo(sItemKey);
			if (String.IsNullOrEmpty(sXml) || !sXml.TrimStart().StartsWith("<"))
				return false;
			var xd = new XmlDocument();
			xd.LoadXml(sXml);
			return FromXml(xd.DocumentElement);
		}

		/// <summary>Writes the report into its item's memo.</summary>
		public bool SaveToItem()
		{
			if (String.IsNullOrEmpty(Key))
				return false;
			var xd = new XmlDocument();
			XmlNode xnReport = xd.CreateElement("DornenoReport");
			((XmlElement)xnReport).SetAttribute("WorkflowKey", WorkflowKey ?? String.Empty);
			Layout.ToXml(ref xd, ref xnReport);
			Query.ToXml(ref xd, ref xnReport);
			xd.AppendChild(xnReport);
			return m_App.Item.SetItemMemo(Key, xd.OuterXml);
		}

		/// <summary>The keys of the level-1 items, one `LEVEL` node per level-1 query, with progress from iFrom to iTo.</summary>
		public XmlDocument GenerateKeysWithProgress(int iFrom, int iTo)
		{
			var xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("KEYS"));
			List<DornenoRptQuery> lTop = Query.Queries.FindAll(q => q.Level == 1);
			for (int i = 0; i < lTop.Count; i++)
			{
				XmlElement xeLevel = xd.CreateElement("LEVEL");
				xeLevel.SetAttribute("ItemType", lTop[i].ItemType);
				xeLevel.SetAttribute("Level", "1");
				foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL" + m_App.Item.ItemArchivedCond(lTop[i].ItemType) + " ORDER BY ITEM_KEY", lTop[i].ItemType).Rows)
				{
					XmlElement xeKey = xd.CreateElement("KEY");
					xeKey.InnerText = dr[0].ConvertNullAndTrim();
					xeLevel.AppendChild(xeKey);
				}
				xd.DocumentElement.AppendChild(xeLevel);
				Progress(iFrom + (iTo - iFrom) * (i + 1) / lTop.Count);
			}
			return xd;
		}

		/// <summary>Where the report's output file is written; unless set, &lt;key&gt;-&lt;yyyyMMddHHmmss&gt;.html in the user's folder
		/// under the report root (where the report jobs look for it).</summary>
		public string OutputFileName
		{
			get { return m_sOutputFileName ?? (m_App.User == null ? null : m_sOutputFileName = DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(m_App.Config.ReportRoot, m_App.User.UserName), Key + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".html")); }
			set { m_sOutputFileName = value; }
		}
		private string m_sOutputFileName;

		/// <summary>The output file of a mail merge: MailMerge-&lt;report key&gt;-&lt;timestamp&gt;.txt in the temp folder.</summary>
		public string OutputFileNameForMailMerge(string sTimestamp)
		{
			string sDir = m_App.Config.TempPath;
			if (String.IsNullOrEmpty(sDir))
				sDir = System.IO.Path.GetTempPath();
			return DornenoGlobal.AssemblePath(sDir, "MailMerge-" + Key + "-" + sTimestamp + ".txt");
		}

		/// <summary>The items of the report's type (the report node's ItemType): `Items` (ItemType, Count) with an `Item`
		/// (Key) each, under which every shown query of the next level lists the linked items of its type the same
		/// way.</summary>
		public XmlDocument GenerateKeys()
		{
			var xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("DornenoResult"));
			var lKeys = new List<string>();
			var values = new List<object> { Query.ItemType };
			if (Query.ItemType.Length > 0)
				foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL" + m_App.Item.ItemArchivedCond(Query.ItemType)
					+ Query.ConditionSql(values) + " ORDER BY ITEM_KEY", values.ToArray()).Rows)
					lKeys.Add(dr[0].ConvertNullAndTrim());
			AddKeys(xd, xd.DocumentElement, Query, lKeys);
			return xd;
		}

		private void AddKeys(XmlDocument xd, XmlNode xnParent, DornenoRptQuery q, List<string> lKeys)
		{
			XmlElement xeItems = xd.CreateElement("Items");
			xeItems.SetAttribute("ItemType", q.ItemType);
			xeItems.SetAttribute("Count", lKeys.Count.ToString());
			xnParent.AppendChild(xeItems);
			foreach (string sKey in lKeys)
			{
				XmlElement xeItem = xd.CreateElement("Item");
				xeItem.SetAttribute("Key", sKey);
				xeItems.AppendChild(xeItem);
				foreach (DornenoRptQuery qChild in q.ChildQueries())
				{
					if (qChild.Show != (int)DornenoRptQueryShow.Normally)
						continue;
					var lChildKeys = new List<string>();
					foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT R.CHILD_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0} AND I.ITEMTYPE_KEY = {1}" +
						" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE", sKey, qChild.ItemType).Rows)
						lChildKeys.Add(dr[0].ConvertNullAndTrim());
					AddKeys(xd, xeItem, qChild, lChildKeys);
				}
			}
		}

		/// <summary>The keys of the items the report lists (those of GenerateKeys' first level).</summary>
		public string[] GetGeneratedKeys()
		{
			var lKeys = new List<string>();
			foreach (XmlNode xn in GenerateKeys().SelectNodes("/DornenoResult/Items/Item"))
				lKeys.Add(xn.Attributes["Key"].Value);
			return lKeys.ToArray();
		}

		/// <summary>Stand-in for the mail merge renderer: writes into the output file, per item (keys separated by "|"),
		/// a `[key]` section with the template's key and the item's fields as FIELD=value lines.</summary>
		public void ToMergeFile(string sItemKeys, string sTemplateKey, string sOutputFile)
		{
			string[] saKeys = (sItemKeys ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < saKeys.Length; i++)
			{
				sb.AppendLine("[" + saKeys[i] + "]").AppendLine("TEMPLATE=" + sTemplateKey);
				DataTable dt = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", saKeys[i]);
				if (dt.Rows.Count > 0)
					foreach (DataColumn dc in dt.Columns)
						if (dt.Rows[0][dc].ConvertNullAndTrim().Length > 0)
							sb.AppendLine(dc.ColumnName + "=" + dt.Rows[0][dc].ConvertNullAndTrim());
				Progress(100 * (i + 1) / saKeys.Length);
			}
			string sDir = System.IO.Path.GetDirectoryName(sOutputFile);
			if (!String.IsNullOrEmpty(sDir))
				System.IO.Directory.CreateDirectory(sDir);
			System.IO.File.WriteAllText(sOutputFile, sb.ToString());
		}

		/// <summary>An empty result document (`DornenoResult`).</summary>
		public XmlDocument ReportXmlDocument()
		{
			var xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("DornenoResult"));
			return xd;
		}

		/// <summary>Makes the query list answer as XML with every shown field.</summary>
		public void SetDornenoRptQueryForXMLResult()
		{
			Query.ForXmlResult = true;
		}
	}

	public partial class DornenoRptLayout
	{
		public enum DornenoLayoutType
		{
			Row = 1,
			List = 2,
			Column = 3,
			OneDocumentPerRow = 4,
			FullLayout = 5,
			/// <summary>One file merged from the template for the items given (no file numbers it).</summary>
			FileFromQuery = 6,
			/// <summary>The kinds the sites' report pages and background service name (no file numbers them).</summary>
			NotSpecified = -1,
			Grid = 11,
			Report = 12,
			Cockpit = 13,
			XmlFilePub = 14,
			/// <summary>The kinds the site's progress bar and button bar (012, 458) ask for; no file numbers them.</summary>
			DORNENO_LAYOUT = 0,
			CAF_LAYOUT = 7,
			PASSTHROUGH_LAYOUT = 8,
			PeriodicOverview = 9,
			ManagementReport = 10,
			/// <summary>The kinds the background service's report jobs (460) name; no file numbers them. Default is the
			/// report's own layout (as DORNENO_LAYOUT, which a missing REPORTTYPE gives).</summary>
			Default = DORNENO_LAYOUT,
			HtmlOverview = 20,
			Mailmerge = 21,
			MailMergeDocument = Mailmerge,
			DisposalList = 22,
			AccessExport = 23,
			EmailNotification = 24,
			ManagementHtmlOverview = 25,
			MobileLabelPreview = 26,
			BarcodeReport = 27,
			PersonalReport = 28,
			WorkSheetReport = 29,
			EmailDocument = 30,
			Publication_Overview = 31,
			Publication_Frame = 32,
			Publication_Static = 33
		}

		/// <summary>The form of the output; the worksheet report (301) asks for the data itself (rpOutput_DCO).</summary>
		public enum DornenoOutputFormat
		{
			rpOutput_DCO
		}

		public DornenoLayoutType LayoutType { get; set; } = DornenoLayoutType.Row;
		public DornenoOutputFormat OutputFormat { get; set; } = DornenoOutputFormat.rpOutput_DCO;
		public string TemplateKey { get; set; } = String.Empty;
		public bool IsScheduled { get; set; }

		public void FromXml(XmlNode xnLayout)
		{
			XmlAttributeCollection a = xnLayout.Attributes;
			if (a == null)
				return;
			int iType;
			if (a["LayoutType"] != null && Int32.TryParse(a["LayoutType"].Value, out iType))
				LayoutType = (DornenoLayoutType)iType;
			TemplateKey = a["TemplateKey"] == null ? String.Empty : a["TemplateKey"].Value;
			IsScheduled = a["IsScheduled"] != null && a["IsScheduled"].Value == "1";
			RecurInfo = EmailOverviewInfo.FromXml(xnLayout.SelectSingleNode("RecurInfo"));
			ReadReportsXml(xnLayout);
		}

		public void ToXml(ref XmlDocument xd, ref XmlNode xnParent)
		{
			XmlElement xe = xd.CreateElement("Layout");
			xe.SetAttribute("LayoutType", ((int)LayoutType).ToString());
			xe.SetAttribute("TemplateKey", TemplateKey);
			xe.SetAttribute("IsScheduled", IsScheduled ? "1" : "0");
			RecurInfo.ToXml(xd, xe);
			WriteReportsXml(xd, xe);
			xnParent.AppendChild(xe);
		}
	}

	/// <summary>Whether a query's items are shown in the result.</summary>
	public enum DornenoRptQueryShow
	{
		Hidden = 0,
		Normally = 1
	}

	/// <summary>One query of a report: the items of a type at a level, with the fields it shows.</summary>
	public partial class DornenoRptQuery
	{
		/// <summary>The report's queries this one is one of.</summary>
		internal DornenoRptQueryList Owner { get; set; }

		/// <summary>The queries of the next level below this one (those that follow it in the definition, before the
		/// next one of its own level or above).</summary>
		internal List<DornenoRptQuery> ChildQueries()
		{
			var l = new List<DornenoRptQuery>();
			List<DornenoRptQuery> lAll = Owner.Queries;
			for (int i = lAll.IndexOf(this) + 1; i < lAll.Count && lAll[i].Level > Level; i++)
				if (lAll[i].Level == Level + 1)
					l.Add(lAll[i]);
			return l;
		}

		/// <summary>The query of the next level below this one for that item type; null when there is none.</summary>
		public DornenoRptQuery FindQuery(string sItemType)
		{
			return ChildQueries().Find(q => String.Equals(q.ItemType, sItemType, StringComparison.OrdinalIgnoreCase));
		}

		public string ItemType { get; set; } = String.Empty;
		public int Level { get; set; }
		public int Show { get; set; }
		/// <summary>Name, Show, DisplayWidth, Format, Label... of each field, as read.</summary>
		public DornenoRptFields Fields { get; } = new DornenoRptFields();
	}

	/// <summary>A field a query shows: the attributes of its `Field` node (kept as read and written back), the ones the
	/// management site's overview form (395) sets by name.</summary>
	public partial class DornenoRptField : Dictionary<string, string>
	{
		private string Get(string sName)
		{
			string s;
			return TryGetValue(sName, out s) ? s : String.Empty;
		}

		private int GetInt(string sName)
		{
			return Get(sName).ConvertNullToInt32();
		}

		public string Name { get { return Get("Name"); } set { this["Name"] = value ?? String.Empty; } }
		public string Label { get { return Get("Label"); } set { this["Label"] = value ?? String.Empty; } }
		public string Format { get { return Get("Format"); } set { this["Format"] = value ?? String.Empty; } }
		/// <summary>1: the field is shown.</summary>
		public int Show { get { return GetInt("Show"); } set { this["Show"] = value.ToString(); } }
		public int DisplayWidth { get { return GetInt("DisplayWidth"); } set { this["DisplayWidth"] = value.ToString(); } }
		public int DisplayOrder { get { return GetInt("DisplayOrder"); } set { this["DisplayOrder"] = value.ToString(); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { this["SortOrder"] = value.ToString(); } }
		public int SortDescending { get { return GetInt("SortDescending"); } set { this["SortDescending"] = value.ToString(); } }
		/// <summary>The filter conditions on the field.</summary>
		public string QueryCond1 { get { return Get("QueryCond1"); } set { this["QueryCond1"] = value ?? String.Empty; } }
		public string QueryCond2 { get { return Get("QueryCond2"); } set { this["QueryCond2"] = value ?? String.Empty; } }
		public string QueryCond3 { get { return Get("QueryCond3"); } set { this["QueryCond3"] = value ?? String.Empty; } }
	}

	/// <summary>The fields of a query.</summary>
	public partial class DornenoRptFields : List<DornenoRptField>
	{
		/// <summary>The field of that name; null when the query shows none.</summary>
		public DornenoRptField FindField(string sName)
		{
			return Find(f => String.Equals(f.Name, (sName ?? String.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>The report's queries; itself the query at level 0, of the report's item type.</summary>
	public partial class DornenoRptQueryList : DornenoRptQuery
	{
		private readonly App m_App;
		private readonly DornenoRpt m_Rpt;

		public DornenoRptQueryList(App app, DornenoRpt rpt)
		{
			m_App = app;
			m_Rpt = rpt;
			Owner = this;
			Queries = new DornenoRptQueries(this);
		}

		private bool m_bAllowFirstLevelAtRootLevel;

		/// <summary>Whether the level-1 items are listed as the report's own items.</summary>
		public bool AllowFirstLevelAtRootLevel()
		{
			return m_bAllowFirstLevelAtRootLevel;
		}

		public DornenoRptQueries Queries { get; private set; }

		/// <summary>The document type details given (none: empty details); the report adds nothing to them here.</summary>
		public DocumentTypeDetails GetFullDocumentTypeDetails(DocumentTypeDetails details)
		{
			details = details ?? new DocumentTypeDetails();
			return details;
		}
		/// <summary>Only folders are listed below the top level.</summary>
		public bool ShowOnlyFolders { get; set; }
		public bool ForXmlResult { get; set; }

		internal void FromXml(XmlNode xnReport)
		{
			Queries.Clear();
			ItemType = Attr(xnReport, "ItemType");
			m_bAllowFirstLevelAtRootLevel = Attr(xnReport, "AllowFirstLevelAtRootLevel") == "1";
			ReadAttributes(xnReport);
			Fields.FromXml(xnReport.SelectSingleNode("Fields"));
			foreach (XmlNode xn in xnReport.SelectNodes("descendant-or-self::Query"))
			{
				var q = new DornenoRptQuery
				{
					ItemType = Attr(xn, "ItemType"),
					Level = Attr(xn, "Level").ConvertNullToInt32(),
					Show = Attr(xn, "Show").ConvertNullToInt32(),
					Owner = this
				};
				q.ReadAttributes(xn);
				foreach (XmlNode xnField in xn.SelectNodes("Fields/Field"))
				{
					var field = new DornenoRptField();
					foreach (XmlAttribute att in xnField.Attributes)
						field[att.Name] = att.Value;
					q.Fields.Add(field);
				}
				Queries.Add(q);
			}
		}

		private static string Attr(XmlNode xn, string sName)
		{
			return xn.Attributes == null || xn.Attributes[sName] == null ? String.Empty : xn.Attributes[sName].Value;
		}

		public void ToXml(ref XmlDocument xd, ref XmlNode xnParent)
		{
			((XmlElement)xnParent).SetAttribute("ItemType", ItemType);
			((XmlElement)xnParent).SetAttribute("AllowFirstLevelAtRootLevel", m_bAllowFirstLevelAtRootLevel ? "1" : "0");
			WriteAttributes((XmlElement)xnParent);
			xnParent.AppendChild(FieldsToXml(xd, Fields));
			XmlElement xeQueries = xd.CreateElement("Queries");
			foreach (DornenoRptQuery q in Queries)
			{
				XmlElement xeQuery = xd.CreateElement("Query");
				xeQuery.SetAttribute("ItemType", q.ItemType);
				xeQuery.SetAttribute("Level", q.Level.ToString());
				xeQuery.SetAttribute("Show", q.Show.ToString());
				q.WriteAttributes(xeQuery);
				xeQuery.AppendChild(FieldsToXml(xd, q.Fields));
				xeQueries.AppendChild(xeQuery);
			}
			xnParent.AppendChild(xeQueries);
		}

		private static XmlElement FieldsToXml(XmlDocument xd, DornenoRptFields fields)
		{
			XmlElement xeFields = xd.CreateElement("Fields");
			foreach (Dictionary<string, string> field in fields)
			{
				XmlElement xeField = xd.CreateElement("Field");
				foreach (KeyValuePair<string, string> kv in field)
					xeField.SetAttribute(kv.Key, kv.Value);
				xeFields.AppendChild(xeField);
			}
			return xeFields;
		}

		/// <summary>The items of a `LEVEL` node of GenerateKeysWithProgress with their shown fields and, nested, the
		/// linked items of the next levels; progress from iFrom to iTo.</summary>
		public XmlDocument XmlResult(XmlNode xnLevel, int iFrom, int iTo)
		{
			var xd = new XmlDocument();
			xd.AppendChild(xd.CreateElement("DornenoResult"));
			string sType = Attr(xnLevel, "ItemType");
			XmlNodeList xnlKeys = xnLevel.SelectNodes("KEY");
			for (int i = 0; i < xnlKeys.Count; i++)
			{
				AddItem(xd, xd.DocumentElement, xnlKeys[i].InnerText, sType, 1);
				m_Rpt.Progress(iFrom + (iTo - iFrom) * (i + 1) / xnlKeys.Count);
			}
			return xd;
		}

		private void AddItem(XmlDocument xd, XmlNode xnParent, string sKey, string sType, int iLevel)
		{
			DornenoRptQuery q = Queries.Find(x => x.Level == iLevel && String.Equals(x.ItemType, sType, StringComparison.OrdinalIgnoreCase));
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", sKey);
			if (q == null || dt.Rows.Count == 0)
				return;
			XmlElement xeItem = xd.CreateElement("ITEM");
			xeItem.SetAttribute("KEY", sKey);
			xeItem.SetAttribute("ITEMTYPE", sType);
			foreach (Dictionary<string, string> field in q.Fields)
			{
				string sName;
				if (!field.TryGetValue("Name", out sName) || !dt.Columns.Contains(sName))
					continue;
				string sShow;
				if (!ForXmlResult && field.TryGetValue("Show", out sShow) && sShow != "1")
					continue;
				XmlElement xeField = xd.CreateElement(sName.ToUpper());
				xeField.InnerText = dt.Rows[0][sName].ConvertNullAndTrim();
				xeItem.AppendChild(xeField);
			}
			xnParent.AppendChild(xeItem);
			foreach (DornenoRptQuery qChild in Queries.FindAll(x => x.Level == iLevel + 1))
			{
				string sSql = "SELECT R.CHILD_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0} AND I.ITEMTYPE_KEY = {1} AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL";
				if (ShowOnlyFolders)
					sSql += " AND I.ITEMTYPE_KEY = 'FOLDER'";
				foreach (DataRow dr in m_App.ParamQuery("ITEMREL", sSql + " ORDER BY R.SEQUENCE", sKey, qChild.ItemType).Rows)
					AddItem(xd, xeItem, dr[0].ConvertNullAndTrim(), qChild.ItemType, iLevel + 1);
			}
		}
	}
}
