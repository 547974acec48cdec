namespace Dorneno.SydaFen
{
	public partial class TestCkEditor
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm frmTopLevel;

		protected global::Dorneno.TorraDex.DornenoScriptManager dsm;

		protected global::CKEditor.NET.CKEditorControl ck1;

		protected global::CKEditor.NET.CKEditorControl ck2;
	}
}
