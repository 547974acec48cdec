using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Web;
using System.Web.Security;

namespace Dorneno.ADFS.Handlers
{
    public class LoginResultHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                if (context.User != null && context.User.Identity != null && context.User.Identity.IsAuthenticated)
                {
                    context.Response.ContentType = "text/plain";
                    context.Response.Write(AdfsCommon.GetUserIdentityClaimsText(context));
                }
            }
            catch (Exception theException)
            {
                Trace.WriteLine(theException);
            }
        }
    }
}
