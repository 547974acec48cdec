namespace Dorneno.TorraDex
{
    public partial class VersionDetailsControl
    {
        /// <summary>
        /// tblDetails control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDetails;
    }
}
