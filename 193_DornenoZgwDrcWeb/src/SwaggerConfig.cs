/*
 * Sets up Swashbuckle documentation for the DRC API when the configuration enables Swagger.
 * Register builds one Swagger document per API version, grouping actions by the version group name
 * from a versioned API explorer. It fills in each version's info text, loads the XML comments file
 * and attaches operation and document filters, and serves the UI under drcui/swaggerui. The root
 * URL is worked out on the first request and cached in a static field. The nested filters add a
 * required Authorization header to every operation and keep only drcapi paths.
 */
using Dorneno.Zgw.Drc.ActionFilters;
using Swashbuckle.Application;
using Swashbuckle.Swagger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Microsoft.Web.Http.Description;

namespace Dorneno.Zgw.Drc.Web
{
    /// <summary>
    /// Swagger configuration for ZGW DRC
    /// </summary>
    public class SwaggerConfig
    {
        /// <summary>
        /// Cached root URL; set once by ResolveBasePath and never cleared.
        /// </summary>
        private static string m_sBasePath = null;

        /// <summary>
        /// Register Swagger Config
        /// </summary>
        public static void Register()
        {
            if (WebApiConfig.SwaggerEnabled)
            {
                var thisAssembly = typeof(SwaggerConfig).Assembly;

                // This separate configuration gets the versioned API explorer and is passed only
                // to BuildVersionInfo, which lists the versions and their deprecation state from
                // it.
                var config = new HttpConfiguration();
                WebApiConfig.InitVersionedApiExplorer(config);
                GlobalConfiguration.Configuration.EnableSwagger("drcapi/{apiVersion}/swagger", c =>
                {
                    // Runs for each request, but ResolveBasePath returns its cached first result.
                    c.RootUrl(req => ResolveBasePath(req));
                    c.MultipleApiVersions(ResolveVersionSupportByRouteConstraint, infoBuilder => {BuildVersionInfo(infoBuilder, config);});
                    c.IncludeXmlComments(GetXmlCommentsPath());
                    c.UseFullTypeNameInSchemaIds();
                    c.OperationFilter<AddRequiredHeaderParameter>();
                    c.OperationFilter<FromHeaderAttributeOperationFilter>();
                    c.OperationFilter<FileUploadOperation>();
                    c.DocumentFilter<SwaggerDocumentFilter>();
                    // When several actions share a path and HTTP method, only the first
                    // description is documented instead of Swashbuckle raising a conflict error.
                    c.ResolveConflictingActions(apiDescriptions => apiDescriptions.First()); //hack
                }).EnableSwaggerUi("drcui/swaggerui/{*assetPath}", c =>
                {
                    c.EnableDiscoveryUrlSelector();

                });
            }
        }

        /// <summary>
        /// Obtain Actual Path to XML
        /// </summary>
        /// <returns></returns>
        protected static string GetXmlCommentsPath()
        {
            // Points at the XML documentation file in the bin folder below the application base
            // directory.
            return string.Format(@"{0}\bin\Zgw.Drc.RestApi.xml", AppDomain.CurrentDomain.BaseDirectory);
        }

        #region Private Methods

        private static string ResolveBasePath(HttpRequestMessage message)
        {
            // Cached after the first call, so with no application object the host of the first
            // request fixes the root URL for the process lifetime.
            if (m_sBasePath == null)
            {
                var apps = Dorneno.EvdaBex.CommonWeb.DornenoApp;
                if (apps != null)
                {
                    // With an application object, the configured AspxSite becomes the root URL
                    // whatever the request is.
                    m_sBasePath = apps.Config.AspxSite;
                }
                else
                {
                    var virtualPathRoot = message.GetRequestContext().VirtualPathRoot;
                    // Otherwise the root is built from https, the request host and the virtual
                    // path root, dropping the request's own scheme and port.
                    m_sBasePath = new Uri(new Uri($"https://{message.RequestUri.Host}", UriKind.Absolute), virtualPathRoot).AbsoluteUri;
                }
            }
            return m_sBasePath;
        }

        private static bool ResolveVersionSupportByRouteConstraint(ApiDescription apiDescription, string version)
        {
            // An action appears in a version's document only when its group name equals that
            // version name exactly.
            return apiDescription.GetGroupName() == version;
        }
        
        private static void BuildVersionInfo(VersionInfoBuilder infoBuilder, HttpConfiguration config)
        {
            if (config.Services.GetApiExplorer() is VersionedApiExplorer apiExplorer)
            {
                // Newest version first; every version gets the same title and description text.
                var descriptions = apiExplorer.ApiDescriptions.OrderByDescending(x => x.ApiVersion);

                foreach (var description in descriptions)
                {
                    string describe =
        @"ZGW DRC Api v1.5.1<br /> Hi!<br /><br />Welcome to our ZGW DRC Api. With this powerful API you will be able to connect with the logic and data from JOIN Case & Document.<br /><br />All operations supported by our API can be found below.<br /> If you need our help, please contact the JOIN support team: (https://support.example).<br /><b>-</b> Error handling is used in the API and it provides the list of error codes next to HTTP codes.";

                    // Deprecated versions get a notice appended to the end of the description.
                    if (description.IsDeprecated)
                    {
                        describe += "This API version has been deprecated.";
                    }

                    infoBuilder.Version(description.Name, "ZGW DRC Api v1.5.1")
                        .Description(describe)
                        .TermsOfService("Shareware");
                }
            }
        }

        #endregion

        #region swagger filters

        /// <summary>
        /// Add required header parameter for authorization
        /// </summary>
        private class AddRequiredHeaderParameter : IOperationFilter
        {
            /// <summary>
            /// Adds required header parameter for authorization
            /// </summary>
            /// <param name="operation">The operation.</param>
            /// <param name="schemaRegistry">The schema registry.</param>
            /// <param name="apiDescription">The API description.</param>
            public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
            {
                // An operation without parameters has a null list, so one is created before adding
                // to it.
                if (operation.parameters == null)
                {
                    operation.parameters = new List<Parameter>();
                }

                // Added to every operation, so the UI shows a required Authorization header field
                // on each call.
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

        /// <summary>
        /// Document Filter
        /// </summary>
        private class SwaggerDocumentFilter : IDocumentFilter
        {
            /// <summary>
            /// Apply Action
            /// </summary>
            /// <param name="swaggerDoc">Swagger doc</param>
            /// <param name="schemaRegistry">Schema registry</param>
            /// <param name="apiExplorer">List of ApiExplorer</param>
            public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
            {
                // Copies the paths first because the original dictionary is cleared and refilled,
                // which cannot happen while enumerating it.
                Dictionary<string, PathItem> paths = new Dictionary<string, PathItem>(swaggerDoc.paths);

                swaggerDoc.paths.Clear();

                foreach (KeyValuePair<string, PathItem> path in paths)
                {
                    // The match string is APIPREFIX with the version segment removed, giving
                    // "/drcapi", so any path containing /drcapi is kept and all others are
                    // dropped.
                    if (path.Key.Contains("/" + WebApiConfig.APIPREFIX.Replace(WebApiConfig.APIVERSIONFORMAT, string.Empty)))
                    {
                        swaggerDoc.paths.Add(path);
                    }
                }

                // Overwrites the version and title on every generated document, whatever version
                // it was built for.
                swaggerDoc.info.version = "1.0";
                swaggerDoc.info.title = "DRC";
            }
        }

        #endregion
    }
}
