namespace MideTec
{
    public partial class AddressContactLookUp
    {
        protected global::System.Web.UI.HtmlControls.HtmlTitle lblTitle;

        protected global::Dorneno.TorraDex.DornenoBookTable dbtAdrConList;
    }
}
