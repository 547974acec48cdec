public partial class DornenoInputControl
{
    protected global::System.Web.UI.WebControls.Panel pnlAddress;

    protected global::System.Web.UI.WebControls.ImageButton imgAddress;

    protected global::System.Web.UI.WebControls.TextBox txtAddress;

    protected global::System.Web.UI.WebControls.HiddenField hfAddress;

    protected global::System.Web.UI.WebControls.LinkButton lbAddress;

    protected global::System.Web.UI.WebControls.Panel pnlContact;

    protected global::System.Web.UI.WebControls.ImageButton imgContact;

    protected global::System.Web.UI.WebControls.TextBox txtContact;

    protected global::System.Web.UI.WebControls.HiddenField hfContact;

    protected global::System.Web.UI.WebControls.LinkButton lbContact;

    protected global::System.Web.UI.WebControls.Panel pnlDocument;

    protected global::System.Web.UI.WebControls.ImageButton imgDocument;

    protected global::System.Web.UI.WebControls.TextBox txtDocument;

    protected global::System.Web.UI.WebControls.HiddenField hfDocument;

    protected global::System.Web.UI.WebControls.LinkButton lbDocument;

    protected global::System.Web.UI.WebControls.Panel pnlFolder;

    protected global::System.Web.UI.WebControls.ImageButton imgFolder;

    protected global::System.Web.UI.WebControls.TextBox txtFolder;

    protected global::System.Web.UI.WebControls.HiddenField hfFolder;

    protected global::System.Web.UI.WebControls.LinkButton lbFolder;

    protected global::System.Web.UI.WebControls.HiddenField hfVisiblePanel;
}
