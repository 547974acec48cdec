namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoLinkDocumentAndMailCodeControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblCopyAndMove;

        protected DornenoTreeControl CopyTreeControl;

        protected global::System.Web.UI.WebControls.Button btnLinkItem;
    }
}
