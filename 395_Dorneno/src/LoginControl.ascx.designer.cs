public partial class LoginControl
{
    protected global::System.Web.UI.WebControls.Panel pnlLogin;

    protected global::System.Web.UI.WebControls.Login LoginForm;

    protected global::System.Web.UI.WebControls.Button btnHiddenSubmit;
}
