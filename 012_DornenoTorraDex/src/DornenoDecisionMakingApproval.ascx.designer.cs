namespace Dorneno.TorraDex {
    public partial class DornenoDecisionMakingApproval {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSeparataor;
        protected global::Dorneno.TorraDex.DornenoDMApprovalRoute dmaAppovalRoute;
        protected global::Dorneno.TorraDex.DornenoDecisionMakingConcept dmaConceptTab;
    }
}
