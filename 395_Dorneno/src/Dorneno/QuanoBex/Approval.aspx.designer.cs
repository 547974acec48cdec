namespace Dorneno.QuanoBex
{
    public partial class Approval
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptProxy1;

        protected global::System.Web.UI.WebControls.Panel LoginPanel1;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell loginInfo;

        protected global::System.Web.UI.HtmlControls.HtmlInputText txtLoginName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator userName;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;

        protected global::System.Web.UI.WebControls.Image imgStatus;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.HtmlControls.HtmlInputSubmit btnLogin;

        protected global::System.Web.UI.HtmlControls.HtmlInputSubmit btnCancel;

        protected global::System.Web.UI.HtmlControls.HtmlInputSubmit btnEmail;
    }
}
