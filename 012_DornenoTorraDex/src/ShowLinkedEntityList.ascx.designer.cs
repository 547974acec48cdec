namespace Dorneno.TorraDex
{
    public partial class ShowLinkedEntityList
    {
        protected global::System.Web.UI.WebControls.Repeater rptList;
    }
}
