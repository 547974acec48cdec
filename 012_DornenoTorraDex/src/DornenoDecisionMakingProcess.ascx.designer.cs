namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingProcess
    {
        protected global::Dorneno.TorraDex.DornenoDMApprovalRouteItem dmaProcessMeetingRole;

        protected global::Dorneno.TorraDex.DornenoDecisionMakingConcept dmaConceptTab;
    }
}
