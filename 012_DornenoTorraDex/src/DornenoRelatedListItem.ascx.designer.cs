namespace Dorneno.TorraDex
{
  public partial class DornenoRelatedListItem
  {
    protected global::AjaxControlToolkit.CollapsiblePanelExtender cpHeader;
    protected global::System.Web.UI.WebControls.Panel pnlRelatedItemTypeHeader;
    protected global::System.Web.UI.WebControls.Image imgExpandCollapse;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDescription;
    protected global::System.Web.UI.WebControls.Panel pnlRelatedItemList;
  }
}
