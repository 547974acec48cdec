/*
 * Dorneno.TorraDex.DornenoStreamEvent
 * 
 * - Streams Dorneno.TorraDex.Common.js and Dorneno.TorraDex.Event.js to the client as one stream
 * - If config setting MinifyJS = true the minified script resources are streamed when present
 */

using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Reflection;
using System.Text;
using System.IO;
using System.Threading;

using Dorneno.Geo;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public class DornenoStreamEvent : IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance and request in the application domain. It
        /// stays MinValue until the first successful CheckCacheState call, which fills it once with
        /// the assembly file's last write time.
        /// </summary>
        private static DateTime m_dtAssemblyDateTime = DateTime.MinValue;

        /// <summary>
        /// The web prefix is the name form that callers and requests use. GetJsResourceStream swaps
        /// it for the resource prefix, which repeats "Javascript.". So the three composed names
        /// here hold the web form and are rewritten only at lookup time.
        /// </summary>
        private const string WAPLWEBPREFIX = 
            "Dorneno.TorraDex.Javascript.",
            WAPLRESPREFIX =
                "Dorneno.TorraDex.Javascript." +
                "Javascript.",
            MINIFIED = ".minified",
            COMMONJS =
                WAPLWEBPREFIX +
                "Dorneno.TorraDex.Common.js",
            EVENTJS =
                WAPLWEBPREFIX +
                "Dorneno.TorraDex.Event.js",
            COMMONASYNCJS =
                WAPLWEBPREFIX +
                "Dorneno.TorraDex.Common.Async.js",
            AjaxControlToolkit = "AjaxControlToolkit.";
        /// <summary>
        /// 0x10000 is 65536 characters. In line-by-line mode the response is flushed each time the
        /// count written since the last flush passes this value.
        /// </summary>
        private const int BLOCK_SIZE = 0x10000;

        private App m_App;
        private bool m_bMinifyJs;

        /// <summary>
        /// If CommonWeb.DornenoApp is null or throws, m_App may stay null and m_bMinifyJs stays
        /// false, so unminified resources are served. That is why every later use of m_App is
        /// guarded by a null check.
        /// </summary>
        public DornenoStreamEvent()
        {
            try
            {
                m_App = CommonWeb.DornenoApp;
                if (m_App != null)
                {
                    m_bMinifyJs =
                        m_App.Config.MinifyJS;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        #region IHttpHandler Members

        /// <summary>
        /// Returning true lets ASP.NET reuse one instance across requests. The instance fields are
        /// only assigned in the constructor.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            // Requests whose path contains this folder segment get an empty response: nothing is
            // written and no content type is set.
            if (context.Request.Path.IndexOf(
                "DornenoParts/Dorneno.TorraDex.Javascript",
                StringComparison.InvariantCultureIgnoreCase)
                >= 0)
            {
                return;
            }
            // Only the last extension is removed, so a name such as "Dorneno.TorraDex.Event.js"
            // keeps its ".js".
            string sFileName = Path.GetFileNameWithoutExtension(
                context.Request.PhysicalPath);
            // The Geo check runs before the cache check, so the generated map script is never
            // answered from the client cache. StreamGeoJs also sends no-cache headers.
            if (sFileName.Length > 0)
            {
                if (sFileName.IndexOf(
                    "Dorneno.TorraDex.Geo.js",
                    StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    StreamGeoJs(context);
                    return;
                }
                // When CommonWeb reports true, this handler writes nothing more for the request.
                if (CheckCacheState(context))
                {
                    return;
                }
                // A SignalR script request gets an empty body when SignalR is off for this
                // context.
                if (sFileName.IndexOf(
                    "jquery.signalR", StringComparison.InvariantCultureIgnoreCase) >= 0
                    && Config.UseSignalR(context) == false)
                {
                    return;
                }
                context.Response.ContentType =
                    Config.IsWebkit ?
                    "application/x-javascript" :
                    "text/javascript";
                // After extension removal, a request for ".../Dorneno.TorraDex.Event.js" yields
                // "Dorneno.TorraDex.Event" and matches case-insensitively. Common.js is then
                // streamed ahead of Event.js in the same response.
                if (string.Compare(sFileName, "Dorneno.TorraDex.Event", true) == 0)
                {
                    StreamResource(context, COMMONJS);
                    StreamResource(context, EVENTJS);
                    return;
                }
                // Any other name is passed on as the resource name. For example,
                // "Dorneno.TorraDex.Javascript.Foo.js" is rewritten to the resource prefix during
                // lookup.
                StreamResource(context, sFileName);
            }
        }

        #endregion

        /// <summary>
        /// Builds the script on every request from MapLayer.GetJs and writes it whole. Nothing is
        /// written when m_App or the builder is null, and exceptions are only traced.
        /// </summary>
        private void StreamGeoJs(
            HttpContext context)
        {
            try
            {
                CommonWeb.DontCache(context.Response);

                context.Response.ContentType =
                    Config.IsWebkit ?
                    "application/x-javascript" :
                    "text/javascript";

                if (m_App != null)
                {
                    StringBuilder sb =
                        MapLayer.GetJs(m_App);
                    if (sb != null)
                    {
                        context.Response.Write(sb.ToString());
                        if (context.Response.IsClientConnected)
                        {
                            context.Response.Flush();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private bool CheckCacheState(HttpContext context)
        {
            try
            {
                Assembly ewa =
                    GetType().Assembly;
                if (DateTime.Compare(
                        m_dtAssemblyDateTime,
                        DateTime.MinValue) == 0)
                {
                    // Milliseconds are dropped, leaving whole seconds; HTTP date headers carry no
                    // finer resolution.
                    DateTime dt =
                        File.GetLastWriteTime(ewa.Location);
                    m_dtAssemblyDateTime =
                        new DateTime(
                        dt.Year,
                        dt.Month,
                        dt.Day,
                        dt.Hour,
                        dt.Minute,
                        dt.Second);
                }
                // The third argument is true when the raw URL ends with
                // CommonWeb.DornenoScriptPostfix. If anything throws, false is returned and the
                // resource is streamed in full.
                return CommonWeb.CheckCacheState(
                    context,
                    m_dtAssemblyDateTime,
                    context.Request.RawUrl.EndsWith(
                        CommonWeb.DornenoScriptPostfix,
                        StringComparison.InvariantCultureIgnoreCase),
                    365);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        private void StreamResource(
            HttpContext context,
            string sResourceName)
        {
            try
            {
                // Any name containing "jquery-3.2.1" is redirected to the "jquery-3.7.1" resource.
                // The ".js" Replace leaves just "jquery-3.7.1".
                sResourceName = sResourceName.Replace(
                    "jquery-3.2.1",
                    "jquery-3.7.1.js".Replace(".js", string.Empty));

                Assembly aJsResource;
                // This must be computed before GetJsResourceStream, which rewrites sResourceName
                // through ref. Once the name carries the resource prefix, it no longer equals
                // COMMONJS.
                bool bCommonJs =
                    string.Compare(sResourceName, COMMONJS, true) == 0;
                using (Stream resourceStream =
                    GetJsResourceStream(ref sResourceName, m_bMinifyJs, out aJsResource))
                {
                    // A missing resource ends the method with nothing written for it and no flush.
                    if (resourceStream == null)
                    {
                        return;
                    }
                    // For Common.js, the logging flag variable and then the whole Common.Async
                    // script are written ahead of the Common.js body.
                    if (bCommonJs)
                    {
                        // Client side logging
                        context.Response.Write(
                            string.Format(
                                "var bJavascriptConsoleLogging={0};\r\n",
                                m_App != null && m_App.Config.EnableJavascriptConsoleLogging ?
                                "true" : "false"));
                        StreamResourceText(context, COMMONASYNCJS);
                    }
                    if (m_App != null && m_App.Config.StreamJavascriptBlocks)
                    {
                        // Streamed in blocks, client can start processing it immediately
                        DornenoGlobal.CopyStream(
                            resourceStream, context.Response.OutputStream, false, true);
                    }
                    else
                    {
                        // Read and stream in lines
                        using (StreamReader srJsResource =
                            new StreamReader(resourceStream))
                        {
                            int iWritten = 0;
                            while (!srJsResource.EndOfStream &&
                                context.Response.IsClientConnected)
                            {
                                // ReadLine strips the line ending, and Environment.NewLine is
                                // appended instead. Line endings therefore come out in the
                                // server's form, and the last line gets one even if the resource
                                // had none.
                                string sLine =
                                    srJsResource.ReadLine() +
                                    Environment.NewLine;
                                context.Response.Write(sLine);
                                // This counts characters, not encoded bytes.
                                iWritten += sLine.Length;

                                if (iWritten > BLOCK_SIZE)
                                {
                                    iWritten = 0;
                                    if (context.Response.IsClientConnected)
                                    {
                                        context.Response.Flush(); // Write a block to browser
                                    }
                                    // After each flushed block the thread pauses 10 ms before
                                    // reading on.
                                    Thread.Sleep(10);
                                }
                            }
                        }
                    }
                }
                // The trailing script is added only while the client is still connected.
                // sResourceName now holds the rewritten name; toolkit names start at
                // "AjaxControlToolkit.".
                if (context.Response.IsClientConnected)
                {
                    // This is true for any script that is not Common.js, not a toolkit script and
                    // has no ".jquery" in its name. For the combined Event request, COMMONJS gets
                    // no InitXsrf call but EVENTJS does, so the call appears once, after both
                    // bodies.
                    bool bCommonOrAcct =
                        bCommonJs == false &&
                        sResourceName.StartsWith(AjaxControlToolkit) == false &&
                        sResourceName.IndexOf(
                            ".jquery", StringComparison.InvariantCultureIgnoreCase) < 0;
                    // Only the toolkit's base scripts get the localized resource object. The
                    // namespace argument "AjaxControlToolkit." with its dots removed becomes
                    // "AjaxControlToolkit".
                    if (string.Compare(
                        sResourceName, AjaxControlToolkit + "ExtenderBase.BaseScripts.js", true) == 0)
                    {
                        StreamScriptResource(
                            context,
                            aJsResource,
                            AjaxControlToolkit + "ScriptResources.ScriptResources",
                            AjaxControlToolkit.Replace(".", string.Empty));
                    }
                    if (sResourceName.StartsWith(AjaxControlToolkit))
                    {
                        context.Response.Write(
                            "\r\nif(typeof(Sys)!=='undefined')Sys.Application.notifyScriptLoaded();");
                    }
                    if (bCommonOrAcct)
                    {
                        // Embed XSRF token in a form VIA JS
                        context.Response.Write(
                                "\r\nif (typeof InitXsrf != 'undefined') InitXsrf();");
                    }
                    context.Response.Write(Environment.NewLine);

                    // The idle logout call is emitted only for Common.js, only when a positive
                    // timeout is configured, and only when Config.IsJoinNow is false.
                    if (bCommonJs && m_App != null &&
                        m_App.Config.UserSessionIdleTimeoutMinutes > 0 &&
                        Config.IsJoinNow == false)
                    {
                        StringBuilder sb =
                            new StringBuilder();
                        // Each configured language contributes "code=message|". For Languages
                        // "en|de" the string is "en=<msg>|de=<msg>|", trailing bar included. It is
                        // passed quoted as the second argument after the timeout minutes.
                        foreach (string sLanguage in m_App.Config.Languages.Split('|'))
                        {
                            string sMessage =
                                m_App.LoadString(
                                    "LOGGEDOUTIDLE",
                                    sLanguage);
                            sb.Append(
                                sLanguage +
                                "=" +
                                sMessage +
                                "|");
                        }
                        context.Response.Write(
                            string.Format(
                                "LogoutOnIdleTimeOut({0},{1});\r\n",
                                m_App.Config.UserSessionIdleTimeoutMinutes,
                                DornenoGlobal.JSEncodeQuoted(sb.ToString())));
                    }
                }
                if (context.Response.IsClientConnected)
                {
                    context.Response.Flush(); // Write the rest to browser
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Writes a whole resource in one piece, followed by a newline. A missing resource or an
        /// error writes nothing. The ref rewrite of the name stays local to this method.
        /// </summary>
        private void StreamResourceText(
            HttpContext context,
            string sResourceName)
        {
            try
            {
                Assembly aJsResource;
                using (Stream resourceStream =
                    GetJsResourceStream(
                        ref sResourceName,
                        m_bMinifyJs,
                        out aJsResource))
                {
                    if (resourceStream != null)
                    {
                        using (StreamReader srJsResource =
                            new StreamReader(resourceStream))
                        {
                            context.Response.Write(
                                srJsResource.ReadToEnd());
                        }
                        context.Response.Write(Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private static Stream GetJsResourceStream(
            ref string sResourceName,
            bool bMinify,
            out Assembly a)
        {
            a = null;
            try
            {
                // A name holding "AjaxControlToolkit." anywhere is cut to start there and looked
                // up in the toolkit assembly. Every other name is looked up in this assembly.
                int i = sResourceName.IndexOf(AjaxControlToolkit);
                if (i >= 0)
                {
                    sResourceName =
                        sResourceName.Substring(i);
                    a = Assembly.GetAssembly(typeof(global::AjaxControlToolkit.ToolkitScriptManager));
                }
                else
                {
                    // "Dorneno.TorraDex.Javascript.A.js" becomes
                    // "Dorneno.TorraDex.Javascript.Javascript.A.js".
                    sResourceName =
                        sResourceName.Replace(
                            WAPLWEBPREFIX, WAPLRESPREFIX);
                    a = Assembly.GetExecutingAssembly();
                }
                // With minification on, "<name>.minified" is tried first. For example
                // "...Common.js" becomes "...Common.js.minified", falling back to the plain name
                // when it is absent.
                Stream s = a.GetManifestResourceStream(
                    sResourceName +
                    (bMinify ? MINIFIED : string.Empty));
                if (s == null && bMinify)
                {
                    s = a.GetManifestResourceStream(sResourceName);
                }
                if (s == null)
                {
                    System.Diagnostics.Trace.WriteLine(
                        "Resource not found: " + sResourceName);
                }
                return s;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            // On an exception the result is null, but a may already be set.
            return null;
        }

        /// <summary>
        /// Public entry that returns a script's text instead of writing it. "Foo.js" gets the web
        /// prefix, becoming "Dorneno.TorraDex.Javascript.Foo.js", and is then looked up as
        /// "Dorneno.TorraDex.Javascript.Javascript.Foo.js". It returns null when the resource is
        /// missing or reading fails.
        /// </summary>
        public static StringBuilder GetResourceText(
            string sResourceName,
            bool bMinify)
        {
            try
            {
                if (sResourceName.StartsWith(WAPLWEBPREFIX) == false)
                {
                    sResourceName = WAPLWEBPREFIX + sResourceName;
                }
                Assembly aResource;
                using (Stream resourceStream = GetJsResourceStream(
                        ref sResourceName,
                        bMinify,
                        out aResource))
                {
                    if (resourceStream != null)
                    {
                        return DornenoGlobal.CopyStreamToStringBuilder(resourceStream);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Writes a JavaScript object literal that registers sNamespace and fills its Resources
        /// member with every key and value of the resource set, both passed through JSEncode.
        /// </summary>
        private void StreamScriptResource(
            HttpContext context,
            Assembly aAssembly,
            string sScriptResource,
            string sNamespace)
        {
            try
            {
                try
                {
                    // The user's format language is set before the resource set is read. Any
                    // failure here is ignored and streaming goes on.
                    if (m_App != null)
                    {
                        m_App.SetFormatLanguage(m_App.User.Language); // Throws not authorized exception if not logged on
                    }
                }
                catch
                {
                }
                // Looks up the set for CultureInfo.CurrentCulture. The two true arguments let the
                // set be created if it is not loaded yet and let lookup fall back to parent
                // cultures.
                using (ResourceSet acctResourceSet =
                    new ResourceManager(
                        sScriptResource,
                        aAssembly).GetResourceSet(
                        CultureInfo.CurrentCulture,
                        true,
                        true))
                {
                    if (acctResourceSet != null)
                    {
                        context.Response.Write(
                            string.Format(
                                "\r\nType.registerNamespace('{0}');\r\n{0}.Resources={{\r\n",
                                sNamespace));

                        IDictionaryEnumerator idenum =
                            acctResourceSet.GetEnumerator();
                        int iCount = 0;
                        while (idenum.MoveNext())
                        {
                            // iCount places the ",\r\n" separator before every entry but the
                            // first, so the literal has no trailing comma. An empty set yields
                            // "{\r\n\r\n};".
                            if (iCount > 0)
                            {
                                context.Response.Write(",\r\n");
                            }
                            context.Response.Write(
                                string.Format(
                                    "'{0}':'{1}'",
                                    DornenoGlobal.JSEncode((string)idenum.Key),
                                    DornenoGlobal.JSEncode((string)idenum.Value)));
                            iCount++;
                        }
                        context.Response.Write("\r\n};\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
    }
}
