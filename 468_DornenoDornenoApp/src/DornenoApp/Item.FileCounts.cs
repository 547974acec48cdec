// How many files an item holds, as the site's lists and open-file buttons (319's CommonShared) ask it, written from
// those callers: an item's files are its BLOB children (ITEMREL) and those of the documents linked to it as children;
// only live links and items count.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		private const string OWNBLOBS = "SELECT R.PARENT_KEY AS OWNER_KEY, R.CHILD_KEY AS BLOB_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY "
			+ "WHERE R.CHILD_TYPE = 'BLOB' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.PARENT_KEY IN ({0})";
		private const string DOCBLOBS = "SELECT R.PARENT_KEY AS OWNER_KEY, R2.CHILD_KEY AS BLOB_KEY FROM ITEMREL R JOIN ITEM D ON D.ITEM_KEY = R.CHILD_KEY "
			+ "JOIN ITEMREL R2 ON R2.PARENT_KEY = R.CHILD_KEY JOIN ITEM I ON I.ITEM_KEY = R2.CHILD_KEY WHERE R.CHILD_TYPE = 'DOCUMENT' AND R2.CHILD_TYPE = 'BLOB' "
			+ "AND R.ITEMREL_DELETED IS NULL AND R2.ITEMREL_DELETED IS NULL AND D.ITEM_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.PARENT_KEY IN ({0})";

		/// <summary>The files of the item and of its linked documents: their number; sBlobItemType the files' item type;
		/// diFile the file when there is one, else the item; iTotalFileCount all of them.</summary>
		public int GetApproxLinkDocFileCount(string sItemKey, out string sBlobItemType, out IGaltaNia diFile, out int iTotalFileCount)
		{
			List<string> lstBlobs = BlobKeys(new[] { sItemKey ?? string.Empty }, true).Select(kv => kv.Value).ToList();
			sBlobItemType = Dorneno.GaltaNia.GaltaNia.Blob;
			iTotalFileCount = lstBlobs.Count;
			diFile = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(lstBlobs.Count == 1 ? lstBlobs[0] : sItemKey, m_App);
			return lstBlobs.Count;
		}

		public int GetApproxLinkDocFileCount(IGaltaNia di, out string sBlobItemType, out IGaltaNia diFile, out int iTotalFileCount)
		{
			return GetApproxLinkDocFileCount(di == null ? string.Empty : di.ItemKey, out sBlobItemType, out diFile, out iTotalFileCount);
		}

		/// <summary>The item's own files for the open-file popup; -1 when it has none of its own (the caller then counts
		/// those of its linked documents).</summary>
		public int DetermineApproxFileCountForOpenFilePopup(IGaltaNia di, out int iExclusiveFilesCount, out bool bShouldRecalFiles)
		{
			iExclusiveFilesCount = 0;
			bShouldRecalFiles = false;
			int iCount = di == null ? 0 : BlobKeys(new[] { di.ItemKey }, false).Count;
			return iCount > 0 ? iCount : -1;
		}

		/// <summary>The items (of those given) that hold files, with their number: their own and, with
		/// bIncludeLinkedDocuments, those of their linked documents. asUnused and sBookKey do not change the count.</summary>
		public Dictionary<string, int> QueryBlobsLinkedToItems(string[] asItemKeys, string[] asUnused, string sBookKey, bool bIncludeLinkedDocuments)
		{
			return BlobKeys(asItemKeys, bIncludeLinkedDocuments).GroupBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase)
				.ToDictionary(g => g.Key, g => g.Count(), StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>The items (of those given) that have documents linked, with their number.</summary>
		public Dictionary<string, int> QueryFileTypeLinkedToItems(string[] asItemKeys)
		{
			var dic = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			if (asItemKeys == null || asItemKeys.Length == 0)
				return dic;
			string sIn = string.Join(", ", asItemKeys.Select((s, i) => "{" + i + "}"));
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT R.PARENT_KEY, COUNT(*) AS DOCS FROM ITEMREL R JOIN ITEM D ON D.ITEM_KEY = R.CHILD_KEY WHERE R.CHILD_TYPE = 'DOCUMENT' "
				+ "AND R.ITEMREL_DELETED IS NULL AND D.ITEM_DELETED IS NULL AND R.PARENT_KEY IN (" + sIn + ") GROUP BY R.PARENT_KEY", asItemKeys.Cast<object>().ToArray()), ds, "ITEMREL");
			foreach (DataRow dr in ds.Tables["ITEMREL"].Rows)
				dic[DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"])] = DornenoGlobal.ConvertNullToInt32(dr["DOCS"]);
			return dic;
		}

		/// <summary>The live children of that type linked to the parent (and of that relation type, when given).</summary>
		public int CountChildren(string sParentKey, string sChildType, string sRelType, string sUnused, bool bUnused)
		{
			return CountChildren(sParentKey, sChildType, sRelType);
		}

		/// <summary>(owner, blob) pairs: the items' own files and, with bWithDocuments, their linked documents' files.</summary>
		private List<KeyValuePair<string, string>> BlobKeys(string[] asItemKeys, bool bWithDocuments)
		{
			var lst = new List<KeyValuePair<string, string>>();
			if (asItemKeys == null || asItemKeys.Length == 0)
				return lst;
			string sIn = string.Join(", ", asItemKeys.Select((s, i) => "{" + i + "}"));
			object[] aoKeys = asItemKeys.Cast<object>().ToArray();
			foreach (string sSql in bWithDocuments ? new[] { OWNBLOBS, DOCBLOBS } : new[] { OWNBLOBS })
			{
				DataSet ds = new DataSet();
				m_App.DataConn.SqlQuery(Command(sSql.Replace("({0})", "(" + sIn + ")"), aoKeys), ds, "ITEMREL");
				foreach (DataRow dr in ds.Tables["ITEMREL"].Rows)
				{
					var kv = new KeyValuePair<string, string>(DornenoGlobal.ConvertNullAndTrim(dr["OWNER_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["BLOB_KEY"]));
					if (!lst.Contains(kv))
						lst.Add(kv);
				}
			}
			return lst;
		}
	}
}
