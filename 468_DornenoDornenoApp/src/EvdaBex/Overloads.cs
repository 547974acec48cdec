// Forms of engine helpers that the object model (304) calls and the first commit declares nowhere: other argument
// lists of members that are there, and the string split on one separator that .NET Framework lacks.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.EvdaBex
{
	public partial class DornenoDate
	{
		public DornenoDate(DateTime dt)
		{
			Value = dt;
		}

		/// <summary>The date as the language's culture writes a short date (language "nl", "en"...).</summary>
		public string ToString(string sLanguage)
		{
			return Value.ToString("d", new System.Globalization.CultureInfo(sLanguage));
		}

		/// <summary>The date as yyyyMMddHHmmss.</summary>
		public string yyyymmddhhmmss()
		{
			return Value.ToString("yyyyMMddHHmmss");
		}

		/// <summary>A value as StringToDate reads its text.</summary>
		public static DateTime StringToDate(object oValue)
		{
			return StringToDate(oValue.ConvertNullAndTrim());
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The text split on one separator, as string.Split(char, StringSplitOptions) of later .NET does.</summary>
		public static string[] Split(this string s, char cSeparator, StringSplitOptions options)
		{
			return s.Split(new[] { cSeparator }, options);
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>True when the parent holds the child by a live link, of any relation type.</summary>
		public bool ItemRelExists(string sParentKey, string sChildKey, string sParentType, string sChildType)
		{
			return ItemRelExists(sParentKey, sChildKey, sParentType, sChildType, null);
		}

		/// <summary>Sets the item's timestamp to the one given.</summary>
		public bool SetItemTimeStamp(string sItemKey, string sTimeStamp)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEM SET ITEM_TIMESTAMP = {0} WHERE ITEM_KEY = {1}", sTimeStamp, sItemKey)) > 0;
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The live children of the type (and relation type) whose TEXT1 starts with the letter filter given, as the
		/// lock table counts them per letter; all of them for no filter or ALL.</summary>
		public int CountChildren(string sParentKey, string sChildType, string sRelType, string sCharFilter)
		{
			if (String.IsNullOrEmpty(sCharFilter) || String.Compare(sCharFilter, "ALL", true) == 0)
				return CountChildren(sParentKey, sChildType, sRelType);
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.PARENT_KEY = {0}"
				+ Filter("R.CHILD_TYPE", sChildType, 1) + Filter("R.RELTYPE_KEY", sRelType, 2) + " AND UPPER(I.TEXT1) LIKE {3}", sParentKey, sChildType, sRelType, sCharFilter.Trim().ToUpperInvariant() + "%"));
		}

		/// <summary>The parent item type of a relation type (RELTYPE); "" when the relation type is not defined.</summary>
		public string GetRelTypeParentType(string sRelType)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT PARENT_TYPE FROM RELTYPE WHERE RELTYPE_KEY = {0}", (sRelType ?? String.Empty).ToUpperInvariant())).ConvertNullAndTrim();
		}
	}
}
