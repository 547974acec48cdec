namespace Dorneno.TorraDex
{
    public partial class DornenoNewFileControl
    {
        protected global::System.Web.UI.WebControls.Panel pnlNewFile;
        protected global::System.Web.UI.WebControls.Label lblTemplates;
        protected global::Dorneno.DornenoDropDownList ddlTemplates;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox tbDescription;
        protected global::System.Web.UI.WebControls.Label lblVersionManagement;
        protected global::System.Web.UI.WebControls.CheckBox chkVersionManagement;
        protected global::System.Web.UI.WebControls.HiddenField hdnVersionManagement;
        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
