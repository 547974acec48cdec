/*
 * Provides the shared server-side helpers for hosting the Quill editor in ASP.NET pages: it
 * registers the editor's style sheets and scripts once per page, reports the installed Quill and
 * module versions, and saves, loads and deletes a user's rich text. Module folders under
 * quill/modules are found by name, with an optional "@" suffix, and the highest name after sorting
 * is used. Stored text is filed under a key built from a CRC32 of the signed-in user name plus a
 * sanitized item key, so each user only reaches their own entries. Failures are written to Trace
 * and never thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;

using System.IO;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;

namespace Quill.NET
{
    public static class Quill
    {
        #region Constants

        /// <summary>
        /// Holds the CSS text of the embedded QuillJoin.css resource; it is read once by the static
        /// constructor and is an empty string if loading failed.
        /// </summary>
        private static readonly string m_sQuillJoinStyles;

        private const string QUILLBASEPATH = "quill";

        private const string VERSION = "2.0.3";

        private const string QUILLMODULESPATH = "quill/modules";

        private const string QUILLVERSIONPATH = "quill/" + VERSION;

        private const string THEME = "snow";

        #endregion Constants

        static Quill()
        {
            m_sQuillJoinStyles = GetResourceText("QuillJoin.css");
        }

        static string GetResourceText(string sResourceName)
        {
            try
            {
                // Resources are looked up under the "Quill.NET.Resources." prefix in the assembly
                // that contains QuillControl. A missing resource gives a null stream, which makes
                // the StreamReader constructor throw; the catch then logs it and the method
                // returns an empty string.
                using (Stream s = typeof(QuillControl).Assembly.GetManifestResourceStream("Quill.NET.Resources." + sResourceName))
                    using (StreamReader r = new StreamReader(s))
                        return r.ReadToEnd();
            }
            catch (Exception xc)
            {
                Trace.Write(xc);
            }
            return String.Empty;
        }

        /// <summary>
        /// Writes a line break and then the embedded join styles into the current response, so they
        /// follow whatever CSS is already in it. Any failure is only traced.
        /// </summary>
        public static void AppendQuillTextStylesToCss(HttpContext context)
        {
            try
            {
                context.Response.Write(Environment.NewLine);
                context.Response.Write(m_sQuillJoinStyles);
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }
        }

        public static string QuillRelativePath   // without Forward Slash at start (for toggle HTML)
        {
            get
            {
                return QUILLVERSIONPATH;
            }
        }

        public static string QuillVirtualPath   // with Forward Slash at start
        {
            get
            {
                return "~/" + QuillRelativePath;
            }
        }

        static string ModulesRootDirectory
        {
            get
            {
                // Needs a live HttpContext; this maps the app-relative "~/quill/modules" folder to
                // its physical directory.
                return HttpContext.Current.Request.MapPath("~/" + QUILLMODULESPATH);
            }
        }

        /// <summary>
        /// Returns the app-relative URL folder of the matching module directory. A directory
        /// matches if its path ends with the module name, or if it contains "name@" after the first
        /// character, so both "resize-module" and "resize-module@tag" folders count. If nothing
        /// matches, "name-not-found" is returned, so the URLs built from it point nowhere instead
        /// of throwing.
        /// </summary>
        static string ModulePath(string sModuleName)
        {
            string[] asModules = Directory.GetDirectories(ModulesRootDirectory);
            List<string> lsModules = new List<string>();
            foreach (string s in asModules)
                if (s.EndsWith(sModuleName, StringComparison.OrdinalIgnoreCase) || (s.IndexOf(sModuleName + '@', StringComparison.OrdinalIgnoreCase) > 0))
                    lsModules.Add(Path.GetFileName(s));
            if (lsModules.Count > 0)
            {
                lsModules.Sort(); // take the highest version (side effect: (v0.1.10 === v0.1.2) as 2 < 10)
                // Only the folder name is kept from the full physical path, so the result is a URL
                // segment such as "quill/modules/image-uploader@tag".
                string s = QUILLMODULESPATH + '/' + lsModules[lsModules.Count - 1];
                return s;
            }
            return sModuleName + "-not-found";
        }
        /// <summary>
        /// Runs its body only once per request and page: the "Quill" flag in Page.Items stops a
        /// second control on the same page from adding the same assets again. Nothing is registered
        /// unless the versioned Quill folder exists on disk.
        /// </summary>
        public static void RegisterCommonStartupScripts(Page pg)
        {
            if (!pg.Items.Contains("Quill") && Directory.Exists(HttpContext.Current.Request.MapPath(QuillVirtualPath)))
            {
                pg.Items["Quill"] = true;
                string sPathTableResizer = ModulePath("better-table-plus");
                string sPathUploadImgAsBase64 = ModulePath("image-uploader");
                CommonWeb.AddCssStyleSheet(pg, QUILLVERSIONPATH + "/quill." + THEME + ".css");
                CommonWeb.AddCssStyleSheet(pg, sPathTableResizer + "/quill-better-table-plus.css");
                CommonWeb.AddCssStyleSheet(pg, sPathUploadImgAsBase64 + "/quill.imageUploader.min.css");
                CommonWeb.AddCssStyleSheet(pg, QUILLBASEPATH + "/styles.css");
                CommonWeb.AddCssStyleSheet(pg, "quill/css.ashx");

                // Scripts are added in this sequence: the core quill.js goes ahead of the module
                // scripts, and then the js.ashx and ascx.quill.js includes.
                CommonWeb.AddScriptHeader(pg, $"{QUILLVERSIONPATH}/quill.js", false);
                CommonWeb.AddScriptHeader(pg, sPathTableResizer + "/quill-better-table-plus.min.js", false);
                CommonWeb.AddScriptHeader(pg, ModulePath("resize-module") + "/quill-resize-module.min.js", false);
                CommonWeb.AddScriptHeader(pg, sPathUploadImgAsBase64 + "/quill.imageUploader.min.js", false);
                // The highlight and HTML-edit-button assets are added only on the page named
                // decoshtmleditor.aspx.
                if (CommonWeb.WebPageName == "decoshtmleditor.aspx")
                {
                    string sPathHtmlEditButton = ModulePath("html-edit-button");
                    CommonWeb.AddCssStyleSheet(pg, sPathHtmlEditButton + "/highlight.min.css");
                    CommonWeb.AddScriptHeader(pg, sPathHtmlEditButton + "/highlight.min.js", false);
                    CommonWeb.AddScriptHeader(pg, sPathHtmlEditButton + "/xml.min.js", false);
                    CommonWeb.AddScriptHeader(pg, sPathHtmlEditButton + "/quill.htmlEditButton.min.js", false);
                }
                CommonWeb.AddScriptHeader(pg, "quill/js.ashx", false);

                CommonWeb.IncludeJsUrl(pg, QUILLBASEPATH, "ascx.quill.js");
            }
        }

        /// <summary>
        /// Builds a version report: a header line, then one row per module folder. In HTML mode the
        /// line breaks already written become "&lt;br/&gt;" and the modules go into a table. In
        /// text mode the names are padded to the longest one, so for the keys "a" and
        /// "resize-module" both take 13 columns.
        /// </summary>
        public static string QuillVersion(bool bHtmlEncode = false)
        {
            StringBuilder sb = new StringBuilder("Quill version " + VERSION + Environment.NewLine);
            try
            {
                // The report is header-only outside a request or when the modules folder is
                // missing.
                if (HttpContext.Current != null && HttpContext.Current.Request != null && Directory.Exists(ModulesRootDirectory))
                {
                    String[] modules = Directory.GetDirectories(ModulesRootDirectory);
                    Array.Sort(modules);
                    Dictionary<string, string> dModules = new Dictionary<string, string>();
                    foreach (string s in modules)
                    {
                        // A folder named "name@tag" becomes the key "name" with the value "version
                        // tag". A folder with no "@" gets an empty value. If several folders share
                        // a name, the one that sorts last overwrites the earlier ones.
                        string[] moduleParts = Path.GetFileName(s).Split('@');
                        dModules[moduleParts[0]] = (moduleParts.Length > 1) ? "version " + moduleParts[1] : String.Empty;
                    }
                    if (dModules.Count > 0)
                    {
                        sb.AppendLine("Modules:");
                        if (bHtmlEncode)
                        {
                            sb.Replace(Environment.NewLine, "<br/>" + Environment.NewLine);
                            sb.Append("<table>");
                            foreach (KeyValuePair<string, string> rowItem in dModules)
                            {
                                sb.Append(String.Format("<tr><td align='right'>{0}</td><td>{1}</td></tr>", rowItem.Key, rowItem.Value));
                            }
                            sb.AppendLine("</table>");
                        }
                        else
                        {
                            int nWidth = 0;
                            foreach (var key in dModules.Keys)
                                nWidth = Math.Max(nWidth, key.Length);
                            foreach (KeyValuePair<string, string> rowItem in dModules)
                                sb.AppendLine(String.Format("  {0} {1}", rowItem.Key.PadRight(nWidth), rowItem.Value));
                        }

                    }
                }
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns null if the user is not authenticated, if the item key is null or empty, or if
        /// reading the context throws. The user name is lower-cased before hashing, so names that
        /// differ only in case share the same entries.
        /// </summary>
        public static string GlobalMemoKey(string sItemKey)       // Stores Rich Text for current user-name only.
        {
            try
            {
                if (HttpContext.Current.User.Identity.IsAuthenticated && !String.IsNullOrEmpty(sItemKey))
                {
                    string sKey = "ql" + DornenoGlobal.DornenoCrc32(HttpContext.Current.User.Identity.Name.ToLower()).ToString();
                    if (!String.IsNullOrEmpty(sItemKey))
                        sKey += '.' + Sanitizer.GetSafeHtmlFragment(sItemKey);
                    return sKey;
                }
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }
            return null;
        }
        /// <summary>
        /// The HTML is entity-encoded before it is stored. Nothing is saved when no key can be
        /// built.
        /// </summary>
        public static void SaveQuillText(string sItemKey, string sHtmlData)
        {
            try
            {
                string sGlobalMemoKey = Quill.GlobalMemoKey(sItemKey);
                if (sGlobalMemoKey != null)
                {
                    CommonWeb.DornenoApp.Config.SetGlobalMemo(sGlobalMemoKey, DornenoGlobal.HtmlEntityEncode(sHtmlData), false);
                }
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }
        }

        /// <summary>
        /// Returns the stored string without decoding it here. It returns null when there is no key
        /// or the read throws.
        /// </summary>
        public static string GetSavedQuillText(string sItemKey)
        {
            try
            {
                string sGlobalMemoKey = Quill.GlobalMemoKey(sItemKey);
                if (sGlobalMemoKey != null)
                    return CommonWeb.DornenoApp.Config.GetGlobalMemo(sGlobalMemoKey, false);
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }
            return null;
        }

        public static void RemoveSavedQuillText(string sItemKey)
        {
            try
            {
                if (!string.IsNullOrEmpty(sItemKey))
                {
                    string sGlobalMemoKey = Quill.GlobalMemoKey(sItemKey);
                    if (sGlobalMemoKey != null)
                        CommonWeb.DornenoApp.Config.DeleteGlobalMemo(sGlobalMemoKey);
                }
            }
            catch (Exception xx)
            {
                Trace.Write(xx);
            }
        }
    }
}
