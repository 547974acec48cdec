namespace Dorneno.TorraDex
{
  public partial class DornenoRelatedListItems
  {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRelatedListItems;
    protected global::System.Web.UI.WebControls.Repeater rptRelatedListItem;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNoRelItems;
    protected global::System.Web.UI.WebControls.Label lblNoRelItems;
  }
}
