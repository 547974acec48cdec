// A user's (or user role's) action books, written from the user and user role items of the object model (304): the
// books AB_<STATE>_<user key of 18> (see App.WorkFlow.GetActionBookKey) under the user's root book AB_ROOT_<key>,
// which stands under AB_ROOT; the work books hold documents (WKDOCUMENT) and folders (WKFOLDER), the others workflow steps. TEXT7 holds the user
// (or role) the books are for.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>Makes the action book of that state for the user (bUserRole: for the user role) when it is missing,
		/// or gives it back its title and undeletes it; returns its key.</summary>
		public string InitActionBook(string sState, string sTitle, string sUserName, bool bUserRole)
		{
			string sKey18 = DornenoUser.ToUserKey18(sUserName);
			sState = (sState ?? string.Empty).Trim().ToUpperInvariant();
			if (sKey18.Length == 0 || sState.Length == 0)
				return string.Empty;
			string sKey = "AB_" + sState + "_" + sKey18;
			string sParent = sState == "ROOT" ? "AB_ROOT" : "AB_ROOT_" + sKey18;
			string sNow = DateTime.Now.TimestampString();
			if (ItemExistsOrDeleted(sKey))
			{
				m_App.DataConn.SqlExec(Command("UPDATE ITEM SET SUBJECT1 = {0}, ITEM_DELETED = NULL, ITEM_TIMESTAMP = {1} WHERE ITEM_KEY = {2}", sTitle ?? string.Empty, sNow, sKey));
				return sKey;
			}
			// The workflow states' books hold the steps (WORKFLOWLINKINSTANCE), linked by the relation of their state.
			string sHolds = sState == "WKDOCUMENT" ? "DOCUMENT" : sState == "WKFOLDER" ? "FOLDER" : "|ACTIVE|INACTIVE|HANDLED|FORWARDED|ASSIGN|".Contains("|" + sState + "|") ? "WORKFLOWLINKINSTANCE" : null;
			m_App.DataConn.SqlExec(Command("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_CREATED, ITEM_TIMESTAMP, SUBJECT1, TEXT7, TEXT8)" +
				" VALUES ({0}, 'CONTAINER', {1}, {2}, {3}, {3}, {4}, {5}, {6})", sKey, sHolds, sParent, sNow, sTitle ?? string.Empty, (sUserName ?? string.Empty).Trim().ToUpperInvariant(), bUserRole ? "USERROLE" : "USER"));
			m_App.DataConn.SqlExec(Command("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL) VALUES ({0}, {1}, 'CONTAINER', {2}, 'CONTAINER', 'CONTAINER', 0, 'Y')",
				Guid.NewGuid().ToString("N").ToUpperInvariant(), sParent, sKey));
			return sKey;
		}
	}
}
