/*
 * Builds a Unity container, fills it through AddApplicationServices, and sets it as Web API's
 * dependency resolver so that controllers are resolved from it.
 */
using System.Web.Http;
using Dorneno.Kcs.Reports.ApiDataSource;
using Unity;
using Unity.WebApi;

namespace Dorneno.Kcs.Web.ReportApi
{
    /// <summary>
    /// Unity Config
    /// </summary>
    public static class UnityConfig
    {
        /// <summary>
        /// Register Components
        /// </summary>
        public static void RegisterComponents()
        {
            var container = new UnityContainer();

            container
                .AddApplicationServices();

            GlobalConfiguration.Configuration.DependencyResolver = new UnityDependencyResolver(container);
        }
    }
}
