// The MideTec site's (011) pending-item settings start an approval route from a decision-making step, which no file
// holds: written from its caller. An approval route is an APPROVALROUTE item whose roles 414's case type sync links to
// it as APPROVALROUTEDETAILS, in the route's order. No file says more of how a route becomes steps: each role gets an
// approval step of its own in the step's workflow instance, handled by the role (TEXT3, the role's name, as a step's
// handler role is read), and the step that started the route (the concept) is done.
namespace Dorneno.GaltaNias
{
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial interface IDecisionMakingWFLinkInstance
	{
		/// <summary>Starts the approval route (its item key) and hands in this step.</summary>
		void InitiateApprovalRouteAndHandleConcept(string sApprovalRouteItemKey);
	}

	public partial class DecisionMakingWFLinkInstance
	{
		public void InitiateApprovalRouteAndHandleConcept(string sApprovalRouteItemKey)
		{
			var diInstance = WorkflowInstance as OGaltaNiaWFInstance;
			IGaltaNia diRoute = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sApprovalRouteItemKey, Application);
			if (diInstance == null || diRoute == null || !diRoute.Exists)
				return;
			foreach (string sRoleKey in diRoute.GetRelItemKeys(GaltaNiaRelTypes.USRROLE, "APPROVALROUTEDETAILS", true) ?? new string[0])
			{
				IGaltaNia diRole = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sRoleKey, Application);
				IGaltaNia diStep = diInstance.AddManualActivity();
				if (diRole == null || diStep == null)
					continue;
				diStep.ItemDataRow["ITEMTYPE_KEY2"] = DecisionMakingLinkType.Approval.ToString().ToUpperInvariant();
				diStep.ItemDataRow["TEXT3"] = DornenoGlobal.ConvertNullAndTrim(diRole.ItemDataRow["SUBJECT1"]);
				diStep.Commit();
			}
			ItemDataRow["PROCESSED"] = "J";
			Commit();
		}
	}
}
