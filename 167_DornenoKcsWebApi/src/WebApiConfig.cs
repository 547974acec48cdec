/*
 * Maps attribute routes first, then a conventional "{controller}/{id}" route with id optional. A
 * two-segment path picks the controller by its first segment and passes the second as id, while a
 * single segment leaves id unset.
 */
using System.Web.Http;

namespace Dorneno.Kcs.Web.Api
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
