public partial class WebPartManagerPanel
{
    protected global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart PropertyGridEditorPart1;
    protected global::Dorneno.SydaFen.DornenoCatalogPart DornenoCatalogPart1;
    protected global::System.Web.UI.WebControls.HiddenField hdnLastChangedWebPart;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAddWebPart;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCommitWebParts;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow trWpEdit;

    protected global::Dorneno.SydaFen.MideTecPartZoneTemplate wpzTop;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTop;

    protected global::Dorneno.SydaFen.MideTecPartZoneTemplate wpzLeftBottom;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLeftBottom;

    protected global::Dorneno.SydaFen.MideTecPartZoneTemplate wpzRightBottom;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdRightBottom;

    protected global::System.Web.UI.WebControls.WebParts.EditorZone EditorZone1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divEditor;

    protected global::System.Web.UI.WebControls.WebParts.CatalogZone CatalogZone1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCatalog;
}
