/*
 * Creates one shared Ninject kernel on first call and binds Rebus's IContainerAdapter to a Ninject
 * adapter wrapping that same kernel; later calls return the existing kernel.
 */
using Ninject;
using Rebus.Activation;
using Rebus.Ninject;

namespace Dorneno.Integrations.StUFLVO.CaseChangeService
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

      Kernel = new StandardKernel();
      Kernel.Bind<IContainerAdapter>()
       .To<NinjectContainerAdapter>()
       .WithConstructorArgument("kernel", Kernel);

      return Kernel;
    }
  }
}
