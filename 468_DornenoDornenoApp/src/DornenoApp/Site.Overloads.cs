// Forms in which the DDC service (319) calls engine members that stand in another form, written from its callers.
using System;
using System.Data;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>As GetRootItemTypesWithStringKeys(); the callers pick the types they want from it.</summary>
		public DataTable GetRootItemTypesWithStringKeys(bool bUnused)
		{
			return GetRootItemTypesWithStringKeys();
		}
	}

	public partial class App
	{
		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType, string sSql, Db.Index idxHint, string sDetails, bool bFlag, object oUnused)
		{
			return AuditRecord(sTableName, sKeyRef, eType, sSql, idxHint, sDetails);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		public DornenoDate(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
		{
			Value = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		public static string SendCallToConvertToPdf(Dorneno.DornenoApp.App app, string sItemKey, string sTargetFile, string sUserName, bool bOption1)
		{
			return SendCallToConvertToPdf(app, sItemKey, sTargetFile, sUserName, bOption1, false, false);
		}
	}

	public partial class DornenoUser
	{
		private const string RSSMRU = "RSSMRU";
		private const int RSSMRUSIZE = 20;

		/// <summary>Puts the item first in the user's most recently used items (the user variable RSSMRU: keys separated
		/// by '|', newest first, at most 20).</summary>
		public void AddKeyToRssMru(string sItemKey)
		{
			if (string.IsNullOrEmpty(sItemKey) || UserName.Length == 0)
				return;
			var lst = new System.Collections.Generic.List<string>(GetUserVar(RSSMRU).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			lst.RemoveAll(s => string.Equals(s, sItemKey, StringComparison.OrdinalIgnoreCase));
			lst.Insert(0, sItemKey);
			if (lst.Count > RSSMRUSIZE)
				lst.RemoveRange(RSSMRUSIZE, lst.Count - RSSMRUSIZE);
			SetUserVar(RSSMRU, string.Join("|", lst));
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The item that carries the barcode, with its name (TEXT1); false when none does.</summary>
		public bool FindItemByBarcode(string sBarcode, out string sItemKey, out string sName, bool bUnused)
		{
			sName = string.Empty;
			string sItemType;
			if (!FindItemByBarcode(sBarcode, out sItemKey, out sItemType))
				return false;
			sName = QueryField("TEXT1", sItemKey);
			return true;
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>As IsCustomItemTypeTableField(out, out), with the table's item type only.</summary>
		public bool IsCustomItemTypeTableField(out string sTableItemType)
		{
			string sTableField;
			return IsCustomItemTypeTableField(out sTableItemType, out sTableField);
		}
	}

	public partial class DornenoProfile
	{
		/// <summary>Checks the values given by field against the profile's fields (see ValidateItem(Hashtable, format, item)).</summary>
		public string ValidateItem(System.Collections.Hashtable htValues)
		{
			return ValidateItem(htValues, ValidateItemFormat.NotifyBookValidationErrors, null);
		}
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The action code of that name for items of the type: a folder's (FOLDERACTION) or else a document's.</summary>
		public string GetActionCodeKeyFromName(string sActionName, string sItemType)
		{
			return GetActionCodeKeyFromName(sActionName, string.Equals(sItemType, "FOLDER", StringComparison.OrdinalIgnoreCase)
				? Dorneno.GaltaNia.Constants.ActionCodeOwnerType.OWNER_FOLDER : Dorneno.GaltaNia.Constants.ActionCodeOwnerType.OWNER_DOCUMENT);
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
	}

	public partial class Config
	{
		/// <summary>The tabs shown for items of the type (a |-list, as the management site's options write it in
		/// TAB_&lt;type&gt;_VIEW; ALL_TABS_HIDDEN: none).</summary>
		public string GetConfiguredTabs(string sItemType)
		{
			string s = GetGlobalConfigVar("TAB_" + (sItemType ?? string.Empty).ToUpperInvariant() + "_VIEW", string.Empty);
			return s == "ALL_TABS_HIDDEN" ? string.Empty : s;
		}
	}
}

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		/// <summary>As GetRelatedItemFieldValues(item, type), added to what an earlier related item gave (sPrevResult, in the
		/// same form); the tab and table book the form asks from do not change the values.</summary>
		public string GetRelatedItemFieldValues(string sItemKey, string sRelItemType, string sPrevResult, string sUnusedTabKey, string sUnusedTableBookKey)
		{
			string sValues = GetRelatedItemFieldValues(sItemKey, sRelItemType);
			if (string.IsNullOrEmpty(sPrevResult))
				return sValues;
			return sValues.Length == 0 ? sPrevResult : sPrevResult + sValues.Substring(1);
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The address at which the site's report handler (RptContent.ashx) serves the user's report file of that
		/// name (in the user's folder under the report root): its name without extension as key, the extension as type.</summary>
		public static string GetReportContentUrl(string sFileName)
		{
			string sName = System.IO.Path.GetFileNameWithoutExtension(sFileName ?? string.Empty);
			string sExt = System.IO.Path.GetExtension(sFileName ?? string.Empty).TrimStart('.');
			return "RptContent.ashx?key=" + Uri.EscapeDataString(sName) + "&type=" + Uri.EscapeDataString(sExt);
		}
	}
}
