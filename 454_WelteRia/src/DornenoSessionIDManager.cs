using System.Web;
using System.Web.SessionState;

namespace WelteRia
{
    /// <summary>
    /// Class DornenoSessionIDManager configured to work on all urls (as default behaviour on default urls)
    /// and optimized to be of minimal size in headers
    /// </summary>
    public class DornenoSessionIDManager : SessionIDManager, ISessionIDManager
    {
        void ISessionIDManager.SaveSessionID(HttpContext context, string id, out bool redirected, out bool cookieAdded)
        {
            SaveSessionID(context, id, out redirected, out cookieAdded);
            if (cookieAdded)
            {
                context.Response.Cookies["ASP.NET_SessionId"].Path = context.Request.ApplicationPath;
                if (context.Request.IsSecureConnection)
                    context.Response.Cookies["ASP.NET_SessionId"].Secure = true;
            }
        }
    }
}
