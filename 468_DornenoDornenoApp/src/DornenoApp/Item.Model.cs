// Item look-ups of the object model (304) that the first commit declares nowhere, on the ITEM, ITEMREL and RELTYPE
// tables.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		private DataTable m_dtItem;

		/// <summary>An empty table with the ITEM table's columns, for new item rows.</summary>
		/// <summary>Reads the ITEM table's columns again on next use (after a column was added).</summary>
		public void ResetItemFieldsCache()
		{
			m_dtItem = null;
		}

		public DataTable ItemDataTable
		{
			get
			{
				if (m_dtItem == null)
				{
					var ds = new DataSet();
					m_App.DataConn.SqlQuery("SELECT * FROM ITEM WHERE 1 = 0", ds, "ITEM");
					m_dtItem = ds.Tables["ITEM"];
				}
				return m_dtItem.Clone();
			}
		}

		/// <summary>The number of the ITEM table's columns.</summary>
		public int ItemFieldsCount
		{
			get { return ItemDataTable.Columns.Count; }
		}

		/// <summary>The type of the items a book holds (its ITEMTYPE_KEY2, as OGaltaNiaContainer.NewItem stores it).</summary>
		public string GetBookChildItemType(string sBookKey)
		{
			return GetItemType2(sBookKey);
		}

		/// <summary>True for a book at the top of its hierarchy (a CONTAINER whose parent is no CONTAINER) and for the ROOT item.</summary>
		public bool IsRootContainer(string sBookKey)
		{
			if (String.Compare(sBookKey, "ROOT", true) == 0)
				return true;
			if (String.Compare(GetItemType(sBookKey), "CONTAINER", true) != 0)
				return false;
			string sParent = GetItemParent(sBookKey);
			return String.IsNullOrEmpty(sParent) || String.Compare(GetItemType(sParent), "CONTAINER", true) != 0;
		}

		/// <summary>Sets the sequence of the live link between parent and child.</summary>
		public bool UpdateItemRelSequence(string sParentKey, string sChildKey, long lSequence)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEMREL SET SEQUENCE = {0} WHERE PARENT_KEY = {1} AND CHILD_KEY = {2} AND ITEMREL_DELETED IS NULL",
				lSequence, sParentKey, sChildKey)) > 0;
		}

		/// <summary>The item types that a relation type (RELTYPE) links to items of the type given, as a pipe list.</summary>
		public string GetValidRelItemTypes(string sItemType)
		{
			var ds = new DataSet();
			IDbCommand cmd = Command("SELECT CHILD_TYPE AS T FROM RELTYPE WHERE PARENT_TYPE = {0} UNION SELECT PARENT_TYPE AS T FROM RELTYPE WHERE CHILD_TYPE = {0}",
				(sItemType ?? String.Empty).ToUpperInvariant());
			m_App.DataConn.SqlQuery(cmd, ds, "RELTYPE");
			var types = new List<string>();
			foreach (DataRow dr in ds.Tables["RELTYPE"].Rows)
				types.Add(dr["T"].ConvertNullAndTrim());
			return String.Join("|", types);
		}

		/// <summary>Takes a deleted item out of the external search engine's index, later when the deletion is postponed
		/// (SEARCHPOSTPONEINDEXDELETION).</summary>
		public void MarkAsDeletedInExternalSearchIndex(string sItemKey)
		{
			if (m_App.Config.SearchPostponeIndexDeletion)
				m_App.ItemDeleted.Add(sItemKey);
			else if (m_App.ExternalSearchEngineServiceClient != null)
				m_App.ExternalSearchEngineServiceClient.DeleteItem(new IndexItemObject { ItemKey = sItemKey, ItemType = GetItemType(sItemKey) }, false);
		}
	}
}
