public partial class MailboxControl
{
    protected global::System.Web.UI.ScriptManagerProxy ScriptProxy1;

    protected global::System.Web.UI.WebControls.Literal litScript;

    protected TabControl Tab1;
}
