namespace Dorneno.TorraDex
{
    public partial class UserAccountMenu
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuUserAccount;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAccount;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlUserAccount;

        protected global::AjaxControlToolkit.PopupControlExtender hovMenuUserAccount;
    }
}
