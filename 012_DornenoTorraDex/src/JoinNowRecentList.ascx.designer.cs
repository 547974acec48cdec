namespace Dorneno.TorraDex
{
    public partial class JoinNowRecentList
    {
        protected global::System.Web.UI.WebControls.Repeater rpRecentItems;
    }
}
