// Stand-in for Charteris.Web.HttpHandlers, which is not served here: diagnostic handlers that list the application cache or the caller's session as an HTML table.
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace Charteris.Web.HttpHandlers
{
    /// <summary>Base of the view handlers: answers only requests it accepts, with one table of names and values.</summary>
    public abstract class ViewHandlerBase : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        /// <summary>Only requests from this machine see the diagnostic views.</summary>
        public virtual bool ShouldProcessRequest(HttpContext context)
        {
            return context != null && context.Request.IsLocal;
        }

        protected abstract string Title { get; }

        protected abstract IEnumerable<KeyValuePair<string, object>> GetEntries(HttpContext context);

        public void ProcessRequest(HttpContext context)
        {
            if (!ShouldProcessRequest(context))
            {
                context.Response.StatusCode = 404;
                return;
            }
            HttpResponse response = context.Response;
            response.ContentType = "text/html";
            response.Write("<html><head><title>" + HttpUtility.HtmlEncode(Title) + "</title></head><body><h1>" + HttpUtility.HtmlEncode(Title) + "</h1><table border=\"1\"><tr><th>Key</th><th>Type</th><th>Value</th></tr>");
            foreach (KeyValuePair<string, object> entry in GetEntries(context))
            {
                object value = entry.Value;
                response.Write("<tr><td>" + HttpUtility.HtmlEncode(entry.Key) + "</td><td>" + HttpUtility.HtmlEncode(value == null ? "" : value.GetType().FullName)
                    + "</td><td>" + HttpUtility.HtmlEncode(value == null ? "(null)" : value.ToString()) + "</td></tr>");
            }
            response.Write("</table></body></html>");
        }
    }

    /// <summary>Lists the entries of the application cache.</summary>
    public class CacheViewHandler : ViewHandlerBase
    {
        protected override string Title { get { return "Cache"; } }

        protected override IEnumerable<KeyValuePair<string, object>> GetEntries(HttpContext context)
        {
            List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
                entries.Add(new KeyValuePair<string, object>(entry.Key.ToString(), entry.Value));
            return entries;
        }
    }

    /// <summary>Lists the items of the caller's session; needs the session, read-only.</summary>
    public class SessionViewHandler : ViewHandlerBase, IReadOnlySessionState
    {
        protected override string Title { get { return "Session"; } }

        protected override IEnumerable<KeyValuePair<string, object>> GetEntries(HttpContext context)
        {
            List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();
            if (context.Session != null)
                foreach (string key in context.Session.Keys)
                    entries.Add(new KeyValuePair<string, object>(key, context.Session[key]));
            return entries;
        }
    }
}
