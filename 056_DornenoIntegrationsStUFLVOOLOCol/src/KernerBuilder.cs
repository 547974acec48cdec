/*
 * Builds the Ninject kernel once and caches it in the public static Kernel field, and later calls
 * return that instance. The IContainerAdapter binding is given that same kernel as its constructor
 * argument.
 */
using System.Collections.Generic;
using Ninject;
using Ninject.Modules;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
	public static class KernerBuilder
	{
		public static IKernel Kernel;

		public static IKernel BuildKernel()
		{
			if (Kernel != null)
			{
				return Kernel;
			}

			var modules = new List<INinjectModule>
			{
				new BindingModule()
			};

			Kernel = new StandardKernel();
			Kernel.Load(modules);

			Kernel.Bind<IContainerAdapter>()
				.To<NinjectContainerAdapter>()
				.WithConstructorArgument("kernel", Kernel);
			return Kernel;
		}
	}
}
