namespace MideTec
{
    public partial class AddressContactLookUp
    {
        protected global::System.Web.UI.UpdatePanel updAddressContact;
        protected global::System.Web.UI.WebControls.HiddenField hdnChildType;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentItemKey;
        protected global::System.Web.UI.UpdateProgress upProgress;
        protected global::System.Web.UI.WebControls.HiddenField hdnParentKey;
        protected global::System.Web.UI.HtmlControls.HtmlForm AddrContSearchForm;
        protected global::System.Web.UI.WebControls.HiddenField hdnEvent;
        protected global::Dorneno.TorraDex.DornenoScriptManager smAddrContSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTitle lblTitle;

        protected global::Dorneno.TorraDex.DornenoBookTable dbtAdrConList;
    }
}
