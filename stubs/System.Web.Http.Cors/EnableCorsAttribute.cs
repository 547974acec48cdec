// Stand-in for System.Web.Http.Cors (Microsoft.AspNet.WebApi.Cors), which is not served here: EnableCorsAttribute and config.EnableCors, which adds the allowed origin to Web API responses.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Cors;
using System.Web.Http.Cors;

namespace System.Web.Http.Cors
{
    public interface ICorsPolicyProvider
    {
        Task<CorsPolicy> GetCorsPolicyAsync(HttpRequestMessage request, CancellationToken cancellationToken);
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class EnableCorsAttribute : Attribute, ICorsPolicyProvider
    {
        readonly CorsPolicy _policy = new CorsPolicy();

        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            foreach (var origin in (origins ?? "").Split(',').Select(o => o.Trim()).Where(o => o.Length > 0))
            {
                if (origin == "*") _policy.AllowAnyOrigin = true; else _policy.Origins.Add(origin);
            }
            _policy.AllowAnyHeader = headers == "*";
            _policy.AllowAnyMethod = methods == "*";
        }

        public IList<string> Origins => _policy.Origins;

        public bool SupportsCredentials { get => _policy.SupportsCredentials; set => _policy.SupportsCredentials = value; }

        public Task<CorsPolicy> GetCorsPolicyAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return Task.FromResult(_policy);
        }
    }

    internal class CorsMessageHandler : DelegatingHandler
    {
        readonly ICorsPolicyProvider _provider;

        public CorsMessageHandler(ICorsPolicyProvider provider)
        {
            _provider = provider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            string origin = request.Headers.TryGetValues("Origin", out var values) ? values.FirstOrDefault() : null;
            var policy = origin == null || _provider == null ? null : await _provider.GetCorsPolicyAsync(request, cancellationToken);
            if (policy != null && policy.Allows(origin))
            {
                response.Headers.Add("Access-Control-Allow-Origin", origin);
                if (policy.SupportsCredentials) response.Headers.Add("Access-Control-Allow-Credentials", "true");
            }
            return response;
        }
    }
}

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        /// <summary>CORS without a default policy: only controllers with their own policy would answer cross-origin; none here has one.</summary>
        public static void EnableCors(this HttpConfiguration httpConfiguration)
        {
            EnableCors(httpConfiguration, null);
        }

        public static void EnableCors(this HttpConfiguration httpConfiguration, ICorsPolicyProvider defaultPolicyProvider)
        {
            httpConfiguration.MessageHandlers.Add(new CorsMessageHandler(defaultPolicyProvider));
        }
    }
}
