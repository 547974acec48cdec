// The REST API's application (Global.asax) and its Web API configuration, declared nowhere in the first commit: the
// controllers' attribute routes ("<api>/v{api-version:apiVersion}/..."), with the "apiVersion" constraint of API versioning,
// and the configuration of each web part in bin (the ZGW parts' WebApiConfig.Register).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Routing;
using Microsoft.Web.Http.Routing;

namespace SydaFen.RestApi
{
	public class WebApiApplication : HttpApplication
	{
		protected void Application_Start()
		{
			GlobalConfiguration.Configure(WebApiConfig.Register);
		}
	}

	public static class WebApiConfig
	{
		public static void Register(HttpConfiguration config)
		{
			// The parts first: the routes that a part ignores (an API that is not licensed) go before the controllers' routes.
			foreach (MethodInfo register in PartRegistrations())
			{
				register.Invoke(null, new object[] { config });
			}
			var constraintResolver = new DefaultInlineConstraintResolver();
			constraintResolver.ConstraintMap["apiVersion"] = typeof(ApiVersionRouteConstraint);
			config.MapHttpAttributeRoutes(constraintResolver);
		}

		/// <summary>The static Register(HttpConfiguration) of each web part's WebApiConfig in the application's bin folder.</summary>
		private static MethodInfo[] PartRegistrations()
		{
			string bin = HostingEnvironment.IsHosted ? Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "bin") : AppDomain.CurrentDomain.BaseDirectory;
			string self = typeof(WebApiConfig).Assembly.GetName().Name;
			return Directory.GetFiles(bin, "*.dll")
				.Select(f => { try { return Assembly.ReflectionOnlyLoadFrom(f); } catch (BadImageFormatException) { return null; } catch (FileLoadException) { return null; } })
				.Where(a => a != null && a.GetReferencedAssemblies().Any(r => r.Name == self))
				.SelectMany(a => Assembly.Load(a.GetName()).GetTypes().Where(t => t.Name == "WebApiConfig"))
				.Select(t => t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(HttpConfiguration) }, null))
				.Where(m => m != null)
				.ToArray();
		}
	}
}
