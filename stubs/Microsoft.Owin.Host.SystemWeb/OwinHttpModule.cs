// Stand-in for Microsoft.Owin.Host.SystemWeb, which is not served here: an HTTP module (named in the web part's Web.config) that runs the part's Startup.Configuration once and hands each request to the middlewares it added; a request that none of them answers goes on to ASP.NET.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Compilation;
using Owin;

namespace Microsoft.Owin.Host.SystemWeb
{
    public class AppBuilder : IAppBuilder
    {
        readonly List<Func<IOwinContext, Func<Task>, Task>> _middlewares = new List<Func<IOwinContext, Func<Task>, Task>>();

        public AppBuilder()
        {
            // A branch (app.Map) ends unanswered requests with 404.
            Properties["host.Run"] = new Func<IOwinContext, Task>(context => Invoke(context, () =>
            {
                context.Response.StatusCode = 404;
                return Task.CompletedTask;
            }));
        }

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public IAppBuilder Use(object middleware, params object[] args)
        {
            _middlewares.Add((Func<IOwinContext, Func<Task>, Task>)middleware);
            return this;
        }

        public IAppBuilder New()
        {
            return new AppBuilder();
        }

        public Task Invoke(IOwinContext context, Func<Task> last)
        {
            Func<int, Task> step = null;
            step = i => i < _middlewares.Count ? _middlewares[i](context, () => step(i + 1)) : last();
            return step(0);
        }
    }

    public class OwinHttpModule : IHttpModule
    {
        static readonly object Sync = new object();
        static AppBuilder _app;

        public void Init(HttpApplication context)
        {
            lock (Sync)
            {
                if (_app == null)
                {
                    var app = new AppBuilder();
                    var startup = FindStartup();
                    if (startup != null)
                    {
                        startup.GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(Activator.CreateInstance(startup), new object[] { app });
                    }
                    _app = app;
                }
            }
            context.BeginRequest += (sender, e) =>
            {
                var application = (HttpApplication)sender;
                var owinContext = new OwinContext(new HttpContextWrapper(application.Context));
                bool handled = true;
                // Off the request thread, so that a long poll's awaits do not wait on its context.
                Task.Run(() => _app.Invoke(owinContext, () =>
                {
                    handled = false;
                    return Task.CompletedTask;
                })).GetAwaiter().GetResult();
                if (handled)
                {
                    application.CompleteRequest();
                }
            };
        }

        public void Dispose()
        {
        }

        /// <summary>The class named by the owin:AppStartup setting, else the class named Startup with a Configuration(IAppBuilder) method in the application's assemblies.</summary>
        static Type FindStartup()
        {
            var name = ConfigurationManager.AppSettings["owin:AppStartup"];
            if (!string.IsNullOrEmpty(name))
            {
                return BuildManager.GetType(name, true);
            }
            return BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .SelectMany(a =>
                {
                    try { return a.GetExportedTypes(); }
                    catch (Exception) { return new Type[0]; }
                })
                .FirstOrDefault(t => t.Name == "Startup" && t.GetMethod("Configuration", new[] { typeof(IAppBuilder) }) != null);
        }
    }
}
