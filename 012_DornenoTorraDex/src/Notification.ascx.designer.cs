namespace Dorneno.TorraDex
{
    public partial class Notification
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOuter;
        protected global::Dorneno.TorraDex.DornenoUserImage dui;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTextContent;
        protected global::System.Web.UI.WebControls.Literal litContent;
        protected global::System.Web.UI.WebControls.Label lblDateTime;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMarkAsReadImage;
    }
}
