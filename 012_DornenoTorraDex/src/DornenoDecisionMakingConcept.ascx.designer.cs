namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingConcept
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnDMDKey;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanChaptersHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditorButtons;
        protected global::System.Web.UI.WebControls.Repeater repConcept;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpMainItemKey;
        protected global::System.Web.UI.WebControls.Button btnStatus;
        protected global::System.Web.UI.UpdatePanel upThumbnailViewer;
        protected global::Dorneno.TorraDex.DornenoThumbnailViewer wpThumbnailViewer;
    }
}
