namespace Dorneno.TorraDex
{
    public partial class DornenoDMApprovalRouteItem
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cntAddNew;

        protected global::Dorneno.TorraDex.DornenoUserImage dui;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cntView;

        protected global::System.Web.UI.WebControls.Label lblUserName;

        protected global::System.Web.UI.WebControls.Label lblDateTime;

        protected global::System.Web.UI.WebControls.HiddenField hdnPendingItemKey;

        protected global::System.Web.UI.WebControls.HiddenField hdnLayoutType;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divApproveButton;

        protected global::System.Web.UI.WebControls.RadioButtonList rdApprovalDecision;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNotes;

        protected global::System.Web.UI.WebControls.TextBox txtAddNote;

        protected global::System.Web.UI.WebControls.Button btnHandleApprovalItem;

        protected global::AjaxControlToolkit.TextBoxWatermarkExtender tbwme;
    }
}
