namespace Dorneno.Integration.Admin.Web
{
    public partial class Error
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder errorMessagePlaceHolder;

        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
