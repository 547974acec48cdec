/*
 * Registers attribute-based routes first, then adds the routes supplied by Routes.AddRoutes.
 */
using Dorneno.Join.Management.Common;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace Dorneno.Join.Management.Controllers
{
  public static class WebApiConfig
  {
    public static void Register(HttpConfiguration config)
    {
      // Web API routes
      config.MapHttpAttributeRoutes();
      Routes.AddRoutes(config);
    }
  }
}
