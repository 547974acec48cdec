namespace Dorneno.TorraDex
{
    public partial class JoinNowNewItem
    {
        protected global::System.Web.UI.HtmlControls.HtmlIframe frmJoinNowItem;
        protected global::System.Web.UI.WebControls.HiddenField hdnNewItemBookKey;
        protected global::System.Web.UI.WebControls.HiddenField hdnNewJoinItemKey;
        protected global::System.Web.UI.WebControls.HiddenField hdnNewJoinItemType;
        protected global::System.Web.UI.WebControls.HiddenField hdnNewItemStep;
    }
}
