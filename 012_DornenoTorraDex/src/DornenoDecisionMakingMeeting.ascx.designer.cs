namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingMeeting
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpMainItemKey;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMeetingHeader;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanMeetingHeader;

        protected global::Dorneno.TorraDex.DornenoButtonBar dbbMenuButtons;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLinkMessage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanLinkMessage;

        protected global::Dorneno.TorraDex.DornenoBookTable dbtMeeting;

        protected global::System.Web.UI.WebControls.Button btnMeetingStatus;

        protected global::Dorneno.TorraDex.DornenoDecisionMakingConcept dmaConceptTab;
    }
}
