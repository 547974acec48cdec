// Stand-in for Unity.WebApi, which is not served here: Web API's dependency resolver over the served Unity container; each request scope is a child container.
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Unity;

namespace Unity.WebApi
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer m_container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            m_container = container ?? throw new ArgumentNullException(nameof(container));
        }

        /// <summary>The registered service, or a concrete class built by the container (a controller); null when it cannot be built, so Web API uses its default.</summary>
        public object GetService(Type serviceType)
        {
            if (!m_container.IsRegistered(serviceType) && (serviceType.IsInterface || serviceType.IsAbstract))
                return null;
            try
            {
                return m_container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                return m_container.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return new object[0];
            }
        }

        public IDependencyScope BeginScope()
        {
            return new UnityDependencyResolver(m_container.CreateChildContainer());
        }

        public void Dispose()
        {
            m_container.Dispose();
        }
    }
}
