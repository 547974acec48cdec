namespace Dorneno.TorraDex
{
    public partial class GMapCtl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGMapCode;
        protected global::System.Web.UI.WebControls.HiddenField hfSessionState;
    }
}
