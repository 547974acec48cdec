namespace Dorneno.TorraDex
{
    public partial class DornenoOtherSearchOptionsControl
    {
        protected global::System.Web.UI.WebControls.CheckBox chkIncludeBlob;
        protected global::System.Web.UI.WebControls.CheckBox chkCombineSimilarResults;
        protected global::System.Web.UI.WebControls.CheckBox chkShowThumbnails;
    }
}
