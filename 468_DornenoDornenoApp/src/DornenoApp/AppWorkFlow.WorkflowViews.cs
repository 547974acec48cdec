// Workflow members the TorraDex site's workflow views and edit forms (012, 458) call and no file declared, written from
// their callers on the workflow's items: WORKFLOW books <type>WORKFLOWS, instances linked to their item by "<type>WF",
// steps (WORKFLOWLINKINSTANCE, URL the main item) made from a design step (WORKFLOWLINK, relation WFLINK).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>Steps of these kinds are handled by someone (their begin, due and handled dates count): actions and
		/// the decisions a person takes.</summary>
		public static bool LinkTypeCanHaveActionHandler(LinkType eType)
		{
			return eType == LinkType.Action || eType == LinkType.Decision || eType == LinkType.ChecklistDecision || eType == LinkType.ManualDecision;
		}

		/// <summary>Whether a workflow is set up for items of the type: a current (not archived) WORKFLOW in the type's
		/// workflow book (&lt;type&gt;WORKFLOWS).</summary>
		public bool HasWorkflowsForType(string sItemType)
		{
			if (string.IsNullOrEmpty(sItemType))
				return false;
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'WORKFLOW' AND IT_PARENT_KEY = {0} AND (ARCHIVED IS NULL OR ARCHIVED = 0)" +
				" AND ITEM_DELETED IS NULL", sItemType.ToUpperInvariant() + "WORKFLOWS").Rows.Count > 0;
		}

		/// <summary>The number of workflow instances linked to the item ("&lt;type&gt;WF").</summary>
		public int CountWorkflowLinks(string sItemKey, string sItemType)
		{
			if (string.IsNullOrEmpty(sItemKey))
				return 0;
			return m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'WORKFLOWINSTANCE' AND RELTYPE_KEY = {1}" +
				" AND ITEMREL_DELETED IS NULL", sItemKey, (sItemType ?? string.Empty) + "WF").Rows.Count;
		}

		/// <summary>The item is no step made from a step of a workflow design (no WFLINK relation): a step added by hand,
		/// or no step at all.</summary>
		public bool IsManualWorkflowLinkInstance(string sItemKey)
		{
			if (string.IsNullOrEmpty(sItemKey))
				return true;
			return m_App.ParamQuery("ITEMREL", "SELECT ITEMREL_KEY FROM ITEMREL WHERE RELTYPE_KEY = 'WFLINK' AND (PARENT_KEY = {0} OR CHILD_KEY = {0})" +
				" AND ITEMREL_DELETED IS NULL", sItemKey).Rows.Count == 0;
		}

		/// <summary>The workflow instance is no longer linked to the item it ran for (its link was removed, as
		/// UnlinkWorkflowsFromMainItem does), so its later steps cannot be looked up.</summary>
		public bool IsUnlinkedWorkflowInstance(string sInstanceKey)
		{
			if (string.IsNullOrEmpty(sInstanceKey))
				return false;
			string sMainItemKey = GetItemFromWorkFlowInstance(sInstanceKey);
			if (sMainItemKey.Length == 0)
				return true;
			return m_App.ParamQuery("ITEMREL", "SELECT ITEMREL_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_KEY = {1} AND ITEMREL_DELETED IS NULL",
				sMainItemKey, sInstanceKey).Rows.Count == 0;
		}

		/// <summary>The workflow the instance was started from is archived or gone (a newer version took its place).</summary>
		public bool WorkflowInstanceIsArchived(IGaltaNia diInstance)
		{
			if (diInstance == null || string.IsNullOrEmpty(diInstance.ItemKey))
				return false;
			string sWorkflowKey = GetWorkflowOriginal(diInstance.ItemKey, true);
			if (sWorkflowKey.Length == 0)
				return false;
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEMTYPE_KEY, ARCHIVED, ITEM_DELETED FROM ITEM WHERE ITEM_KEY = {0}", sWorkflowKey);
			if (dt.Rows.Count == 0 || string.Compare(dt.Rows[0]["ITEMTYPE_KEY"].ConvertNullAndTrim(), "WORKFLOW", true) != 0)
				return false;
			return dt.Rows[0]["ARCHIVED"].ConvertNullToBool() || dt.Rows[0]["ITEM_DELETED"].ConvertNullAndTrim().Length > 0;
		}

		/// <summary>The action code (ACTION item) of the step: its design step's action (WORKFLOWLINKACTION), else the
		/// action named as the step's action (TEXT7) for its main item's type; empty for another item.</summary>
		public string GetActionCodeForLink(string sLinkInstanceKey)
		{
			if (string.IsNullOrEmpty(sLinkInstanceKey) || string.Compare(m_App.Item.GetItemType(sLinkInstanceKey), "WORKFLOWLINKINSTANCE", true) != 0)
				return string.Empty;
			var diLink = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sLinkInstanceKey, m_App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
			if (diLink == null || !diLink.Exists)
				return string.Empty;
			string sActionKey = diLink.WorkflowLink == null ? string.Empty : diLink.WorkflowLink.ActionCodeKey;
			if (sActionKey.Length == 0)
			{
				string sActionName = diLink.ItemDataRow["TEXT7"].ConvertNullAndTrim();
				if (sActionName.Length > 0)
					sActionKey = GetActionCodeKeyFromName(sActionName);
			}
			return sActionKey ?? string.Empty;
		}

		/// <summary>The templates that offer the action code (ITEMTEMPLATEACTION: template to ACTION), keys separated by "|".</summary>
		public string GetTemplateKeysFromActionCode(string sActionKey)
		{
			if (string.IsNullOrEmpty(sActionKey))
				return string.Empty;
			var lst = new List<string>();
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT R.PARENT_KEY FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.PARENT_KEY WHERE R.RELTYPE_KEY = 'ITEMTEMPLATEACTION'" +
				" AND R.CHILD_KEY = {0} AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL ORDER BY R.SEQUENCE", sActionKey).Rows)
				lst.Add(dr[0].ConvertNullAndTrim());
			return string.Join("|", lst);
		}

		/// <summary>The values of a decision's outcome table (its TABLEVALUES), null without one. The second argument is
		/// taken as the callers pass it; no file says what it selects.</summary>
		public DataTable GetResultTable(string sTableKey, bool bFlag)
		{
			if (string.IsNullOrEmpty(sTableKey))
				return null;
			var diTable = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTableKey, m_App, "TABLE") as IGaltaNiaTable;
			DataSet ds = diTable == null ? null : diTable.GetTableValuesWithKey(sTableKey);
			return ds == null || !ds.Tables.Contains("TABLEVALUES") ? null : ds.Tables["TABLEVALUES"];
		}

		/// <summary>Whether the user may take the action (HANDLE, ASSIGN, BACKTOUSERROLE, FORWARD, SKIP) on the step: it is
		/// open and the user may edit it; on a partner's case type workflow only its handlers may.</summary>
		public bool ValidatePrivilegeForActions(IGaltaNiaWFLinkInstance diLink, string sAction)
		{
			if (diLink == null || !diLink.Exists || diLink.IsCompleted || !diLink.Rights.MayEdit)
				return false;
			if (diLink.WorkflowLink != null && diLink.WorkflowLink.Workflow != null && diLink.WorkflowLink.Workflow.IsPartnerCasetypeWorkflow)
				return diLink.CanHandleActivity(m_App.User, true);
			return true;
		}
	
		/// <summary>The item's open steps by handler (TEXT3): for each, "instance key|action (TEXT7)|due date (DATE3)", in
		/// the order the steps were made.</summary>
		public SortedList<string, System.Collections.ArrayList> GetActiveHandlersDetail(string sMainItemKey)
		{
			var lst = new SortedList<string, System.Collections.ArrayList>(StringComparer.OrdinalIgnoreCase);
			if (string.IsNullOrEmpty(sMainItemKey))
				return lst;
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT I.TEXT3, I.TEXT7, I.DATE3, R.PARENT_KEY FROM ITEM I JOIN ITEMREL R ON R.CHILD_KEY = I.ITEM_KEY" +
				" AND R.RELTYPE_KEY = 'WFINSTANCELINK' AND R.ITEMREL_DELETED IS NULL WHERE I.URL = {0} AND I.ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND I.ITEM_DELETED IS NULL" +
				" AND (I.PROCESSED IS NULL OR I.PROCESSED NOT IN ('Y', 'J', 'y', 'j', '1')) ORDER BY I.ITEM_CREATED", sMainItemKey).Rows)
			{
				string sHandler = dr["TEXT3"].ConvertNullAndTrim();
				if (!lst.ContainsKey(sHandler))
					lst.Add(sHandler, new System.Collections.ArrayList());
				DateTime dtDue = DornenoGlobal.ConvertNullToDate(dr["DATE3"]);
				lst[sHandler].Add(dr["PARENT_KEY"].ConvertNullAndTrim() + "|" + dr["TEXT7"].ConvertNullAndTrim() + "|" +
					(dtDue == DateTime.MinValue ? string.Empty : dtDue.ToShortDateString()));
			}
			return lst;
		}
	}
}
