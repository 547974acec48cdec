namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoMergeFilesFromCaseOverviewControl
    {
        protected global::Dorneno.DornenoDropDownList ddlDocTypes;

        protected global::Dorneno.DornenoDropDownList ddlTemplates;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDocType;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDocType;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTemplate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected EditForm MainEditForm;

        protected global::System.Web.UI.WebControls.Button btnMerge;
    }
}
