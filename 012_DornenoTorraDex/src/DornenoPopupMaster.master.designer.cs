namespace Dorneno.TorraDex
{
    public partial class DornenoPopupMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead hdPopupMaster;
        protected global::System.Web.UI.WebControls.Literal litPageTitle;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.HtmlControls.HtmlForm frmTopLevel;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder TopContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
