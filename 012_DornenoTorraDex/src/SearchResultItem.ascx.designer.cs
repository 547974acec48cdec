namespace Dorneno.TorraDex {
    public partial class SearchResultItem {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSearchSummaryText;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divItemtypeAndTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divItemtypeImgParent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divItemtypeImg;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor imgAnchor;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgItemType;
        protected global::System.Web.UI.WebControls.HyperLink hlTitle;
        protected global::System.Web.UI.WebControls.Label lblSearchResultslocation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAbstract;
    }
}
