// Part of the stand-in for Microsoft.AspNet.SignalR (its System.Web host, SignalR 1.x): the hubs served at /signalr through ASP.NET routing, by HubDispatcher.
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.Owin;

namespace System.Web.Routing
{
    public static class SignalRRouteExtensions
    {
        /// <summary>Serves the hubs under ~/signalr.</summary>
        public static RouteBase MapHubs(this RouteCollection routes, HubConfiguration configuration)
        {
            var route = new Route("signalr/{*operation}", new HubRouteHandler(configuration));
            routes.Add("signalr.hubs", route);
            return route;
        }

        class HubRouteHandler : IRouteHandler, IHttpHandler
        {
            readonly HubConfiguration _configuration;

            public HubRouteHandler(HubConfiguration configuration)
            {
                _configuration = configuration;
            }

            public IHttpHandler GetHttpHandler(RequestContext requestContext) => this;

            public bool IsReusable => true;

            public void ProcessRequest(HttpContext context)
            {
                var owinContext = new OwinContext(new HttpContextWrapper(context));
                var path = owinContext.Request.Path;
                owinContext.Request.PathBase += "/signalr";
                owinContext.Request.Path = path.Length > "/signalr".Length ? path.Substring("/signalr".Length) : "/";
                // Off the request thread, so that a long poll's awaits do not wait on its context; the hub's call still sees its
                // request (HttpContext.Current), as hub methods do under ASP.NET.
                Task.Run(() => { HttpContext.Current = context; return HubDispatcher.ProcessRequest(owinContext, _configuration); }).GetAwaiter().GetResult();
            }
        }
    }
}
