namespace Dorneno.TorraDex.EditFormControls
{
    public partial class DornenoFilterField
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divff;

        protected global::System.Web.UI.WebControls.HiddenField hidflt;

        protected global::System.Web.UI.WebControls.TextBox txtNonSearchableExternalfld;

        protected global::System.Web.UI.WebControls.TextBox txtFilter;

        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtWtrMrk;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblBoolFilter;

        protected global::System.Web.UI.WebControls.Image imgBoolFilter;

        protected global::System.Web.UI.WebControls.Label lblBoolFilter;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl filtersort;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblSorted;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSortAsc;

        protected global::System.Web.UI.WebControls.ImageButton imgSortAsc;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSortDesc;

        protected global::System.Web.UI.WebControls.ImageButton imgSortDesc;
    }
}
