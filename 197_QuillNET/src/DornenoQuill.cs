// The editor's markup and start script (DornenoQuill), which the control uses and no file declares: written from its
// caller (QuillControl.OnPreRender). The toolbar, the editor and the script that joins them to Quill (loaded by
// Quill.RegisterCommonStartupScripts) for one editor instance.
using System.Text;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Quill.NET
{
	public static class DornenoQuill
	{
		/// <summary>How the editor's font classes apply where other styles name a font: as usual, or over them.</summary>
		public enum FontsCssStyle { Normal, Overrule }

		/// <summary>The style rules of the editor's font classes (ql-font-&lt;name&gt;) for the fonts of the setting EDITORFONTS
		/// (a pipe list; Arial, Courier New, Georgia, Times New Roman and Verdana when unset).</summary>
		public static string FontsCss(App app, FontsCssStyle style)
		{
			string sFonts = app.Config.S("EDITORFONTS");
			var sb = new StringBuilder();
			foreach (string sFont in (sFonts.Length > 0 ? sFonts : "Arial|Courier New|Georgia|Times New Roman|Verdana").Split('|'))
				if (sFont.Trim().Length > 0)
					sb.AppendFormat(".ql-font-{0}{{font-family:'{1}'{2};}}", sFont.Trim().ToLowerInvariant().Replace(" ", "-"), sFont.Trim(),
						style == FontsCssStyle.Overrule ? " !important" : string.Empty);
			return sb.ToString();
		}

		public static string ToolbarId(int iInstanceId) { return "ql_toolbar_" + iInstanceId; }

		public static string EditorId(int iInstanceId) { return "ql_editor_" + iInstanceId; }

		/// <summary>The toolbar: text style, lists, link and clearing the format.</summary>
		public static string ToolbarHtml(App app, string sCssClass, int iInstanceId)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("<div id=\"{0}\" class=\"ql-toolbar {1}\">", ToolbarId(iInstanceId), HttpUtility.HtmlAttributeEncode(sCssClass));
			sb.Append("<span class=\"ql-formats\"><button type=\"button\" class=\"ql-bold\"></button><button type=\"button\" class=\"ql-italic\"></button><button type=\"button\" class=\"ql-underline\"></button></span>");
			sb.Append("<span class=\"ql-formats\"><button type=\"button\" class=\"ql-list\" value=\"ordered\"></button><button type=\"button\" class=\"ql-list\" value=\"bullet\"></button></span>");
			sb.Append("<span class=\"ql-formats\"><button type=\"button\" class=\"ql-link\"></button><button type=\"button\" class=\"ql-clean\"></button></span>");
			sb.Append("</div>");
			return sb.ToString();
		}

		/// <summary>The editor holding the text (HTML) and the field that carries it back with the form.</summary>
		public static string EditorHtml(App app, int iInstanceId, string sCssClass, string sText)
		{
			return string.Format("<div id=\"{0}\" class=\"{1}\">{2}</div><input type=\"hidden\" id=\"{0}_text\" name=\"{0}_text\" value=\"{3}\" />",
				EditorId(iInstanceId), HttpUtility.HtmlAttributeEncode(sCssClass), sText ?? string.Empty, HttpUtility.HtmlAttributeEncode(sText ?? string.Empty));
		}

		/// <summary>Starts Quill on the editor with its toolbar; with bKeepText the hidden field follows the editor's HTML.
		/// The item key (decision making) is handed to the page's script.</summary>
		public static string InstanceJs(App app, int iInstanceId, bool bKeepText, string sItemKey)
		{
			string sEditor = EditorId(iInstanceId);
			var sb = new StringBuilder();
			sb.AppendFormat("(function(){{var q=new Quill('#{0}',{{theme:'snow',modules:{{toolbar:'#{1}'}}}});", sEditor, ToolbarId(iInstanceId));
			sb.AppendFormat("window.joinQuill=window.joinQuill||{{}};window.joinQuill[{0}]={{quill:q,itemKey:'{1}'}};", iInstanceId, HttpUtility.JavaScriptStringEncode(sItemKey ?? string.Empty));
			if (bKeepText)
				sb.AppendFormat("q.on('text-change',function(){{document.getElementById('{0}_text').value=q.root.innerHTML;}});", sEditor);
			sb.Append("})();");
			return sb.ToString();
		}
	}
}
