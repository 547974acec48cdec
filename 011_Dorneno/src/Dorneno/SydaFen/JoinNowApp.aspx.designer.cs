namespace Dorneno.SydaFen
{
    public partial class JoinNowApp
    {
        protected global::Dorneno.TorraDex.JoinNowBookList ctlBookList;

        protected global::Dorneno.TorraDex.JoinNowItemList ctlItemList;

        protected global::Dorneno.TorraDex.JoinNowRecentList ctlRecentList;

        protected global::Dorneno.TorraDex.JoinNowNewItem ctlNewItem;

        protected global::Dorneno.TorraDex.DornenoShowFile ctlOpenFile;

        protected global::System.Web.UI.WebControls.Wizard wzJoinNow;

        protected global::System.Web.UI.UpdatePanel upContentPanel;
    }
}
