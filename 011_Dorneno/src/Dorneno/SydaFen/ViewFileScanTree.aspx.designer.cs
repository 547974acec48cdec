namespace Dorneno.SydaFen {
	public partial class ViewFileScanTree {
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected Dorneno.TorraDex.DornenoScriptManager ScriptManager1;
	}
}
