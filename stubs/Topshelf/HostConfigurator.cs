// Stand-in for Topshelf, which is not served here: holds the service's names and how to build, start and stop it.
using System;

namespace Topshelf
{
    public class HostConfigurator
    {
        internal Func<IRunningService> ServiceBuilder { get; set; }
        internal string ServiceName { get; private set; }
        internal string DisplayName { get; private set; }
        internal string Description { get; private set; }

        public void SetServiceName(string name) { ServiceName = name; }
        public void SetDisplayName(string name) { DisplayName = name; }
        public void SetDescription(string description) { Description = description; }

        // The service is run in the console: installing it as a Windows service, its account,
        // start mode and dependencies do not apply here.
        public void RunAsLocalSystem() { }
        public void StartAutomatically() { }
        public void DependsOnMsmq() { }

        public void Service<T>(Action<ServiceConfigurator<T>> configureCallback) where T : class
        {
            var configurator = new ServiceConfigurator<T>();
            configureCallback(configurator);
            ServiceBuilder = () => configurator.Build(ServiceName);
        }
    }

    public class ServiceConfigurator<T> where T : class
    {
        private Func<T> _factory;
        private Func<string, T> _namedFactory;
        private Action<T> _start;
        private Action<T> _stop;

        public void ConstructUsing(Func<T> factory) { _factory = factory; }
        public void ConstructUsing(Func<string, T> factory) { _namedFactory = factory; }
        public void WhenStarted(Action<T> start) { _start = start; }
        public void WhenStopped(Action<T> stop) { _stop = stop; }

        internal IRunningService Build(string serviceName)
        {
            T service = _namedFactory != null ? _namedFactory(serviceName) : _factory != null ? _factory() : Activator.CreateInstance<T>();
            return new RunningService<T>(service, _start, _stop);
        }
    }

    internal interface IRunningService
    {
        void Start();
        void Stop();
    }

    internal class RunningService<T> : IRunningService
    {
        private readonly T _service;
        private readonly Action<T> _start;
        private readonly Action<T> _stop;

        public RunningService(T service, Action<T> start, Action<T> stop)
        {
            _service = service;
            _start = start;
            _stop = stop;
        }

        public void Start() { if (_start != null) _start(_service); }
        public void Stop() { if (_stop != null) _stop(_service); }
    }
}
