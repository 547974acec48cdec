// The workflow definition the TorraDex site's workflow views (012's WfLinkNodeManager) load through the plug-in loader
// (DornenoObjectManager): declared in no file, written from its caller. DornenoWorkflowDesigner reads it from the
// workflow's items as the designer (476) stores them: the steps (WORKFLOWLINK items under the workflow), what each links
// to (its action code WORKFLOWLINKACTION, distribution algorithm WFLINKDISTALGO, handling role WFLINKHANDLINGROLE,
// handler WFLINKHANDLINGUSR) and its DECISION items with the steps they lead to (DECISIONTARGET).
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial interface IDornenoWorkflowDesigner
	{
		App Application { get; set; }
		/// <summary>The workflow's key.</summary>
		string ItemKey { get; set; }
		/// <summary>The workflow's definition: tables GENERALINFO (the workflow's ITEM row), WORKFLOWLINKS (the steps' ITEM rows), ROLEACTIONALGO (PARENT_KEY the
		/// step, CHILD_TYPE ACTION / DISTRIBUTIONALGORITHM / USRROLE, ITEM_KEY, SUBJECT1), HANDLERS (PARENT_KEY, HANDLER, HANDLER_KEY) and
		/// DECISION (PARENT_KEY, CHILD_KEY, CHILD_TYPE DECISION or WORKFLOWLINK, MEMO: a decision's outcome XML).</summary>
		DataSet Load();
	}

	public partial class DornenoWorkflowDesigner : IDornenoWorkflowDesigner
	{
		public App Application { get; set; }
		public string ItemKey { get; set; }

		public DataSet Load()
		{
			var ds = new DataSet("WORKFLOW");
			string sKey = ItemKey ?? string.Empty;
			ds.Tables.Add(GeneralInfoTable(sKey));
			ds.Tables.Add(Application.ParamQuery("WORKFLOWLINKS", "SELECT * FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINK' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE", sKey).Copy());
			ds.Tables.Add(Application.ParamQuery("ROLEACTIONALGO", "SELECT R.PARENT_KEY, CASE R.RELTYPE_KEY WHEN 'WORKFLOWLINKACTION' THEN 'ACTION' WHEN 'WFLINKDISTALGO' THEN 'DISTRIBUTIONALGORITHM' ELSE 'USRROLE' END AS CHILD_TYPE," +
				" R.CHILD_KEY AS ITEM_KEY, I.SUBJECT1 FROM ITEMREL R JOIN ITEM L ON L.ITEM_KEY = R.PARENT_KEY LEFT JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY" +
				" WHERE L.IT_PARENT_KEY = {0} AND L.ITEMTYPE_KEY = 'WORKFLOWLINK' AND L.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL" +
				" AND R.RELTYPE_KEY IN ('WORKFLOWLINKACTION', 'WFLINKDISTALGO', 'WFLINKHANDLINGROLE')", sKey).Copy());
			ds.Tables.Add(Application.ParamQuery("HANDLERS", "SELECT R.PARENT_KEY, COALESCE(I.SUBJECT1, R.CHILD_KEY) AS HANDLER, R.CHILD_KEY AS HANDLER_KEY FROM ITEMREL R JOIN ITEM L ON L.ITEM_KEY = R.PARENT_KEY" +
				" LEFT JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE L.IT_PARENT_KEY = {0} AND L.ITEMTYPE_KEY = 'WORKFLOWLINK' AND L.ITEM_DELETED IS NULL" +
				" AND R.ITEMREL_DELETED IS NULL AND R.RELTYPE_KEY = 'WFLINKHANDLINGUSR'", sKey).Copy());
			DataTable dtDecision = new DataTable("DECISION");
			foreach (string sColumn in new[] { "PARENT_KEY", "CHILD_KEY", "CHILD_TYPE", "MEMO" })
				dtDecision.Columns.Add(sColumn, typeof(string));
			foreach (DataRow dr in Application.ParamQuery("ITEM", "SELECT D.ITEM_KEY, D.IT_PARENT_KEY FROM ITEM D JOIN ITEM L ON L.ITEM_KEY = D.IT_PARENT_KEY WHERE L.IT_PARENT_KEY = {0}" +
				" AND L.ITEMTYPE_KEY = 'WORKFLOWLINK' AND L.ITEM_DELETED IS NULL AND D.ITEMTYPE_KEY = 'DECISION' AND D.ITEM_DELETED IS NULL ORDER BY D.IT_SEQUENCE", sKey).Rows)
			{
				string sDecisionKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				dtDecision.Rows.Add(DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]), sDecisionKey, "DECISION", Application.Item.GetItemMemo(sDecisionKey) ?? string.Empty);
				foreach (DataRow drTarget in Application.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = 'DECISIONTARGET' AND ITEMREL_DELETED IS NULL", sDecisionKey).Rows)
					dtDecision.Rows.Add(sDecisionKey, DornenoGlobal.ConvertNullAndTrim(drTarget[0]), "WORKFLOWLINK", string.Empty);
			}
			ds.Tables.Add(dtDecision);
			return ds;
		}
	}
}
