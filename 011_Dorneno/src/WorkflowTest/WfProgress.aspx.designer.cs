namespace WorkflowTest
{
    public partial class WfProgress
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead wfProgressHeader;

        protected global::System.Web.UI.HtmlControls.HtmlTitle lblTitle;

        protected global::Dorneno.TorraDex.WfTitle WfTitleControl;

        protected global::Dorneno.TorraDex.WfTreeLayout WfTreeLayoutControl;

        protected global::System.Web.UI.HtmlControls.HtmlIframe ifDetails;
    }
}
