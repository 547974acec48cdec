/*
 * Registers the global exception filter and the API routes, with attribute routes first. ApiRoot
 * precedes DefaultApi, so a two-segment path such as api/x/y is read as controller and action
 * before DefaultApi could treat y as an id.
 */
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Filters.Add(new Filters.UnhandledExceptionFilterAttribute());

            // Web API routes
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "ApiRoot",
                routeTemplate: "api/{controller}/{action}"
            );


            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
