namespace Dorneno.Integration.Admin.Web
{
    public partial class Dashboard
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.WebControls.HyperLink lnkLogout;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder body;
    }
}
