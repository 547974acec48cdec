// Stand-in for Swashbuckle.Core (Swagger for ASP.NET Web API 5), which is not served here: EnableSwagger serves, for each
// version that MultipleApiVersions names, a Swagger 2.0 document of the API explorer's actions that the version selects
// (paths, operations, their parameters and responses), after the operation and document filters; EnableSwaggerUi answers a
// page that links those documents; RedirectHandler redirects. Schemas are not generated: SchemaRegistry stays empty.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Routing;
using Newtonsoft.Json;
using Swashbuckle.Swagger;

namespace Swashbuckle.Swagger
{
    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }

    public interface IDocumentFilter
    {
        void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer);
    }

    /// <summary>The schemas of a document's types (none are generated here).</summary>
    public class SchemaRegistry
    {
        public IDictionary<string, object> Definitions { get; } = new Dictionary<string, object>();
    }

    public class SwaggerDocument
    {
        public string swagger = "2.0";
        public Info info;
        public string host;
        public string basePath;
        public IList<string> schemes;
        public IDictionary<string, PathItem> paths;
    }

    public class Info
    {
        public string version;
        public string title;
        public string description;
        public string termsOfService;
    }

    public class PathItem
    {
        public Operation get;
        public Operation put;
        public Operation post;
        public Operation delete;
        public Operation patch;
    }

    public class Operation
    {
        public IList<string> tags;
        public string operationId;
        public string summary;
        public IList<string> consumes;
        public IList<string> produces;
        public IList<Parameter> parameters;
        public IDictionary<string, Response> responses;
        public bool? deprecated;
    }

    public class Parameter
    {
        public string name;
        public string @in;
        public string description;
        public bool? required;
        public string type;
        public string format;
        public IList<object> @enum;
    }

    public class Response
    {
        public string description;
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    /// <summary>Documents a response of an action.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
        {
            StatusCode = (int)statusCode;
            Description = description;
            Type = type;
        }

        public SwaggerResponseAttribute(int statusCode, string description = null, Type type = null)
        {
            StatusCode = statusCode;
            Description = description;
            Type = type;
        }

        public int StatusCode { get; }

        public string Description { get; set; }

        public Type Type { get; set; }
    }
}

namespace Swashbuckle.Application
{
    using Swashbuckle.Swagger.Annotations;

    public class InfoBuilder
    {
        internal readonly Info Info;

        internal InfoBuilder(string version, string title)
        {
            Info = new Info { version = version, title = title };
        }

        public InfoBuilder Description(string description)
        {
            Info.description = description;
            return this;
        }

        public InfoBuilder TermsOfService(string termsOfService)
        {
            Info.termsOfService = termsOfService;
            return this;
        }
    }

    public class VersionInfoBuilder
    {
        internal readonly Dictionary<string, InfoBuilder> Versions = new Dictionary<string, InfoBuilder>();

        public InfoBuilder Version(string version, string title)
        {
            var builder = new InfoBuilder(version, title);
            Versions[version] = builder;
            return builder;
        }
    }

    public class SwaggerDocsConfig
    {
        private Func<HttpRequestMessage, string> rootUrlResolver = DefaultRootUrlResolver;
        private Func<ApiDescription, string, bool> versionSupportResolver;
        private readonly VersionInfoBuilder versionInfoBuilder = new VersionInfoBuilder();
        private readonly List<Func<IOperationFilter>> operationFilters = new List<Func<IOperationFilter>>();
        private readonly List<Func<IDocumentFilter>> documentFilters = new List<Func<IDocumentFilter>>();
        private Func<IEnumerable<ApiDescription>, ApiDescription> conflictingActionsResolver = descriptions => descriptions.First();

        /// <summary>The scheme, host and virtual root of the request.</summary>
        public static string DefaultRootUrlResolver(HttpRequestMessage request)
        {
            string virtualRoot = request.GetRequestContext()?.VirtualPathRoot ?? "/";
            return request.RequestUri.GetLeftPart(UriPartial.Authority) + virtualRoot.TrimEnd('/');
        }

        public void RootUrl(Func<HttpRequestMessage, string> resolver)
        {
            rootUrlResolver = resolver;
        }

