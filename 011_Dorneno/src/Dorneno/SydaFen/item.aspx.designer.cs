namespace Dorneno.SydaFen
{
    public partial class item
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlTitle lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl itembody;

        protected global::System.Web.UI.HtmlControls.HtmlForm main;

        protected global::Dorneno.TorraDex.DornenoScriptManager smEditForm;

        protected global::Dorneno.TorraDex.EditForm MainEditForm;
    }
}
