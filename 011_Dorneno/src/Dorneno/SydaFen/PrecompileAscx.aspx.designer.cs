namespace Dorneno.SydaFen
{
	public partial class PrecompileAscx
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::System.Web.UI.WebControls.ListView lstPrecompiledControls;
	}
}
