/*
 * Registers two admin Web API routes; the longer action route is added first so it is tried first.
 */
using System.Web.Http;

namespace Dorneno.Join.Management.Common
{
    public class Routes
    {
        public static void AddRoutes(HttpConfiguration config)
        {
            // For method level action
            config.Routes.Add("AdminActionApi", config.Routes.CreateRoute("adminapi/{controller}/{id}/{action}/{sParentId}", new { sParentId = RouteParameter.Optional }, null));

            // The optional id lets a bare adminapi/{controller} path match too.
            config.Routes.Add("AdminDefaultApi", config.Routes.CreateRoute("adminapi/{controller}/{id}", new { id = RouteParameter.Optional }, null));
        }
    }
}
