namespace Dorneno.SydaFen
{
    public partial class SingleLogon
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm loginform;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden UID;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden AUTO;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden AutoLogin;
    }
}
