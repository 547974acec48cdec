// The engine's side of the search engine (Dorneno.Search, 177), which the first commit uses and declares nowhere: its
// settings (each the key of its name in capitals, see Config.S), the tab buckets of a text search, the rights cache the
// indexer reads, and the item, user, role and workflow look-ups the index records are made from.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>The Elasticsearch server (EXTERNALSEARCHENGINEURL; several separated by ';').</summary>
		public string ElasticServerURL { get { return S("EXTERNALSEARCHENGINEURL"); } }
		public string ElasticIndexName { get { string s = S("ELASTICINDEXNAME"); return s.Length > 0 ? s.ToLowerInvariant() : "dorneno"; } }
		public string ElasticSearchUserName { get { return S("ELASTICSEARCHUSERNAME"); } }
		public string ElasticSearchPassword { get { return S("ELASTICSEARCHPASSWORD"); } }
		public string ElasticSearchCertificateThumbprint { get { return S("ELASTICSEARCHCERTIFICATETHUMBPRINT"); } }
		public bool ElasticSearchUseStaticConnectionPool { get { return B("ELASTICSEARCHUSESTATICCONNECTIONPOOL"); } }
		public int NumberOfReplicas { get { return S("NUMBEROFREPLICAS").ConvertNullToInt32(); } }
		public int BulkIndexerBatchSize { get { int i = S("BULKINDEXERBATCHSIZE").ConvertNullToInt32(); return i > 0 ? i : 500; } }
		/// <summary>Seconds.</summary>
		public int BulkIndexerRequestTimeout { get { int i = S("BULKINDEXERREQUESTTIMEOUT").ConvertNullToInt32(); return i > 0 ? i : 60; } }
		/// <summary>Characters of a file's text that are indexed; 0: no limit of the setting's own.</summary>
		public int MaxLengthIndexedFiles { get { return S("MAXLENGTHINDEXEDFILES").ConvertNullToInt32(); } }
		public bool SearchCheckBlobRights { get { return B("SEARCHCHECKBLOBRIGHTS"); } }
		public bool SearchDoNotUpdateTimestamp { get { return B("SEARCHDONOTUPDATETIMESTAMP"); } }
		public bool EnableNGramAnalyzing { get { return B("ENABLENGRAMANALYZING"); } }
		public int MinNGramLength { get { int i = S("MINNGRAMLENGTH").ConvertNullToInt32(); return i > 0 ? i : 3; } }
		public int MaxNGramLength { get { int i = S("MAXNGRAMLENGTH").ConvertNullToInt32(); return i > 0 ? i : 10; } }
		public bool UseNGramAnalyzerInMemo { get { return B("USENGRAMANALYZERINMEMO"); } }
		/// <summary>Set once the search analyzer has been put on the index's text fields.</summary>
		public bool SearchAnalyzerApplied { get { return m_bSearchAnalyzerApplied ?? B("SEARCHANALYZERAPPLIED"); } set { m_bSearchAnalyzerApplied = value; } }
		private bool? m_bSearchAnalyzerApplied;
		/// <summary>Pipe list of the ITEM columns that are not indexed.</summary>
		public string ExternalSearchEngineExcludedFields { get { return S("EXTERNALSEARCHENGINEEXCLUDEDFIELDS"); } }
		public int ExternalSearchEngineMaxAggregationSize { get { int i = S("EXTERNALSEARCHENGINEMAXAGGREGATIONSIZE").ConvertNullToInt32(); return i > 0 ? i : 100; } }
		/// <summary>The field a text search's date filter applies to (default ITEM_TIMESTAMP).</summary>
		public string ExternalSearchEngineDateFilterField { get { string s = S("EXTERNALSEARCHENGINEDATEFILTERFIELD"); return s.Length > 0 ? s : "item_timestamp"; } }
		public bool ExternalSearchModuleIsEnabled { get { return B("EXTERNALSEARCHMODULEISENABLED"); } }
		public int? HighlightMaxAnalyzedOffset { get { int i = S("HIGHLIGHTMAXANALYZEDOFFSET").ConvertNullToInt32(); return i > 0 ? i : (int?)null; } }

		/// <summary>The rights a user has on an item that names none (DEFAULTRIGHT; all while it is not set).</summary>
		public int GetDefaultRightForCurrentUser(bool bForSearch)
		{
			string s = S("DEFAULTRIGHT");
			return s.Length == 0 ? (int)(DornenoRights.Rights.View | DornenoRights.Rights.AddEditDelete) : s.ConvertNullToInt32();
		}

		/// <summary>The rights an administrator has on an item that names none (DEFAULTADMINRIGHT; all while it is not set).</summary>
		public int DefaultAdminRight
		{
			get { string s = S("DEFAULTADMINRIGHT"); return s.Length == 0 ? (int)(DornenoRights.Rights.View | DornenoRights.Rights.AddEditDelete) : s.ConvertNullToInt32(); }
		}
	}

	public partial class App
	{
		private AppSearchEngine m_SearchEngine;

		/// <summary>The text search's result tabs.</summary>
		public AppSearchEngine SearchEngine { get { return m_SearchEngine ?? (m_SearchEngine = new AppSearchEngine(this)); } }

		/// <summary>The program's log for that class: written to the program's trace listeners.</summary>
		public static Dorneno.Diagnostics.ILog GetILog<T>()
		{
			var listeners = System.Diagnostics.Trace.Listeners.Cast<System.Diagnostics.TraceListener>().ToArray();
			return Dorneno.Diagnostics.LogFactoryExtensions.Create<T>(new Dorneno.Diagnostics.Trace.TraceSourceLogFactory(listeners, Dorneno.Diagnostics.LogLevel.Info));
		}

		/// <summary>The settings section named on the command line (/section:NAME or -section=NAME); "QuanoBex" when none is.</summary>
		public static string GetSectionFromCommandLine()
		{
			foreach (string s in Environment.GetCommandLineArgs().Skip(1))
			{
				string a = s.TrimStart('/', '-');
				if (a.StartsWith("section", StringComparison.OrdinalIgnoreCase) && a.Length > 8 && (a[7] == ':' || a[7] == '='))
					return a.Substring(8);
			}
			return "QuanoBex";
		}
	}

	/// <summary>The tabs of a text search's result: one bucket per item type.</summary>
	public partial class AppSearchEngine
	{
		public ItemtypeBucket GetItemTypeBucket(string sItemTypeKey, string sName)
		{
			return new ItemtypeBucket { ItemtypeKey = sItemTypeKey, Name = sName };
		}

		/// <summary>Adds the bucket, or adds its count and containers to the one of the same item type.</summary>
		public void AddBucketToResult(List<ItemtypeBucket> lstBuckets, ItemtypeBucket bucket)
		{
			if (lstBuckets == null || bucket == null)
				return;
			ItemtypeBucket existing = lstBuckets.FirstOrDefault(b => String.Equals(b.ItemtypeKey, bucket.ItemtypeKey, StringComparison.OrdinalIgnoreCase));
			if (existing == null)
			{
				lstBuckets.Add(bucket);
				return;
			}
			existing.Count += bucket.Count;
			existing.ParentKeyBuckets.AddRange(bucket.ParentKeyBuckets);
		}
	}

	public partial class Item
	{
		public bool UseNGramAnalyzerInMemo { get { return m_App.Config.UseNGramAnalyzerInMemo; } }

		/// <summary>The memo's readable text followed by the item's notes (an XML memo's ItemNotes), cut at iMaxLength
		/// characters when that is above 0.</summary>
		public System.Text.StringBuilder GetMemoTextWithItemNotes(string sMemo, int iMaxLength, string sItemKey)
		{
			string sText = GetMemoText(sMemo);
			if (IsValidXMLMemo(sMemo))
			{
				string sNotes = GetMemoDataFromXmlText(sMemo, MemoNode.ItemNotes);
				ItemNotes notes = String.IsNullOrEmpty(sNotes) ? null : ItemNotes.FromXml(sNotes);
				if (notes?.Notes != null)
					sText += " " + String.Join(" ", notes.Notes.Select(n => n.Text));
			}
			return new System.Text.StringBuilder(iMaxLength > 0 && sText.Length > iMaxLength ? sText.Substring(0, iMaxLength) : sText);
		}

		/// <summary>An ITEM_APPLIES_TO list (|NAME|NAME|) with each user or role name as its item key (or name, as asked),
		/// pipe-separated.</summary>
		public string ResolveUserInformation(string sAppliesTo, bool bNames, bool bKeys)
		{
			var lst = new List<string>();
			foreach (string sName in (sAppliesTo ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string sKey;
				if (bNames)
					lst.Add(sName);
				if (bKeys)
				{
					if (DornenoUser.FindUserByName(m_App, sName, out sKey) && !String.IsNullOrEmpty(sKey))
						lst.Add(sKey);
					else if ((sKey = m_App.UserRole.GetUserRoleKeyFromName(sName)).Length > 0)
						lst.Add(sKey);
				}
			}
			return String.Join("|", lst.Distinct(StringComparer.OrdinalIgnoreCase));
		}

		/// <summary>The name of the case type of a book: the SUBJECT1 of the item of that type linked to it with that relation.</summary>
		public string GetCaseTypeName(string sBookKey, string sParentType, string sRelTypeKey)
		{
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT I.SUBJECT1 FROM ITEM I INNER JOIN ITEMREL R ON R.PARENT_KEY = I.ITEM_KEY"
				+ " WHERE R.CHILD_KEY = {0} AND R.PARENT_TYPE = {1} AND R.RELTYPE_KEY = {2} AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL",
				sBookKey ?? String.Empty, sParentType ?? String.Empty, sRelTypeKey ?? String.Empty)).ConvertNullAndTrim();
		}
	}

}

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The condition (on ITEM) of the workflow steps that are indexed: those not yet processed.</summary>
		public string GetSearchableWorkflowLinkInstanceFilter()
		{
			return "(PROCESSED IS NULL OR PROCESSED NOT IN ('Y', 'J'))";
		}

		/// <summary>The main item's workflow steps that are indexed (all ITEM columns).</summary>
		public DataTable GetSearchableWorkflowLinkInstances(string sMainItemKey)
		{
			return m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE URL = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL AND "
				+ GetSearchableWorkflowLinkInstanceFilter(), sMainItemKey ?? String.Empty);
		}
	}
}

