namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoCreateDeliveryControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.HiddenField hfBookKey;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTree;

        protected DornenoTreeControl TreeControl;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divForm;

        protected global::System.Web.UI.WebControls.Label lblFirstDelivery;

        protected global::System.Web.UI.WebControls.Label lblNumberDeliveries;

        protected global::System.Web.UI.WebControls.TextBox txtNumberDeliveries;

        protected global::System.Web.UI.WebControls.CheckBox chkResumeNextYear;

        protected global::System.Web.UI.WebControls.Label lblDeliveriesUntil;

        protected global::System.Web.UI.WebControls.Label lblStartNumber;

        protected global::System.Web.UI.WebControls.Label lblStartYear;

        protected global::System.Web.UI.WebControls.TextBox txtStartNumber;

        protected global::System.Web.UI.WebControls.TextBox txtStartYear;

        protected global::System.Web.UI.WebControls.Label lblFrequency;

        protected global::System.Web.UI.WebControls.DropDownList ddlFrequency;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanQtyNumber;

        protected global::System.Web.UI.WebControls.TextBox txtNoOfDays;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanWeekDays;

        protected global::System.Web.UI.WebControls.DropDownList ddlWeekDays;

        protected global::System.Web.UI.WebControls.Label lblMailingcode;

        protected global::System.Web.UI.WebControls.DropDownList ddlMailingcode;

        protected global::System.Web.UI.WebControls.Button btnCreateDelivery;
    }
}
