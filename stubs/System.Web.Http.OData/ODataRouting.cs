// Stand-in for ASP.NET Web API OData v3 (System.Web.Http.OData), which is not served here: routes and controller base.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http.OData;
using System.Web.Http.Routing;

namespace System.Web.Http
{
    public static class ODataHttpRouteCollectionExtensions
    {
        /// <summary>
        /// Serves each entity set of the model at routePrefix/name from
        /// the controller named after the set.
        /// </summary>
        public static void MapODataRoute(this HttpRouteCollection routes, string routeName, string routePrefix, Microsoft.Data.Edm.IEdmModel model)
        {
            var prefix = string.IsNullOrEmpty(routePrefix) ? "" : routePrefix.TrimEnd('/') + "/";
            var constraint = new EntitySetConstraint(model);
            routes.MapHttpRoute(routeName, prefix + "{controller}", null, new { controller = constraint });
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
}
