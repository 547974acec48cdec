// Items made and activities noted for the object model (304) and the XML import (429), declared nowhere in the
// first commit: a new item of a type under a parent, an action code's record (the ACTION item whose SUBJECT1 is the
// description: key, description, NUM1, NUM2, NUM3, TEXT2, ITEMPROFILE_KEY, as OGaltaNiaAction reads them), the lines
// an activity's readable memo keeps of its handler and action code changes, and the sub-books of a hierarchical book.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The key of the live file item (BLOB) kept in that file (its name in SUBJECT2, its whole path compared in
		/// capitals); "" when there is none.</summary>
		public string GetItemKeyFromFile(string sFile)
		{
			sFile = sFile ?? string.Empty;
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL AND UPPER(SUBJECT2) = {0}",
				System.IO.Path.GetFileName(sFile).ToUpperInvariant());
			foreach (DataRow dr in dt.Rows)
			{
				var blob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr[0].ConvertNullAndTrim(), m_App, "BLOB") as IGaltaNiaBlob;
				if (blob != null && string.Compare(blob.FileName, sFile, StringComparison.OrdinalIgnoreCase) == 0)
					return blob.ItemKey;
			}
			return string.Empty;
		}

		/// <summary>A new item of the type under the parent (not committed yet); null when the object model holds no such type.</summary>
		public IGaltaNia CreateItem(string sParentKey, string sItemType)
		{
			return CreateItem(sParentKey, sItemType, null);
		}

		/// <summary>As above, with the key given (a new key when empty).</summary>
		public IGaltaNia CreateItem(string sParentKey, string sItemType, string sItemKey)
		{
			IGaltaNia item = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
			if (item == null)
				return null;
			item.Application = m_App;
			if (string.IsNullOrEmpty(sItemKey))
				item.NewItem(sParentKey, sItemType);
			else
				item.NewItem(sParentKey, sItemType, sItemKey);
			return item;
		}

		/// <summary>The record of the action code of that description: "key|description|NUM1|NUM2|NUM3|TEXT2|profile";
		/// "" when there is none. An action of the main item type (its ITEMTYPE_KEY2) comes before a general one.</summary>
		public string GetActionInfo(string sActionDescription, string sMainItemType)
		{
			if (string.IsNullOrEmpty(sActionDescription))
				return string.Empty;
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT ITEM_KEY, SUBJECT1, NUM1, NUM2, NUM3, TEXT2, ITEMPROFILE_KEY, ITEMTYPE_KEY2 FROM ITEM WHERE ITEMTYPE_KEY = 'ACTION'" +
				" AND ITEM_DELETED IS NULL AND SUBJECT1 = {0}", sActionDescription.Trim()), ds, "ACTION");
			DataRow drFound = null;
			foreach (DataRow dr in ds.Tables["ACTION"].Rows)
			{
				string sType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]);
				if (drFound == null || string.Compare(sType, sMainItemType, true) == 0)
					drFound = dr;
			}
			if (drFound == null)
				return string.Empty;
			return string.Join("|", new[] { "ITEM_KEY", "SUBJECT1", "NUM1", "NUM2", "NUM3", "TEXT2", "ITEMPROFILE_KEY" }.Select(s => DornenoGlobal.ConvertNullAndTrim(drFound[s])));
		}

		/// <summary>Notes in the activity's memo that its handler changed.</summary>
		public void WriteHandlerUpdateToMemo(string sOldHandler, string sNewHandler, IGaltaNia diActivity)
		{
			if (string.Compare(sOldHandler ?? string.Empty, sNewHandler ?? string.Empty, true) != 0)
				AppendMemoLine(diActivity, (sOldHandler ?? string.Empty) + " -> " + (sNewHandler ?? string.Empty));
		}

		/// <summary>Notes in the activity's memo that its action code changed.</summary>
		public void UpdateActionCodeInMemo(string sOldAction, string sNewAction, IGaltaNia diActivity)
		{
			if (string.Compare(sOldAction ?? string.Empty, sNewAction ?? string.Empty) != 0)
				AppendMemoLine(diActivity, (sOldAction ?? string.Empty) + " -> " + (sNewAction ?? string.Empty));
		}

		/// <summary>Notes in the activity's memo who handled it (the user of that user item key) and its status.</summary>
		public void UpdateHandledByInMemo(string sUserItemKey, string sStatus, IGaltaNia diActivity)
		{
			string sName = GetFullNameFromUserName(m_App.User.UserNameFromItemKey(sUserItemKey));
			AppendMemoLine(diActivity, (sStatus ?? string.Empty) + ": " + sName);
		}

		/// <summary>Adds a line (date, user, text) to the readable memo of the item: the info of an XML memo, else the memo.</summary>
		private void AppendMemoLine(IGaltaNia item, string sText)
		{
			if (item == null)
				return;
			string sLine = DateTime.Now.ToString("dd-MM-yyyy HH:mm") + " " + m_App.User.UserName + ": " + sText;
			string sMemo = item.Memo ?? string.Empty;
			XmlDocument xd = LoadXmlMemo(sMemo);
			if (xd == null)
			{
				item.Memo = sMemo.Length == 0 ? sLine : sMemo + Environment.NewLine + sLine;
				return;
			}
			XmlNode xn = xd.DocumentElement.SelectSingleNode("info") ?? xd.DocumentElement.AppendChild(xd.CreateElement("info"));
			string sInfo = DornenoGlobal.XmlDecode(xn.InnerText);
			xn.InnerText = DornenoGlobal.XmlEncode(sInfo.Length == 0 ? sLine : sInfo + Environment.NewLine + sLine);
			item.Memo = xd.OuterXml;
		}

		/// <summary>The sub-books (CONTAINER items, at any depth) of a hierarchical book, as a list of SQL strings
		/// ("'A','B'", which 304 splits on its commas) for an IN clause; sCondition (on their ITEM columns) limits them, and a needed right other than
		/// "N" keeps those the user has it on. The book asking and the exclusive item do not change the list.</summary>
		public string GetPossibleHierachicalBookKeys(string sParentKey, string sCondition, string sItemKey, string sNeededRights)
		{
			return GetPossibleHierachicalBookKeys(sParentKey, sCondition, sItemKey, sNeededRights, string.Empty);
		}

		public string GetPossibleHierachicalBookKeys(string sParentKey, string sCondition, string sItemKey, string sNeededRights, string sSelectedExclusiveItemKey)
		{
			List<string> lstKeys = new List<string>();
			Queue<string> queue = new Queue<string>();
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { sParentKey ?? string.Empty };
			queue.Enqueue(sParentKey ?? string.Empty);
			bool bCheckRights = !string.IsNullOrEmpty(sNeededRights) && string.Compare(sNeededRights, "N", true) != 0;
			while (queue.Count > 0)
			{
				DataSet ds = new DataSet();
				IDbCommand cmd = Command("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL", queue.Dequeue());
				m_App.DataConn.SqlQuery(cmd, ds, "ITEM");
				foreach (DataRow dr in ds.Tables["ITEM"].Rows)
				{
					string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
					if (!seen.Add(sKey))
						continue;
					queue.Enqueue(sKey);
					if (!string.IsNullOrWhiteSpace(sCondition) && m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0} AND (" + sCondition + ")", sKey)) == 0)
						continue;
					if (bCheckRights && !HasRights(sKey, sNeededRights))
						continue;
					lstKeys.Add(m_App.DataConn.SqlEncode(sKey));
				}
			}
			return string.Join(",", lstKeys.ToArray());
		}

		private bool HasRights(string sBookKey, string sNeededRights)
		{
			DornenoRights rights = new DornenoRights(m_App, sBookKey, "CONTAINER", m_App.User, null);
			switch ((sNeededRights ?? "R").ToUpperInvariant())
			{
				case "C": return rights.MayEdit;
				case "A": return rights.MayAdd;
				case "D": return rights.MayDelete;
				default: return rights.MayView;
			}
		}
	}
}
