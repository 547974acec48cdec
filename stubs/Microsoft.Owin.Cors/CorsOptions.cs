// Stand-in for Microsoft.Owin.Cors, which is not served here: app.UseCors answers preflight requests and adds the allowed origin to the answers, by the policy that the options' provider resolves.
using System;
using System.Threading.Tasks;
using System.Web.Cors;

namespace Microsoft.Owin.Cors
{
    public interface ICorsPolicyProvider
    {
        Task<CorsPolicy> GetCorsPolicyAsync(IOwinRequest request);
    }

    public class CorsPolicyProvider : ICorsPolicyProvider
    {
        public Func<IOwinRequest, Task<CorsPolicy>> PolicyResolver { get; set; } = request => Task.FromResult<CorsPolicy>(null);

        public virtual Task<CorsPolicy> GetCorsPolicyAsync(IOwinRequest request)
        {
            return PolicyResolver(request);
        }
    }

    public class CorsOptions
    {
        public ICorsPolicyProvider PolicyProvider { get; set; }
    }
}

namespace Owin
{
    using Microsoft.Owin.Cors;

    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            return app.Use(async (context, next) =>
            {
                var origin = context.Request.Headers["Origin"];
                var policy = origin == null || options.PolicyProvider == null ? null : await options.PolicyProvider.GetCorsPolicyAsync(context.Request);
                if (policy == null || !policy.Allows(origin))
                {
                    await next();
                    return;
                }
                context.Response.AppendHeader("Access-Control-Allow-Origin", origin);
                if (policy.SupportsCredentials)
                {
                    context.Response.AppendHeader("Access-Control-Allow-Credentials", "true");
                }
                var preflightMethod = context.Request.Headers["Access-Control-Request-Method"];
                if (context.Request.Method == "OPTIONS" && preflightMethod != null)
                {
                    if (policy.AllowAnyMethod) context.Response.AppendHeader("Access-Control-Allow-Methods", preflightMethod);
                    var headers = context.Request.Headers["Access-Control-Request-Headers"];
                    if (policy.AllowAnyHeader && headers != null) context.Response.AppendHeader("Access-Control-Allow-Headers", headers);
                    context.Response.StatusCode = 200;
                    return;
                }
                await next();
            });
        }
    }
}
