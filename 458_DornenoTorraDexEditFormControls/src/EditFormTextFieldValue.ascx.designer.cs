namespace Dorneno.TorraDex.EditFormControls
{
	public partial class EditFormTextFieldValue
	{
		protected global::System.Web.UI.WebControls.Label lblFldValue;

		protected global::System.Web.UI.WebControls.TextBox txtFldValue;

		protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdown;

		protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkLink;

		protected global::System.Web.UI.WebControls.Label lblSuffix;

		protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpSelValue;

		protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpDropdownParentKey;
	}
}
