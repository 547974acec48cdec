namespace WorkflowTest
{
    public partial class WfDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead wfDetailsHeader;

        protected global::Dorneno.TorraDex.WfDetailsForm WfDetailsControl;
    }
}
