using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.GaltaNia
{
	public static partial class WorkFlow
	{
		/// <summary>The step instance belongs to a workflow instance (WFINSTANCELINK) that is no longer linked to the item it
		/// ran for (AppWorkFlow.IsUnlinkedWorkflowInstance); a step of no workflow instance is not.</summary>
		public static bool IsLinkInstanceForUnlinkedWorkflow(App app, string sLinkInstanceKey)
		{
			foreach (DataRow dr in app.ParamQuery("ITEMREL", "SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND RELTYPE_KEY = 'WFINSTANCELINK'" +
				" AND ITEMREL_DELETED IS NULL", sLinkInstanceKey ?? String.Empty).Rows)
				return app.WorkFlow.IsUnlinkedWorkflowInstance(DornenoGlobal.ConvertNullAndTrim(dr["PARENT_KEY"]));
			return false;
		}
	}
}
