// The controls its markup declares (the markup is not in the first commit).

public partial class TabControl
{
    protected global::System.Web.UI.WebControls.Literal literal1;
}
