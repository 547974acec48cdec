namespace Dorneno.Integration.Admin.Web
{
    public partial class NotAuthorizedError
    {
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
