/*
 * Holds the BRC route prefix and its version segment, which are used by both the routes and the
 * Swagger filter. When the ZGW API is licensed, Register sets up Swagger and maps a route that
 * redirects to the Swagger UI. InitDependencyInjection binds the BRC service interfaces on a
 * kernel supplied from outside. SwaggerEnabled reads the setting from application configuration on
 * every access.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web;
using Swashbuckle.Application;
using Ninject;
using Ninject.Web.Common;
using Microsoft.Web.Http.Description;
using Microsoft.Web.Http.Versioning;

using Dorneno.Zgw.Brc.Services;
using Dorneno.Zgw.Brc.Services.Interfaces;
using Dorneno.Zgw.Zrc.ActionFilters;

namespace Dorneno.Zgw.Brc.Web
{
	public static class WebApiConfig
	{
        /// <summary>
        /// Removing APIVERSIONFORMAT from this prefix leaves "brcapi", which is the redirect route
        /// template.
        /// </summary>
        public const string APIPREFIX = "brcapi/v{api-version:apiVersion}";
        public const string APIVERSIONFORMAT = "/v{api-version:apiVersion}";
        public static void Register(HttpConfiguration config)
		{
			if (Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.ZGWAPIIsLicensed)
			{
				SwaggerConfig.Register();
				

				// A request to "brcapi" with no version is redirected to the Swagger UI index page
				// under the resolved root URL.
				config.Routes.MapHttpRoute(
					 "BRC Swagger UI",
					 APIPREFIX.Replace(APIVERSIONFORMAT, string.Empty),
					 null, null,
					 new RedirectHandler(SwaggerDocsConfig.DefaultRootUrlResolver, "brcui/swaggerui/index"));
			}
		}


		/// <summary>
		/// Each call adds three interface-to-class bindings to the kernel it is given.
		/// </summary>
		internal static void InitDependencyInjection(IKernel kernel)
		{
			kernel.Bind<IBesluitService>().To<BesluitService>();
			kernel.Bind<IBRCAuthorizationService>().To<BRCAuthorizationService>();
			kernel.Bind<IBesluitinformatieobjectService>().To<BesluitinformatieobjectService>();
		}

		/// <summary>The versioned API explorer (the actions grouped by the versions their controllers declare), which Swagger's documents read.</summary>
		internal static void InitVersionedApiExplorer(HttpConfiguration config)
		{
			config.AddVersionedApiExplorer();
		}

		internal static bool SwaggerEnabled
		{
			get
			{
				return Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.SwaggerEnabled;
			}
		}
	}
}
