/*
 * Manages folder tabs. A tab is an item of type TABS created under a folder, with its caption in
 * TEXT1. Documents are tied to a tab through BTABS links. Lookups join two ITEMREL rows, folder to
 * tab and tab to document, to find which tab of a folder holds a document, and "NONE" stands for
 * no tab. NewFolderTabItem and UpdateTabText call FolderTabExists first, so a folder does not get
 * two tabs with the same text. LinkFolderTab and UnLinkFolderTab call GetLinkedFolderTabKey first
 * to learn the current tab before changing links. Errors are caught and written to Trace, and each
 * method then returns its default.
 */
namespace Dorneno.GaltaNias
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;

	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;


	public class OGaltaNiaFolderTab : OGaltaNia, IGaltaNiaFolderTab
	{
		public OGaltaNiaFolderTab()
		{
		}

		public OGaltaNiaFolderTab(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaFolderTab(string sItemKey, App app) : base(sItemKey, app)
		{
		}

		/// <summary>
		/// This instance becomes the new tab. Returns true only when no tab with that text existed
		/// in the folder and the item was created and committed.
		/// </summary>
		public bool NewFolderTabItem(string sFolderKey, string sFolderTabText)
		{
			bool bReturn = false;

			try
			{
				if (!this.FolderTabExists(sFolderKey, sFolderTabText))		// Doesn't already exist
				{
					if (base.NewItem(sFolderKey, "TABS"))
					{
						this.ItemDataRow["TEXT1"] = sFolderTabText;
						this.Commit();
						bReturn = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bReturn;
		}

		public DataSet GetFolderTabs(string sFolderItemKey)
		{
			return this.GetFolderTabs(sFolderItemKey, String.Empty);
		}

		/// <summary>
		/// The result table ITEM always starts with a default row whose value is "None", followed
		/// by the folder's tabs sorted by text. For example, tabs Mail and Contracts with the
		/// prefix "Co" give Default/None, then Contracts. If the query throws, only the default row
		/// is returned.
		/// </summary>
		public DataSet GetFolderTabs(string sFolderItemKey, string sValueStartsWith)
		{
			DataSet dsTableRet = new DataSet();
			DataSet dsTable = new DataSet();
			DataTable oDataTable = dsTableRet.Tables.Add("ITEM");
			string sQuery = String.Empty;

			try
			{
				DataColumn dcMember = new DataColumn("VALUEMEMBER", System.Type.GetType("System.String"));
				DataColumn dcDisplayMember = new DataColumn("DISPLAYMEMBER", System.Type.GetType("System.String"));
				oDataTable.Columns.Add(dcDisplayMember);
				oDataTable.Columns.Add(dcMember);

				DataRow drPriority = oDataTable.NewRow();
				drPriority["DISPLAYMEMBER"] = Application.LoadString("SDEFAULT");
				drPriority["VALUEMEMBER"] = "None";
				oDataTable.Rows.Add(drPriority);

				// Select tabs of this folder
				sQuery = "SELECT I.ITEM_KEY, I.TEXT1 FROM ITEM I, ITEMREL R" +
					" WHERE R.PARENT_KEY =" + Application.DataConn.SqlEncode(sFolderItemKey) + 
					" AND R.CHILD_TYPE = 'TABS'" +
					" AND I.ITEM_KEY = R.CHILD_KEY" +
					" AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL ";
				// The prefix is encoded with the false flag, wrapped in quotes here and followed
				// by %, so LIKE matches tabs whose text starts with it. An empty prefix adds no
				// filter.
				if (sValueStartsWith.Length > 0)
					sQuery += " AND I.TEXT1 LIKE '" + Application.DataConn.SqlEncode(sValueStartsWith, false) + "%' ";
				sQuery += " ORDER BY I.TEXT1";
				sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_I03_REL, "R");
				Application.DataConn.SqlQuery(sQuery, dsTable, "FOLDERTABS");

				if (dsTable.Tables != null && dsTable.Tables.Count > 0 &&
					dsTable.Tables[0].Rows.Count > 0)
				{
					// Each query row is copied into the fixed two-column table, so callers get the
					// same column names as the default row.
					for (int iCnt = 0; iCnt < dsTable.Tables[0].Rows.Count; iCnt++)
					{
						drPriority = oDataTable.NewRow();
						drPriority["DISPLAYMEMBER"] = dsTable.Tables[0].Rows[iCnt]["TEXT1"];
						drPriority["VALUEMEMBER"] = dsTable.Tables[0].Rows[iCnt]["ITEM_KEY"];
						oDataTable.Rows.Add(drPriority);
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return dsTableRet;
		}

		/// <summary>
		/// Finds the tab under the folder that has the document as its child, using a folder-to-tab
		/// ITEMREL row and a tab-to-document ITEMREL row. Returns the tab key, or "NONE" when no
		/// row matches. If the query throws, the empty starting value is returned instead.
		/// </summary>
		public string GetLinkedFolderTabKey(string sDocumentKey, string sFolderKey)
		{
			string sReturn = String.Empty;

			try
			{
				sReturn = Application.DataConn.SqlFirstString(String.Format(
					"SELECT J.PARENT_KEY FROM ITEMREL I, ITEMREL J" +
					" WHERE I.PARENT_KEY = {0} AND I.PARENT_TYPE = 'FOLDER' AND I.CHILD_TYPE = 'TABS'" +
					" AND I.ITEMREL_DELETED IS NULL" +
					" AND J.PARENT_KEY = I.CHILD_KEY AND J.PARENT_TYPE = 'TABS' AND J.CHILD_KEY = {1} AND J.CHILD_TYPE = 'DOCUMENT'" +
					" AND J.ITEMREL_DELETED IS NULL",
					Application.DataConn.SqlEncode(sFolderKey), Application.DataConn.SqlEncode(sDocumentKey)),
					Index.IDX_ITEM_I03_REL, "I");

				if (sReturn.Length == 0)
					sReturn = "NONE";
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sReturn;
		}
		
		/// <summary>
		/// Starts with "NONE" and the default caption, so those come back both when no tab matches
		/// and on an error. A third join to ITEM supplies the tab's TEXT1.
		/// </summary>
		public string GetLinkedFolderTabKey(string sDocumentKey, string sFolderKey, out string sFolderTabText)
		{
			string sReturn = "NONE";
			sFolderTabText = Application.LoadString("SDEFAULT");

			try
			{
				DataSet dsTable = new DataSet();
				string sQuery = String.Format(
					"SELECT ITEM.ITEM_KEY, ITEM.TEXT1 FROM ITEMREL I, ITEMREL J, ITEM" + 
					" WHERE I.PARENT_KEY = {0} AND I.PARENT_TYPE = 'FOLDER' AND I.CHILD_TYPE = 'TABS'" +
					" AND I.ITEMREL_DELETED IS NULL" +
					" AND J.PARENT_KEY = I.CHILD_KEY AND J.PARENT_TYPE = 'TABS' AND J.CHILD_KEY = {1} AND J.CHILD_TYPE = 'DOCUMENT'" +
					" AND J.ITEMREL_DELETED IS NULL" +
					" AND ITEM.ITEM_KEY = J.PARENT_KEY",
					Application.DataConn.SqlEncode(sFolderKey),
					Application.DataConn.SqlEncode(sDocumentKey));

				Application.DataConn.SqlQuery(sQuery, dsTable, "FOLDERTAB", Index.IDX_ITEM_C01_PARENT_TYPE_CHILD_KEY_CHILD_TYPE);
				if (dsTable.Tables.Count > 0 && dsTable.Tables[0].Rows.Count > 0)
				{
					sReturn = DornenoGlobal.ConvertNullAndTrim(dsTable.Tables[0].Rows[0]["ITEM_KEY"]);
					sFolderTabText = DornenoGlobal.ConvertNullAndTrim(dsTable.Tables[0].Rows[0]["TEXT1"]);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sReturn;
		}

		/// <summary>
		/// True when a non-deleted tab under the folder has TEXT1 equal to the given text. A
		/// failing query leaves the result empty and gives false.
		/// </summary>
		public bool FolderTabExists(string sFolderKey, string sFolderTabText)
		{
			string sRet = String.Empty;

			try
			{
				sRet = Application.DataConn.SqlFirstString(String.Format(
					"SELECT I.ITEM_KEY FROM ITEM I, ITEMREL R" +
					" WHERE R.PARENT_KEY = {0} AND R.CHILD_TYPE = 'TABS' AND I.ITEM_KEY = R.CHILD_KEY" +
					" AND I.TEXT1 = {1} AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL",
					Application.DataConn.SqlEncode(sFolderKey),
					Application.DataConn.SqlEncode(sFolderTabText)),
					Index.IDX_ITEM_I03_REL);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return (sRet.Length > 0);
		}

		/// <summary>
		/// Changes the caption only when the item exists, its row is loaded, the new text differs
		/// from the current one ignoring case, and no tab in the parent folder already has the new
		/// text. For example, renaming "Mail" to "mail" counts as no change and returns false.
		/// </summary>
		public bool UpdateTabText(string sNewFolderTabText)
		{
			bool bReturn = false;
			
			try
			{
				if (this.Exists && this.ItemDataRow != null &&
					string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]), sNewFolderTabText, true) != 0)
				{
					// New tabtext doesn't already exist for this folder
					if (!FolderTabExists(this.ParentItem, sNewFolderTabText))
					{
						this.ItemDataRow["TEXT1"] = sNewFolderTabText;
						this.Commit();

						// After the caption is committed, the item's index file is written again.
						Application.Item.WriteIndexFile(this);

						bReturn = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bReturn;
		}

		/// <summary>
		/// Stamps the deletion with the current time, converted by DateToSql, through the string
		/// overload below.
		/// </summary>
		public override void DeleteItem()
		{
			DeleteItem(Application.DataConn.DateToSql(System.DateTime.Now, true));
		}

		[Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
		public override void DeleteItem(string sTimeStamp)
		{
			// The SELECTEDFOLDERTAB status entry for the parent folder is removed before the base
			// delete runs.
			Application.User.DeleteAppStatus(this.ParentItem, 0, "SELECTEDFOLDERTAB", "");

			base.DeleteItem(sTimeStamp);
		}

		public bool LinkFolderTab(string sDocumentKey, string sFolderKey)
		{
			// Uses this tab's own key as the target tab.
			return this.LinkFolderTab(this.ItemKey, sDocumentKey, sFolderKey);
		}

		// Links a document to a folder tab in its folder
		public bool LinkFolderTab(string sFolderTabKey, string sDocumentKey, string sFolderKey)
		{
			// Three cases follow. If there is no current tab, the document is linked to the new
			// one. If the current tab equals the target (ignoring case), nothing changes.
			// Otherwise the old link is removed and the new one made. A target of "NONE" only
			// removes the existing link. Returns true whenever no exception occurred.
			bool bReturn = false;

			try
			{
				bool bLink = true;
				string sOldFolderTabKey = GetLinkedFolderTabKey(sDocumentKey, sFolderKey);

				// Both unlinking and linking act on the document, using relation type BTABS with
				// the flag true.
				IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromExpiringCache(sDocumentKey, this.Application, "DOCUMENT");
				if (string.Compare(sOldFolderTabKey, "NONE", true) != 0)	// It was linked to a tab in the folder
				{
					if (string.Compare(sFolderTabKey, sOldFolderTabKey, true) != 0)			// It is not linked to the same tab
					{
						// Remove the link to the old tab
						diDocument.UnlinkItemByKey(sOldFolderTabKey, "BTABS", true);
					}
					else
						bLink = false;
				}

				// FolderTabKey has a value in case sFolderTabKey = "NONE" (the foldertab has been deleted)
				if (string.Compare(sFolderTabKey, "NONE", true) != 0 && bLink)
				{
					// Link the item to the foldertab
					diDocument.LinkItemByKey(sFolderTabKey, "BTABS", true);
				}

				bReturn = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bReturn;
		}

		/// <summary>
		/// Requires both keys to be non-empty. Returns true only when an existing tab link was
		/// found and removed.
		/// </summary>
		public bool UnLinkFolderTab(string sDocumentKey, string sFolderKey)
		{
			string sOldFolderTabKey = String.Empty;

			bool bReturn = false;
			try
			{
				if (!String.IsNullOrEmpty(sDocumentKey) && !String.IsNullOrEmpty(sFolderKey))
				{
					sOldFolderTabKey = GetLinkedFolderTabKey(sDocumentKey, sFolderKey);

					IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromExpiringCache(sDocumentKey, this.Application, "DOCUMENT");
					if (!String.IsNullOrEmpty(sOldFolderTabKey) && string.Compare(sOldFolderTabKey, "NONE", true) != 0)	// It was linked to a tab in the folder
					{
						// Remove the link to the existing tab
						diDocument.UnlinkItemByKey(sOldFolderTabKey, "BTABS", true);
						bReturn = true;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bReturn;
		}

		/// <summary>
		/// Returns ITEMREL rows pairing a tab key (PARENT_KEY) with a document key (CHILD_KEY) for
		/// documents linked to any tab of the folder. A non-empty list narrows the result to those
		/// documents through GetFilterQueryFromKeyBatch. An empty folder key returns a DataSet with
		/// no tables.
		/// </summary>
		public DataSet GetLinkedFolderTabKey(string sFolderKey, List<string> lsDocumentKeys)
		{
			DataSet dsReturn = new DataSet();

			try
			{
				if (!String.IsNullOrEmpty(sFolderKey))
				{
					string sQuery = String.Format(
						"SELECT J.PARENT_KEY,J.CHILD_KEY FROM ITEMREL I, ITEMREL J" +
						" WHERE I.PARENT_KEY = {0} AND I.PARENT_TYPE = 'FOLDER' AND I.CHILD_TYPE = 'TABS'" +
						" AND I.ITEMREL_DELETED IS NULL" +
						" AND J.PARENT_KEY = I.CHILD_KEY AND J.PARENT_TYPE = 'TABS' AND J.CHILD_TYPE = 'DOCUMENT'" +
						" AND J.ITEMREL_DELETED IS NULL",
						Application.DataConn.SqlEncode(sFolderKey));
					if (lsDocumentKeys != null && lsDocumentKeys.Count > 0)
					{
						sQuery += " AND " + DornenoGlobal.GetFilterQueryFromKeyBatch(lsDocumentKeys, Application.DataConn.DbType, false,
							"CHILD_KEY", DornenoGlobal.FilterQueryOperator.Le, "J.");
						sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_C01_PARENT_TYPE_CHILD_KEY_CHILD_TYPE, "J");
					}
					else
						sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_I03_REL, "J");
					sQuery = Application.DataConn.AddIndexHint(sQuery, Index.IDX_ITEM_I03_REL, "I");
					Application.DataConn.SqlQuery(sQuery, dsReturn, "ITEMREL");
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return dsReturn;
		}
	}
}
