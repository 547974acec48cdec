namespace Dorneno.TorraDex {
    public partial class DornenoDMHtmlEditor {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditor;
        protected global::Dorneno.TorraDex.WfItemNotes wpIc;
    }
}
