public partial class Default
{
	/// <summary>The page's form (the compiled page, ASP.default_aspx, declares it).</summary>
	protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
