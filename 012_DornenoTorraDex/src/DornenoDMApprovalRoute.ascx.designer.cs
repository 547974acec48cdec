namespace Dorneno.TorraDex
{
    public partial class DornenoDMApprovalRoute
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedTab;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liApprovalRoute;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor aApprovalRoute;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liBoardApproval;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor aBoardApproval;

        protected global::Dorneno.TorraDex.EditFormControls.EditFormFieldDescription effDesc;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEFFTextValue;

        protected global::System.Web.UI.WebControls.Repeater rptApprovalItem;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBoardApproval;

        protected global::System.Web.UI.WebControls.Repeater rptBoardRole;
    }
}
