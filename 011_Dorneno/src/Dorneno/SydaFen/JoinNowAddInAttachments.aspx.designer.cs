namespace Dorneno.SydaFen
{
    public partial class JoinNowAddInAttachments
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSelAttachments;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSaveSeparately;

        protected global::System.Web.UI.WebControls.CheckBox chkSaveSeparately;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSaveMultipleItems;

        protected global::System.Web.UI.WebControls.DropDownList ddlSaveMultipleItems;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSep;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFiles;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblFiles;

        protected global::System.Web.UI.WebControls.Label lblTotalSize;

        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
