namespace Dorneno.TorraDex
{
    public partial class NewMapLayersControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblServer;
        protected global::System.Web.UI.WebControls.Label lblUrl;
        protected global::System.Web.UI.WebControls.TextBox txtUrl;
        protected global::System.Web.UI.WebControls.CheckBox chkBypassProxy;
        protected global::System.Web.UI.WebControls.Button btnCheck;
        protected global::System.Web.UI.WebControls.Label lblAuth;
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.TextBox txtWfsUser;
        protected global::System.Web.UI.WebControls.Label lblPassword;
        protected global::System.Web.UI.WebControls.TextBox txtWfsPassword;
        protected global::System.Web.UI.WebControls.Button btnValidate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblLayers;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFilterFld;
        protected global::System.Web.UI.WebControls.TextBox txtFilter;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtWtrMrk;
        protected global::System.Web.UI.WebControls.CheckBox chkSelect;
        protected global::System.Web.UI.WebControls.Button btnImport;
        protected global::System.Web.UI.WebControls.Button btnAbort;
    }
}
