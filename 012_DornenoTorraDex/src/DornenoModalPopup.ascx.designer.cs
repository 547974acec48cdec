namespace Dorneno.TorraDex
{
    public partial class DornenoModalPopup
    {
        protected global::AjaxControlToolkit.ModalPopupExtender mdlPopup;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlModalPopup;
        protected global::System.Web.UI.WebControls.Label lblPopUpHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl btnCancel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divModalPopupIFrame;
    }
}
