namespace Dorneno.TorraDex
{
    public partial class JoinNowLoginMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.Literal litPageTitle;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl logincontainer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl loginheaderdiv;
        protected global::System.Web.UI.WebControls.Label lblQuote;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder LoginContent;
        protected global::System.Web.UI.WebControls.Image imgDorneno;
    }
}
