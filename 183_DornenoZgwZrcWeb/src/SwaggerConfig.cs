using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Web.Http.Description;
using Swashbuckle.Application;
using Swashbuckle.Swagger;

namespace Dorneno.Zgw.Zrc.Web
{
	public class SwaggerConfig
	{
		/// <summary>
		/// Explicitly set the base path so swagger json will reference this webapi instead of the embedded DornenoApp webapi.
		/// </summary>
		private static string m_sBasePath;

		/// <summary>
		/// register swagger configurations
		/// </summary>
		public static void Register()
		{
			// Swagger UI is an added feature, disable if unused or misconfigured
			if (WebApiConfig.SwaggerEnabled)
			{
#pragma warning disable IDE0059 // Unnecessary assignment of a value
				Assembly thisAssembly = typeof(SwaggerConfig).Assembly;
#pragma warning restore IDE0059 // Unnecessary assignment of a value

				// very important: if you change the documentation, the ApiVersions of the API Explorer needs to be recalculated!
				// for this reason, the HttpConfiguration is initialized separately. Don't remove this!
				var config = new HttpConfiguration();
				// The versioned explorer runs on this separate configuration so BuildVersionInfo
				// can read the API versions before the global configuration is finished.
				WebApiConfig.InitVersionedApiExplorer(config);

				GlobalConfiguration.Configuration
					.EnableSwagger("zrcapi/{apiVersion}/swagger", c =>
					{
						// Swagger reads the root URL from the resolver on each request, but
						// ResolveBasePath caches the first result for the process lifetime.
						c.RootUrl(ResolveBasePath);

						// An action appears in a version's document only when its group name
						// equals that version string.
						c.MultipleApiVersions(ResolveVersionSupportByRouteConstraint,
						api =>
						{
							BuildVersionInfo(api, config);
						});

						c.IncludeXmlComments(GetXmlCommentsPath());

						c.UseFullTypeNameInSchemaIds();

						// provides the schema for the required header parameters
						c.OperationFilter<AddRequiredHeaderParameter>();
						c.OperationFilter<Dorneno.Zgw.Zrc.ActionFilters.FromHeaderAttributeOperationFilter>();
						c.DocumentFilter<SwaggerDocumentFilter>();

						// When several actions share a path and method, only the first description
						// is kept and the others are left out of the document.
						c.ResolveConflictingActions(apiDescriptions =>
						{
							return apiDescriptions.First();
						});
					})
					.EnableSwaggerUi("zrcui/swaggerui/{*assetPath}", c =>
					{
						c.EnableDiscoveryUrlSelector();
					}); ;
			}
		}

		/// <summary>
		///		Returns the xml comments path.
		/// </summary>
		protected static string GetXmlCommentsPath()
		{
			return string.Format(@"{0}\bin\Zgw.Zrc.RestApi.xml", System.AppDomain.CurrentDomain.BaseDirectory);
		}

		private static string ResolveBasePath(HttpRequestMessage message)
		{
			// The first request fixes the base path; later requests from another host still get
			// the cached value.
			if (m_sBasePath == null)
			{
				// Ugly workaround:
				// Normally we should be able to use the ApiDoc controller in DornenoApp, which can provide the base path for DrcApi including possibly a server name.
				// However, using it as it is (with min_version = 1.3) will result in an internal server error 101 because its cifscontroller is not implemented for fileservice.
				// This means we need to resolve our own base path. It may matter on Production to not simply use the host.
				if (Dorneno.EvdaBex.CommonWeb.DornenoApp != null)
					m_sBasePath = Dorneno.EvdaBex.CommonWeb.DornenoApp.Config.AspxSite;
				else
				{
					string cDrcServerRoot = message.GetRequestContext().VirtualPathRoot;
					// The scheme is always https and the port is dropped, so a host on a
					// non-default port gets a base path without it.
					var baseAddress = new Uri(new Uri("https://" + message.RequestUri.Host, UriKind.Absolute), cDrcServerRoot);

					m_sBasePath = baseAddress.AbsoluteUri;
				}
			}

			return m_sBasePath;
		}

		/// <summary>
		/// Only a VersionedApiExplorer yields version entries; any other explorer leaves the
		/// builder empty.
		/// </summary>
		private static void BuildVersionInfo(VersionInfoBuilder infoBuilder, HttpConfiguration config)
		{
			if (config.Services.GetApiExplorer() is VersionedApiExplorer apiExplorer)
			{
				// Highest version first; each version gets its own info entry from the same
				// description text.
				foreach (var apiDescription in apiExplorer.ApiDescriptions.OrderByDescending(x => x.ApiVersion))
				{
					string sDescription = "ZGW ZRC Api v1.5.1<br /> Hi!<br /><br />Welcome to our ZGW ZRC Api. With this powerful API you will be able to connect with the logic and data from JOIN Case & Document."
					+ "<br /><br />All operations supported by our API can be found below.<br /> If you need our help, please contact the JOIN support team: (https://support.example)."
					+ "<br /><b>-</b> Error handling is used in the API and it provides the list of error codes next to HTTP codes.";

					if (apiDescription.IsDeprecated)
						sDescription += "This API version has been deprecated.";

					infoBuilder.Version(apiDescription.Name, "ZGW ZRC Api v1.5.1")
						.Description(sDescription).TermsOfService("Shareware");
				}
			}

		}

