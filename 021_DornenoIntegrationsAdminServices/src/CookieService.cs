// The admin web site's cookie helper, which the first commit uses (015, 021) and declares nowhere:
// reads and writes the cookies of the current web request.
using System.Web;

namespace Dorneno.Integrations.Admin.Services
{
    public static class CookieService
    {
        public static string GetCookie(string name)
        {
            return HttpContext.Current?.Request.Cookies[name]?.Value;
        }

        public static void SetCookie(string name, string value)
        {
            HttpContext.Current?.Response.Cookies.Set(new HttpCookie(name, value) { HttpOnly = true });
        }

        /// <summary>Expires the cookie that holds the given token.</summary>
        public static void DeteleCookie(string token)
        {
            var context = HttpContext.Current;
            if (context == null)
                return;
            foreach (string name in context.Request.Cookies.AllKeys)
            {
                if (context.Request.Cookies[name]?.Value == token)
                    context.Response.Cookies.Set(new HttpCookie(name, string.Empty) { Expires = System.DateTime.Now.AddDays(-1) });
            }
        }
    }
}
