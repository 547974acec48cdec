/*
 * Builds and configures list providers for named list types, and gives them shared helpers. The
 * helpers add admin-container joins, filter clauses and ORDER BY to SQL text, store each list's
 * sort choice in the user's app status, and build profile and container tables. The two static
 * factories split an optional "|"-separated parameter off the list type, pick a provider class
 * from the rest of the name, and then copy in the app, sort, filter XML, container or relation
 * settings. Query code passes its SQL through HandleFilterSortAndContainer, which adds the
 * container clause, then the filter, then the sort, so ORDER BY stays last. When
 * ChangesToBePreserved holds XML, the SQL sort is skipped and GetDataTableWithChangesToBePreserved
 * merges the edits and sorts in memory instead.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.QuanoBex
{
	public class DornenoListProvider
	{
		/// <summary>
		/// Admin-container values that mean no container filter: HandleFilterSortAndContainer
		/// leaves the query without a join when AdminContainer equals either of these, compared
		/// case-insensitively.
		/// </summary>
		public const string LINKED_ITEMS = "LINKEDITEMS";
		public const string AVAILABLE_ITEMS = "AVAILITEMS";
		public const string EXCLDOCBOOKS = "EXCLDOCBOOKS";
		// The ITEM table, its columns and their lengths (VARCHAR(255)) as the lists query them; R is the ITEMREL alias.
		protected const string ITEMTABLE = "ITEM";
		protected const string USERPROFILETABLE = "USERPROFILE";
		protected const string ITEMKEYFIELD = "ITEM_KEY";
		protected const string RELTABLEALIAS = "R";
		protected const string FIELDNAMESUBJECT1 = "SUBJECT1";
		protected const string FIELDNAMESUBJECT2 = "SUBJECT2";
		protected const string FIELDNAMETEXT1 = "TEXT1";
		protected const string FIELDNAMETEXT6 = "TEXT6";
		protected const string FIELDNAMETEXT7 = "TEXT7";
		protected const string FIELDNAMEBOL1 = "BOL1";
		protected const string FIELDNAMEPREFIX = "PREFIX";
		protected const string FIELDNAMEFIRSTNAME = "FIRSTNAME";
		protected const string FIELDNAMESURNAME = "SURNAME";
		protected const string FIELDNAMEUSERNAME = "USERNAME";
		protected const int SIZESUBJECT1 = 255;
		protected const int SIZESUBJECT2 = 255;
		protected const int SIZETEXT1 = 255;
		protected const int LISTCHARWIDTH = 35;
		/// <summary>
		/// Empty, LINKED_ITEMS or AVAILABLE_ITEMS mean no container join. "_NOT_CATEGORIZED"
		/// selects rows that have no ADMINCONTREL link, and any other value is matched against
		/// ADMINCONTREL.ADMINCONT_KEY.
		/// </summary>
		private string	m_sAdminContainer		= "";
		/// <summary>
		/// Holds the sort column without its direction. The SortField getter (through
		/// checkDescSort) and HandleSort both overwrite it, so after a read its value can differ
		/// from what was assigned.
		/// </summary>
		protected string	m_sSortField			= "";
		private string	m_sItemKey				= "";
		private string	m_sRelItemType			= "";
		private string	m_sRelType				= "";
		private Dorneno.EvdaBex.DornenoFilter	m_Filter;
		private bool	m_bSortDescending		= false;
		/// <summary>
		/// Pieces of the "|"-separated parameter from SetParameter; while it is null, GetParameter
		/// returns empty strings.
		/// </summary>
		internal string[]	m_sParameter				= null;
		private bool	m_bIsParent				= false;
		internal Dorneno.DornenoApp.App	m_App				= null;
		private bool	m_bShowAllAdminLevels	= false;
		/// <summary>
		/// Determines if all admin levels should be visible.
		/// </summary>
		public bool ShowAllAdminLevels
		{
			get{ return m_bShowAllAdminLevels; }
			set{ m_bShowAllAdminLevels = value; }
		}

		private QuanoBexRights	m_Rights			= null;
		internal bool DeduplicateList				= false;
		internal bool IncludeArchived				= false;
		/// <summary>
		/// Non-empty XML here moves sorting from the SQL ORDER BY to the in-memory sort in
		/// GetDataTableWithChangesToBePreserved.
		/// </summary>
		private string m_sChangesToBePreserved		= string.Empty;
		private string m_sFailedLinkingList			= string.Empty;

		public string FailedLinkingList
		{
			get { return m_sFailedLinkingList; }
			set { m_sFailedLinkingList = value; }
		}

		//constructors
		public DornenoListProvider(){
		}


		/// <summary>
		/// The base returns null. GetListProfile then yields an empty profile table, because
		/// TranslateFieldInfoArray creates the table before it traces the failure on the null
		/// array.
		/// </summary>
		internal virtual Dorneno.QuanoBex.FieldInfo[] GetProfile() {
			return null;
		}

		public virtual System.Data.DataTable GetData() {
			return null;
		}

		/// <summary>
		/// The base returns -1. GetAdminContainers calls this once per container key, and with an
		/// empty key for the total.
		/// </summary>
		public virtual int CountChildren(string sAdminContainerKey) {
			return -1;
		}

		public virtual void HandleLinkUnlink(System.Xml.XmlNode xn, bool bLink)
		{
		}

		/// <summary>
		/// A plain management list with no sort, filter or container; it delegates with empty
		/// strings.
		/// </summary>
		public static Dorneno.QuanoBex.DornenoListProvider CreateListProvider(string sListType, Dorneno.DornenoApp.App mApp) {				// managing lists
			return CreateListProvider(sListType, mApp, "", "", "", "");
		}

		/// <summary>
		/// Returns null for a list type that is neither in the switch nor ends in "ACTION", and
		/// also when any step throws, since the exception is only traced.
		/// </summary>
		public static Dorneno.QuanoBex.DornenoListProvider CreateListProvider(string sListType, Dorneno.DornenoApp.App mApp, string sSortField, string sSortDirection, string sFilter, string sAdminContainer) {				// managing lists
			Dorneno.QuanoBex.DornenoListProvider provider = null;
			string strParam = "";
	
			try {				
				// Only a "|" after the first character splits the name. "FIELDVALUES|A|B" gives
				// list type FIELDVALUES and parameter "A|B", while "|A" is left whole and matches
				// no case.
				int iPos = sListType.IndexOf("|");
				if (iPos > 0) {
					strParam = sListType.Substring(iPos + 1);
					sListType = sListType.Substring(0, iPos);
				}

				switch (sListType) {
					case "ADMINISTRATORLEVELS":
						provider = new Dorneno.QuanoBex.DornenoListProviderAdminlevels();
						provider.ShowAllAdminLevels = true;
						break;
					case "USERS":
						provider = new Dorneno.QuanoBex.DornenoListProviderUsers();
						break;
					case "USERPROFILES":
						provider = new Dorneno.QuanoBex.DornenoListProviderUserProfiles(); 
						break;
					case "EXCELOVERVIEWS":
						provider = new Dorneno.QuanoBex.DornenoListProviderExcelOverviews(); 
						break;
					case "FORMULAS":
						provider = new Dorneno.QuanoBex.DornenoListProviderFormulas(); 
						break;
					case "ITEMPROFILES":
						provider = new Dorneno.QuanoBex.DornenoListProviderItemprofiles(); 
						break;
					case "OVERVIEWS":
						provider = new Dorneno.QuanoBex.DornenoListProviderOverviews();
						break;
					case "MAILBOXES":
						provider = new Dorneno.QuanoBex.DornenoListProviderMailboxes();
						break;
					case "TABLES":
						provider = new Dorneno.QuanoBex.DornenoListProviderTablecon();
						break;
					case "TEMPLATES":
						provider = new Dorneno.QuanoBex.DornenoListProviderTemplates();
						break;
					case "QRSPLITTERPAGES":
						provider = new Dorneno.QuanoBex.DornenoListProviderQRSplitterPages();
						break;
					case "TEMPLATEBLOCKS":
						provider = new Dorneno.QuanoBex.clsDornenoListProviderTemplateBlocks();
						break;
					case "RIGHTS":
						provider = new Dorneno.QuanoBex.DornenoListProviderRights(); 
						break;
					case "ITEMFIELDS":
						provider = new Dorneno.QuanoBex.DornenoListProviderItemFields(); 
						break;
					case "BOOKS":
						provider = new Dorneno.QuanoBex.DornenoListProviderBooks(); 
						break;
					case "BOOKFORMULAS":
						provider = new Dorneno.QuanoBex.DornenoListProviderBookFormula(); 
						break;
					case "WORKFLOW":
						provider = new Dorneno.QuanoBex.DornenoListProviderWorkFlow(); 
						break;
					case "PROFILEFIELDS":
						provider = new Dorneno.QuanoBex.DornenoListProviderProfileFields(); 
						break;
					case "FIELDVALUES":
						provider = new Dorneno.QuanoBex.DornenoListProviderFieldValues(); 
						break;
					case "TABLEVALUES":
						provider = new Dorneno.QuanoBex.DornenoListProviderTableValues(); 
						break;
					case "FORMULAVALUES":
						provider = new Dorneno.QuanoBex.DornenoListProviderFormulaValues(); 
						break;
					case "MERGEFIELDS":
						provider = new Dorneno.QuanoBex.DornenoListProviderMergeFields(); 
						break;
					case "CATCHWORD":
						provider = new Dorneno.QuanoBex.DornenoListProviderCatchword(); 
						break;
					case "RESTORE":
						provider = new Dorneno.QuanoBex.DornenoListProviderRestore(); 
						break;
					case "XSDSCHEMATEMPLATE":
						provider = new Dorneno.QuanoBex.DornenoListProviderXSDSchema();
						break;
					case "USERROLES":
						provider = new Dorneno.QuanoBex.DornenoListProviderUserRoles();
						break;
					case "HTMLTEMPLATES":
						provider = new Dorneno.QuanoBex.DornenoListProviderHtmlTemplates();
						break;
					case "CONTACTMAILINGCODE":
						provider = new Dorneno.QuanoBex.DornenoListProviderContactMailingCodes();
						break;
					case "CHECKLIST":
						provider = new Dorneno.QuanoBex.DornenoListProviderChecklists();
						break;
					case "CHECKS":
						provider = new Dorneno.QuanoBex.DornenoListProviderCheck();
						break;
					case "CHECKCOND":
						provider = new Dorneno.QuanoBex.DornenoListProviderCheckCondition();
						break;
					case "DISPOSALLIST":
						provider = new Dorneno.QuanoBex.DornenoListProviderDestructionList();
						break;
					case "EVENTSUBSCRIPTION":
						provider = new Dorneno.QuanoBex.DornenoListProviderEventSubscription();
						break;
					case "ENTITYDEFINITION":
						provider = new Dorneno.QuanoBex.DornenoListProviderEntityDefinition();
						break;
					case "EDISUBSCRIPTION":
						provider = new Dorneno.QuanoBex.DornenoListProviderEDISubscription();
						break;
					case "EVENTSRESTORE":
						provider = new Dorneno.QuanoBex.DornenoListProviderEventsRestore();
						break;
					case "SYSTEMCONFIGURATION":
						provider = new Dorneno.QuanoBex.DornenoListProviderSystemConfiguration();
						break;
					case "EXCLUSIVEDOCBOOKS":
						provider = new Dorneno.QuanoBex.DornenoListProviderExclusiveDocBooks();
						break;
					case "VALIDATIONSETS":
						provider = new Dorneno.QuanoBex.DornenoListProviderValidationsets();
						break;
					case "CUSTOMFUNCTIONS":
						provider = new Dorneno.QuanoBex.DornenoListProviderCustomFunctions();
						break;
					case "RULES":
						provider = new Dorneno.QuanoBex.DornenoListProviderRules();
						break;
					case "RULECOND":
						provider = new Dorneno.QuanoBex.DornenoListProviderRuleCondition();
						break;
					case "RULEHIGHLIGHTEDFIELDS":
						provider = new Dorneno.QuanoBex.DornenoListProviderRuleHighlightedFields();
						break;
					default:
						// Any other name ending in ACTION, for example "ITEMACTION", gets the
						// action-code provider.
						if(sListType.EndsWith("ACTION"))
						{
							provider = new Dorneno.QuanoBex.DornenoListProviderActionCodes(); 
						}
						break;
				}
				if (provider != null) {
					// The app is set first because Filter and SortField read it. ListType and
					// SortDescending come before SortField because its setter saves the sort under
					// ListType, with " DESC" appended when descending.
					provider.m_App = mApp;
					provider.ListType = sListType;
					provider.SortDescending = (sSortDirection == "DESC");
					provider.SortField = sSortField;
					// A custom filter is XML whose root has child elements, each with a FIELDNAME
					// attribute and the value as inner text; each child becomes one AddFilter
					// call. If parsing yields null, the default filter stays cleared.
					if (sFilter.Length > 0) {						// set custom filter
						provider.Filter.ClearFilter();				// unset default filter
						XmlDocument xmlFilterDoc = Dorneno.EvdaBex.DornenoGlobal.CreateXmlDocument(sFilter, true, true);
						if (xmlFilterDoc != null) 
						{
							foreach (XmlNode xn in xmlFilterDoc.DocumentElement.ChildNodes) {
								provider.Filter.AddFilter(xn.Attributes.GetNamedItem("FIELDNAME").Value, xn.InnerText);
							}
						}
					}
					provider.AdminContainer = sAdminContainer;
					// This always runs, so m_sParameter is at least a one-element array; an empty
					// parameter gives a single empty string.
					provider.SetParameter(strParam);
				}
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
			return provider;
		}

		public static Dorneno.QuanoBex.DornenoListProvider CreateSelectionListProvider(string sListType, Dorneno.DornenoApp.App mApp) {				// managing lists
			// A selection list with no item, relation, sort or filter.
			return CreateSelectionListProvider(sListType, mApp, "", "", "", false, "", "", "");
		}

		/// <summary>A selection list of the item's related items, unsorted and unfiltered (the management site's selection lists).</summary>
		public static Dorneno.QuanoBex.DornenoListProvider CreateSelectionListProvider(string sListType, Dorneno.DornenoApp.App mApp, string sItemKey, string sRelItemType, string sRelType, bool bIsParent) {
			return CreateSelectionListProvider(sListType, mApp, sItemKey, sRelItemType, sRelType, bIsParent, "", "", "");
		}

		/// <summary>
		/// For a list type outside the switch, the method returns null after tracing the exception
		/// thrown by the assignments below.
		/// </summary>
		public static Dorneno.QuanoBex.DornenoListProvider CreateSelectionListProvider(string sListType, Dorneno.DornenoApp.App mApp, string sItemKey, string sRelItemType, string sRelType, bool bIsParent, string sSortField, string sSortDirection, string sFilter) {				// managing lists
			Dorneno.QuanoBex.DornenoListProvider provider = null;
			string strParam = "";
		
			try {				
				int iPos = sListType.IndexOf("|");
				if (iPos > 0) {
					strParam = sListType.Substring(iPos + 1);
					sListType = sListType.Substring(0, iPos);
				}

				switch (sListType) {
					case "ADMINLEVELS":						// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderUserAdminLevels(); 
						break;
					case "ADMINLEVELUSERS":						// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderAdminlevelUsers(); 
						break;
					case "PROFILEUSERS":						// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderUserProfileUsers(); 
						break;
					case "ITEMPROFILEACTIONS":						// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderActions(); 
						break;
					case "USERPROFILES":					// ok			
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderUserProfiles(); 
						break;
					case "USERS":							// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderUsers(); 
						break;
					case "TEMPLATEACTIONS":					// ok
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderItemTemplateActions(); 
						break;
					case "USERUSERROLES":
						provider = new Dorneno.QuanoBex.DornenoSelectionListProviderUserUserRoles();
						break;
				}

				provider.m_App = mApp;
				// ItemKey, RelItemType, RelType and IsParent drive GetLinkedCount, which counts
				// the item's children or parents for that item type and relation.
				provider.ItemKey = sItemKey;
				provider.RelItemType = sRelItemType;
				provider.RelType = sRelType;
				provider.IsParent = bIsParent;
				provider.ListType = sListType;
				provider.SortDescending = (sSortDirection == "DESC");
				provider.SortField = sSortField;
				if (sFilter.Length > 0) {						// set custom filter
					provider.Filter.ClearFilter();				// unset default filter
					XmlDocument xmlFilterDoc = Dorneno.EvdaBex.DornenoGlobal.CreateXmlDocument(sFilter, true, true);
					if (xmlFilterDoc != null) 
					{
						foreach (XmlNode xn in xmlFilterDoc.DocumentElement.ChildNodes) {
							provider.Filter.AddFilter(xn.Attributes.GetNamedItem("FIELDNAME").Value, xn.InnerText);
						}
					}
				}

				provider.SetParameter(strParam);
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
			return provider;
		}

		/// <summary>
		/// Created from m_App on first access. Reading it before m_App is set gives a filter built
		/// with a null app.
		/// </summary>
		public Dorneno.EvdaBex.DornenoFilter Filter {
			get {
				if(m_Filter == null) {
					m_Filter = new Dorneno.EvdaBex.DornenoFilter(m_App);
				}
				return m_Filter;
			}
			set {
				m_Filter = value;
			}
		}
		/// <summary>
		/// Built from m_App on first access and stays null while no app is set, so HandleAdminLevel
		/// needs m_App first.
		/// </summary>
		protected QuanoBexRights RightsData {
			get{
				if (m_Rights == null) {
					if (m_App != null)
						m_Rights = new QuanoBexRights(m_App);
				}
				return m_Rights;
			}
		}
		public string AdminContainer{
			get{
				return m_sAdminContainer;
			}
			set{
				m_sAdminContainer = value;
			}
		}
		public string RelItemType{
			get{
				return m_sRelItemType;
			}
			set{
				m_sRelItemType = value;
			}
		}
		public string ItemKey{
			get{
				return m_sItemKey;
			}
			set{
				m_sItemKey = value;
			}
		}
		public string RelType{
			get{
				return m_sRelType;
			}
			set{
				m_sRelType = value;
			}
		}
		/// <summary>
		/// Reads the sort stored under the list type in the user's app status. When a value is
		/// stored (it differs from the marker passed as the default), checkDescSort splits it into
		/// field and direction, overwriting m_sSortField and possibly turning SortDescending on.
		/// Example: a stored "TEXT1 DESC" yields "TEXT1" and descending. The field then goes
		/// through GetSafeSqlSymbolList before use in SQL.
		/// </summary>
		protected string GetSortField(string sListType) {
			string sSortField = string.Empty;
			sSortField = m_App.User.GetAppStatus(sListType, 1, "LIST_SORT", "@!$DORNENO_DUMMY$!@");
			if(string.Compare(sSortField, "@!$DORNENO_DUMMY$!@", true) != 0)
			{
				checkDescSort(sSortField);
			}
			if(m_sSortField == null)
				m_sSortField=string.Empty;
			return Dorneno.EvdaBex.DornenoGlobal.GetSafeSqlSymbolList(m_sSortField);
		}
		/// <summary>
		/// Saves the current field, plus " DESC" when descending, but only if a field is set and
		/// the stored value differs case-insensitively. An empty field leaves the stored sort in
		/// place, and later reads bring it back.
		/// </summary>
		protected void SetSortField(string sListType) {
			if (! string.IsNullOrEmpty(m_sSortField)) {
				if (string.Compare(m_App.User.GetAppStatus(sListType, 1, "LIST_SORT", "@!$DORNENO_DUMMY$!@"), m_sSortField + (this.SortDescending?" DESC":""), true) != 0) {
					m_App.User.SetAppStatus(sListType, 1, "LIST_SORT", m_sSortField + (this.SortDescending?" DESC":""));
				}
			}
		}

		/// <summary>
		/// Reading has side effects: it reloads the stored sort and may change m_sSortField and
		/// SortDescending. Writing passes the value through GetSafeSqlSymbolList, then saves it
		/// under the current ListType.
		/// </summary>
		public virtual string SortField{
			get{
				return GetSortField(ListType);
			}
			set{
				m_sSortField = Dorneno.EvdaBex.DornenoGlobal.GetSafeSqlSymbolList(value);
				SetSortField(ListType);
			}
		}
		public bool IsParent{
			get {
				return m_bIsParent;
			}
			set {
				m_bIsParent = value;
			}
		}

		/// <summary>
		/// A parent provider counts the children of ItemKey, otherwise its parents; both counts are
		/// limited to RelItemType and RelType.
		/// </summary>
		public virtual int GetLinkedCount() {
			if (m_bIsParent) {
				return m_App.Item.CountChildren(this.m_sItemKey, this.m_sRelItemType, this.m_sRelType);
			}
			else {
				return m_App.Item.CountParents(this.m_sItemKey, this.m_sRelItemType, this.m_sRelType);
			}
		}


		public bool SortDescending{
			get{
				return m_bSortDescending;
			}
			set{
				m_bSortDescending = value;
			}
		}

		/// <summary>
		/// Splits on "|": "A|B" gives ["A","B"], and an empty string gives one empty element.
		/// </summary>
		public void SetParameter(string sParam) {
			m_sParameter = sParam.Split('|');
		}

		/// <summary>
		/// Returns an empty string for an index past the parsed parameters, for example
		/// GetParameter(2) after "A|B".
		/// </summary>
		internal string GetParameter(int iParam) {
			if (m_sParameter != null && m_sParameter.Length > iParam) {
				return m_sParameter[iParam];
			}
			return "";
		}

		/// <summary>
		/// Uses an empty container key; GetAdminContainers treats the result as the total across
		/// all containers.
		/// </summary>
		public int CountChildren() {
			return CountChildren("");
		}

		/// <summary>
		/// Non-count overload, so the sort is added unless ChangesToBePreserved is set.
		/// </summary>
		internal void HandleFilterSortAndContainer(System.Text.StringBuilder sbQuery, bool bIsItem) {
			HandleFilterSortAndContainer(sbQuery, bIsItem, false);
		}

		/// <summary>
		/// Adds clauses in this order: the admin-container join and condition (item queries only),
		/// then the filter, then ORDER BY unless this is a count query or preserved changes will be
		/// sorted in memory. Any exception is traced and leaves the builder as far as it got.
		/// </summary>
		internal void HandleFilterSortAndContainer(System.Text.StringBuilder sbQuery, bool bIsItem, bool bIsCountQuery) {
			bool bNoWhere = false;
			int iPos = -1;
			try {
			
				// Checked once, before the container clause, and the flag is passed by ref to
				// ClauseConcat so it can be updated between appends.
				if (sbQuery.ToString().IndexOf("WHERE") == -1) {
					bNoWhere = true;
				}
				
				if ((m_sAdminContainer.Length > 0) && bIsItem && (string.Compare(m_sAdminContainer, LINKED_ITEMS, true)	!= 0)  && (string.Compare(m_sAdminContainer, AVAILABLE_ITEMS, true)	!= 0)) {					// filter by admin container
					iPos = sbQuery.ToString().IndexOf("FROM");
					if (iPos > 0) {
						if (m_App.DataConn.DbType==Dorneno.DornenoApp.Db.DbProvider.Odbc) {
							// The join goes right after the first "ITEM" that follows FROM (+4 is
							// that word's length). "SELECT * FROM ITEM WHERE X" becomes "... FROM
							// ITEM LEFT OUTER JOIN ADMINCONTREL ON REL_KEY = ITEM_KEY WHERE X".
							// ODBC connections compare trimmed keys.
							sbQuery.Insert(sbQuery.ToString().IndexOf("ITEM",iPos) + 4, " LEFT OUTER JOIN ADMINCONTREL ON TRIM(REL_KEY) = TRIM(ITEM_KEY) ");
						}
						else {
							sbQuery.Insert(sbQuery.ToString().IndexOf("ITEM",iPos) + 4, " LEFT OUTER JOIN ADMINCONTREL ON REL_KEY = ITEM_KEY ");
						}
						// "_NOT_CATEGORIZED" keeps items with no ADMINCONTREL row; any other
						// container limits rows to that container's key, SQL-encoded.
						if (string.Compare(m_sAdminContainer, "_NOT_CATEGORIZED", true) != 0) {
							sbQuery.Append(ClauseConcat(ref bNoWhere) + " ADMINCONTREL.ADMINCONT_KEY = " + m_App.DataConn.SqlEncode(m_sAdminContainer));
						}
						else {
							sbQuery.Append(ClauseConcat(ref bNoWhere) + " REL_KEY IS NULL ");
						}
					}
				}

				// HandleFilter checks for WHERE again, so it sees any clause the container step
				// has just added.
				HandleFilter(sbQuery);

				if (!bIsCountQuery)
				{
					if(m_sChangesToBePreserved.Length == 0)
					{
						HandleSort(sbQuery, bIsItem);
					}
				}
			}
			catch (Exception E) {
				Trace.Write(E);
			}
		}

		/// <summary>
		/// Overload for a named table with no alias.
		/// </summary>
		internal void HandleFilterSortAndContainer(System.Text.StringBuilder sbQuery, bool bIsItem, string sTable) {
			HandleFilterSortAndContainer(sbQuery, bIsItem, sTable, string.Empty);
		}

		/// <summary>
		/// Same clause order as the item overload, but for a named table, and the sort is always
		/// considered. Container filtering here does not depend on bIsItem.
		/// </summary>
		internal void HandleFilterSortAndContainer(System.Text.StringBuilder sbQuery, bool bIsItem, string sTable, string sTableAlias) {
			bool bNoWhere = false;
			int iPos = -1;
			int iPosTableName = -1;
			string sTableKeyField = string.Empty;
			sTable = sTable.Trim().ToUpper();

			try {			
				if (sbQuery.ToString().IndexOf("WHERE") == -1) {
					bNoWhere = true;
				}

				if ((m_sAdminContainer.Length > 0) && (string.Compare(m_sAdminContainer, LINKED_ITEMS, true)	!= 0)  && (string.Compare(m_sAdminContainer, AVAILABLE_ITEMS, true)	!= 0)) {					// filter by admin container
					iPos = sbQuery.ToString().IndexOf("FROM");
					// With an alias, the insertion point moves past the space and the alias: for
					// "FROM FORMULA F", adding sTable.Length below puts the join after "FORMULA
					// F". Without an alias, the table name itself qualifies the key.
					iPosTableName = sbQuery.ToString().IndexOf(sTable, iPos);
					if (sTableAlias.Length > 0)
					{
						iPosTableName = iPosTableName + 1 + sTableAlias.Length;
					}
					else
					{
						sTableAlias = sTable;
					}
					sTableKeyField = GetTableKeyField(sTable);
					if (iPos > 0 && iPosTableName > 0) {
						sbQuery.Insert(iPosTableName + sTable.Length, " LEFT OUTER JOIN ADMINCONTREL ON REL_KEY = " + sTableAlias + "." + sTableKeyField.Trim() );

						if (string.Compare(m_sAdminContainer, "_NOT_CATEGORIZED", true) != 0) {
							// The condition also limits ADMINCONTREL.REL_TABLE to the uppercased
							// table name, and it is added only when the table has a known key
							// column.
							if (sTableKeyField.Length>0)
							{
								sbQuery.Append(ClauseConcat(ref bNoWhere) + sTableAlias + "." + sTableKeyField.Trim() + " = ADMINCONTREL.REL_KEY AND ADMINCONTREL.ADMINCONT_KEY = " + m_App.DataConn.SqlEncode(m_sAdminContainer) + " AND ADMINCONTREL.REL_TABLE = " +  m_App.DataConn.SqlEncode(sTable));
							}
						}
						else {
							sbQuery.Append(ClauseConcat(ref bNoWhere) + " REL_KEY IS NULL "); 
						}
					}
				}

				HandleFilter(sbQuery);

				if (m_sChangesToBePreserved.Length == 0)
				{
					HandleSort(sbQuery, bIsItem);
				}
			}
			catch (Exception E) {
				Trace.Write(E);
			}
		}


		/// <summary>
		/// Maps an uppercased table name to its key column; any table not listed gives an empty
		/// string.
		/// </summary>
		private string GetTableKeyField(string sTable)
		{
			string sTableKeyField = string.Empty;
			switch(sTable)
			{
				case "USERPROFILE":
					sTableKeyField = "USERPROFILE_KEY";
					break;
				case "CATCHWORD":
					sTableKeyField = "ITEM_KEY";
					break;
				case "ITEMPROFILE":
					sTableKeyField = "ITEMPROFILE_KEY";
					break;
				case "FORMULA":
					sTableKeyField = "FORMULA_KEY";
					break;
				case "EVENTSUBSCRIPTION":
					sTableKeyField = "EVENTSUBSCRIPTION_KEY";
					break;
				case "ENTITYDEFINITION":
					sTableKeyField = "ENTITYDEFINITION_KEY";
					break;
				case "EDISUBSCRIPTION":
					sTableKeyField = "EDISUBSCRIPTION_KEY";
					break;
				case "EVENTSRESTORE":
					sTableKeyField = "ITEMEVENT_KEY";
					break;
				case "CONNECTSYSTEMS":
					sTableKeyField = "SYSTEM_KEY";
					break;
				case "ITEM":
					sTableKeyField = "ITEM_KEY";
					break;
				default:						
					break;
			}
			return sTableKeyField;
		}


		/// <summary>
		/// Adds the filter's SQL, prefixed by ClauseConcat, only when the filter produces some.
		/// Whether a WHERE exists is judged from the current query text.
		/// </summary>
		internal void HandleFilter(System.Text.StringBuilder sbQuery) {
			try {
				bool bNoWhere = false;
			
				if (sbQuery.ToString().IndexOf("WHERE") == -1) {
					bNoWhere = true;
				}

				string sSQLFilter = this.Filter.GetFilterSQL();
				if (sSQLFilter.Length > 0) {
					sbQuery.Append(ClauseConcat(ref bNoWhere));
					sbQuery.Append(sSQLFilter);
				}
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
		}

		/// <summary>
		/// The field is re-read through SortField, so a stored sort applies. If the field text
		/// occurs nowhere in the query, a warning is traced and no ORDER BY is written. For item
		/// text fields, and for non-item fields found inside "PROFILE_NAME|", the column is wrapped
		/// by the connection's UpperWhenNeeded.
		/// </summary>
		internal void HandleSort(System.Text.StringBuilder sbQuery, bool bIsItem) {
			try {
				m_sSortField = this.SortField;
				if (sbQuery.ToString().IndexOf(m_sSortField) < 0)
				{
					Trace.WriteLine(string.Format("Unknown field used for sort in table values {0}", m_sSortField), "WARNING");
					m_sSortField = string.Empty;
				}

				if(m_sSortField.Length > 0) {
					bool bHasField = false;
					if (bIsItem && Dorneno.DornenoApp.App.ItemFieldType(m_sSortField) == Dorneno.DornenoApp.App.FieldType.FieldText) {
						bHasField = true;
					}
					else if (!bIsItem && "PROFILE_NAME|".IndexOf(m_sSortField)>=0) {
						bHasField = true;
					}

					sbQuery.Append(" ORDER BY ");
					if (bHasField) {
						sbQuery.Append(m_App.DataConn.UpperWhenNeeded(m_sSortField));
					}
					else {
						sbQuery.Append(m_sSortField);
					}
					if (m_bSortDescending) {
						sbQuery.Append(" DESC");
					}
					if (DeduplicateList & bIsItem)	{
						sbQuery.Append(", ITEM_TIMESTAMP DESC");																	// if dedup push the most recent item version to the head of the list
					}
	
				}

			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
		}


		/// <summary>
		/// Delegates to the shared helper, passing the no-WHERE flag by ref so the helper can
		/// update it between successive appends.
		/// </summary>
		internal string ClauseConcat(ref bool bNoWhere) {
			return Dorneno.EvdaBex.DornenoGlobal.ClauseConcat(ref bNoWhere);
		}

		private string m_sParentKey = string.Empty;

		/// <summary>
		/// Parent item key of the admin containers that GetAdminContainers lists.
		/// </summary>
		public virtual string ParentKey {
			get {
				return m_sParentKey;
			}
			set {
				m_sParentKey = value;
			}
		}

		public virtual System.Data.DataTable GetAdminContainers() {
			return GetAdminContainers(string.Empty);
		}

		/// <summary>
		/// Lists the non-deleted ADMINCONTAINER items under ParentKey, ordered by TEXT1, as
		/// KEY/NAME/COUNT rows, with COUNT from CountChildren for each key. A last
		/// "_NOT_CATEGORIZED" row gets the total minus the sum: a total of 10 with containers of 3
		/// and 4 gives 3. sCondition is appended after AND as raw SQL. On an error, the rows built
		/// so far are returned.
		/// </summary>
		public DataTable GetAdminContainers(string sCondition) {
			DataTable AdminContainersList = new DataTable();
			DataSet dsAdminContainers = new System.Data.DataSet();

			try {
				string query = "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(ParentKey)
					+ " AND ITEMTYPE_KEY='ADMINCONTAINER'";
				if (sCondition.Length > 0)
				{
					query += " AND " + sCondition;
				}
				query += " AND ITEM_DELETED IS NULL ORDER BY TEXT1";
				m_App.DataConn.SqlQuery(query, 
																								dsAdminContainers, "ITEM", Dorneno.DornenoApp.Db.Index.ItTypeName);
				int iTotalCount = 0;

				AdminContainersList.Columns.Add(new DataColumn("KEY"));
				AdminContainersList.Columns.Add(new DataColumn("NAME"));
				AdminContainersList.Columns.Add(new DataColumn("COUNT"));
				DataRow AdminContainerRow;
				int iCount;
				string sKey;
				foreach (DataRow dr in dsAdminContainers.Tables[0].Rows) {
					AdminContainerRow = AdminContainersList.NewRow();
					sKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
					AdminContainerRow["KEY"] = sKey;
					AdminContainerRow["NAME"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
					iCount = this.CountChildren(sKey);
					AdminContainerRow["COUNT"] = iCount;
					iTotalCount = iTotalCount + iCount;
					AdminContainersList.Rows.Add(AdminContainerRow);
				}
				AdminContainerRow = AdminContainersList.NewRow();
				AdminContainerRow["KEY"] = "_NOT_CATEGORIZED";
				AdminContainerRow["NAME"] = Resources.LoadString("LIST_ADMINCONTAINER_NOTSPECIFIED");
				iCount = this.CountChildren() - iTotalCount;
				AdminContainerRow["COUNT"] = iCount;
				AdminContainersList.Rows.Add(AdminContainerRow);
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}

			return AdminContainersList;
		}

		/// <summary>
		/// Turns the provider's field definitions into the six-column profile table.
		/// </summary>
		public DataTable GetListProfile() {
			return TranslateFieldInfoArray(GetProfile());
		}


		/// <summary>
		/// Needs m_App so that RightsData exists.
		/// </summary>
		internal void HandleAdminLevel(System.Text.StringBuilder sbQuery, string sKeyFieldName, string sAdminLevelKey, ref bool bNoWhere) {
			RightsData.HandleAdminLevel(sbQuery, sKeyFieldName, sAdminLevelKey, ref bNoWhere);
		}


		/// <summary>
		/// Returns the uppercased class name with the two listed prefixes removed.
		/// </summary>
		internal string GetStringListType(){
			string sResult = string.Empty;
			try {
				sResult = this.GetType().Name.ToUpper().Replace("DECOSLISTPROVIDER", "");
				sResult = sResult.ToUpper().Replace("DECOSSELECTIONLISTPROVIDER", "");
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
			return sResult;
		}

		/// <summary>
		/// Copies each non-null FieldInfo into a row and skips null entries. The field matching the
		/// first field of the sort (case-insensitive) gets "[DEFAULTSORT:ASC]" or
		/// "[DEFAULTSORT:DESC]" appended to SPECIAL. For example, an ascending sort "TEXT1,TEXT2"
		/// marks TEXT1 with its Format plus "[DEFAULTSORT:ASC]". Reading SortField here may reload
		/// the stored sort.
		/// </summary>
		internal System.Data.DataTable TranslateFieldInfoArray(Dorneno.QuanoBex.FieldInfo[] fInfo) {
			System.Data.DataTable dtResult = null;
			try {
				string sListType = this.GetStringListType();

				dtResult = CreateProfileTable();
				DataRow dr;

				string sSortFieldName = this.SortField;
				if (sSortFieldName.IndexOf(",") != -1)
				{
					sSortFieldName = sSortFieldName.Split(',')[0];
				}

				for (int i = 0; i < fInfo.Length; i++) {
					if (fInfo[i] != null) {
						dr = dtResult.NewRow();
						dr["FIELDNAME"] = fInfo[i].FieldName;
						dr["FIELDTITLE"] = fInfo[i].FieldTitle;
						dr["SPECIAL"] = fInfo[i].Format;
						dr["FILTERFIELDNAME"] = fInfo[i].FilterName;
						dr["MAXLENGTH"] = fInfo[i].MaxLength;
						dr["DISPLAYWIDTH"] = fInfo[i].MaxDisplayLength;
						if (sSortFieldName.Length > 0 && string.Compare(fInfo[i].FieldName, sSortFieldName, true) == 0) {
							dr["SPECIAL"] = dr["SPECIAL"] + "[DEFAULTSORT:";
							if (SortDescending) {
								dr["SPECIAL"] = dr["SPECIAL"] + "DESC";
							}
							else {
								dr["SPECIAL"] = dr["SPECIAL"] + "ASC";
							}
							dr["SPECIAL"] = dr["SPECIAL"] + "]";
						}

						dtResult.Rows.Add(dr);
					}
				}
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
			return dtResult;
		}

		/// <summary>
		/// The six columns filled by TranslateFieldInfoArray, all of the default string type.
		/// </summary>
		internal System.Data.DataTable CreateProfileTable() {
			System.Data.DataTable dtResult = new System.Data.DataTable();
			try {
				dtResult.Columns.Add("FIELDNAME");
				dtResult.Columns.Add("FIELDTITLE");
				dtResult.Columns.Add("SPECIAL");
				dtResult.Columns.Add("FILTERFIELDNAME");
				dtResult.Columns.Add("MAXLENGTH");
				dtResult.Columns.Add("DISPLAYWIDTH");
			}
			catch (Exception E) {
				Trace.WriteLine(E);
			}
			return dtResult;
		}

		private string m_sListType = string.Empty;
		/// <summary>
		/// Key under which the sort is stored in app status; set it before SortField.
		/// </summary>
		public virtual string ListType {
			get {
				return m_sListType;
			}
			set {
				m_sListType = value;
			}
		}

		/// <summary>
		/// Splits "FIELD DESC" on a space. A second word of DESC, in any case, sets descending, but
		/// a different or missing second word never clears it. The first word always replaces
		/// m_sSortField, and an empty input changes nothing.
		/// </summary>
		private void checkDescSort(string sSortField)
		{
			try
			{
				string[] sArray = null;
				if(sSortField.Length > 0)
				{
					sArray=sSortField.Split(' ');
					if(sArray.Length > 1 && string.Compare(sArray[1].ToString(), "DESC", true) == 0)
					{	
						SortDescending = true;
					}
					m_sSortField=sArray[0];
				}
			}
			catch(Exception E)
			{
				Trace.WriteLine(E);
			}

		}

		/// <summary>
		/// XML of unsaved row edits: ROWS/KEYFIELD_NAME names the key column, and each ROWS/ROW
		/// holds child elements named like columns.
		/// </summary>
		public virtual string ChangesToBePreserved
		{
			get { return m_sChangesToBePreserved; }
			set { m_sChangesToBePreserved = value; }
		}

		/// <summary>
		/// Returns a new sorted table, or null for null input or on any exception. When edits are
		/// present, an Int32 ROWSTATE column defaulting to 0 is added and each ROW is applied to
		/// the matching row.
		/// </summary>
		protected DataTable GetDataTableWithChangesToBePreserved(DataTable dtOriginal)
		{
			try
			{
				if(dtOriginal != null)
				{
					if(m_sChangesToBePreserved.Length > 0)
					{
						DataColumn dcRowState = new DataColumn("ROWSTATE", System.Type.GetType("System.Int32"));
						dcRowState.DefaultValue = 0;
						dtOriginal.Columns.Add(dcRowState);											

                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml(m_sChangesToBePreserved);
						if(xDoc != null)
						{
							XmlNodeList xRows = xDoc.DocumentElement.SelectNodes("ROWS/ROW");
							string sKeyFieldName = string.Empty, sKeyValue = string.Empty, sNodeName = string.Empty;
							XmlNode xn = xDoc.DocumentElement.SelectSingleNode("ROWS/KEYFIELD_NAME");
							if(xn != null)
							{
								sKeyFieldName = xn.InnerText;
							}

							DataRow dr = null; DataRow[] drRows = null; string strKeyVal = string.Empty;
							if(xRows != null && xRows.Count > 0)
							{
								foreach(XmlNode xRow in xRows)
								{
									if(sKeyFieldName.Length > 0)
									{
										xn = xRow.SelectSingleNode(sKeyFieldName);
										if(xn != null)
										{
											sKeyValue = xn.InnerText;
										}
									}					
									dr = null;
									drRows = null;
									// A key such as "NEWROW_1" appends an empty row. Any other key
									// is looked up by the key column, with quotes doubled for the
									// DataTable expression: "K'1" becomes KEY='K''1', and the
									// first match is updated.
									if(sKeyValue.StartsWith("NEWROW_"))
									{									
										dr = dtOriginal.NewRow();
										dtOriginal.Rows.Add(dr);
									}
									else if(sKeyFieldName.Length > 0 && sKeyValue.Length > 0)
									{
										string strFilter = sKeyFieldName + "='" + sKeyValue.Replace("'", "''") + "'";
										drRows = dtOriginal.Select(strFilter);
										if (drRows != null && drRows.Length >0 )
										{
											dr = drRows[0];
										}
									}									
									if(dr != null)
									{
										try
										{
											foreach(XmlNode xChild in xRow.ChildNodes)
											{
												sNodeName = xChild.Name.ToUpper();
												// Child names are uppercased to match columns, and
												// each value is converted by its column's type;
												// columns of any other type are left unchanged.
												if(dtOriginal.Columns.Contains(sNodeName) && dr[sNodeName] != null)
												{
													if(xChild.Attributes["IsDropDown"] == null)
													{
														switch(dtOriginal.Columns[sNodeName].DataType.Name.ToUpper())
														{
															case "STRING":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(xChild.InnerText);
																break;
															case "DECIMAL":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertStrToNum(xChild.InnerText);
																break;
															case "INT32":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(xChild.InnerText);
																break;
															case "INT64":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt64(xChild.InnerText);
																break;
															case "BOOLEAN":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(xChild.InnerText);
																break;
															case "DATETIME":
																dr[sNodeName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(xChild.InnerText);
																break;							
															default:
																break;
														}
													}		
													else if(string.Compare(xChild.Attributes["IsDropDown"].Value, "true", true) == 0)
													{														
														strKeyVal = string.Empty;
														strKeyVal = "<KEY_VALUE_PAIRS>";
                                                        strKeyVal = strKeyVal + "<KEY_VALUE_PAIR KEY='" + System.Security.SecurityElement.Escape(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(xChild.InnerText)) + "'  VALUE='" + System.Security.SecurityElement.Escape(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(xChild.Attributes["ddlSelectedText"].Value)) + "' />";
														strKeyVal += "</KEY_VALUE_PAIRS>";														
                                                        dr[sNodeName] = strKeyVal;
													}
												}
											}
                                           
										}
										catch(Exception E)
										{
											Trace.WriteLine(E);
										}
									}							
								}
							}
						}
					}
					try
					{					
						// Sorting runs even when there are no edits; a bad sort expression is
						// traced and the rows keep their order.
						dtOriginal.DefaultView.Sort = SortField + (SortDescending?" DESC":"");
					}
					catch(Exception E)
					{
						Trace.Write(E);
					}
					
                    // Marks the merged rows as unchanged before the sorted view is copied into the
                    // returned table.
                    dtOriginal.AcceptChanges();
					return dtOriginal.DefaultView.ToTable();
				}
			}
			catch(Exception E)
			{
				Trace.WriteLine(E);
			}
			return null;
		}

		public bool IsZTCSharedCasetypeProfile{ get; set; } = false;
	}
}
