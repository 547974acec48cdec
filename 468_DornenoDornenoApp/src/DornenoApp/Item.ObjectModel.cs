// Item look-ups and list conditions that the object model (304) calls and the first commit declares nowhere: the
// item caches, relation quantities, table levels (a table row is a TABLECON item whose NUM1 is its level; a key may
// carry its level as "KEY|level"), the lists' conditions (items for some users only, the action books' root) and
// the counts of the action books.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>Values kept by key while the application runs.</summary>
	public class ItemCache
	{
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private int m_iHits, m_iMisses;

		/// <summary>Keeps the value under the key (replacing one kept before).</summary>
		public void Add(string sKey, object oValue)
		{
			lock (m_Values)
				m_Values[sKey] = oValue;
		}

		public bool TryGet(string sKey, out object oValue)
		{
			lock (m_Values)
			{
				bool bFound = m_Values.TryGetValue(sKey, out oValue);
				if (bFound) m_iHits++; else m_iMisses++;
				return bFound;
			}
		}

		public void RemoveByKey(string sKey)
		{
			lock (m_Values)
				m_Values.Remove(sKey ?? string.Empty);
		}

		public void Clear()
		{
			lock (m_Values)
				m_Values.Clear();
		}

		public override string ToString()
		{
			lock (m_Values)
				return string.Format("{0} entries, {1} hits, {2} misses", m_Values.Count, m_iHits, m_iMisses);
		}
	}

	public partial class Item
	{
		/// <summary>How many items a relation type allows on each side.</summary>
		public enum RelTypeQuantity
		{
			ManyToMany,
			OneToMany,
			ManyToOne,
			OneToOne,
			// the edit form's names (458): a relation allowing at most one related item is One (one on each side) or
			// ZeroOrOne (the many side links to one at most)
			MANY2MANY = ManyToMany,
			ONE2MANY = OneToMany,
			One = OneToOne,
			ZeroOrOne = ManyToOne,
			// the MideTec site's (011) select page: relation types that allow one item only
			EXCLUSIVE = OneToOne,
			LIMITED = ManyToOne
		}

		private readonly ItemCache m_DataCache = new ItemCache();
		private readonly ItemCache m_MemoCache = new ItemCache();

		/// <summary>Look-ups kept by key ("GetParentContFromKey|key|type": an item's book).</summary>
		public ItemCache DataCache
		{
			get { return m_DataCache; }
		}

		/// <summary>Item memos kept by item key.</summary>
		public ItemCache MemoCache
		{
			get { return m_MemoCache; }
		}

		/// <summary>Writes how the caches were used to the trace.</summary>
		public void WriteCacheStatistics()
		{
			Trace.WriteLine("Item data cache: " + m_DataCache + "; memo cache: " + m_MemoCache);
		}

		/// <summary>The quantity of the relation type seen from the item type. No file stores a quantity for a relation
		/// type (RELTYPE holds its parent and child types only), so every relation allows many on both sides.</summary>
		public RelTypeQuantity GetQuantityFromRelType(string sRelType, string sRelItemType, bool bIsParent, string sItemType)
		{
			return RelTypeQuantity.ManyToMany;
		}

		/// <summary>Whether links to items of the type can carry a role (the role of an address or contact linked to a
		/// case or document, kept on the link's extension).</summary>
		public bool IsValidItemTypeForRole(string sItemType)
		{
			return "|ADDRESS|CONTACT|".IndexOf("|" + (sItemType ?? string.Empty).Trim().ToUpperInvariant() + "|", StringComparison.Ordinal) >= 0
				&& (sItemType ?? string.Empty).Trim().Length > 0;
		}

		/// <summary>Takes the table level off a key "KEY|level" and returns it (0 when the key carries none).</summary>
		public int DecodeTableLevel(ref string sKey)
		{
			if (string.IsNullOrEmpty(sKey) || sKey.IndexOf('|') <= 0)
				return 0;
			string[] asParts = sKey.Split('|');
			sKey = asParts[0];
			return DornenoGlobal.ConvertNullToInt32(asParts[1]);
		}

		/// <summary>The condition, appended to a WHERE clause, for the rows of a table's level (NUM1; rows of the first
		/// level may have none); "" for an item that is no table level. The parent key given is not needed.</summary>
		public string TableLevelCond(int iTableLevel, string sTableAlias, string sParentKey)
		{
			if (iTableLevel <= 0)
				return string.Empty;
			string sColumn = Prefix(sTableAlias) + "NUM1";
			return iTableLevel == 1 ? " AND (" + sColumn + " IS NULL OR " + sColumn + " <= 1)" : " AND " + sColumn + " = " + iTableLevel;
		}

		/// <summary>The condition, appended to a WHERE clause, for the items of the list that the user may see: items kept
		/// for some users only (ITEM_APPLIES_TO) show to those users and to administrators.</summary>
		public string ItemHiddenCondition(Dorneno.GaltaNia.IGaltaNia diItem, string sRelItemType, string sTableAlias)
		{
			return ItemAppliesToCond(sRelItemType, sTableAlias);
		}

		/// <summary>The condition for the list of the action books' root (AB_ROOT): a user sees the own root only
		/// (AB_ROOT_&lt;key&gt;), an administrator all, users' and roles'. bClearOrFilters is true when the condition
		/// stands instead of the list's other filters.</summary>
		public string AbRootCondition(Dorneno.GaltaNia.IGaltaNia diItem, string sRelItemType, string sTableAlias, out bool bClearOrFilters)
		{
			bClearOrFilters = false;
			DornenoUser user = m_App.User;
			if (diItem == null || string.Compare(diItem.ItemKey, "AB_ROOT", true) != 0 || user == null || user.IsAdminUser())
				return string.Empty;
			bClearOrFilters = true;
			return " AND " + Prefix(sTableAlias) + "ITEM_KEY = " + m_App.DataConn.SqlEncode(user.ActBookKey());
		}

		/// <summary>The items counted under a user's active book (AB_ACTIVE_&lt;key&gt;) together with those under the
		/// matching assign book (AB_ASSIGN_&lt;key&gt;), an item that stands under both counted once.</summary>
		public int CorrectDuplicateActiveAssignCount(string sActiveKey, int iActiveCount, int iAssignCount)
		{
			string sAssignKey = (sActiveKey ?? string.Empty).Replace("ACTIVE", "ASSIGN");
			int iBoth = m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(DISTINCT A.CHILD_KEY) FROM ITEMREL A JOIN ITEMREL B ON B.CHILD_KEY = A.CHILD_KEY" +
				" WHERE A.PARENT_KEY = {0} AND B.PARENT_KEY = {1} AND A.ITEMREL_DELETED IS NULL AND B.ITEMREL_DELETED IS NULL", sActiveKey, sAssignKey));
			return Math.Max(0, iActiveCount + iAssignCount - iBoth);
		}

		/// <summary>The field of the profile whose values come from the table (its TABLE_KEY); "" when none.
		/// bFirst: the first such field (the only one the callers ask).</summary>
		public string GetTableField(DornenoProfile profile, string sTableKey, bool bFirst)
		{
			if (profile == null)
				return string.Empty;
			foreach (DornenoField df in profile)
				if (string.Compare(df.TableKey, sTableKey, true) == 0)
					return df.Field;
			return string.Empty;
		}

		/// <summary>As above, for the default profile of the item of that key.</summary>
		public string GetTableField(string sItemKey, string sTableKey, bool bFirst)
		{
			string sItemType = GetItemType(sItemKey);
			if (sItemType.Length == 0)
				return string.Empty;
			if (string.Compare(sItemType, "CONTAINER", true) == 0)
				sItemType = GetItemType2(sItemKey);
			DornenoProfile profile = new DornenoProfile(m_App, DefaultProfile(sItemType, sItemKey), DornenoProfile.ProfileType.Form);
			profile.Load();
			return GetTableField(profile, sTableKey, bFirst);
		}

		/// <summary>The address a contact lives at: its first linked ADDRESS, above it or below it; "" when none.</summary>
		public string GetDefaultAddressKey(string sContactKey)
		{
			if (string.IsNullOrEmpty(sContactKey))
				return string.Empty;
			string sKey = FindParentItem(sContactKey, "ADDRESS");
			return sKey.Length > 0 ? sKey : FindChildItem(sContactKey, "ADDRESS", string.Empty);
		}

		/// <summary>Deletes the items of the type that wait in the book (a user's action book): the items and their links
		/// are marked deleted. True when none is left.</summary>
		public bool DeletePendingItems(string sBookKey, string sChildType)
		{
			string sNow = DateTime.Now.TimestampString();
			m_App.DataConn.SqlExec(Command("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_DELETED IS NULL AND ITEM_KEY IN (SELECT CHILD_KEY FROM (SELECT CHILD_KEY FROM ITEMREL" +
				" WHERE PARENT_KEY = {1} AND CHILD_TYPE = {2} AND ITEMREL_DELETED IS NULL) K)", sNow, sBookKey, sChildType));
			m_App.DataConn.SqlExec(Command("UPDATE ITEMREL SET ITEMREL_DELETED = {0} WHERE PARENT_KEY = {1} AND CHILD_TYPE = {2} AND ITEMREL_DELETED IS NULL", sNow, sBookKey, sChildType));
			return CountChildren(sBookKey, sChildType) == 0;
		}
	}
}
