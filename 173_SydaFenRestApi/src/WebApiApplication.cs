// The REST API's application (Global.asax) and its Web API configuration, declared nowhere in the first commit: the
// controllers' attribute routes ("<api>/v{api-version:apiVersion}/..."), with the "apiVersion" constraint of API versioning,
// and the configuration of each web part in bin (the ZGW parts' WebApiConfig.Register).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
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
			// A site that registers its parts itself (011's Global) has their routes in place already.
			foreach (MethodInfo register in config.Routes.Count == 0 ? PartRegistrations() : new MethodInfo[0])
			{
				register.Invoke(null, new object[] { config });
			}
			MapControllerRoutes(config);
		}

		/// <summary>The controllers' attribute routes, with the "apiVersion" constraint; the parts' controllers of one name (each
		/// API has its Audittrail controller) are each kept.</summary>
		public static void MapControllerRoutes(HttpConfiguration config)
		{
			config.Services.Replace(typeof(IHttpControllerTypeResolver), new DefaultHttpControllerTypeResolver(IsControllerType));
			config.Services.Replace(typeof(IHttpControllerSelector), new PartsControllerSelector(config));
			var constraintResolver = new DefaultInlineConstraintResolver();
			constraintResolver.ConstraintMap["apiVersion"] = typeof(ApiVersionRouteConstraint);
			config.MapHttpAttributeRoutes(constraintResolver);
		}

		/// <summary>Web API's own test of a controller type, where a type of the bin that does not load here (a site's page naming a
		/// control that the runtime's System.Web lacks) is no controller instead of failing the application's start.</summary>
		private static bool IsControllerType(Type t)
		{
			try
			{
				return t != null && t.IsClass && t.IsVisible && !t.IsAbstract && typeof(IHttpController).IsAssignableFrom(t)
					&& t.Name.EndsWith(DefaultHttpControllerSelector.ControllerSuffix, StringComparison.OrdinalIgnoreCase);
			}
			catch (TypeLoadException)
			{
				return false;
			}
		}

		/// <summary>Web API's controller selector keeps one controller a name; the attribute routes are mapped from every controller,
		/// keyed by its full name, and name their controller themselves.</summary>
		private sealed class PartsControllerSelector : DefaultHttpControllerSelector
		{
			private readonly Lazy<IDictionary<string, HttpControllerDescriptor>> m_Controllers;

			public PartsControllerSelector(HttpConfiguration config) : base(config)
			{
				m_Controllers = new Lazy<IDictionary<string, HttpControllerDescriptor>>(() => config.Services.GetHttpControllerTypeResolver()
					.GetControllerTypes(config.Services.GetAssembliesResolver())
					.ToDictionary(t => t.FullName, t => new HttpControllerDescriptor(config, t.Name.Substring(0, t.Name.Length - ControllerSuffix.Length), t), StringComparer.OrdinalIgnoreCase)
					as IDictionary<string, HttpControllerDescriptor>);
			}

			public override IDictionary<string, HttpControllerDescriptor> GetControllerMapping()
			{
				return m_Controllers.Value;
			}
		}

		/// <summary>The static Register(HttpConfiguration) of each web part's WebApiConfig in the application's bin folder.</summary>
		/// <summary>An assembly's types that load here (a site's pages may name controls the runtime's System.Web lacks).</summary>
		private static IEnumerable<Type> LoadableTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null);
			}
		}

		private static MethodInfo[] PartRegistrations()
		{
			string bin = HostingEnvironment.IsHosted ? Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "bin") : AppDomain.CurrentDomain.BaseDirectory;
			string self = typeof(WebApiConfig).Assembly.GetName().Name;
			return Directory.GetFiles(bin, "*.dll")
				.Select(f => { try { return Assembly.ReflectionOnlyLoadFrom(f); } catch (BadImageFormatException) { return null; } catch (FileLoadException) { return null; } })
				.Where(a => a != null && a.GetReferencedAssemblies().Any(r => r.Name == self))
				.SelectMany(a => LoadableTypes(Assembly.Load(a.GetName())).Where(t => t.Name == "WebApiConfig"))
				.Select(t => t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(HttpConfiguration) }, null))
				.Where(m => m != null)
				.ToArray();
		}
	}
}
