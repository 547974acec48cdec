// Workflow members the REST API (173) calls and the engine declared nowhere, written from those callers.
using System;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>Starts the workflow for the item (a new instance, linked to the item); an error message, or empty when done.</summary>
		public string LinkWorkflow(IGaltaNia diItem, string sWorkflowKey)
		{
			var diWorkflow = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWorkflowKey, m_App) as IGaltaNiaWorkFlow;
			if (diItem == null || diWorkflow == null || !diWorkflow.Exists)
				return "Workflow not found";
			int iBefore = CountInstances(diItem.ItemKey);
			diWorkflow.AddInstanceToItem(diItem);
			return CountInstances(diItem.ItemKey) > iBefore ? string.Empty : "The workflow could not be linked to the item";
		}

		/// <summary>Removes the link between the item and one of its workflow instances; false when they were not linked.</summary>
		public bool UnlinkWorkflow(IGaltaNiaWFInstance wfInstance, string sInstanceKey, string sItemKey)
		{
			if (string.IsNullOrEmpty(sInstanceKey) || string.IsNullOrEmpty(sItemKey))
				return false;
			return m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMREL SET ITEMREL_DELETED = {0} WHERE PARENT_KEY = {1} AND CHILD_KEY = {2} AND ITEMREL_DELETED IS NULL",
				DateTime.Now.TimestampString(), sItemKey, sInstanceKey)) > 0;
		}

		private int CountInstances(string sItemKey)
		{
			return m_App.ParamQuery("ITEMREL", "SELECT ITEMREL_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'WORKFLOWINSTANCE' AND ITEMREL_DELETED IS NULL", sItemKey ?? string.Empty).Rows.Count;
		}
	}
}
