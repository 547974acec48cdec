// The pending items re-index (460's DecosBackgroundProcessPendingItemsReindex), which no file declares: written from the
// object model's action (ACTION, 304 OGaltaNiaAction.NewItem) and activity (ACTIVITY, 304 OGaltaNiaActivity), whose
// type and links these steps set again from the fields the object model keeps them from when an item is saved:
// - an action's type (ITEMTYPE_KEY2) is its table's key before its last "ACTION" (FOLDERACTION: FOLDER);
// - an activity's action (ACTIONACT link from the ACTION) is the action of its code (TEXT7) for its main item's type;
// - its handler (USERACT link from the USRINFO item) is the user of the full name in TEXT8;
// - its reference (TEXT9) is its main item's (IT_PARENT_KEY) reference;
// - its action book (BACTIVITY link from the CONTAINER) is the book of the handler (the user item's TEXT7) for its
//   status (MARK), made when missing;
//   a handler named in TEXT8 that is no user but a user role (USRROLE, its SUBJECT1) has the role's books. The
//   activities of each book are then counted again (DORNENO_LOCK).
// A link of such a kind that no longer fits is marked deleted (ITEMREL_DELETED); a missing one is made.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		private const string LIVE_ACTIVITIES = "SELECT ITEM_KEY, IT_PARENT_KEY, TEXT7, TEXT8, MARK FROM ITEM WHERE ITEMTYPE_KEY = 'ACTIVITY' AND ITEM_DELETED IS NULL";

		/// <summary>Gives each action the type of the table it is in (ITEMTYPE_KEY2).</summary>
		public void RecalcActionTypes()
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, IT_PARENT_KEY, ITEMTYPE_KEY2 FROM ITEM WHERE ITEMTYPE_KEY = 'ACTION' AND ITEM_DELETED IS NULL").Rows)
			{
				string sTable = dr["IT_PARENT_KEY"].ConvertNullAndTrim();
				int i = sTable.LastIndexOf("ACTION", StringComparison.Ordinal);
				if (i > 0 && sTable.Substring(0, i) != dr["ITEMTYPE_KEY2"].ConvertNullAndTrim())
					m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET ITEMTYPE_KEY2 = {0} WHERE ITEM_KEY = {1}", sTable.Substring(0, i), dr["ITEM_KEY"].ConvertNullAndTrim()));
			}
		}

		/// <summary>Links each activity to the action of its code.</summary>
		public void RecalcActivityActions()
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", LIVE_ACTIVITIES).Rows)
			{
				string[] asAction = m_App.Item.GetActionInfo(dr["TEXT7"].ConvertNullAndTrim(), m_App.Item.GetItemType(dr["IT_PARENT_KEY"].ConvertNullAndTrim())).Split('|');
				SetActivityParentLink(dr["ITEM_KEY"].ConvertNullAndTrim(), asAction.Length > 5 ? asAction[0] : string.Empty, "ACTION", "ACTIONACT");
			}
		}

		/// <summary>Links each activity to the user who handles it.</summary>
		public void RecalcActivityHandlers()
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", LIVE_ACTIVITIES).Rows)
			{
				string sHandler = dr["TEXT8"].ConvertNullAndTrim();
				SetActivityParentLink(dr["ITEM_KEY"].ConvertNullAndTrim(), sHandler.Length > 0 ? m_App.User.ItemKeyFromFullName(sHandler) : string.Empty, "USRINFO", "USERACT");
			}
		}

		/// <summary>Gives each activity the reference of its main item.</summary>
		public void RecalcItemReferences()
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, IT_PARENT_KEY, TEXT9 FROM ITEM WHERE ITEMTYPE_KEY = 'ACTIVITY' AND ITEM_DELETED IS NULL").Rows)
			{
				GaltaNia.IGaltaNia diMain = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(dr["IT_PARENT_KEY"].ConvertNullAndTrim(), m_App);
				if (diMain == null || !diMain.Exists)
					continue;
				string sReference = diMain.GetActItemReference();
				if (sReference != dr["TEXT9"].ConvertNullAndTrim())
					m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET TEXT9 = {0} WHERE ITEM_KEY = {1}", sReference, dr["ITEM_KEY"].ConvertNullAndTrim()));
			}
		}

		/// <summary>Puts each activity in the action book of its handler (a user or a user role) for its status and
		/// counts the activities of the books again.</summary>
		public void RecalAndReindexPendingItemActivityForUserAndUserRoles()
		{
			var books = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow dr in m_App.ParamQuery("ITEM", LIVE_ACTIVITIES).Rows)
			{
				string sHandler = dr["TEXT8"].ConvertNullAndTrim(), sBook = string.Empty;
				if (sHandler.Length > 0)
				{
					string sUserKey = m_App.User.ItemKeyFromFullName(sHandler);
					bool bUserRole = sUserKey.Length == 0 && m_App.UserRole.GetUserRoleKeyFromName(sHandler).Length > 0;
					string sName = sUserKey.Length > 0 ? m_App.Item.QueryField("TEXT7", sUserKey).ToUpperInvariant() : bUserRole ? sHandler : string.Empty;
					sBook = GetActionBookKey(sName, TranslateStatus(dr["MARK"].ConvertNullAndTrim(), "NL"));
					if (sBook.Length > 0 && !m_App.Item.ItemExists(sBook))
					{
						string sState = sBook.Substring(3, sBook.IndexOf('_', 3) - 3);
						m_App.Item.InitActionBook("ROOT", sHandler, sName, bUserRole);
						m_App.Item.InitActionBook(sState, m_App.LoadString("AB_" + sState), sName, bUserRole);
					}
				}
				foreach (string sOld in SetActivityParentLink(dr["ITEM_KEY"].ConvertNullAndTrim(), sBook, "CONTAINER", "BACTIVITY"))
					books.Add(sOld);
				if (sBook.Length > 0)
					books.Add(sBook);
			}
			foreach (string sBook in books)
				m_App.Lock.ResetLockData(sBook, "ACTIVITY");
		}

		/// <summary>Makes the parent (of the type, by the relation) the activity's only live one of that relation: others are
		/// marked deleted, a missing link made; no parent given takes them all away. The parents taken away.</summary>
		private List<string> SetActivityParentLink(string sItemKey, string sParentKey, string sParentType, string sRelType)
		{
			var removed = new List<string>();
			bool bLinked = false;
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT ITEMREL_KEY, PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND RELTYPE_KEY = {1} AND ITEMREL_DELETED IS NULL",
				sItemKey, sRelType).Rows)
			{
				string sParent = dr["PARENT_KEY"].ConvertNullAndTrim();
				if (!bLinked && sParentKey.Length > 0 && string.Compare(sParent, sParentKey, true) == 0)
				{
					bLinked = true;
					continue;
				}
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMREL SET ITEMREL_DELETED = {0} WHERE ITEMREL_KEY = {1}", DornenoGlobal.TimestampString(), dr["ITEMREL_KEY"].ConvertNullAndTrim()));
				removed.Add(sParent);
			}
			if (!bLinked && sParentKey.Length > 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL)" +
					" VALUES ({0}, {1}, {2}, {3}, 'ACTIVITY', {4}, 0, 'N')", DornenoGlobal.DornenoGetUID(), sParentKey, sParentType, sItemKey, sRelType));
			return removed;
		}
	}
}
