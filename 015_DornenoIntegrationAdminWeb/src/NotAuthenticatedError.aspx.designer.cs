namespace Dorneno.Integration.Admin.Web
{
    public partial class NotAuthenticatedError
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
