namespace Dorneno.SydaFen
{
    public partial class O365Dialog
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl message;
    }
}