        public void SingleApiVersion(string version, string title)
        {
            versionSupportResolver = null;
            versionInfoBuilder.Version(version, title);
        }

        public void MultipleApiVersions(Func<ApiDescription, string, bool> versionSupportResolver, Action<VersionInfoBuilder> configure)
        {
            this.versionSupportResolver = versionSupportResolver;
            configure(versionInfoBuilder);
        }

        /// <summary>XML comments are not read here.</summary>
        public void IncludeXmlComments(string xmlCommentsPath)
        {
        }

        /// <summary>No schema ids are made here.</summary>
        public void UseFullTypeNameInSchemaIds()
        {
        }

        public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new()
        {
            operationFilters.Add(() => new TFilter());
        }

        public void DocumentFilter<TFilter>() where TFilter : IDocumentFilter, new()
        {
            documentFilters.Add(() => new TFilter());
        }

        public void ResolveConflictingActions(Func<IEnumerable<ApiDescription>, ApiDescription> resolver)
        {
            conflictingActionsResolver = resolver;
        }

        internal IEnumerable<string> Versions => versionInfoBuilder.Versions.Keys;

        /// <summary>The document of one version: the actions it selects, by path and method.</summary>
        internal SwaggerDocument GetSwagger(HttpRequestMessage request, IApiExplorer apiExplorer, string version)
        {
            if (!versionInfoBuilder.Versions.TryGetValue(version, out InfoBuilder info))
            {
                return null;
            }
            var root = new Uri(rootUrlResolver(request));
            var registry = new SchemaRegistry();
            var paths = new Dictionary<string, PathItem>();
            var selected = apiExplorer.ApiDescriptions.Where(d => versionSupportResolver == null || versionSupportResolver(d, version));
            foreach (var byPath in selected.GroupBy(d => "/" + d.RelativePath.Split('?')[0]))
            {
                var pathItem = new PathItem();
                foreach (var byMethod in byPath.GroupBy(d => d.HttpMethod.Method.ToLowerInvariant()))
                {
                    ApiDescription description = byMethod.Count() > 1 ? conflictingActionsResolver(byMethod) : byMethod.First();
                    Operation operation = CreateOperation(description, registry);
                    switch (byMethod.Key)
                    {
                        case "get": pathItem.get = operation; break;
                        case "put": pathItem.put = operation; break;
                        case "post": pathItem.post = operation; break;
                        case "delete": pathItem.delete = operation; break;
                        case "patch": pathItem.patch = operation; break;
                    }
                }
                paths[byPath.Key] = pathItem;
            }
            var document = new SwaggerDocument
            {
                info = info.Info,
                host = root.Authority,
                basePath = root.AbsolutePath == "/" ? null : root.AbsolutePath,
                schemes = new List<string> { root.Scheme },
                paths = paths
            };
            foreach (var filter in documentFilters)
            {
                filter().Apply(document, registry, apiExplorer);
            }
            return document;
        }

        private Operation CreateOperation(ApiDescription description, SchemaRegistry registry)
        {
            var operation = new Operation
            {
                tags = new List<string> { description.ActionDescriptor.ControllerDescriptor.ControllerName },
                operationId = description.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + description.ActionDescriptor.ActionName,
                summary = description.Documentation,
                consumes = new List<string>(),
                produces = new List<string> { "application/json" },
                parameters = description.ParameterDescriptions.Select(p => new Parameter
                {
                    name = p.Name,
                    @in = p.Source == ApiParameterSource.FromUri ? (description.RelativePath.Contains("{" + p.Name + "}") ? "path" : "query") : "body",
                    description = p.Documentation,
                    required = p.ParameterDescriptor != null && !p.ParameterDescriptor.IsOptional,
                    type = p.Source == ApiParameterSource.FromUri ? "string" : null
                }).ToList(),
                responses = new Dictionary<string, Response>()
            };
            foreach (var response in description.ActionDescriptor.GetCustomAttributes<SwaggerResponseAttribute>())
            {
                operation.responses[response.StatusCode.ToString()] = new Response { description = response.Description ?? ((HttpStatusCode)response.StatusCode).ToString() };
            }
            if (operation.responses.Count == 0)
            {
                operation.responses["200"] = new Response { description = "OK" };
            }
            if (operation.parameters.Any(p => p.@in == "body"))
            {
                operation.consumes.Add("application/json");
            }
            foreach (var filter in operationFilters)
            {
                filter().Apply(operation, registry, description);
            }
            return operation;
        }
    }

