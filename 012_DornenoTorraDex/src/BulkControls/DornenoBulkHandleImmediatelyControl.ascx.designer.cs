namespace Dorneno.TorraDex.BulkControls
{

	public partial class DornenoBulkHandleImmediatelyControl
	{
		protected global::System.Web.UI.WebControls.HiddenField hdnWorkflowItemKey;

		protected global::System.Web.UI.HtmlControls.HtmlTable tblResultSelection;

		protected global::System.Web.UI.WebControls.Label lblResult;

		protected global::System.Web.UI.WebControls.Label lblRemarks;

		protected global::System.Web.UI.WebControls.TextBox txtRemarks;

		protected global::System.Web.UI.WebControls.Button btnHandle;
	}
}
