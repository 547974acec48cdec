namespace Dorneno.SydaFen
{
    public partial class LoggedOut
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlDDEnvironments;
        protected global::System.Web.UI.HtmlControls.HtmlForm loginForm;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl title;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl branding;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl header;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl loginMessage;

        protected global::System.Web.UI.ScriptManager sm;

        protected global::System.Web.UI.WebControls.Label lblDDEnvironment;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDDEnvironments;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl submitADFS;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor submitForms;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl loginFormInnerDiv;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl waitspinner;

        protected global::System.Web.UI.HtmlControls.HtmlIframe ifrForceSignout;
    }
}
