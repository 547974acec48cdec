// The controls its markup declares (the markup is not in the first commit).

public partial class UserControl
{
    protected global::TabControl Tab1;
    protected global::TabControl SubTabEmail;
    protected global::System.Web.UI.WebControls.CheckBox chkAccountDisabled;
    protected global::System.Web.UI.WebControls.CheckBox chkUserType4;
    protected global::System.Web.UI.WebControls.Label lblEmailAddress;
    protected global::System.Web.UI.WebControls.Label lblEmailSignature;
    protected global::System.Web.UI.WebControls.Label lblRegister;
    protected global::System.Web.UI.WebControls.Label lblRegisterSentEmail;
    protected global::System.Web.UI.WebControls.Label lblSendNotification;
    protected global::System.Web.UI.WebControls.Label lblUserType;
}