    public class SwaggerUiConfig
    {
        internal bool DiscoveryUrlSelector;

        public void EnableDiscoveryUrlSelector()
        {
            DiscoveryUrlSelector = true;
        }
    }

    public class SwaggerEnabledConfiguration
    {
        private readonly HttpConfiguration httpConfig;
        private readonly string docsRouteTemplate;
        private readonly SwaggerDocsConfig docsConfig;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, string docsRouteTemplate, SwaggerDocsConfig docsConfig)
        {
            this.httpConfig = httpConfig;
            this.docsRouteTemplate = docsRouteTemplate;
            this.docsConfig = docsConfig;
        }

        public void EnableSwaggerUi(string routeTemplate, Action<SwaggerUiConfig> configure = null)
        {
            var uiConfig = new SwaggerUiConfig();
            configure?.Invoke(uiConfig);
            httpConfig.Routes.MapHttpRoute("swagger_ui" + routeTemplate, routeTemplate, null, null,
                new SwaggerUiHandler(docsRouteTemplate, docsConfig));
        }
    }

    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, string routeTemplate, Action<SwaggerDocsConfig> configure = null)
        {
            var docsConfig = new SwaggerDocsConfig();
            configure?.Invoke(docsConfig);
            httpConfig.Routes.MapHttpRoute("swagger_docs" + routeTemplate, routeTemplate, null, new { apiVersion = @".+" },
                new SwaggerDocsHandler(docsConfig));
            return new SwaggerEnabledConfiguration(httpConfig, routeTemplate, docsConfig);
        }
    }

    /// <summary>Answers the document of the version that the route names.</summary>
    internal class SwaggerDocsHandler : HttpMessageHandler
    {
        private readonly SwaggerDocsConfig config;

        public SwaggerDocsHandler(SwaggerDocsConfig config)
        {
            this.config = config;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string version = request.GetRouteData().Values["apiVersion"]?.ToString();
            SwaggerDocument document = config.GetSwagger(request, request.GetConfiguration().Services.GetApiExplorer(), version);
            if (document == null)
            {
                return Task.FromResult(request.CreateResponse(HttpStatusCode.NotFound));
            }
            string json = JsonConvert.SerializeObject(document, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") });
        }
    }

    /// <summary>A page that links the document of each version.</summary>
    internal class SwaggerUiHandler : HttpMessageHandler
    {
        private readonly string docsRouteTemplate;
        private readonly SwaggerDocsConfig config;

        public SwaggerUiHandler(string docsRouteTemplate, SwaggerDocsConfig config)
        {
            this.docsRouteTemplate = docsRouteTemplate;
            this.config = config;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string root = SwaggerDocsConfig.DefaultRootUrlResolver(request) + "/";
            var html = new StringBuilder("<!DOCTYPE html><html><head><title>API</title></head><body><ul>");
            foreach (string version in config.Versions)
            {
                string url = root + docsRouteTemplate.Replace("{apiVersion}", version);
                html.Append("<li><a href=\"").Append(WebUtility.HtmlEncode(url)).Append("\">").Append(WebUtility.HtmlEncode(version)).Append("</a></li>");
            }
            html.Append("</ul></body></html>");
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(html.ToString(), Encoding.UTF8, "text/html") });
        }
    }

    /// <summary>Redirects to the path given, under the root that the resolver gives.</summary>
    public class RedirectHandler : HttpMessageHandler
    {
        private readonly Func<HttpRequestMessage, string> rootUrlResolver;
        private readonly string redirectPath;

        public RedirectHandler(Func<HttpRequestMessage, string> rootUrlResolver, string redirectPath)
        {
            this.rootUrlResolver = rootUrlResolver;
            this.redirectPath = redirectPath;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = request.CreateResponse(HttpStatusCode.MovedPermanently);
            response.Headers.Location = new Uri(rootUrlResolver(request).TrimEnd('/') + "/" + redirectPath);
            return Task.FromResult(response);
        }
    }
}