namespace Dorneno.DornenoApp
{
	public static class ItemCacheSearchExtensions
	{
		/// <summary>The text kept under the key.</summary>
		public static bool GetCached(this ItemCache cache, string sKey, out string sValue)
		{
			object o;
			bool b = cache.TryGet(sKey, out o);
			sValue = b ? o as string : null;
			return b;
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The search phrase split into its quoted parts (without the quotes) and its other words.</summary>
		public static string[] SplitSearchQueryOnExactMatches(string sQuery)
		{
			var lst = new List<string>();
			string[] parts = (sQuery ?? String.Empty).Split('"');
			for (int i = 0; i < parts.Length; i++)
			{
				if (i % 2 == 1)
				{
					if (parts[i].Trim().Length > 0)
						lst.Add(parts[i].Trim());
				}
				else
					lst.AddRange(parts[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			return lst.ToArray();
		}

		/// <summary>Adds the value to the pipe list (once).</summary>
		public static void AddStringToList(ref string sList, string sValue)
		{
			AddStringToList(ref sList, sValue, "|");
		}
	}

	public static partial class DornenoFSO
	{
		public static void CreateDirectoryForFilePath(string sFilePath)
		{
			string sDir = System.IO.Path.GetDirectoryName(sFilePath);
			if (!String.IsNullOrEmpty(sDir))
				System.IO.Directory.CreateDirectory(sDir);
		}
	}

	public partial class DornenoUser
	{
		/// <summary>The user's root action book (AB_ROOT_ and the user's key).</summary>
		public string PendingItemRootBookKey { get { return "AB_ROOT_" + UserKey18; } }

		/// <summary>The item key of the user of that login name; "" when there is none.</summary>
		public string ItemKeyFromLoginName(string sLoginName, bool bIncludeDisabled)
		{
			string sKey;
			return FindUserByName(m_App, sLoginName, out sKey) ? sKey ?? String.Empty : String.Empty;
		}

		/// <summary>True for an administrator; with bIncludeConnect also for the Connect system users (CONNECT-*).</summary>
		public bool IsAdminUser(bool bIncludeConnect)
		{
			return IsAdminUser() || bIncludeConnect && (UserName ?? String.Empty).StartsWith("CONNECT-", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The users and roles (sKind USERANDUSERROLE; else users only) with their DESCRIPTION (the name), sorted by sSort.</summary>
		public DataView AllUser_UserProfileDataView(string sKind, string sSort)
		{
			string sSql = "SELECT ITEM_KEY, SURNAME AS DESCRIPTION, 'USER' AS KIND FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL";
			if (String.Compare(sKind, "USERANDUSERROLE", true) == 0)
				sSql += " UNION SELECT ITEM_KEY, SUBJECT1 AS DESCRIPTION, 'USERROLE' AS KIND FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL";
			var ds = new DataSet("ITEM");
			m_App.DataConn.SqlQuery(sSql, ds, "ITEM");
			DataView dv = ds.Tables[0].DefaultView;
			dv.Sort = sSort;
			return dv;
		}
	}

	public partial class DornenoUserRole
	{
		public static string GetUserRoleKeyFromName(string sUserRoleName, App app, bool bUseCache)
		{
			return app.UserRole.GetUserRoleKeyFromName(sUserRoleName);
		}

		/// <summary>The role whose action book that is (AB_&lt;STATE&gt;_&lt;role key&gt;); "" when it is no role's.</summary>
		public string GetActionBookUserRoleItemKey(string sActionBookKey)
		{
			foreach (DataRow dr in GetUserRolesWithUsers(m_App).Tables[0].Rows)
			{
				string sKey18 = ToUserRoleKey18(dr["SUBJECT1"].ConvertNullAndTrim());
				if (sKey18.Length > 0 && (sActionBookKey ?? String.Empty).EndsWith("_" + sKey18, StringComparison.OrdinalIgnoreCase))
					return dr["ITEM_KEY"].ConvertNullAndTrim();
			}
			return String.Empty;
		}

		/// <summary>The item keys of the role's users, pipe-separated.</summary>
		public string GetUserKeysFromUserRole(string sUserRoleKey)
		{
			DataSet ds = new DornenoUserRole(m_App, sUserRoleKey).GetUsersWithinRole(null);
			return String.Join("|", ds.Tables[0].Rows.Cast<DataRow>().Select(dr => dr["ITEM_KEY"].ConvertNullAndTrim()));
		}
	}

	/// <summary>The rights rows (ITEMPROFILE_USER) of a book, split by who they are for: users or user profiles, on the
	/// book itself or on its item profile.</summary>
	public class DornenoRightsCache
	{
		private readonly App m_App;

		public DornenoRightsCache(App app)
		{
			m_App = app;
		}

		public List<ItemProfileUser> UserItemRights { get; } = new List<ItemProfileUser>();
		public List<ItemProfileUser> UserProfileItemRights { get; } = new List<ItemProfileUser>();
		public List<ItemProfileUser> UserItemProfileRights { get; } = new List<ItemProfileUser>();
		public List<ItemProfileUser> UserProfileItemProfileRights { get; } = new List<ItemProfileUser>();

		public void CacheAllBookRights(string sBookKey)
		{
			string sProfileKey = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEMPROFILE_KEY FROM ITEM WHERE ITEM_KEY = {0}", sBookKey ?? String.Empty)).ConvertNullAndTrim();
			DataTable dt = m_App.ParamQuery("ITEMPROFILE_USER", "SELECT ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMPROFILE_KEY, ITEMRIGHT_KEY, USER_KEY, USERPROFILE_KEY FROM ITEMPROFILE_USER"
				+ " WHERE ITEM_KEY = {0} OR (ITEMPROFILE_KEY = {1} AND ITEMPROFILE_KEY <> '')", sBookKey ?? String.Empty, sProfileKey);
			foreach (DataRow dr in dt.Rows)
			{
				var ipu = new ItemProfileUser
				{
					ItemProfileUserKey = dr["ITEMPROFILE_USER_KEY"].ConvertNullAndTrim(),
					ItemKey = dr["ITEM_KEY"].ConvertNullAndTrim(),
					ItemProfileKey = dr["ITEMPROFILE_KEY"].ConvertNullAndTrim(),
					ItemRightKey = dr["ITEMRIGHT_KEY"].ConvertNullAndTrim(),
					UserKey = dr["USER_KEY"].ConvertNullAndTrim(),
					UserProfileKey = dr["USERPROFILE_KEY"].ConvertNullAndTrim()
				};
				bool bOnItem = String.Compare(ipu.ItemKey, sBookKey, true) == 0;
				if (ipu.UserKey.Length > 0)
					(bOnItem ? UserItemRights : UserItemProfileRights).Add(ipu);
				else if (ipu.UserProfileKey.Length > 0)
					(bOnItem ? UserProfileItemRights : UserProfileItemProfileRights).Add(ipu);
			}
		}
	}
}

namespace Dorneno.EvdaBex.Db
{
	public static partial class SearchTimestamp
	{
		/// <summary>Moves the mark to the newest timestamp of the items indexed; none when the list is null.</summary>
		public static void UpdateOnSuccess(App app, List<string> lstItemKeys)
		{
			if (lstItemKeys == null)
				return;
			foreach (string sKey in lstItemKeys)
				foreach (DataRow dr in app.ParamQuery("ITEM", "SELECT ITEM_TIMESTAMP FROM ITEM WHERE ITEM_KEY = {0}", sKey ?? String.Empty).Rows)
					UpdateOnSuccess(app, dr);
		}

		public static void UpdateOnSuccess(IGaltaNia di)
		{
			if (di != null)
				UpdateOnSuccess(di.Application, di.ItemDataRow);
		}

		/// <summary>The ITEM table has the column that the search indexer compares with ITEM_TIMESTAMP (IT_TIMESTAMP_SEARCH).</summary>
		public static bool DatabaseIsUpToDate(App app)
		{
			return app.DataConn.ItemColumnExists("IT_TIMESTAMP_SEARCH");
		}

		/// <summary>When the search indexer was installed (global variable SEARCHINDEXERINSTALLED): until a full re-index
		/// is completed it indexes only what was saved since.</summary>
		public static string SearchIndexerInstalledTimestamp(App app)
		{
			return app.Config.GetGlobalVar("SEARCHINDEXERINSTALLED");
		}

		/// <summary>A full re-index of the items has been completed (global variable SEARCHFULLREINDEXCOMPLETED).</summary>
		public static bool FullReindexIsCompleted(App app)
		{
			return app.Config.GetGlobalVar("SEARCHFULLREINDEXCOMPLETED").ConvertNullToBool();
		}

		/// <summary>The search engine can take items: it is configured (EXTERNALSEARCHENGINEURL).</summary>
		public static bool SearchIsHealthy(App app)
		{
			return app.Config.ExternalSearchEngineConfigured;
		}
	}
}

namespace Dorneno.GaltaNia
{
	public partial class GaltaNia
	{
		/// <summary>The live children of the book (ITEM_KEY, ITEMTYPE_KEY).</summary>
		public static DataTable GetChildKeys(string sBookKey, App app)
		{
			return app.ParamQuery("ITEM", "SELECT CHILD_KEY AS ITEM_KEY, CHILD_TYPE AS ITEMTYPE_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND ITEMREL_DELETED IS NULL", sBookKey ?? String.Empty);
		}
	}

	/// <summary>Workflow step instances by kind.</summary>
	public static partial class WorkFlow
	{
		public static IGaltaNiaWFLinkInstance GetILinkInstanceFromLinkType(Dorneno.DornenoApp.WorkFlow.LinkType eType)
		{
			return GaltaNia.GetIGaltaNiaFromType("WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		/// <summary>The date the text gives; bHasDayOfWeek when it names a day of the week, bHasMonth when it gives a month
		/// and year without a day ("03-2024", "maart 2024").</summary>
		public static DateTime StringToDate(string sValue, out bool bHasDayOfWeek, out bool bHasMonth)
		{
			string[] asParts = (sValue ?? String.Empty).Split(new[] { ' ', '-', '/', '.', ',' }, StringSplitOptions.RemoveEmptyEntries);
			var culture = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			bHasDayOfWeek = asParts.Any(p => culture.DayNames.Concat(culture.AbbreviatedDayNames).Any(d => String.Compare(d, p, true) == 0));
			bHasMonth = !bHasDayOfWeek && asParts.Length == 2;
			return DornenoGlobal.ConvertNullToDate(sValue);
		}
	}
}
