public partial class DornenoLinkControl
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPanel;
}
