namespace Dorneno.TorraDex
{
    public partial class DornenoMaster53
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlTitle Title1;
        protected global::System.Web.UI.WebControls.Literal litPageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Master53Body;
        protected global::System.Web.UI.HtmlControls.HtmlForm frmTopLevel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divJoinAI;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl headercontent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divD5Logo;
        protected global::System.Web.UI.WebControls.HyperLink btnHome;
        protected global::System.Web.UI.WebControls.Image imgHome;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNavigationMenu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuDefault;
        protected global::System.Web.UI.WebControls.HyperLink hlDefault;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuPendingItems;
        protected global::System.Web.UI.WebControls.HyperLink hlPendingItems;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuFrameSet;
        protected global::System.Web.UI.WebControls.HyperLink btnItems;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuFavorites;
        protected global::System.Web.UI.WebControls.HyperLink btnFavorites;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mnuMore;
        protected global::System.Web.UI.WebControls.Label lblMore;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgDrop;
        protected global::System.Web.UI.WebControls.Panel pnlMore;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liAdministration;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAdministration;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liMyDocuments;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnMyDocuments;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnEmail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liOverview;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOverview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liManagementReports;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnManagementReports;
        protected global::AjaxControlToolkit.PopupControlExtender hovMenuMore;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvnewcasecontainer;
        protected global::System.Web.UI.HtmlControls.HtmlInputSubmit btnNewCase;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulRightMenuBar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liFilterBox;
        protected global::System.Web.UI.WebControls.TextBox txtGlobalFilterText;
        protected global::AjaxControlToolkit.AutoCompleteExtender acetxtGlobalFilterText;
        protected NotificationMenu nm;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liFeedbackOption;
        protected UserAccountMenu uam;
        protected global::System.Web.UI.WebControls.Panel pnlSingleMargin;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
