namespace Dorneno.TorraDex {
    public partial class DornenoSpaMaster {
        protected global::System.Web.UI.HtmlControls.HtmlHead hdSpaMaster;
        protected global::System.Web.UI.WebControls.Literal litPageTitle;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.HtmlControls.HtmlForm frmTopLevel;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
