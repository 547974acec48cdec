// Workflow helpers the TorraDex site's pending items, decision-making and notification controls (012) ask and no file
// declared, written from their callers. Guesses (no file gives them): the step where a case's result is chosen is the
// workflow's last decision step with an outcome table (as the case type sync (414) lays it after the last status step);
// a case is rejected back to the user role of its workflow's first role step; the choices of an approval step are
// APPROVED and REJECTED (a file-processing step adds APPROVEDWITHREMARKS); a notification's text is the string
// NOTIFICATION_<kind> with %USERROLE%, %USERNAME%, %HANDLER%, %REFERENCE% (the main item's) and %ACTION% (the step's,
// TEXT7) filled in.
using System;
using System.Data;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The key of the workflow's step where the case's result is chosen: its last live decision step
		/// (WORKFLOWLINK, LinkType.Decision or ManualDecision) with an outcome table (WFOUTCOMETABLE); "" when none.</summary>
		public string FindChooseResultLink(string sWorkflowKey)
		{
			if (string.IsNullOrEmpty(sWorkflowKey))
				return string.Empty;
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT I.ITEM_KEY FROM ITEM I JOIN ITEMREL R ON R.PARENT_KEY = I.ITEM_KEY AND R.RELTYPE_KEY = 'WFOUTCOMETABLE' AND R.ITEMREL_DELETED IS NULL" +
				" WHERE I.IT_PARENT_KEY = {0} AND I.ITEMTYPE_KEY = 'WORKFLOWLINK' AND I.NUM1 IN ({1}, {2}) AND I.ITEM_DELETED IS NULL ORDER BY I.IT_SEQUENCE DESC", sWorkflowKey,
				(int)LinkType.Decision, (int)LinkType.ManualDecision);
			return dt.Rows.Count == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0][0]);
		}

		/// <summary>The choices of an approval step of that kind (value: what the step's outcome, TEXT5, takes; text: the
		/// string DM_APPROVAL_&lt;value&gt;).</summary>
		public ListItemCollection GetApprovalListItemCollection(DecisionMakingLinkType eType)
		{
			var lic = new ListItemCollection();
			string[] asValues = eType == DecisionMakingLinkType.ProcessFile ? new[] { "APPROVED", "APPROVEDWITHREMARKS", "REJECTED" } : new[] { "APPROVED", "REJECTED" };
			foreach (string sValue in asValues)
				lic.Add(new ListItem(m_App.LoadString("DM_APPROVAL_" + sValue), sValue));
			return lic;
		}

		/// <summary>The notification's text (HTML) for its kind, with whom and what it is about filled in.</summary>
		public string GetNotificationText(Enum eType, string sUserRole, string sUserName, string sWfItemKey, string sMainItemKey, string sRelItemKey, string sHandler)
		{
			string sText = m_App.LoadString("NOTIFICATION_" + (eType == null ? string.Empty : eType.ToString().ToUpperInvariant()));
			string sReference = string.Empty;
			if (!string.IsNullOrEmpty(sMainItemKey))
			{
				IGaltaNia diMain = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_App);
				if (diMain != null)
					sReference = diMain.GetActItemReference();
			}
			string sAction = string.IsNullOrEmpty(sWfItemKey) ? string.Empty : m_App.Item.QueryField("TEXT7", sWfItemKey);
			return sText.Replace("%USERROLE%", DornenoGlobal.HtmlEncode(sUserRole ?? string.Empty))
				.Replace("%USERNAME%", DornenoGlobal.HtmlEncode(sUserName ?? string.Empty))
				.Replace("%HANDLER%", DornenoGlobal.HtmlEncode(sHandler ?? string.Empty))
				.Replace("%REFERENCE%", DornenoGlobal.HtmlEncode(sReference ?? string.Empty))
				.Replace("%ACTION%", DornenoGlobal.HtmlEncode(sAction ?? string.Empty));
		}

		/// <summary>The user role (its name) a case goes back to when the step rejects it: that of the first step of the
		/// step's workflow that was for a role, when it is another role than the step's; "" when there is none.</summary>
		public static string GetRejectionToUserRole(IGaltaNiaWFLinkInstance diLink)
		{
			if (diLink == null || diLink.WorkflowInstance == null || !(diLink.MainItem is IGaltaNiaFolder))
				return string.Empty;
			App app = diLink.Application;
			foreach (DataRow dr in app.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED",
				diLink.WorkflowInstanceKey).Rows)
			{
				var diFirst = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr[0]), app, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
				string sRole = diFirst == null ? string.Empty : diFirst.UserRoleName;
				if (sRole.Length == 0)
					continue;
				return string.Compare(sRole, diLink.UserRoleName, true) == 0 ? string.Empty : sRole;
			}
			return string.Empty;
		}

		/// <summary>The key of the main item (URL) of the step in a list row.</summary>
		public static string GetWorkflowMainItemKeyFromDataRow(App app, DataRow dr)
		{
			if (dr == null)
				return string.Empty;
			if (dr.Table.Columns.Contains("URL"))
				return DornenoGlobal.ConvertNullAndTrim(dr["URL"]);
			return dr.Table.Columns.Contains("ITEM_KEY") ? app.Item.QueryField("URL", DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])) : string.Empty;
		}

		/// <summary>Fills the list's fields that are empty in the step's row with the values of its main item (URL), so
		/// that a pending-item list shows the case's data; bTextOnly keeps to text fields (SUBJECT*, TEXT*).</summary>
		public static void FillEmptyWorkflowLinkInstanceTextFieldsFromMainItem(App app, DataRow dr, DornenoProfile dpListFields, bool bTextOnly)
		{
			string sMainKey = GetWorkflowMainItemKeyFromDataRow(app, dr);
			if (sMainKey.Length == 0 || dpListFields == null)
				return;
			DataTable dtMain = app.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", sMainKey);
			if (dtMain.Rows.Count == 0)
				return;
			DataRow drMain = dtMain.Rows[0];
			for (int i = 0; i < dpListFields.Count; i++)
			{
				string sField = dpListFields[i].Field;
				if (string.IsNullOrEmpty(sField) || !dr.Table.Columns.Contains(sField) || !drMain.Table.Columns.Contains(sField))
					continue;
				if (bTextOnly && !sField.StartsWith("SUBJECT", StringComparison.OrdinalIgnoreCase) && !sField.StartsWith("TEXT", StringComparison.OrdinalIgnoreCase))
					continue;
				if (DornenoGlobal.ConvertNullAndTrim(dr[sField]).Length == 0 && !dr.Table.Columns[sField].ReadOnly)
					dr[sField] = drMain[sField];
			}
		}
	}
}
