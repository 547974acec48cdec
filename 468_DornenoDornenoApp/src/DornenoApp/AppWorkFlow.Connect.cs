// The workflow look-ups that the Connect task entity (492) calls: a main item's steps (WORKFLOWLINKINSTANCE items
// keeping the main item's key in URL, numbered by IT_SEQUENCE), its manual workflow (a WORKFLOWINSTANCE made under the
// item itself, see 304's AddManualWorkflow) and an action code (an ACTION item, its name in SUBJECT1).
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The main item's step with that sequence number (ITEM_KEY); the table is empty when there is none.</summary>
		public DataTable GetWorkflowLinkInstanceFromItem(string sMainItemKey, string sSequence)
		{
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE URL = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND IT_SEQUENCE = {1} AND ITEM_DELETED IS NULL",
				sMainItemKey ?? string.Empty, (long)DornenoGlobal.ConvertNullToDouble(sSequence));
		}

		/// <summary>All the main item's steps that are not deleted, open and processed (ITEM_KEY), oldest first.</summary>
		public DataTable GetAllVisibleWorkflowLinkInstancesFromItem(string sMainItemKey)
		{
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE URL = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED",
				sMainItemKey ?? string.Empty);
		}

		/// <summary>The item's manual workflow: a running instance made under the item; null when it has none.</summary>
		public IGaltaNiaWFInstance GetManualWorkflowInstanceFromItem(string sMainItemKey, string sMainItemType)
		{
			string sKey = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWINSTANCE' AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED DESC",
				sMainItemKey ?? string.Empty)).ConvertNullAndTrim();
			return sKey.Length == 0 ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App, "WORKFLOWINSTANCE") as IGaltaNiaWFInstance;
		}

		/// <summary>The action code of that name (an ACTION item); empty when there is none.</summary>
		public string GetActionCodeKeyFromName(string sActionName)
		{
			if (string.IsNullOrEmpty(sActionName))
				return string.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'ACTION' AND SUBJECT1 = {0} AND ITEM_DELETED IS NULL",
				sActionName)).ConvertNullAndTrim();
		}

		/// <summary>The action code of that name among a folder's or a document's action codes; empty when there is none.</summary>
		public string GetActionCodeKeyFromName(string sActionName, Dorneno.GaltaNia.Constants.ActionCodeOwnerType owner)
		{
			if (string.IsNullOrEmpty(sActionName))
				return string.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'ACTION' AND SUBJECT1 = {0} AND IT_PARENT_KEY = {1} AND ITEM_DELETED IS NULL",
				sActionName, owner == Dorneno.GaltaNia.Constants.ActionCodeOwnerType.OWNER_FOLDER ? "FOLDERACTION" : "DOCUMENTACTION")).ConvertNullAndTrim();
		}
	}
}
