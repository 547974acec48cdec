namespace Dorneno.SydaFen {
	public partial class ViewFileThumbView {
		protected System.Web.UI.HtmlControls.HtmlForm form1;
	}
}
