namespace Dorneno.TorraDex
{
    public partial class ObleRixSchemaControl
    {
        protected global::System.Web.UI.WebControls.TreeView tvSchema;
        protected global::System.Web.UI.WebControls.HiddenField hfValuePath;
        protected global::System.Web.UI.WebControls.Label lblXPathText;
        protected global::System.Web.UI.WebControls.Label lblXPath;
        protected global::System.Web.UI.WebControls.HiddenField hfXPath;
        protected global::System.Web.UI.WebControls.Label lblConditionText;
        protected global::System.Web.UI.WebControls.DropDownList ddlSign;
        protected global::System.Web.UI.WebControls.TextBox txtCondition;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl btnAdd;
        protected global::System.Web.UI.WebControls.Label lblXPathQueryText;
        protected global::System.Web.UI.WebControls.TextBox txtXPathQuery;
        protected global::System.Web.UI.WebControls.Button btnOK;
    }
}
