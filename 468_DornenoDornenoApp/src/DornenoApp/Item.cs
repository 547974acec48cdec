// The application's item helper, which the first commit uses and declares nowhere: written from the
// members its callers use. An item's memo is its ITEM.MEMO, as the object model reads it.
using System;
using System.Data;
using System.Linq;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		public delegate void ProgressChanged(int iProgress, string sStatus);

		/// <summary>The nodes of an item's XML memo, each holding one kind of memo data.</summary>
		public enum MemoNode
		{
			BuildUp,
			Decision,
			DisplayData,
			Html,
			ItemInfo,
			ItemMemo,
			ItemNotes,
			Memo,
			MemoOutlookFormattedNode,
			NodeMailMergeMemo,
			NodeWfInstLinkMemo,
			NodeWfInstLinkScript,
			NodeXmlData,
			OCRTEXT,
			Path,
			PlainText,
			StringList,
			UserInfo,
			gseMemoExtra,
			mnSigning
		}

		/// <summary>The ITEM columns every item has.</summary>
		public const string ITEMFIELDS = "ITEM_KEY,ITEMTYPE_KEY,IT_PARENT_KEY,ITEM_CREATED,ITEM_DELETED,ARCHIVED,ITEM_TIMESTAMP";

		private readonly App m_App;
		private int m_iProgress;

		public Item(App app)
		{
			m_App = app;
		}

		/// <summary>The status text of the running task (for instance a database upgrade).</summary>
		public string Status { get; set; }

		public event ProgressChanged OnProgressChanged;

		public void SetProgress(int iProgress)
		{
			m_iProgress = iProgress;
			OnProgressChanged?.Invoke(m_iProgress, Status);
		}

		/// <summary>The ITEM table's columns as a list joined by ", " (what an item's row is read with; 304 prefixes each after ", "); the key columns when the table can't be read.</summary>
		public string ItemFields
		{
			get
			{
				try
				{
					return String.Join(", ", ItemDataTable.Columns.Cast<System.Data.DataColumn>().Select(dc => dc.ColumnName));
				}
				catch (Exception)
				{
					return ITEMFIELDS;
				}
			}
		}

		/// <summary>As IsItemField; bNoCache reads the ITEM table's columns again first.</summary>
		public bool IsItemField(string sField, bool bNoCache)
		{
			if (bNoCache)
				ResetItemFieldsCache();
			return IsItemField(sField);
		}

		public bool IsItemField(string sField)
		{
			return !String.IsNullOrEmpty(sField) && ItemFields.Split(',').Any(s => String.Compare(s.Trim(), sField.Trim(), true) == 0);
		}

		/// <summary>The condition, appended to a WHERE clause, for items of the type that exist (not deleted), on the alias given ("" for none).</summary>
		public string ItemCreatedCondition(string sItemType, string sTableAlias = "")
		{
			return " AND " + Prefix(sTableAlias) + "ITEM_DELETED IS NULL";
		}

		/// <summary>The condition, appended to a WHERE clause, for items of the type that are not archived (ARCHIVED, the
		/// flag the object model sets).</summary>
		public string ItemArchivedCond(string sItemType, string sTableAlias = "", string sItemKey = null)
		{
			return " AND (" + Prefix(sTableAlias) + "ARCHIVED IS NULL OR " + Prefix(sTableAlias) + "ARCHIVED = 0)";
		}

		private static string Prefix(string sTableAlias)
		{
			return String.IsNullOrEmpty(sTableAlias) ? String.Empty : sTableAlias + ".";
		}

		/// <summary>True when the file item's original is a scan (its BOL1), as the blob's IsScan reads it.</summary>
		public bool IsScanItemKey(string sItemKey)
		{
			return Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(m_App.DataConn.SqlFirstString(Command("SELECT BOL1 FROM ITEM WHERE ITEM_KEY = {0}", sItemKey)));
		}

		public string GetItemMemo(string sItemKey)
		{
			IDbCommand cmd = Command("SELECT MEMO FROM ITEM WHERE ITEM_KEY = {0}", sItemKey);
			return m_App.DataConn.SqlFirstString(cmd) ?? String.Empty;
		}

		public bool SetItemMemo(string sItemKey, string sMemo)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEM SET MEMO = {1} WHERE ITEM_KEY = {0}", sItemKey, sMemo)) > 0;
		}

		private IDbCommand Command(string sSql, params object[] aoValues)
		{
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			string[] asNames = new string[aoValues.Length];
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? DBNull.Value;
				cmd.Parameters.Add(par);
				asNames[i] = par.ParameterName;
			}
			cmd.CommandText = String.Format(sSql, asNames);
			return cmd;
		}
	}
}
