// The item and relation look-ups that the object model (304) and the other parts call on App.Item, written
// from their calls: an item is its ITEM row (ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_DELETED set when
// deleted), a link is an ITEMREL row (PARENT_KEY/PARENT_TYPE, CHILD_KEY/CHILD_TYPE, RELTYPE_KEY,
// ITEMREL_DELETED set when unlinked).
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The item's type; empty when there is no such item.</summary>
		public string GetItemType(string sItemKey)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)).ConvertNullAndTrim();
		}

		/// <summary>The item's second type (the kind of items a container or book holds).</summary>
		public string GetItemType2(string sItemKey)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ITEMTYPE_KEY2 FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)).ConvertNullAndTrim();
		}

		/// <summary>The key of the item's parent (its book or container).</summary>
		public string GetItemParent(string sItemKey)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)).ConvertNullAndTrim();
		}

		public string GetItemTimeStamp(string sItemKey)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ITEM_TIMESTAMP FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)).ConvertNullAndTrim();
		}

		/// <summary>Marks the item as changed now, so that what is cached of it is read again.</summary>
		public bool SetItemTimeStamp(string sItemKey)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEM SET ITEM_TIMESTAMP = {0} WHERE ITEM_KEY = {1}", DateTime.Now.TimestampString(), sItemKey)) > 0;
		}

		/// <summary>One column of the item's row (a column name of the ITEM table) as text.</summary>
		public string QueryField(string sField, string sItemKey)
		{
			return QueryField(sField, sItemKey, false);
		}

		public string QueryField(string sField, string sItemKey, bool bNoCache)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT " + ColumnName(sField) + " FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)).ConvertNullAndTrim();
		}

		public long QueryNumericField(string sField, string sItemKey)
		{
			return QueryField(sField, sItemKey).ConvertNullToInt64();
		}

		/// <summary>Sets one column of the item's row; null clears it.</summary>
		public bool UpdateItemField(string sItemKey, string sField, string sValue)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEM SET " + ColumnName(sField) + " = {0} WHERE ITEM_KEY = {1}", sValue, sItemKey)) > 0;
		}

		public enum HasRelationsResult
		{
			Unknown,
			ItemHasRelations,
			ItemHasNoRelations
		}

		/// <summary>Whether the item has live links to items of the type: as their parent (bAsParent) or as their child.</summary>
		public HasRelationsResult HasRelations(string sItemKey, string sItemType, bool bAsParent)
		{
			string sSql = bAsParent
				? "SELECT COUNT(*) FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = {1} AND ITEMREL_DELETED IS NULL"
				: "SELECT COUNT(*) FROM ITEMREL WHERE CHILD_KEY = {0} AND PARENT_TYPE = {1} AND ITEMREL_DELETED IS NULL";
			return m_App.DataConn.SqlFirstNum(Command(sSql, sItemKey ?? string.Empty, sItemType ?? string.Empty)) > 0 ? HasRelationsResult.ItemHasRelations : HasRelationsResult.ItemHasNoRelations;
		}

		/// <summary>True when the item exists and is not deleted.</summary>
		public bool ItemExists(string sItemKey)
		{
			return ItemExists(sItemKey, false);
		}

		/// <summary>True when the item exists; a deleted item counts only when bIncludeDeleted.</summary>
		public bool ItemExists(string sItemKey, bool bIncludeDeleted)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0}" + (bIncludeDeleted ? "" : " AND ITEM_DELETED IS NULL"), sItemKey)) > 0;
		}

		public bool ItemExistsOrDeleted(string sItemKey)
		{
			return ItemExists(sItemKey, true);
		}

		/// <summary>True when the two items are linked (either way round when no types are given).</summary>
		public bool ItemRelExists(string sKey1, string sKey2)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL WHERE ITEMREL_DELETED IS NULL AND ((PARENT_KEY = {0} AND CHILD_KEY = {1}) OR (PARENT_KEY = {1} AND CHILD_KEY = {0}))", sKey1, sKey2)) > 0;
		}

		/// <summary>True when the parent holds the child by a live link of that relation type.</summary>
		public bool ItemRelExists(string sParentKey, string sChildKey, string sParentType, string sChildType, string sRelType)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL WHERE ITEMREL_DELETED IS NULL AND PARENT_KEY = {0} AND CHILD_KEY = {1}"
				+ Filter("PARENT_TYPE", sParentType, 2) + Filter("CHILD_TYPE", sChildType, 3) + Filter("RELTYPE_KEY", sRelType, 4),
				sParentKey, sChildKey, sParentType, sChildType, sRelType)) > 0;
		}

		public int CountChildren(string sParentKey, string sChildType)
		{
			return CountChildren(sParentKey, sChildType, null);
		}

		/// <summary>The live children of that type (and relation type, when given) linked to the parent.</summary>
		public int CountChildren(string sParentKey, string sChildType, string sRelType)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.PARENT_KEY = {0}"
				+ Filter("R.CHILD_TYPE", sChildType, 1) + Filter("R.RELTYPE_KEY", sRelType, 2), sParentKey, sChildType, sRelType));
		}

		/// <summary>The live children of that type; with bIncludeDeleted, deleted children and links count too.</summary>
		public int CountChildren(string sParentKey, string sChildType, bool bIncludeDeleted)
		{
			if (!bIncludeDeleted)
				return CountChildren(sParentKey, sChildType);
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL WHERE PARENT_KEY = {0}" + Filter("CHILD_TYPE", sChildType, 1), sParentKey, sChildType));
		}

		public int CountParents(string sChildKey, string sParentType)
		{
			return CountParents(sChildKey, sParentType, null);
		}

		/// <summary>The live parents of that type (and relation type, when given) the child is linked to.</summary>
		public int CountParents(string sChildKey, string sParentType, string sRelType)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.PARENT_KEY WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.CHILD_KEY = {0}"
				+ Filter("R.PARENT_TYPE", sParentType, 1) + Filter("R.RELTYPE_KEY", sRelType, 2), sChildKey, sParentType, sRelType));
		}

		public bool HasChildren(string sParentKey, string sChildType)
		{
			return CountChildren(sParentKey, sChildType) > 0;
		}

		public bool HasChildren(string sParentKey, string sChildType, string sRelType)
		{
			return CountChildren(sParentKey, sChildType, sRelType) > 0;
		}

		public bool HasParents(string sChildKey, string sParentType)
		{
			return CountParents(sChildKey, sParentType) > 0;
		}

		public bool HasParents(string sChildKey, string sParentType, string sRelType)
		{
			return CountParents(sChildKey, sParentType, sRelType) > 0;
		}

		public string GetRelParentKey(string sChildKey, string sParentType, string sRelType)
		{
			return GetRelParentKey(sChildKey, sParentType, sRelType, false);
		}

		/// <summary>The key of the first parent of that type and relation type; with bPrimaryOnly the primary link's parent.</summary>
		public string GetRelParentKey(string sChildKey, string sParentType, string sRelType, bool bPrimaryOnly)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT PARENT_KEY FROM ITEMREL WHERE ITEMREL_DELETED IS NULL AND CHILD_KEY = {0}"
				+ Filter("PARENT_TYPE", sParentType, 1) + Filter("RELTYPE_KEY", sRelType, 2) + (bPrimaryOnly ? " AND PRIMARY_REL = '1'" : "") + " ORDER BY SEQUENCE",
				sChildKey, sParentType, sRelType)).ConvertNullAndTrim();
		}

		/// <summary>The relation type (RELTYPE) that links items of the child type to a parent of that type; empty when none is defined.</summary>
		public string GetRelType(string sParentType, string sChildType)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT RELTYPE_KEY FROM RELTYPE WHERE PARENT_TYPE = {0} AND CHILD_TYPE = {1}",
				(sParentType ?? String.Empty).ToUpperInvariant(), (sChildType ?? String.Empty).ToUpperInvariant())).ConvertNullAndTrim();
		}

		public string FindParentItem(string sChildKey, string sParentType)
		{
			return FindParentItem(sChildKey, sParentType, String.Empty, String.Empty);
		}

		/// <summary>The key of the first parent of that type (by relation type, when given) that is not deleted and
		/// meets the caller's condition on its ITEM columns, when given; empty when there is none.</summary>
		public string FindParentItem(string sChildKey, string sParentType, string sRelType, string sCondition)
		{
			IDbCommand cmd = Command("SELECT R.PARENT_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.PARENT_KEY"
				+ " WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.CHILD_KEY = {0}"
				+ Filter("R.PARENT_TYPE", sParentType, 1) + Filter("R.RELTYPE_KEY", sRelType, 2), sChildKey, sParentType, sRelType);
			cmd.CommandText += Condition(sCondition) + " ORDER BY R.SEQUENCE";
			return m_App.DataConn.SqlFirstString(cmd).ConvertNullAndTrim();
		}

		public string FindChildItem(string sParentKey, string sChildType, string sCondition)
		{
			return FindChildItem(sParentKey, sChildType, sCondition, false);
		}

		/// <summary>The key of the first child of that type that meets the caller's condition on its ITEM columns,
		/// when given (deleted children too with bIncludeDeleted); empty when there is none.</summary>
		public string FindChildItem(string sParentKey, string sChildType, string sCondition, bool bIncludeDeleted)
		{
			IDbCommand cmd = Command("SELECT R.CHILD_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY"
				+ " WHERE R.PARENT_KEY = {0}" + (bIncludeDeleted ? "" : " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL")
				+ Filter("R.CHILD_TYPE", sChildType, 1), sParentKey, sChildType);
			cmd.CommandText += Condition(sCondition) + " ORDER BY R.SEQUENCE";
			return m_App.DataConn.SqlFirstString(cmd).ConvertNullAndTrim();
		}

		private static string Condition(string sCondition)
		{
			return String.IsNullOrWhiteSpace(sCondition) ? String.Empty : " AND (" + sCondition + ")";
		}

		/// <summary>An equality condition on the column for the parameter given, or nothing when the value is empty.</summary>
		private static string Filter(string sColumn, string sValue, int iParameter)
		{
			return String.IsNullOrEmpty(sValue) ? String.Empty : " AND " + sColumn + " = {" + iParameter + "}";
		}

		/// <summary>A column name as it may stand in SQL: letters, digits and underscores only.</summary>
		private static string ColumnName(string sField)
		{
			string s = (sField ?? String.Empty).Trim();
			foreach (char c in s)
				if (!Char.IsLetterOrDigit(c) && c != '_')
					throw new ArgumentException("Not a column name: " + sField);
			return s;
		}
	}
}
