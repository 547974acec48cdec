/*
 * At application start, registers the Web API routes and adds the global exception filter, so
 * unhandled action exceptions come back as JSON error responses.
 */
using Dorneno.Kcs.Web.Api.Infrastructure.Filter;
using System.Web.Http;

namespace Dorneno.Kcs.Web.Api
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            GlobalConfiguration.Configuration.Filters.Add(new HttpGlobalExceptionFillter());
        }
    }
}
