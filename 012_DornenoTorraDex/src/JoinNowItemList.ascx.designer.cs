namespace Dorneno.TorraDex
{
    public partial class JoinNowItemList
    {
        protected global::System.Web.UI.UpdatePanel upMainJoinItems;
        protected global::System.Web.UI.WebControls.HiddenField hdnParentKey;
        protected global::System.Web.UI.WebControls.HiddenField hdnChildType;
        protected global::Dorneno.TorraDex.DornenoBookTable dbtJoinItems;
    }
}
