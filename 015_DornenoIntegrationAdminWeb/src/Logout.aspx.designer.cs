namespace Dorneno.Integration.Admin.Web
{
    public partial class Logout
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.HyperLink lnkHome;
    }
}
