// The controls JoinNowStatus.aspx declares (as its compiled page in 234 names them).
namespace Dorneno.SydaFen
{
    public partial class JoinNowStatus
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnClearSession;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::System.Web.UI.WebControls.Button btnSetJoinNowModeandType;
        protected global::System.Web.UI.WebControls.Label lblIsJoinNow;

        protected global::System.Web.UI.WebControls.Label lblCurrentUser;

        protected global::System.Web.UI.WebControls.Label lblCurrentAppMode;

        protected global::System.Web.UI.WebControls.Label lblCurrentAppType;

        protected global::System.Web.UI.WebControls.Label lblSessionJoinNowBookKey;

        protected global::System.Web.UI.WebControls.Label lblSessionJoinNowStep;

        protected global::System.Web.UI.WebControls.Literal ltrSession;

        protected global::System.Web.UI.WebControls.DropDownList ddlJoinNowAppMode;

        protected global::System.Web.UI.WebControls.DropDownList ddlJoinNowAppType;
    }
}