		private static bool ResolveVersionSupportByRouteConstraint(ApiDescription apiDescription, string version)
		{
			return apiDescription.GetGroupName() == version;
		}

		/// <summary>
		/// Operation filter that documents the required request headers.
		/// </summary>
		private class AddRequiredHeaderParameter : IOperationFilter
		{
			#region IOperationFilter Members

			/// <summary>
			/// Authorization is added to every operation; the two Crs headers only when the action
			/// has a parameter named accept_Crs, compared without case.
			/// </summary>
			public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
			{
				// Swashbuckle leaves parameters null for actions without parameters, so the list
				// must exist before headers are appended.
				if (operation.parameters == null)
				{
					operation.parameters = new List<Parameter>();
				}

				// adds the Accept_Crs and Content-Crs headers
				if (apiDescription?.ParameterDescriptions?.Any(p => string.Compare(p.Name, "accept_Crs", true) == 0) == true)
				{
					operation.parameters.Add(new Parameter
					{
						name = "Accept-Crs",
						@in = "header",
						type = "string",
						description = "Accept-Crs",
						required = true,
						@enum = new List<object> { "EPSG:4326" }
					});

					operation.parameters.Add(new Parameter
					{
						name = "Content-Crs",
						@in = "header",
						type = "string",
						description = "Content-Crs",
						required = true,
						@enum = new List<object> { "EPSG:4326" }
					});
				}

				// adds the Authorization header
				operation.parameters.Add(new Parameter
				{
					name = "Authorization",
					@in = "header",
					type = "string",
					description = "Authorization",
					required = true
				});
			}

			#endregion
		}

		private class SwaggerDocumentFilter : IDocumentFilter
		{
			public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
			{
				// Paths are copied first because the dictionary is cleared and refilled, and it
				// cannot be changed while it is enumerated.
				var oldDictionary = new Dictionary<string, PathItem>(swaggerDoc.paths);
				swaggerDoc.paths.Clear();

				foreach (var item in oldDictionary)
				{
					// The inner Replace leaves "zrcapi", so only paths containing "/zrcapi"
					// survive; DRC and BRC paths are dropped from this document.
					if (item.Key.Contains("/" + "zrcapi/v{api-version:apiVersion}".Replace("/v{api-version:apiVersion}", string.Empty)))
					{
						// Removes the parameters bound from the Crs headers, since
						// AddRequiredHeaderParameter already adds Accept-Crs and Content-Crs under
						// their header names.
						item.Value.get?.parameters.Remove(item.Value.get.parameters.Where(p => p.name.EndsWith("contentCrs")).FirstOrDefault());
						item.Value.get?.parameters.Remove(item.Value.get.parameters.Where(p => p.name.EndsWith("acceptCrs")).FirstOrDefault());

						item.Value.delete?.parameters.Remove(item.Value.delete.parameters.Where(p => p.name.EndsWith("contentCrs")).FirstOrDefault());
						item.Value.delete?.parameters.Remove(item.Value.delete.parameters.Where(p => p.name.EndsWith("acceptCrs")).FirstOrDefault());

						item.Value.patch?.parameters.Remove(item.Value.patch.parameters.Where(p => p.name.EndsWith("contentCrs")).FirstOrDefault());
						item.Value.patch?.parameters.Remove(item.Value.patch.parameters.Where(p => p.name.EndsWith("acceptCrs")).FirstOrDefault());

						item.Value.put?.parameters.Remove(item.Value.put.parameters.Where(p => p.name.EndsWith("contentCrs")).FirstOrDefault());
						item.Value.put?.parameters.Remove(item.Value.put.parameters.Where(p => p.name.EndsWith("acceptCrs")).FirstOrDefault());

						item.Value.post?.parameters.Remove(item.Value.post.parameters.Where(p => p.name.EndsWith("contentCrs")).FirstOrDefault());
						item.Value.post?.parameters.Remove(item.Value.post.parameters.Where(p => p.name.EndsWith("acceptCrs")).FirstOrDefault());

						swaggerDoc.paths.Add(item);
					}
				}

				// Overrides whatever version and title MultipleApiVersions wrote into the info
				// block.
				swaggerDoc.info.version = "1.0";
				swaggerDoc.info.title = "ZRC";
			}
		}
	}
}
