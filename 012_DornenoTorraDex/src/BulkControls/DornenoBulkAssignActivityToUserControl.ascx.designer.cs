namespace Dorneno.TorraDex.BulkControls
{

	public partial class DornenoBulkAssignActivityToUserControl
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

		protected global::System.Web.UI.WebControls.Panel pnlData;

		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHelpText;

		protected global::System.Web.UI.WebControls.Label lblHelpText;

		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divForwardItem;

		protected global::Dorneno.TorraDex.EditFormControls.EditFormFieldDescription effDesc;

		protected global::Dorneno.TorraDex.EditFormControls.EditFormTextFieldValue effText;

		protected global::System.Web.UI.WebControls.Label lblRemarks;

		protected global::System.Web.UI.WebControls.TextBox tb_e_Remarks;

		protected global::System.Web.UI.WebControls.Button btnSave;
	}
}
