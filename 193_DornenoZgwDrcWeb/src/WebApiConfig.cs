/*
 * Holds the DRC Web API setup: the route prefix constants, registration of Swagger with a redirect
 * route, the Ninject service bindings and the Swagger switch. Register acts only when the ZGW API
 * is licensed. InitDependencyInjection runs from the startup code once the shared kernel exists.
 */
using Dorneno.Zgw.Drc.Services;
using Dorneno.Zgw.Drc.Services.Interfaces;
using Microsoft.Web.Http.Description;
using Microsoft.Web.Http.Versioning;
using Ninject;
using Swashbuckle.Application;
using System.Web.Http;

namespace Dorneno.Zgw.Drc.Web
{
    public static class WebApiConfig
    {
        /// <summary>
        /// The controllers' routes spell out the same prefix; removing APIVERSIONFORMAT from it
        /// gives the unversioned "drcapi" used by the redirect route and the Swagger path filter.
        /// </summary>
        public const string APIPREFIX = "drcapi/v{api-version:apiVersion}";
        public const string APIVERSIONFORMAT = "/v{api-version:apiVersion}";

        public static void Register(HttpConfiguration config)
        {
            if (Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed)
            {
                SwaggerConfig.Register();


                // Requests to plain drcapi, with no version segment, are redirected to the Swagger
                // UI index page.
                config.Routes.MapHttpRoute(
                    name: "DRC Swagger UI",
                    routeTemplate: APIPREFIX.Replace(APIVERSIONFORMAT, string.Empty),
                    defaults: null,
                    constraints: null,
                    handler: new RedirectHandler(SwaggerDocsConfig.DefaultRootUrlResolver, "drcui/swaggerui/index")
                 );
            }
        }

        /// <summary>
        /// Configuration and dependency resolution services
        /// </summary>
        /// <param name="kernel"></param>
        internal static void InitDependencyInjection(IKernel kernel)
        {
            //BusinessService
            kernel.Bind<IEnkelvoudiginformatieobjectService>().To<EnkelvoudiginformatieobjectService>();
            // Each binding maps an interface to its implementation, so controllers taking these
            // interfaces in their constructors receive instances resolved from the kernel.
            kernel.Bind<IObjectinformatieobjectService>().To<ObjectinformatieobjectService>();
            kernel.Bind<IBestandsdeelService>().To<BestandsdeelService>();

            // The authorization service used by the controllers before they delegate reads,
            // updates and deletes.
            kernel.Bind<IDRCAuthorizationService>().To<DRCAuthorizationService>();
        }

        /// <summary>The versioned API explorer (the actions grouped by the versions their controllers declare), which Swagger's documents read.</summary>
        internal static void InitVersionedApiExplorer(HttpConfiguration config)
        {
            config.AddVersionedApiExplorer();
        }

        #region properties
        /// <summary>
        /// Read from configuration on every access, not cached.
        /// </summary>
        internal static bool SwaggerEnabled => Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.SwaggerEnabled;
        #endregion
    }
}
