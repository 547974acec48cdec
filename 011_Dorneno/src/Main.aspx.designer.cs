public partial class Main
{
    protected global::System.Web.UI.HtmlControls.HtmlIframe ifrMainFrameset;
}
