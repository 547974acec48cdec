// Stand-in for Ninject, which is not served here: a kernel with bindings and modules that hands
// every registration and resolution on to a Castle Windsor container. Unbound concrete classes
// are created on request, as Ninject does; transient objects are not tracked.
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Releasers;
using Castle.MicroKernel.Resolvers;
using Castle.Windsor;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        IBindingToSyntax<T> Bind<T>();

        T Get<T>();

        object Get(Type service);

        /// <summary>The service, or null when nothing is bound to it and it is no concrete class.</summary>
        object TryGet(Type service);

        IEnumerable<object> GetAll(Type service);

        void Load(IEnumerable<INinjectModule> modules);
    }

    public class StandardKernel : IKernel
    {
        private readonly WindsorContainer container = new WindsorContainer();
        private readonly List<Binding> pending = new List<Binding>();
        private readonly object sync = new object();

        public StandardKernel(params INinjectModule[] modules)
        {
#pragma warning disable CS0618 // Ninject does not track transient objects either.
            container.Kernel.ReleasePolicy = new NoTrackingReleasePolicy();
#pragma warning restore CS0618
            container.Register(
                Component.For<ILazyComponentLoader>().ImplementedBy<ImplicitSelfBindingLoader>(),
                Component.For<IKernel>().Instance(this));
            Load(modules);
        }

        public IBindingToSyntax<T> Bind<T>()
        {
            var binding = new Binding(typeof(T));
            lock (sync)
            {
                pending.Add(binding);
            }

            return new BindingBuilder<T>(binding);
        }

        public T Get<T>() => (T)Get(typeof(T));

        public object Get(Type service)
        {
            Flush();
            return container.Resolve(service);
        }

        public object TryGet(Type service)
        {
            Flush();
            if (!container.Kernel.HasComponent(service) && !(service.IsClass && !service.IsAbstract && !service.IsGenericTypeDefinition))
            {
                return null;
            }
            try
            {
                return container.Resolve(service);
            }
            catch (Castle.MicroKernel.ComponentNotFoundException)
            {
                return null;
            }
        }

        public IEnumerable<object> GetAll(Type service)
        {
            Flush();
            return container.ResolveAll(service).Cast<object>().ToArray();
        }

        public void Load(IEnumerable<INinjectModule> modules)
        {
            foreach (INinjectModule module in modules ?? Enumerable.Empty<INinjectModule>())
            {
                module.OnLoad(this);
            }
        }

        public void Dispose()
        {
            container.Dispose();
        }

        /// <summary>
        /// A binding is complete once its chain of calls has ended, so bindings are handed to the
        /// container when something is first resolved after them.
        /// </summary>
        private void Flush()
        {
            Binding[] bindings;
            lock (sync)
            {
                bindings = pending.ToArray();
                pending.Clear();
            }

            foreach (Binding binding in bindings)
            {
                container.Register(binding.ToRegistration());
            }
        }
    }
}

namespace Ninject.Syntax
{
    public interface IBindingToSyntax<T>
    {
        IBindingWithSyntax<T> To<TImplementation>() where TImplementation : T;

        IBindingWithSyntax<T> ToConstant(T value);

        IBindingWithSyntax<T> ToMethod(Func<IKernel, T> method);
    }

    public interface IBindingWithSyntax<T>
    {
        IBindingWithSyntax<T> WithConstructorArgument(string name, object value);
    }

    internal class BindingBuilder<T> : IBindingToSyntax<T>, IBindingWithSyntax<T>
    {
        private readonly Binding binding;

        public BindingBuilder(Binding binding)
        {
            this.binding = binding;
        }

        public IBindingWithSyntax<T> To<TImplementation>() where TImplementation : T
        {
            binding.Implementation = typeof(TImplementation);
            return this;
        }

        public IBindingWithSyntax<T> ToConstant(T value)
        {
            binding.Constant = value;
            return this;
        }

        public IBindingWithSyntax<T> ToMethod(Func<IKernel, T> method)
        {
            binding.Method = kernel => method(kernel);
            return this;
        }

        public IBindingWithSyntax<T> WithConstructorArgument(string name, object value)
        {
            binding.Arguments.Add(new ConstructorArgument(name, value));
            return this;
        }
    }

    internal class Binding
    {
        public Binding(Type service)
        {
            Service = service;
        }

        public Type Service { get; }

        public Type Implementation { get; set; }

        public object Constant { get; set; }

        public Func<IKernel, object> Method { get; set; }

        public List<ConstructorArgument> Arguments { get; } = new List<ConstructorArgument>();

        public IRegistration ToRegistration()
        {
            var registration = Component.For(Service).Named(Service.FullName + "#" + Guid.NewGuid().ToString("N"));
            if (Constant != null)
            {
                return registration.Instance(Constant);
            }

            if (Method != null)
            {
                registration = registration.UsingFactoryMethod(k => Method(k.Resolve<IKernel>()));
            }
            else
            {
                registration = registration.ImplementedBy(Implementation ?? Service);
            }

            foreach (ConstructorArgument argument in Arguments)
            {
                registration = registration.DependsOn(Dependency.OnValue(argument.Name, argument.Value));
            }

            return registration.LifestyleTransient();
        }
    }
}

namespace Ninject.Parameters
{
    public class ConstructorArgument
    {
        public ConstructorArgument(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}

namespace Ninject.Activation
{
    /// <summary>
    /// Lets the container create a concrete class that has no binding, with its dependencies.
    /// </summary>
    public class ImplicitSelfBindingLoader : ILazyComponentLoader
    {
        public IRegistration Load(string name, Type service, Castle.MicroKernel.Arguments arguments)
        {
            if (name == null && service != null && service.IsClass && !service.IsAbstract && !service.IsGenericTypeDefinition
                && service != typeof(string) && !service.IsPrimitive)
            {
                return Component.For(service).LifestyleTransient();
            }

            return null;
        }
    }
}

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        void OnLoad(IKernel kernel);
    }

    /// <summary>
    /// A set of bindings: Load is called when the module is loaded into a kernel.
    /// </summary>
    public abstract class NinjectModule : INinjectModule
    {
        public IKernel Kernel { get; private set; }

        public abstract void Load();

        public void OnLoad(IKernel kernel)
        {
            Kernel = kernel;
            Load();
        }

        public IBindingToSyntax<T> Bind<T>() => Kernel.Bind<T>();
    }
}
