// What the TorraDex site's base page (012's DornenoBasePage) asks of the federated sign-in, written from its caller.
using System;
using System.Linq;
using System.Web;

namespace Dorneno.ADFS
{
    public static partial class AdfsCommon
    {
        /// <summary>The request carries the federated sign-in's session cookie (FedAuth, or its first chunk FedAuth1);
        /// hc null: the current request.</summary>
        public static bool HasAdfsAuthCookie(HttpContext hc)
        {
            hc = hc ?? HttpContext.Current;
            if (hc == null)
                return false;
            return new[] { "FedAuth", "FedAuth1" }.Any(s => hc.Request.Cookies[s] != null && !string.IsNullOrEmpty(hc.Request.Cookies[s].Value));
        }
    }
}
