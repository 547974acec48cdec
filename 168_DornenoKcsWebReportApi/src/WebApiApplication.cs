/*
 * Application_Start runs WebApiConfig.Register first, then sets up the Unity dependency resolver.
 */
using System.Web.Http;

namespace Dorneno.Kcs.Web.ReportApi
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            UnityConfig.RegisterComponents();
        }
    }
}
