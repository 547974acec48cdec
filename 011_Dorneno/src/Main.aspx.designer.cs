public partial class Main
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnWindowScrollY;
    protected global::Dorneno.TorraDex.DornenoScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnWindowScrollX;
    protected global::System.Web.UI.HtmlControls.HtmlIframe ifrMainFrameset;
}
