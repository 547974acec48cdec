namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingHeader
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divButtonFeedback;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divButtonApproval;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divButtonMoreMenu;
        protected global::AjaxControlToolkit.PopupControlExtender DecisionItemMenu;
        protected global::System.Web.UI.WebControls.Panel pnlSettings;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstMoreMenu;
        protected global::System.Web.UI.WebControls.ImageButton imgAttachments;
        protected global::System.Web.UI.WebControls.Label lblDMDdescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatafirstrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarysecondrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatasecondrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarythirdrow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatathirdrow;
    }
}
