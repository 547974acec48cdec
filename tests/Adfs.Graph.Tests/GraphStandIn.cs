using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace Dorneno.ADFS.Graph.Tests
{
    /// <summary>
    /// Stand-in for the Azure AD token endpoint and Microsoft Graph, which are not reachable here: hands a token to the
    /// client it holds and answers group and member reads from the groups it holds.
    /// </summary>
    public sealed class GraphStandIn : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_sClientId, m_sSecret, m_sToken = Guid.NewGuid().ToString("N");
        public readonly Dictionary<string, Dictionary<string, object>> Groups = new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, List<Dictionary<string, object>>> Members = new Dictionary<string, List<Dictionary<string, object>>>();

        public GraphStandIn(string sPrefix, string sClientId, string sSecret)
        {
            m_sClientId = sClientId;
            m_sSecret = sSecret;
            m_listener.Prefixes.Add(sPrefix);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); } catch { return; }
                int iStatus = 200;
                object oAnswer = null;
                string sPath = ctx.Request.Url.AbsolutePath;
                if (sPath.EndsWith("/oauth2/token"))
                {
                    var form = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                    if (form["grant_type"] == "client_credentials" && form["client_id"] == m_sClientId && form["client_secret"] == m_sSecret)
                        oAnswer = new Dictionary<string, object> { { "access_token", m_sToken }, { "expires_in", "3599" } };
                    else
                        iStatus = 401;
                }
                else if (ctx.Request.Headers["Authorization"] != "Bearer " + m_sToken)
                    iStatus = 401;
                else
                {
                    string[] asParts = sPath.Trim('/').Split('/');
                    int i = Array.IndexOf(asParts, "groups");
                    if (i < 0)
                        iStatus = 404;
                    else if (i == asParts.Length - 1)
                        oAnswer = new Dictionary<string, object> { { "value", Groups.Values.ToArray() } };
                    else if (!Groups.ContainsKey(asParts[i + 1]))
                        iStatus = 404;
                    else if (i + 2 < asParts.Length && asParts[i + 2] == "members")
                        oAnswer = new Dictionary<string, object> { { "value", Members.ContainsKey(asParts[i + 1]) ? Members[asParts[i + 1]].ToArray() : new object[0] } };
                    else
                        oAnswer = Groups[asParts[i + 1]];
                }
                ctx.Response.StatusCode = iStatus;
                byte[] data = Encoding.UTF8.GetBytes(oAnswer == null ? "{}" : new JavaScriptSerializer().Serialize(oAnswer));
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
