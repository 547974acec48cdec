
/*
 * Configures the ZRC Web API at startup. With the license flag set, Register sets up Swagger, maps
 * a bare zrcapi route that redirects to the Swagger UI, and adds model binders for the CRS header
 * types. Without it, routing ignores the versioned zrcapi, drcapi and brcapi paths. In both cases
 * the versioned API explorer is added. InitDependencyInjection fills the Ninject kernel
 * separately, once NinjectZrcWebCommon finds that kernel loaded.
 */
using System.Web.Http;
using System.Web.Http.ModelBinding.Binders;
using Dorneno.Zgw.Zrc.Headers;
using Ninject;
using Microsoft.Web.Http;
using Microsoft.Web.Http.Routing;
using Microsoft.Web.Http.Versioning;
using Dorneno.Zgw.Audit;
using Dorneno.Zgw.Zrc.Services.Interface;
using Dorneno.Zgw.Zrc.Services;
using Dorneno.Zgw.Base.Clients;
using Dorneno.Zgw.Base.Services;

namespace Dorneno.Zgw.Zrc.Web
{
	public static partial class WebApiConfig
	{
		/// <summary>
		/// Removing APIVERSIONFORMAT gives the bare prefix: "zrcapi/v{api-version:apiVersion}"
		/// minus "/v{api-version:apiVersion}" leaves "zrcapi".
		/// </summary>
		public const string APIPREFIX = "zrcapi/v{api-version:apiVersion}";
		public const string DRCAPI = "drcapi";
		public const string BRCAPI = "brcapi";
		public const string APIVERSIONFORMAT = "/v{api-version:apiVersion}";

		public static void Register(HttpConfiguration config)
		{
			// only if the license is active, we can enable the swagger ui + endpoint
			if (Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed)
			{
				SwaggerConfig.Register();

				// The template "zrcapi" carries no version, so a request to the bare prefix is
				// redirected to zrcui/swaggerui/index, the UI path that SwaggerConfig enables.
				config.Routes.MapHttpRoute(
					name: "ZRC Swagger UI",
					routeTemplate: APIPREFIX.Replace(APIVERSIONFORMAT, string.Empty),
					defaults: null,
					constraints: null,
					handler: new Swashbuckle.Application.RedirectHandler(Swashbuckle.Application.SwaggerDocsConfig.DefaultRootUrlResolver, "zrcui/swaggerui/index"));

				InitHeadersBiding(config);
			}
			else
			{
				// disabled for now
				config.Routes.IgnoreRoute("ZrcFeatureDisabled", APIPREFIX + "/{*assetPath}");
				// Swaps the bare prefix for another API name. APIPREFIX.Replace("zrcapi",
				// "drcapi") yields "drcapi/v{api-version:apiVersion}/{*assetPath}", so every
				// versioned DRC path is ignored. The next route does the same for brcapi.
				config.Routes.IgnoreRoute("DrcFeatureDisabled", APIPREFIX.Replace(APIPREFIX.Replace(APIVERSIONFORMAT, string.Empty), DRCAPI) + "/{*assetPath}");
				config.Routes.IgnoreRoute("BrcFeatureDisabled", APIPREFIX.Replace(APIPREFIX.Replace(APIVERSIONFORMAT, string.Empty), BRCAPI) + "/{*assetPath}");
			}

			// Web API configuration and services
			InitVersionedApiExplorer(config);
		}

		internal static void InitDependencyInjection(IKernel kernel)
		{
			// Bind.To uses Ninject's default transient scope, so each resolution, such as each
			// AudittrailController constructor, gets a new service instance.
			kernel.Bind<IZgwAuditService>().To<ZgwAuditService>();
			kernel.Bind<IZaakService>().To<ZaakService>();
			kernel.Bind<IStatusService>().To<StatusService>();
			kernel.Bind<IResultatenService>().To<ResultatenService>();
			kernel.Bind<IZtcClient>().To<ZtcClient>();
			kernel.Bind<IHttpService>().To<HttpService>();
			kernel.Bind<ITokenService>().To<TokenService>();
			kernel.Bind<IClaimsAuthorizationService>().To<ClaimsAuthorizationService>();
			kernel.Bind<IAcClient>().To<AcClient>();
			kernel.Bind<IZRCAuthorizationService>().To<ZRCAuthorizationService>();
			kernel.Bind<IZgwItemService>().To<ZgwItemService>();
			kernel.Bind<IZaakinformatieobjectenService>().To<ZaakinformatieobjectenService>();
			kernel.Bind<IRollenService>().To<RollenService>();
			kernel.Bind<IZaakobjectenService>().To<ZaakobjectenService>();
		}

		/// <summary>The versioned API explorer (the actions grouped by the versions their controllers declare), which Swagger's documents read.</summary>
		internal static void InitVersionedApiExplorer(HttpConfiguration config)
		{
			config.AddVersionedApiExplorer();
		}

		private static void InitHeadersBiding(HttpConfiguration config)
		{
			// These binders fill parameters typed InjectedAcceptCrs or InjectedContentCrs. They
			// are added only on the licensed path.
			config.Services.Add(typeof(System.Web.Http.ModelBinding.ModelBinderProvider), new SimpleModelBinderProvider(typeof(InjectedAcceptCrs), new InjectedAcceptCrsModelBinder()));
			config.Services.Add(typeof(System.Web.Http.ModelBinding.ModelBinderProvider), new SimpleModelBinderProvider(typeof(InjectedContentCrs), new InjectedContentCrsModelBinder()));
		}

		internal static bool SwaggerEnabled
		{
			get { return Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.SwaggerEnabled; }
		}
	}

}
