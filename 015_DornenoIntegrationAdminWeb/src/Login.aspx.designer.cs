namespace Dorneno.Integration.Admin.Web
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
