/*
 * Registers the Swagger documents and UI only when Swagger is enabled in configuration. The
 * version list is built from a separate HttpConfiguration that carries a versioned API explorer,
 * newest version first. Each action is put in the document whose name equals its group name. The
 * root URL is worked out once and cached in a static field. Filters add a required Authorization
 * header to every operation, and the document filter keeps only paths under the BRC prefix before
 * fixing the info block's version and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Web.Http.Routing;
using Swashbuckle.Application;
using Swashbuckle.Swagger;
using Microsoft.Web.Http.Description;
using Dorneno.Zgw.Zrc.ActionFilters;


namespace Dorneno.Zgw.Brc.Web
{
	public class SwaggerConfig
	{
		/// <summary>
		/// Cached for the whole application lifetime, so the first request that asks for the root
		/// decides it.
		/// </summary>
		static string m_sBasePath = null;

		public static void Register()
		{
			if (WebApiConfig.SwaggerEnabled)
			{
				var thisAssembly = typeof(SwaggerConfig).Assembly;
				// This configuration is used only to read API versions for the document list, not
				// to serve requests.
				var config = new HttpConfiguration();
				WebApiConfig.InitVersionedApiExplorer(config);

				GlobalConfiguration.Configuration
					.EnableSwagger("brcapi/{apiVersion}/swagger", c =>
					{
						c.RootUrl(ResolveBasePath);
						c.MultipleApiVersions(ResolveVersionSupportByRouteConstraint, (infoBuilder) =>
						{
							BuildVersionInfo(infoBuilder, config);
						});
						c.IncludeXmlComments(GetXmlCommentsPath());
						c.UseFullTypeNameInSchemaIds();
						c.OperationFilter<AddRequiredHeaderParameter>();
						c.OperationFilter<FromHeaderAttributeOperationFilter>();
						c.DocumentFilter<SwaggerDocumentFilter>();

						// When several actions share a path and method, only the first goes into
						// the document.
						c.ResolveConflictingActions(apiDescriptions => apiDescriptions.First());
					})
					.EnableSwaggerUi("brcui/swaggerui/{*assetPath}", c =>
					{
						c.EnableDiscoveryUrlSelector();
					});
			}
		}

		protected static string GetXmlCommentsPath()
		{
			// Expects the XML documentation file in the bin folder under the application base
			// directory.
			return String.Format("{0}\\bin\\Zgw.Brc.RestApi.xml",
				AppDomain.CurrentDomain.BaseDirectory);
		}

		private static string ResolveBasePath(HttpRequestMessage message)
		{
			if (m_sBasePath == null)
			{
				if (Dorneno.EvdaBex.CommonWeb.DornenoApp != null)
				{
					m_sBasePath = Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.AspxSite;
				}
				else
				{
                    var virtualRoot = message.GetRequestContext().VirtualPathRoot;
                    m_sBasePath = new Uri(new Uri("https://" + message.RequestUri.Host, UriKind.Absolute), virtualRoot).AbsoluteUri;
                }
            }
			return m_sBasePath;
		}

		private static void BuildVersionInfo(VersionInfoBuilder infoBuilder, HttpConfiguration config)
		{
			var vers = (System.Web.Http.ServicesExtensions.GetApiExplorer(config.Services) as Microsoft.Web.Http.Description.VersionedApiExplorer);
			if (vers != null)
			{
				// Sorting by ApiVersion descending lists the newest version first in the discovery
				// selector.
				foreach (var desc in vers.ApiDescriptions.OrderByDescending(x => x.ApiVersion))
				{
					var sDescription =
						@"ZGW BRC Api v" + desc.ApiVersion?.ToString() +
						@"<br /> Hi!<br /><br />Welcome to our " +
						"ZGW BRC Api. With this powerful API you will be able to connect with the logic " +
						"and data from JOIN Case & Document." +
						"<br /><br />" +
						"All operations supported by our API can be found below." +
						"<br /> If you need our help, please contact the JOIN support team: " +
						"(https://support.example)." +
						"<br />" +
						"<b>-</b> Error handling is used in the API and it provides the list of error codes next to HTTP codes.";

					// The deprecation notice is appended directly after the closing text of the
					// description.
					if (desc.IsDeprecated)
					{
						sDescription += "This API version has been deprecated.";
					}


					infoBuilder.Version(desc.Name, string.Format("ZGW BRC Api v{0}", desc.ApiVersion))
						.Description(sDescription)
						.TermsOfService("Shareware");
				}
			}
		}

		private static bool ResolveVersionSupportByRouteConstraint(ApiDescription apiDescription, string version)
		{
			return apiDescription.GetGroupName() == version;
		}

		private class AddRequiredHeaderParameter : IOperationFilter
		{
			public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
			{
				// Operations without parameters get a new list so the header can still be added.
				if (operation.parameters == null)
				{
					operation.parameters = new List<Parameter>();
				}
				operation.parameters.Add(new Parameter
				{
					name = "Authorization",
					@in = "header",
					type = "string",
					description = "Authorization",
					required = true
				});
			}
		}

		private class SwaggerDocumentFilter : IDocumentFilter
		{
			public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
			{
				// The paths are copied first so the original dictionary can be cleared and
				// refilled while the copy is enumerated.
				var l_oPathList = new Dictionary<string, PathItem>(swaggerDoc.paths);

				swaggerDoc.paths.Clear();

				foreach (var l_oPair in l_oPathList)
				{
					// APIPREFIX with APIVERSIONFORMAT removed is "brcapi", so only keys containing
					// "/brcapi" are kept.
					if (l_oPair.Key.Contains("/" + WebApiConfig.APIPREFIX.Replace(WebApiConfig.APIVERSIONFORMAT, string.Empty)))
					{
						swaggerDoc.paths.Add(l_oPair);
					}
				}

				// Every generated document gets this fixed version and title, whatever version it
				// was built for.
				swaggerDoc.info.version = "1.0";
				swaggerDoc.info.title = "BRC";
			}
		}
	}
}
