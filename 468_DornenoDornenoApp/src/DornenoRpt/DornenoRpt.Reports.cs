// The report members that the sites' report pages use and no file declared (011's background service, report page
// and management report scheduler; 395's overview designer and destruction list), written from those callers on the
// report stand-in (DornenoRpt.Report.cs): what a query, the query list and the layout hold beyond the typed
// attributes is kept as further attributes of their nodes in the report item's memo (lists joined by "|", fonts as
// "name|size|style"); the layout's publication settings, e-mail schedule and fonts likewise. Personal reports are
// REPORT items under RPTPERSONAL (as OGaltaNiaRpt makes them), named in TEXT1 and SUBJECT1; a report's last
// generation start is its item's DATE3 (as 460's Report reads it); a management report's queries are its
// MANAGEMENTQUERY child items (TEXT1 title, TEXT2 subtitle, as 304's OGaltaNiaManagementReportQuery keeps them).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoRpt
{
	public partial class DornenoRpt
	{
		private IGaltaNia m_ReportItem;
		private string m_sKeysCache;

		/// <summary>The application the report runs in.</summary>
		public App Application { get { return m_App; } }

		/// <summary>The kind of tab the report was made from (DornenoRptTab.DornenoTabType).</summary>
		public int ReportType
		{
			get { return Query.GetValue("ReportType").ConvertNullToInt32(); }
			set { Query.SetValue("ReportType", value.ToString()); }
		}

		/// <summary>The profile of the report's items (the query list's item profile); null when it names none.</summary>
		public DornenoProfile ItemProfile
		{
			get
			{
				if (String.IsNullOrEmpty(Query.ItemProfileKey))
					return null;
				var profile = new DornenoProfile(m_App, Query.ItemProfileKey, DornenoProfile.ProfileType.Document);
				profile.Load();
				return profile;
			}
		}

		/// <summary>The map file of the report's output (beside OutputFileName, with the extension .gmap.xml; a guess), as
		/// the report page's map button opens it.</summary>
		public string GMapXmlReference
		{
			get { return String.IsNullOrEmpty(OutputFileName) ? String.Empty : System.IO.Path.ChangeExtension(OutputFileName, ".gmap.xml"); }
		}

		/// <summary>The keys of the items the report lists, separated by "|"; kept until ResetKeysListCache.</summary>
		public string GetKeysWithGenerateKey()
		{
			if (m_sKeysCache == null)
				m_sKeysCache = String.Join("|", GetGeneratedKeys());
			return m_sKeysCache;
		}

		public void ResetKeysListCache()
		{
			m_sKeysCache = null;
		}

		/// <summary>Stamps the start of a generation on the report item (DATE3).</summary>
		public void UpdateGenerationDate()
		{
			if (String.IsNullOrEmpty(Key))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET DATE3 = {0} WHERE ITEM_KEY = {1}", DateTime.Now, Key));
		}

		/// <summary>Makes a personal report on the book (a REPORT item under RPTPERSONAL named sCaption) and returns its key.</summary>
		public string NewPersonalReport(string sBookKey, string sBookType, string sCaption, DornenoRptLayout.DornenoLayoutType layoutType)
		{
			if (!NewReportItem(RptReportType.Personal, sCaption, layoutType, String.Empty))
				return String.Empty;
			Query.ItemKeys.Clear();
			// The report lists the book's items: those of the type the book holds.
			if (Query.ItemType.Length == 0)
				Query.ItemType = sBookType ?? String.Empty;
			Query.ItemKey = sBookKey ?? String.Empty;
			if (Query.ItemKey.Length > 0)
				Query.ItemKeys.Add(Query.ItemKey);
			Query.BookType = sBookType ?? String.Empty;
			SaveToItem();
			return Key;
		}

		/// <summary>Makes a global report (a REPORT item under RPTGLOBAL) of that item type, name and layout; returns its key.</summary>
		public string NewReport(string sReportType, string sReportName, DornenoRptLayout.DornenoLayoutType layoutType)
		{
			if (!NewReportItem((RptReportType)(-1), sReportName, layoutType, sReportType))
				return String.Empty;
			Query.BookType = sReportType ?? String.Empty;
			SaveToItem();
			return Key;
		}

		private bool NewReportItem(RptReportType type, string sName, DornenoRptLayout.DornenoLayoutType layoutType, string sItemType2)
		{
			var diRpt = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("REPORT") as IGaltaNiaRpt;
			if (diRpt == null)
				return false;
			diRpt.Application = m_App;
			Layout.LayoutType = layoutType;
			if (!diRpt.NewItem(type, this))
				return false;
			diRpt.ItemDataRow["TEXT1"] = sName ?? String.Empty;
			diRpt.ItemDataRow["SUBJECT1"] = sName ?? String.Empty;
			diRpt.ItemDataRow["NUM2"] = (int)layoutType;
			if (type == RptReportType.Personal)
				diRpt.ItemDataRow["TEXT2"] = m_App.User.UserName;
			if (!String.IsNullOrEmpty(sItemType2))
				diRpt.ItemDataRow["ITEMTYPE_KEY2"] = sItemType2;
			diRpt.Commit();
			Key = diRpt.ItemKey;
			m_ReportItem = diRpt;
			return !String.IsNullOrEmpty(Key);
		}

		/// <summary>Copies the report item (its row and definition) under the same parent; returns the copy's key.</summary>
		public string CopyOverview()
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = {0}", Key ?? String.Empty);
			if (dt.Rows.Count == 0)
				return String.Empty;
			IGaltaNia diCopy = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("REPORT");
			diCopy.Application = m_App;
			if (!diCopy.NewItemFrom(Key, dt.Rows[0][0].ConvertNullAndTrim(), "REPORT"))
				return String.Empty;
			diCopy.Commit();
			var copy = new DornenoRpt(m_App);
			copy.FromXml(ToXml().DocumentElement);
			copy.Key = diCopy.ItemKey;
			copy.SaveToItem();
			return diCopy.ItemKey;
		}

		/// <summary>The report's definition as SaveToItem keeps it.</summary>
		public XmlDocument ToXml()
		{
			var xd = new XmlDocument();
			XmlNode xnReport = xd.CreateElement("DornenoReport");
			((XmlElement)xnReport).SetAttribute("WorkflowKey", WorkflowKey ?? String.Empty);
			Layout.ToXml(ref xd, ref xnReport);
			Query.ToXml(ref xd, ref xnReport);
			xd.AppendChild(xnReport);
			return xd;
		}

		/// <summary>Sets the layout's language and saves the report.</summary>
		public bool SetOverviewLanguage(string sLanguage)
		{
			Layout.Language = sLanguage ?? String.Empty;
			return SaveToItem();
		}

		/// <summary>The item type the items of a book of that type have: the type's default child type in ITEMTYPE
		/// (ITEMTYPE_KEY2 of its books), else the type itself.</summary>
		public string BookChildType(string sBookType)
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEMTYPE_KEY2 FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEMTYPE_KEY2 IS NOT NULL AND ITEM_DELETED IS NULL LIMIT 1", sBookType ?? String.Empty);
			string sType = dt.Rows.Count > 0 ? dt.Rows[0][0].ConvertNullAndTrim() : String.Empty;
			return sType.Length > 0 ? sType : (sBookType ?? String.Empty);
		}

		/// <summary>The list's filter on the personal report: each field (fields and values separated by "|") gets its
		/// value (an operator and a value, e.g. "=x") as its first condition.</summary>
		public void SetPersonalReportFilter(string sFilterFields, string sFilterValues, bool bParsedXml, bool bSequenceIsAlphanumeric, string sRelTypeKey)
		{
			string[] saFields = (sFilterFields ?? String.Empty).Split('|');
			string[] saValues = (sFilterValues ?? String.Empty).Split('|');
			for (int i = 0; i < saFields.Length && i < saValues.Length; i++)
			{
				if (saFields[i].Trim().Length == 0)
					continue;
				DornenoRptField field = Query.Fields.FindField(saFields[i]);
				if (field == null)
				{
					field = new DornenoRptField { Name = saFields[i].Trim(), Show = 0 };
					Query.Fields.Add(field);
				}
				field.QueryCond1 = saValues[i];
			}
			Query.SetValue("SequenceIsAlphanumeric", bSequenceIsAlphanumeric ? "1" : "0");
			Query.SetValue("RelTypeKey", sRelTypeKey ?? String.Empty);
		}
	}

	/// <summary>A font of the layout or a query, as the management site names it: the System.Drawing font it converts
	/// to and from.</summary>
	public class Font
	{
		private readonly System.Drawing.Font m_Font;

		public Font(System.Drawing.Font font)
		{
			m_Font = font;
		}

		public static implicit operator Font(System.Drawing.Font font)
		{
			return font == null ? null : new Font(font);
		}

		public static implicit operator System.Drawing.Font(Font font)
		{
			return font == null ? null : font.m_Font;
		}

		internal static string ToAttribute(System.Drawing.Font font)
		{
			return font == null ? String.Empty : font.Name + "|" + font.Size.ToString(CultureInfo.InvariantCulture) + "|" + ((int)font.Style).ToString();
		}

		internal static System.Drawing.Font FromAttribute(string s)
		{
			string[] sa = (s ?? String.Empty).Split('|');
			float fSize;
			int iStyle;
			if (sa.Length < 3 || sa[0].Length == 0 || !Single.TryParse(sa[1], NumberStyles.Float, CultureInfo.InvariantCulture, out fSize) || !Int32.TryParse(sa[2], out iStyle))
				return null;
			try
			{
				return new System.Drawing.Font(sa[0], fSize, (System.Drawing.FontStyle)iStyle);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return null;
			}
		}
	}

	public partial class DornenoRptQuery
	{
		private static readonly string[] s_TypedAttributes = { "ItemType", "Level", "Show", "AllowFirstLevelAtRootLevel", "WorkflowKey" };
		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

		internal string GetValue(string sName)
		{
			string s;
			return m_Values.TryGetValue(sName, out s) ? s : String.Empty;
		}

		internal void SetValue(string sName, string sValue)
		{
			m_Values[sName] = sValue ?? String.Empty;
		}

		/// <summary>Reads the node's further attributes (those beyond ItemType, Level, Show).</summary>
		internal virtual void ReadAttributes(XmlNode xn)
		{
			m_Values.Clear();
			if (xn.Attributes != null)
				foreach (XmlAttribute att in xn.Attributes)
					if (Array.IndexOf(s_TypedAttributes, att.Name) < 0)
						m_Values[att.Name] = att.Value;
		}

		internal virtual void WriteAttributes(XmlElement xe)
		{
			foreach (KeyValuePair<string, string> kv in m_Values)
				if (Array.IndexOf(s_TypedAttributes, kv.Key) < 0)
					xe.SetAttribute(kv.Key, kv.Value);
		}

		public string ItemProfileKey { get { return GetValue("ItemProfileKey"); } set { SetValue("ItemProfileKey", value); } }
		/// <summary>The book the query lists.</summary>
		public string ItemKey { get { return GetValue("ItemKey"); } set { SetValue("ItemKey", value); } }
		public int Indent { get { return GetValue("Indent").ConvertNullToInt32(); } set { SetValue("Indent", value.ToString()); } }
		public int ShowHeader { get { return GetValue("ShowHeader").ConvertNullToInt32(); } set { SetValue("ShowHeader", value.ToString()); } }
		public int NotIncluded { get { return GetValue("NotIncluded").ConvertNullToInt32(); } set { SetValue("NotIncluded", value.ToString()); } }
		/// <summary>The profile was chosen for the query, not taken from its type.</summary>
		public bool CustomProfile { get { return GetValue("CustomProfile") == "1"; } set { SetValue("CustomProfile", value ? "1" : "0"); } }
		public string XsdSchema { get { return GetValue("XsdSchema"); } set { SetValue("XsdSchema", value); } }
		public string XmlDataFilter { get { return GetValue("XmlDataFilter"); } set { SetValue("XmlDataFilter", value); } }
		/// <summary>The sub-query type an item must have linked to be listed (the primary condition).</summary>
		public string MandatoryItemType { get { return GetValue("MandatoryItemType"); } set { SetValue("MandatoryItemType", value); } }
		public System.Drawing.Font HeaderFont { get { return Font.FromAttribute(GetValue("HeaderFont")); } set { SetValue("HeaderFont", Font.ToAttribute(value)); } }
		public System.Drawing.Font BodyFont { get { return Font.FromAttribute(GetValue("BodyFont")); } set { SetValue("BodyFont", Font.ToAttribute(value)); } }

		/// <summary>The query one level up: the query list for a level-1 query; null for the query list. Set, the query
		/// is one level below the query given, among its report's queries.</summary>
		public DornenoRptQuery Parent
		{
			set
			{
				Owner = value == null ? null : value.Owner;
				Level = value == null ? 0 : value.Level + 1;
			}
			get
			{
				if (Owner == null || Owner == this)
					return null;
				if (Level <= 1)
					return Owner;
				List<DornenoRptQuery> lAll = Owner.Queries;
				for (int i = lAll.IndexOf(this) - 1; i >= 0; i--)
					if (lAll[i].Level == Level - 1)
						return lAll[i];
				return Owner;
			}
		}

		/// <summary>The queries of the next level below this one.</summary>
		public List<DornenoRptQuery> Queries { get { return ChildQueries(); } }
	}

	public partial class DornenoRptFields
	{
		/// <summary>Puts the fields in the order of their DisplayOrder (the same order stays as it is).</summary>
		public void ApplySortingOnDisplayOrder()
		{
			var lSorted = new List<DornenoRptField>(this);
			var lIndex = new List<DornenoRptField>(this);
			lSorted.Sort((a, b) => a.DisplayOrder != b.DisplayOrder ? a.DisplayOrder.CompareTo(b.DisplayOrder) : lIndex.IndexOf(a).CompareTo(lIndex.IndexOf(b)));
			Clear();
			AddRange(lSorted);
		}

		/// <summary>Replaces the fields by the `Field` nodes of the node (all their attributes).</summary>
		public void FromXml(XmlNode xnFields)
		{
			Clear();
			if (xnFields == null)
				return;
			foreach (XmlNode xn in xnFields.SelectNodes("descendant-or-self::Field"))
			{
				var field = new DornenoRptField();
				foreach (XmlAttribute att in xn.Attributes)
					field[att.Name] = att.Value;
				Add(field);
			}
		}
	}

	public partial class DornenoRptQueryList
	{
		/// <summary>The books the report lists.</summary>
		public List<string> ItemKeys { get; set; } = new List<string>();
		/// <summary>The books whose child books are listed too.</summary>
		public List<string> BookKeysWithChildBooksSelected { get; set; } = new List<string>();
		public string BookType { get { return GetValue("BookType"); } set { SetValue("BookType", value); } }
		public int TableLevel { get { return GetValue("TableLevel").ConvertNullToInt32(); } set { SetValue("TableLevel", value.ToString()); } }
		/// <summary>The book's own fields may be listed beside the item's.</summary>
		public bool AllowBookFields { get { return GetValue("AllowBookFields") == "1"; } set { SetValue("AllowBookFields", value ? "1" : "0"); } }
		public int GroupByItem { get { return GetValue("GroupByItem").ConvertNullToInt32(); } set { SetValue("GroupByItem", value.ToString()); } }
		public int AllCodes { get { return GetValue("AllCodes").ConvertNullToInt32(); } set { SetValue("AllCodes", value.ToString()); } }

		internal override void ReadAttributes(XmlNode xn)
		{
			base.ReadAttributes(xn);
			ItemKeys = SplitKeys(GetValue("ItemKeys"));
			BookKeysWithChildBooksSelected = SplitKeys(GetValue("BookKeysWithChildBooks"));
		}

		internal override void WriteAttributes(XmlElement xe)
		{
			SetValue("ItemKeys", String.Join("|", ItemKeys ?? new List<string>()));
			SetValue("BookKeysWithChildBooks", String.Join("|", BookKeysWithChildBooksSelected ?? new List<string>()));
			base.WriteAttributes(xe);
		}

		private static List<string> SplitKeys(string s)
		{
			return new List<string>(s.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>The query list's fields become those of the item profile (each shown, labelled by its description);
		/// with AllowBookFields the book's sequence (BOOKSEQUENCE, hidden) is added.</summary>
		public void UpdateFields(string sItemType, string sItemProfileKey, string sFields)
		{
			ItemType = sItemType ?? String.Empty;
			ItemProfileKey = sItemProfileKey ?? String.Empty;
			var profile = new DornenoProfile(m_App, ItemProfileKey, DornenoProfile.ProfileType.Document);
			profile.Load();
			int iOrder = 0;
			foreach (DornenoField df in profile)
			{
				if (String.IsNullOrEmpty(df.Field) || Fields.FindField(df.Field) != null)
					continue;
				Fields.Add(new DornenoRptField { Name = df.Field, Label = df.Description, Show = 1, DisplayOrder = ++iOrder });
			}
			if (AllowBookFields && Fields.FindField("BOOKSEQUENCE") == null)
				Fields.Add(new DornenoRptField { Name = "BOOKSEQUENCE", Show = 0, DisplayOrder = ++iOrder });
		}

		/// <summary>The report's level-1 query becomes the query list's own: its item type, profile and book, with the
		/// list's fields; beside it a hidden level-1 query of each item type linked to the list's (RELTYPE), where the
		/// advanced search puts its conditions on a linked item, with below a workflow's (WORKFLOWINSTANCE) a hidden
		/// level-2 query of its steps (WORKFLOWLINKINSTANCE), where it puts those on a step.</summary>
		public void UpdateQueries()
		{
			Queries.Clear();
			var q = new DornenoRptQuery { ItemType = ItemType, Level = 1, Show = (int)DornenoRptQueryShow.Normally, Owner = this };
			q.ItemProfileKey = ItemProfileKey;
			q.ItemKey = ItemKey;
			q.Fields.AddRange(Fields);
			Queries.Add(q);
			foreach (string sType in m_App.Item.GetValidRelItemTypes(ItemType).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				if (FindQuery(sType) == null)
				{
					Queries.Add(new DornenoRptQuery(m_App) { ItemType = sType, Level = 1, Show = (int)DornenoRptQueryShow.Hidden, Owner = this, Rpt = m_Rpt });
					if (String.Equals(sType, "WORKFLOWINSTANCE", StringComparison.OrdinalIgnoreCase))
						Queries.Add(new DornenoRptQuery(m_App) { ItemType = "WORKFLOWLINKINSTANCE", Level = 2, Show = (int)DornenoRptQueryShow.Hidden, Owner = this, Rpt = m_Rpt });
				}
		}

		/// <summary>Sorts on the fields named (separated by ","; "DESC" after a name sorts it descending), in that order.</summary>
		public void SetSortOrder(string sFieldSort)
		{
			foreach (DornenoRptField field in Fields)
				field.SortOrder = 0;
			int iOrder = 0;
			foreach (string sPart in (sFieldSort ?? String.Empty).Split(','))
			{
				string[] sa = sPart.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (sa.Length == 0)
					continue;
				DornenoRptField field = Fields.FindField(sa[0]);
				if (field == null)
					continue;
				field.SortOrder = ++iOrder;
				field.SortDescending = sa.Length > 1 && String.Equals(sa[1], "DESC", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
			}
		}

		/// <summary>A report on a workflow's book lists that workflow's steps: the book becomes the report's workflow.</summary>
		public void UpdateQueryForWorkflow()
		{
			if (!String.IsNullOrEmpty(ItemKey) && String.Equals(m_App.Item.GetItemType(ItemKey), "WORKFLOW", StringComparison.OrdinalIgnoreCase))
				m_Rpt.WorkflowKey = ItemKey;
		}
	}

	public partial class DornenoRptLayout
	{
		/// <summary>The separator between records or groups of a list layout (numbers guessed).</summary>
		public enum DornenoSeparator
		{
			None = 0,
			Line = 1,
			EmptyLine = 2,
			Page = 3
		}

		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

		private string GetValue(string sName)
		{
			string s;
			return m_Values.TryGetValue(sName, out s) ? s : String.Empty;
		}

		private void SetValue(string sName, string sValue)
		{
			m_Values[sName] = sValue ?? String.Empty;
		}

		/// <summary>The report the layout is of.</summary>
		internal DornenoRpt Owner { get; set; }

		public string Language { get { return GetValue("Language"); } set { SetValue("Language", value); } }
		public DornenoSeparator RecordSeparator { get { return (DornenoSeparator)GetValue("RecordSeparator").ConvertNullToInt32(); } set { SetValue("RecordSeparator", ((int)value).ToString()); } }
		public DornenoSeparator GroupSeparator { get { return (DornenoSeparator)GetValue("GroupSeparator").ConvertNullToInt32(); } set { SetValue("GroupSeparator", ((int)value).ToString()); } }
		public int LinesPerPage { get { return GetValue("LinesPerPage").ConvertNullToInt32(); } set { SetValue("LinesPerPage", value.ToString()); } }
		public string Header { get { return GetValue("Header"); } set { SetValue("Header", value); } }
		public string Footer { get { return GetValue("Footer"); } set { SetValue("Footer", value); } }
		public string Title { get { return GetValue("Title"); } set { SetValue("Title", value); } }
		public System.Drawing.Font HeaderFont { get { return Font.FromAttribute(GetValue("HeaderFont")); } set { SetValue("HeaderFont", Font.ToAttribute(value)); } }
		public System.Drawing.Font FooterFont { get { return Font.FromAttribute(GetValue("FooterFont")); } set { SetValue("FooterFont", Font.ToAttribute(value)); } }
		public System.Drawing.Font TitleFont { get { return Font.FromAttribute(GetValue("TitleFont")); } set { SetValue("TitleFont", Font.ToAttribute(value)); } }
		/// <summary>Hours between the generations of a scheduled export.</summary>
		public int SchedulePeriod { get { return GetValue("SchedulePeriod").ConvertNullToInt32(); } set { SetValue("SchedulePeriod", value.ToString()); } }

		/// <summary>Where an XML publication is written.</summary>
		public DornenoRptPub PublicationXml { get; private set; } = new DornenoRptPub();
		/// <summary>Where a database publication is written.</summary>
		public DornenoRptPub PublicationDb { get; private set; } = new DornenoRptPub();

		/// <summary>The management report's queries.</summary>
		public ManagementReportInfo ManagementReport { get { return new ManagementReportInfo(Owner); } }

		public class ManagementReportInfo
		{
			private readonly DornenoRpt m_Rpt;

			internal ManagementReportInfo(DornenoRpt rpt)
			{
				m_Rpt = rpt;
			}

			/// <summary>The report's MANAGEMENTQUERY items in their order, each "key|title|subtitle|sequence".</summary>
			public string[] GetManagementQueries()
			{
				var l = new List<string>();
				if (m_Rpt == null || String.IsNullOrEmpty(m_Rpt.Key))
					return l.ToArray();
				foreach (DataRow dr in m_Rpt.Application.ParamQuery("ITEMREL", "SELECT I.ITEM_KEY, I.TEXT1, I.TEXT2, R.SEQUENCE FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0}" +
					" AND I.ITEMTYPE_KEY = 'MANAGEMENTQUERY' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE", m_Rpt.Key).Rows)
					l.Add(dr[0].ConvertNullAndTrim() + "|" + dr[1].ConvertNullAndTrim() + "|" + dr[2].ConvertNullAndTrim() + "|" + dr[3].ConvertNullToInt32());
				return l.ToArray();
			}
		}

		/// <summary>Reads the layout's further attributes and its publication nodes.</summary>
		internal void ReadReportsXml(XmlNode xnLayout)
		{
			m_Values.Clear();
			foreach (XmlAttribute att in xnLayout.Attributes)
				if (att.Name != "LayoutType" && att.Name != "TemplateKey" && att.Name != "IsScheduled")
					m_Values[att.Name] = att.Value;
			PublicationXml = DornenoRptPub.FromXml(xnLayout.SelectSingleNode("PublicationXml"));
			PublicationDb = DornenoRptPub.FromXml(xnLayout.SelectSingleNode("PublicationDb"));
		}

		internal void WriteReportsXml(XmlDocument xd, XmlElement xeLayout)
		{
			foreach (KeyValuePair<string, string> kv in m_Values)
				xeLayout.SetAttribute(kv.Key, kv.Value);
			PublicationXml.ToXml(xd, xeLayout, "PublicationXml");
			PublicationDb.ToXml(xd, xeLayout, "PublicationDb");
		}

		public partial class EmailOverviewInfo
		{
			public string DefaultText { get; set; } = String.Empty;
			public string EmailImageURL { get; set; } = String.Empty;
			public bool SendLinksInOverview { get; set; }
			public bool IsScheduled { get; set; }
			/// <summary>HOURS, DAILY, WEEKLY, MONTHLY, QUARTERLY or NONE.</summary>
			public string RecurType { get; set; } = String.Empty;
			/// <summary>A generation missed while the service was down runs when it is back.</summary>
			public bool RunLapsed { get; set; }
			public bool DoNotSendEmptyReport { get; set; }
			public int HourInterval { get; set; }
			public int DayInterval { get; set; }
			public int WeekInterval { get; set; }
			public int MonthInterval { get; set; }
			public int DayNumber { get; set; }
			/// <summary>1-4: the first to fourth such day of the month, 5: the last.</summary>
			public int WeekNumber { get; set; }
			public int MonthNumber { get; set; }
			/// <summary>(int)DayOfWeek + 1 (Sunday 1 .. Saturday 7), 8 any day, 9 a weekday, 10 a weekend day.</summary>
			public int DayofWeek { get; set; }
			public bool EveryWeekDay { get; set; }
			/// <summary>The day of a weekly schedule, numbered as DayofWeek.</summary>
			public string Days { get; set; } = String.Empty;
			/// <summary>"DAY": a monthly schedule on DayNumber; otherwise on the WeekNumber-th DayofWeek.</summary>
			public string DayOrWeek { get; set; } = String.Empty;
			/// <summary>The hour of sending, "H:00".</summary>
			public string SendTime { get; set; } = String.Empty;

			/// <summary>Writes the schedule as attributes of the node (as 011's scheduler reads them back).</summary>
			public void ToXML(XmlDocument xd, XmlNode xnTarget)
			{
				var xe = (XmlElement)xnTarget;
				xe.SetAttribute("Recipients", Recipients ?? String.Empty);
				xe.SetAttribute("EmailText", DefaultText ?? String.Empty);
				xe.SetAttribute("EmailImageURL", EmailImageURL ?? String.Empty);
				xe.SetAttribute("SendLinksInOverview", SendLinksInOverview ? "1" : "0");
				xe.SetAttribute("IsScheduled", IsScheduled ? "1" : "0");
				xe.SetAttribute("RecurType", RecurType ?? String.Empty);
				xe.SetAttribute("RunLapsed", RunLapsed ? "1" : "0");
				xe.SetAttribute("DoNotSendEmptyReport", DoNotSendEmptyReport ? "1" : "0");
				xe.SetAttribute("HourInterval", HourInterval.ToString());
				xe.SetAttribute("DayInterval", DayInterval.ToString());
				xe.SetAttribute("WeekInterval", WeekInterval.ToString());
				xe.SetAttribute("MonthInterval", MonthInterval.ToString());
				xe.SetAttribute("DayNumber", DayNumber.ToString());
				xe.SetAttribute("WeekNumber", WeekNumber.ToString());
				xe.SetAttribute("MonthNumber", MonthNumber.ToString());
				xe.SetAttribute("DayOfWeek", DayofWeek.ToString());
				xe.SetAttribute("EveryWeekDay", EveryWeekDay ? "1" : "0");
				xe.SetAttribute("Days", Days ?? String.Empty);
				xe.SetAttribute("DayOrWeek", DayOrWeek ?? String.Empty);
				xe.SetAttribute("SendTime", SendTime ?? String.Empty);
			}

			internal void ReadAttributes(XmlNode xn)
			{
				Func<string, string> a = s => xn.Attributes[s] == null ? String.Empty : xn.Attributes[s].Value;
				DefaultText = a("EmailText");
				EmailImageURL = a("EmailImageURL");
				SendLinksInOverview = a("SendLinksInOverview") == "1";
				IsScheduled = a("IsScheduled") == "1";
				RecurType = a("RecurType");
				RunLapsed = a("RunLapsed") == "1";
				DoNotSendEmptyReport = a("DoNotSendEmptyReport") == "1";
				HourInterval = a("HourInterval").ConvertNullToInt32();
				DayInterval = a("DayInterval").ConvertNullToInt32();
				WeekInterval = a("WeekInterval").ConvertNullToInt32();
				MonthInterval = a("MonthInterval").ConvertNullToInt32();
				DayNumber = a("DayNumber").ConvertNullToInt32();
				WeekNumber = a("WeekNumber").ConvertNullToInt32();
				MonthNumber = a("MonthNumber").ConvertNullToInt32();
				DayofWeek = a("DayOfWeek").ConvertNullToInt32();
				EveryWeekDay = a("EveryWeekDay") == "1";
				Days = a("Days");
				DayOrWeek = a("DayOrWeek");
				SendTime = a("SendTime");
			}

			/// <summary>The first time after dtFrom the schedule falls on, at SendTime; DateTime.MaxValue when it never
			/// does (NONE or no schedule).</summary>
			public DateTime NextGenerationDate(DateTime dtFrom)
			{
				int iHour = 0;
				string sTime = (SendTime ?? String.Empty).Trim();
				if (sTime.Length > 0)
					Int32.TryParse(sTime.Split(':')[0], out iHour);
				iHour = Math.Max(0, Math.Min(23, iHour));
				switch ((RecurType ?? String.Empty).ToUpperInvariant())
				{
					case "HOURS":
						return dtFrom.AddHours(Math.Max(1, HourInterval));
					case "DAILY":
						{
							DateTime dt = dtFrom.Date.AddHours(iHour);
							if (dt <= dtFrom)
								dt = dt.AddDays(EveryWeekDay ? 1 : Math.Max(1, DayInterval));
							while (EveryWeekDay && !IsDay(dt, 9))
								dt = dt.AddDays(1);
							return dt;
						}
					case "WEEKLY":
						{
							int iDay = Days.ConvertNullToInt32();
							DateTime dt = dtFrom.Date.AddHours(iHour);
							while (dt <= dtFrom || !IsDay(dt, iDay))
								dt = dt.AddDays(1);
							return dt;
						}
					case "MONTHLY":
					case "QUARTERLY":
						{
							int iMonths = Math.Max(1, MonthInterval) * (String.Equals(RecurType, "QUARTERLY", StringComparison.OrdinalIgnoreCase) ? 3 : 1);
							var dtMonth = new DateTime(dtFrom.Year, dtFrom.Month, 1);
							for (int i = 0; i < 24; i++, dtMonth = dtMonth.AddMonths(iMonths))
							{
								DateTime dt = DayInMonth(dtMonth).AddHours(iHour);
								if (dt > dtFrom)
									return dt;
							}
							return DateTime.MaxValue;
						}
					default:
						return DateTime.MaxValue;
				}
			}

			private DateTime DayInMonth(DateTime dtMonth)
			{
				int iDays = DateTime.DaysInMonth(dtMonth.Year, dtMonth.Month);
				if (String.Equals(DayOrWeek, "DAY", StringComparison.OrdinalIgnoreCase))
					return dtMonth.AddDays(Math.Max(1, Math.Min(iDays, DayNumber)) - 1);
				var lMatches = new List<DateTime>();
				for (int d = 0; d < iDays; d++)
					if (IsDay(dtMonth.AddDays(d), DayofWeek))
						lMatches.Add(dtMonth.AddDays(d));
				if (lMatches.Count == 0)
					return dtMonth;
				return WeekNumber >= 1 && WeekNumber <= 4 && WeekNumber <= lMatches.Count ? lMatches[WeekNumber - 1] : lMatches[lMatches.Count - 1];
			}

			private static bool IsDay(DateTime dt, int iDay)
			{
				bool bWeekend = dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday;
				switch (iDay)
				{
					case 8: return true;
					case 9: return !bWeekend;
					case 10: return bWeekend;
					default: return (int)dt.DayOfWeek + 1 == iDay;
				}
			}
		}
	}

	/// <summary>Where a report is published (as XML files or into a database), as the overview designer sets it.</summary>
	public class DornenoRptPub
	{
		/// <summary>How exported files are named (numbers guessed).</summary>
		public enum ExportFileNameTypes
		{
			ItemKey = 0,
			FileName = 1,
			DocumentField = 2
		}

		public string XmlTarget { get; set; } = String.Empty;
		public string XSLTarget { get; set; } = String.Empty;
		public bool ExportOcrText { get; set; }
		public bool ConvertToPdf { get; set; }
		public bool SecureFiles { get; set; }
		public bool SeparateXMLFiles { get; set; }
		public bool CleanDestinationDirectory { get; set; }
		public bool AddLabelAttribute { get; set; }
		public bool ExportInCaseStructure { get; set; }
		public string MetaDataFileExtension { get; set; } = String.Empty;
		public string ExportFormat { get; set; } = String.Empty;
		public string DocumentFieldInFileName { get; set; } = String.Empty;
		public ExportFileNameTypes ExportFileNameType { get; set; }
		public string DbTarget { get; set; } = String.Empty;
		public string DbFileTarget { get; set; } = String.Empty;
		public bool ExportFilesToDatabase { get; set; }
		public string PubSource { get; set; } = String.Empty;
		public string PubTarget { get; set; } = String.Empty;

		/// <summary>Every property as an attribute of a node of that name.</summary>
		internal void ToXml(XmlDocument xd, XmlElement xeParent, string sName)
		{
			XmlElement xe = xd.CreateElement(sName);
			foreach (PropertyInfo pi in GetType().GetProperties())
			{
				object o = pi.GetValue(this, null);
				xe.SetAttribute(pi.Name, o is bool ? ((bool)o ? "1" : "0") : o is Enum ? ((int)o).ToString() : Convert.ToString(o, CultureInfo.InvariantCulture));
			}
			xeParent.AppendChild(xe);
		}

		internal static DornenoRptPub FromXml(XmlNode xn)
		{
			var pub = new DornenoRptPub();
			if (xn == null || xn.Attributes == null)
				return pub;
			foreach (PropertyInfo pi in typeof(DornenoRptPub).GetProperties())
			{
				XmlAttribute att = xn.Attributes[pi.Name];
				if (att == null)
					continue;
				if (pi.PropertyType == typeof(bool))
					pi.SetValue(pub, att.Value == "1", null);
				else if (pi.PropertyType.IsEnum)
					pi.SetValue(pub, Enum.ToObject(pi.PropertyType, att.Value.ConvertNullToInt32()), null);
				else
					pi.SetValue(pub, att.Value, null);
			}
			return pub;
		}
	}
}
