// Stand-in for Asp.Versioning.WebApi (API versioning for ASP.NET Web API), which is not served here: AddApiVersioning reads the requested version (here from a media type parameter), assumes the default when none is given, refuses a version that no controller declares with 400, and reports the declared versions in api-supported-versions. ApiVersion and ApiVersionAttribute come from the served Asp.Versioning.Abstractions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using Asp.Versioning;

namespace Asp.Versioning
{
    public interface IApiVersionReader
    {
        string Read(HttpRequestMessage request);
    }

    /// <summary>Reads the version from a media type parameter of the Accept or Content-Type header, e.g. "application/json; api-version=1.0".</summary>
    public class MediaTypeApiVersionReader : IApiVersionReader
    {
        private readonly string m_parameterName;

        public MediaTypeApiVersionReader(string parameterName = "v")
        {
            m_parameterName = parameterName;
        }

        public string Read(HttpRequestMessage request)
        {
            IEnumerable<MediaTypeHeaderValue> mediaTypes = request.Headers.Accept.Cast<MediaTypeHeaderValue>();
            if (request.Content != null && request.Content.Headers.ContentType != null)
                mediaTypes = mediaTypes.Concat(new[] { request.Content.Headers.ContentType });
            return mediaTypes.SelectMany(m => m.Parameters)
                .Where(p => string.Equals(p.Name, m_parameterName, StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Value.Trim('"'))
                .FirstOrDefault();
        }
    }

    public class ApiVersioningOptions
    {
        public ApiVersion DefaultApiVersion { get; set; } = new ApiVersion(1, 0);
        public bool AssumeDefaultVersionWhenUnspecified { get; set; }
        public bool ReportApiVersions { get; set; }
        public IApiVersionReader ApiVersionReader { get; set; } = new MediaTypeApiVersionReader("api-version");
    }

    /// <summary>Checks each request's version against the versions that the controllers declare.</summary>
    internal class ApiVersionHandler : DelegatingHandler
    {
        private readonly HttpConfiguration m_configuration;
        private readonly ApiVersioningOptions m_options;
        private List<ApiVersion> m_declared;

        public ApiVersionHandler(HttpConfiguration configuration, ApiVersioningOptions options)
        {
            m_configuration = configuration;
            m_options = options;
        }

        private List<ApiVersion> Declared
        {
            get
            {
                if (m_declared == null)
                {
                    IHttpControllerTypeResolver resolver = m_configuration.Services.GetHttpControllerTypeResolver();
                    m_declared = resolver.GetControllerTypes(m_configuration.Services.GetAssembliesResolver())
                        .SelectMany(t => t.GetCustomAttributes(typeof(ApiVersionAttribute), true).Cast<ApiVersionAttribute>())
                        .SelectMany(a => a.Versions)
                        .Distinct()
                        .OrderBy(v => v)
                        .ToList();
                }
                return m_declared;
            }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string text = m_options.ApiVersionReader.Read(request);
            ApiVersion requested = null;
            if (text != null && !ApiVersionParser.Default.TryParse(text, out requested))
                return Refuse(request, "InvalidApiVersion", "The HTTP resource does not support the API version '" + text + "'.");
            if (requested == null && !m_options.AssumeDefaultVersionWhenUnspecified)
                return Refuse(request, "ApiVersionUnspecified", "An API version is required, but was not specified.");
            requested = requested ?? m_options.DefaultApiVersion;
            if (Declared.Count > 0 && !Declared.Contains(requested))
                return Refuse(request, "UnsupportedApiVersion", "The HTTP resource does not support the API version '" + requested + "'.");

            request.Properties["api-version"] = requested;
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);
            Report(response);
            return response;
        }

        private HttpResponseMessage Refuse(HttpRequestMessage request, string code, string message)
        {
            HttpResponseMessage response = request.CreateResponse(HttpStatusCode.BadRequest, new { Error = new { Code = code, Message = message } });
            Report(response);
            return response;
        }

        private void Report(HttpResponseMessage response)
        {
            if (m_options.ReportApiVersions && Declared.Count > 0)
                response.Headers.TryAddWithoutValidation("api-supported-versions", string.Join(", ", Declared));
        }
    }
}

namespace System.Web.Http
{
    public static class HttpConfigurationExtensions
    {
        public static void AddApiVersioning(this HttpConfiguration configuration, Action<ApiVersioningOptions> setupAction)
        {
            ApiVersioningOptions options = new ApiVersioningOptions();
            setupAction?.Invoke(options);
            configuration.MessageHandlers.Add(new ApiVersionHandler(configuration, options));
        }
    }
}
