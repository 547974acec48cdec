namespace Dorneno.SydaFen
{
    public partial class JoinNowStartup
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl jnBody;

        protected global::System.Web.UI.HtmlControls.HtmlForm frmJoinNowStartup;

        protected global::Dorneno.TorraDex.DornenoScriptManager dsm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divJoinNowStartup;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgMailClassifierLoading;

        protected global::System.Web.UI.WebControls.Label lblLoading;
    }
}
