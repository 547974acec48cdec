using Dorneno.TorraDex;
using Dorneno.TorraDex.Common;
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
        public const string APIPREFIX = "drcapi/v{api-version:apiVersion}";
        public const string APIVERSIONFORMAT = "/v{api-version:apiVersion}";

        public static void Register(HttpConfiguration config)
        {
            if (DornenoApp.Config.ZGWAPIIsLicensed)
            {
                SwaggerConfig.Register();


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
            kernel.Bind<IObjectinformatieobjectService>().To<ObjectinformatieobjectService>();
            kernel.Bind<IBestandsdeelService>().To<BestandsdeelService>();

            kernel.Bind<IDRCAuthorizationService>().To<DRCAuthorizationService>();
        }

        #region properties
        internal static bool SwaggerEnabled => CommonShared.DornenoApp.Config.SwaggerEnabled;
        #endregion
    }
}
