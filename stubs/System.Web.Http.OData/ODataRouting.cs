// Stand-in for ASP.NET Web API OData v3 (System.Web.Http.OData), which is not served here: routes and controller base;
// the route's root answers the service document, the names of its entity sets.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http.OData;
using System.Web.Http.Routing;

namespace System.Web.Http
{
    public static class ODataHttpRouteCollectionExtensions
    {
        internal static readonly ConcurrentDictionary<string, Microsoft.Data.Edm.IEdmModel> Models = new ConcurrentDictionary<string, Microsoft.Data.Edm.IEdmModel>();

        /// <summary>
        /// Serves each entity set of the model at routePrefix/name from
        /// the controller named after the set, and the service document at routePrefix.
        /// </summary>
        public static void MapODataRoute(this HttpRouteCollection routes, string routeName, string routePrefix, Microsoft.Data.Edm.IEdmModel model)
        {
            var prefix = string.IsNullOrEmpty(routePrefix) ? "" : routePrefix.TrimEnd('/') + "/";
            var constraint = new EntitySetConstraint(model);
            routes.MapHttpRoute(routeName, prefix + "{controller}", null, new { controller = constraint });
            Models[routeName] = model;
            routes.MapHttpRoute(routeName + ".root", prefix.TrimEnd('/'), new { controller = "ODataServiceDocument", odataRoute = routeName });
        }

        sealed class EntitySetConstraint : IHttpRouteConstraint
        {
            readonly Microsoft.Data.Edm.IEdmModel _model;

            public EntitySetConstraint(Microsoft.Data.Edm.IEdmModel model)
            {
                _model = model;
            }

            public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values, HttpRouteDirection routeDirection)
            {
                return values.TryGetValue(parameterName, out var value) && value != null && _model.EntitySets.ContainsKey(value.ToString());
            }
        }
    }
}

namespace System.Web.Http.OData
{
    /// <summary>The base of the OData controllers.</summary>
    public abstract class ODataController : ApiController
    {
    }

    /// <summary>The service document: each entity set of the route's model by name and URL.</summary>
    public class ODataServiceDocumentController : ApiController
    {
        public IHttpActionResult Get()
        {
            var model = ODataHttpRouteCollectionExtensions.Models[(string)RequestContext.RouteData.Values["odataRoute"]];
            return Ok(new Dictionary<string, object> { ["value"] = model.EntitySets.Keys.Select(name => new Dictionary<string, string> { ["name"] = name, ["url"] = name }).ToList() });
        }
    }
}
