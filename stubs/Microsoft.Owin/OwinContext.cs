// Stand-in for Microsoft.Owin, which is not served here: the request context of an OWIN middleware over the System.Web request that the host module (Microsoft.Owin.Host.SystemWeb) hands on.
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace Microsoft.Owin
{
    public interface IOwinContext
    {
        IOwinRequest Request { get; }

        IOwinResponse Response { get; }
    }

    public interface IOwinRequest
    {
        string Method { get; }

        /// <summary>The part of the path under <see cref="PathBase"/>, starting with '/'.</summary>
        string Path { get; set; }

        string PathBase { get; set; }

        NameValueCollection Query { get; }

        NameValueCollection Headers { get; }

        Stream Body { get; }

        string RemoteIpAddress { get; }

        /// <summary>The request's user: the principal that an authentication middleware signs in.</summary>
        System.Security.Principal.IPrincipal User { get; set; }

        NameValueCollection ReadForm();
    }

    public interface IOwinResponse
    {
        int StatusCode { get; set; }

        string ContentType { get; set; }

        void AppendHeader(string name, string value);

        Task WriteAsync(string text);
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext(HttpContextBase context)
        {
            Request = new OwinRequest(context.Request);
            Response = new OwinResponse(context.Response);
        }

        public IOwinRequest Request { get; }

        public IOwinResponse Response { get; }
    }

    public class OwinRequest : IOwinRequest
    {
        readonly HttpRequestBase _request;

        public OwinRequest(HttpRequestBase request)
        {
            _request = request;
            PathBase = request.ApplicationPath.TrimEnd('/');
            Path = request.Path.Substring(PathBase.Length);
        }

        public string Method => _request.HttpMethod;

        public string Path { get; set; }

        public string PathBase { get; set; }

        public NameValueCollection Query => _request.QueryString;

        public NameValueCollection Headers => _request.Headers;

        public Stream Body => _request.InputStream;

        public string RemoteIpAddress => _request.UserHostAddress;

        public System.Security.Principal.IPrincipal User
        {
            get => _request.RequestContext.HttpContext.User;
            set => _request.RequestContext.HttpContext.User = value;
        }

        /// <summary>The body read as a form, whatever its content type.</summary>
        public NameValueCollection ReadForm()
        {
            _request.InputStream.Position = 0;
            using (var reader = new StreamReader(_request.InputStream, System.Text.Encoding.UTF8, false, 1024, true))
            {
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
        }
    }

    public class OwinResponse : IOwinResponse
    {
        readonly HttpResponseBase _response;

        public OwinResponse(HttpResponseBase response)
        {
            _response = response;
        }

        public int StatusCode { get => _response.StatusCode; set => _response.StatusCode = value; }

        public string ContentType { get => _response.ContentType; set => _response.ContentType = value; }

        public void AppendHeader(string name, string value) => _response.AppendHeader(name, value);

        public Task WriteAsync(string text)
        {
            _response.Write(text);
            return Task.CompletedTask;
        }
    }
}

namespace Owin
{
    using System;
    using Microsoft.Owin;

    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler)
        {
            return app.Use((object)handler);
        }

        public static void Run(this IAppBuilder app, Func<IOwinContext, Task> handler)
        {
            app.Use((context, next) => handler(context));
        }
    }

    public static class MapExtensions
    {
        /// <summary>Requests under pathMatch go through the branch that configuration builds; the path is moved into PathBase.</summary>
        public static IAppBuilder Map(this IAppBuilder app, string pathMatch, Action<IAppBuilder> configuration)
        {
            var branch = app.New();
            configuration(branch);
            var run = (Func<IOwinContext, Task>)branch.Properties["host.Run"];
            return app.Use((context, next) =>
            {
                var path = context.Request.Path;
                if (!path.Equals(pathMatch, StringComparison.OrdinalIgnoreCase) && !path.StartsWith(pathMatch + "/", StringComparison.OrdinalIgnoreCase))
                {
                    return next();
                }
                context.Request.PathBase += pathMatch;
                context.Request.Path = path.Substring(pathMatch.Length);
                return run(context);
            });
        }
    }
}
