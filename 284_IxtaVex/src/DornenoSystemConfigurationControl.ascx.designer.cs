namespace IxtaVex
{

    public partial class DornenoSystemConfigurationControl
    {
        protected global::System.Web.UI.WebControls.Label lblSystemCode;
        protected global::System.Web.UI.WebControls.TextBox txtSystemCode;
        protected global::System.Web.UI.WebControls.Label lblSystemDescription;
        protected global::System.Web.UI.WebControls.TextBox txtSystemDescription;
        protected global::System.Web.UI.WebControls.Label lblSystemPWD;
        protected global::System.Web.UI.WebControls.TextBox txtSystemPWD;
        protected global::System.Web.UI.WebControls.Label lblSystemConfirmPWD;
        protected global::System.Web.UI.WebControls.TextBox txtSystemConfirmPWD;
        protected global::System.Web.UI.WebControls.Label lblSystemAllowImpersonation;
        protected global::System.Web.UI.WebControls.CheckBox chkSystemAllowImpersonation;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSystemRequiredUserPwd;
        protected global::System.Web.UI.WebControls.Label lblSystemRequireUserPwd;
        protected global::System.Web.UI.WebControls.CheckBox chkSystemRequireUserPwd;
        protected global::System.Web.UI.WebControls.HiddenField hdnSystemRequireUserPwd;
        protected global::System.Web.UI.WebControls.Label lblClientSecret;
        protected global::System.Web.UI.WebControls.Label lblClientSecretValue;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgClearClientSecret;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgResetClientSecret;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trAllowedURLS;
        protected global::System.Web.UI.WebControls.Label lblAllowedURLs;
        protected global::System.Web.UI.WebControls.TextBox txtAllowedURLs;
    }
}
