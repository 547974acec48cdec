// The REST API's start (named by the ZGW web parts 183/193/494, which wait for its kernel and bind their services into it),
// declared nowhere in the first commit: before the application starts it makes the one kernel of the application, binds
// the API's own services and hands the kernel to Web API as its dependency resolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Dependencies;
using Ninject;
using Ninject.Web.Common;
using SydaFen.RestApi.Services.Auth;
using SydaFen.RestApi.Services.Config;
using SydaFen.RestApi.Services.Session;
using SydaFen.RestApi.Services.Hateoas;
using SydaFen.RestApi.Services.Item;
using SydaFen.RestApi.Services.Workflow;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(SydaFen.RestApi.NinjectWebCommon), "Start", Order = -1)]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(SydaFen.RestApi.NinjectWebCommon), "Stop")]

namespace SydaFen.RestApi
{
	public static class NinjectWebCommon
	{
		public static readonly Bootstrapper bootstrapper = new Bootstrapper();

		public static void Start()
		{
			bootstrapper.Initialize(CreateKernel);
		}

		public static void Stop()
		{
			bootstrapper.ShutDown();
		}

		private static IKernel CreateKernel()
		{
			var kernel = new StandardKernel();
			RegisterServices(kernel);
			GlobalConfiguration.Configuration.DependencyResolver = new NinjectResolver(kernel);
			return kernel;
		}

		/// <summary>The API's own services, which its controllers take in their constructors.</summary>
		private static void RegisterServices(IKernel kernel)
		{
			kernel.Bind<IAuthService>().To<AuthService>();
			kernel.Bind<IConfigService>().To<ConfigService>();
			kernel.Bind<ISessionService>().To<SessionService>();
			kernel.Bind<IHateoasService>().To<HateoasService>();
			kernel.Bind<IConnectMappingService>().To<ConnectMappingService>();
			kernel.Bind<IItemRightsService>().To<ItemRightsService>();
			kernel.Bind<IWorkflowsService>().To<WorkflowsService>();
		}

		/// <summary>Web API's resolver on the kernel: what nothing is bound to and is no class is left to Web API's defaults.</summary>
		private sealed class NinjectResolver : IDependencyResolver
		{
			private readonly IKernel m_Kernel;

			public NinjectResolver(IKernel kernel)
			{
				m_Kernel = kernel;
			}

			public object GetService(Type serviceType)
			{
				return serviceType.Assembly == typeof(ApiController).Assembly && !typeof(ApiController).IsAssignableFrom(serviceType) ? null : m_Kernel.TryGet(serviceType);
			}

			public IEnumerable<object> GetServices(Type serviceType)
			{
				return serviceType.Assembly == typeof(ApiController).Assembly ? Enumerable.Empty<object>() : m_Kernel.GetAll(serviceType);
			}

			public IDependencyScope BeginScope()
			{
				return this;
			}

			public void Dispose()
			{
			}
		}
	}
}
