namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkPrintControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Panel pnlData;

        protected global::System.Web.UI.WebControls.Label lblPrintText;

        protected global::System.Web.UI.WebControls.CheckBox chkMetaData;

        protected global::System.Web.UI.WebControls.CheckBox chkAllFiles;

        protected global::System.Web.UI.WebControls.Button btnPrint;
    }
}
