namespace Dorneno.QuanoBex
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal litAppTitle;

        protected global::LoginControl LoginControl1;
    }
}
