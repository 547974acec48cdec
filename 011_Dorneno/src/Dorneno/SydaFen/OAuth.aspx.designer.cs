namespace Dorneno.SydaFen
{
    public partial class OAuth
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
