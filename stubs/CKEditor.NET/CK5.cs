// Stand-in for CKEditor.NET, which is not served here: the editor field is a plain multi-line text box, the editor's scripts are included from the site's folder, the texts saved while editing are kept per item in the process, and a custom styles file is added to the editor's CSS.
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    /// <summary>A rich text field; here a multi-line text box holding the HTML.</summary>
    /// <summary>The editor's look; the stand-in shows every style as a plain text area.</summary>
    public enum CkEditorStyle
    {
        Classic
    }

    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        /// <summary>The control as its markup names it (the tag is not kept).</summary>
        public CKEditorControl(string sTagName) : this()
        {
        }

        public CkEditorStyle EditorStyle { get; set; }
    }

    public static class CK5
    {
        private static readonly ConcurrentDictionary<string, string> s_SavedTexts = new ConcurrentDictionary<string, string>();

        /// <summary>Keeps the text being edited for an item.</summary>
        public static void SaveCkText(string sItemKey, string sHtmlData)
        {
            s_SavedTexts[sItemKey ?? string.Empty] = sHtmlData ?? string.Empty;
        }

        /// <summary>Drops the text kept for an item.</summary>
        public static void RemoveSavedCkText(string sItemKey)
        {
            s_SavedTexts.TryRemove(sItemKey ?? string.Empty, out _);
        }

        /// <summary>Adds the custom text styles file (a CSS file) to the editor's style sheet, when it is set and exists.</summary>
        public static void AppendCKTextStylesToCss(StringBuilder sbCss, string sCssFilePath)
        {
            if (!string.IsNullOrEmpty(sCssFilePath) && File.Exists(sCssFilePath))
            {
                sbCss.AppendLine(File.ReadAllText(sCssFilePath));
            }
        }

        /// <summary>Includes the editor's script from the site's folder and sets its path and language.</summary>
        public static void RegisterCommonStartupScripts(Page page, string sBasePath, string sLanguage)
        {
            string sPath = page.ResolveUrl("~/" + (sBasePath ?? string.Empty));
            page.ClientScript.RegisterClientScriptBlock(typeof(CK5), "CKEDITOR_BASEPATH",
                "window.CKEDITOR_BASEPATH = " + HttpUtility.JavaScriptStringEncode(sPath, true) + ";" +
                " window.CKEDITOR_LANGUAGE = " + HttpUtility.JavaScriptStringEncode((sLanguage ?? string.Empty).ToLowerInvariant(), true) + ";", true);
            page.ClientScript.RegisterClientScriptInclude(typeof(CK5), "ckeditor.js", sPath + "ckeditor.js");
        }

        /// <summary>The version of the editor's script in the site's folder (sBasePath, default ckeditor/); empty when there is none.</summary>
        public static string CKEditorVersion(string sBasePath)
        {
            string sFile = HttpContext.Current.Server.MapPath("~/" + (sBasePath ?? "ckeditor/") + "ckeditor.js");
            if (!File.Exists(sFile))
            {
                return string.Empty;
            }
            Match m = Regex.Match(File.ReadAllText(sFile), @"version\s*[:=]\s*[""']([0-9][0-9.]*)[""']");
            return m.Success ? m.Groups[1].Value : string.Empty;
        }
    }
}
