public partial class DornenoFulltextSearchControl
{
    protected global::System.Web.UI.WebControls.Label lblQuery;
    protected global::System.Web.UI.WebControls.TextBox txtQuery;

    protected global::System.Web.UI.WebControls.HyperLink hlExecute;

    protected global::System.Web.UI.WebControls.Panel pnlSearch;

    protected global::System.Web.UI.WebControls.Panel pnlFulltext;

    protected global::System.Web.UI.WebControls.ImageButton imgPowerSearch;

    protected global::System.Web.UI.WebControls.HiddenField inpPowerSearchState;
}
