// Stand-in for Ninject.Web.Common, which is not served here: the web application's bootstrapper that holds the one kernel
// of the application, made by the factory it is initialized with, and disposes of it at shut down.
using System;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernelInstance;

        /// <summary>The application's kernel (one per application domain); null until Initialize ran.</summary>
        public IKernel Kernel
        {
            get { return kernelInstance; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            if (kernelInstance != null)
            {
                throw new InvalidOperationException("Bootstrapper is already initialized.");
            }
            kernelInstance = createKernelCallback();
        }

        public void ShutDown()
        {
            if (kernelInstance != null)
            {
                kernelInstance.Dispose();
                kernelInstance = null;
            }
        }
    }
}
