namespace Dorneno.TorraDex.EditFormControls
{
    public partial class EditFormScanBrowser
    {
        protected global::System.Web.UI.WebControls.HiddenField hidCurrentScanKey;
        protected global::System.Web.UI.WebControls.ImageButton btnFirst;
        protected global::System.Web.UI.WebControls.ImageButton btnPrevious;
        protected global::System.Web.UI.WebControls.ImageButton btnNext;
        protected global::System.Web.UI.WebControls.ImageButton btnLast;
        protected global::System.Web.UI.WebControls.Label lblScanPage;
        protected global::System.Web.UI.WebControls.ImageButton btnDelete;
        protected global::System.Web.UI.WebControls.TextBox txtFldValue;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl preBodyText;
    }
}
