using System;
using Dorneno.Diagnostics.Trace;

namespace Dorneno.Diagnostics
{
    /// <summary>
    /// The process-wide log factory for code that has no dependency injection.
    /// </summary>
    public static class LogManager
    {
        private static ILogFactory factory;

        public static ILogFactory Factory
        {
            get => factory ?? (factory = new LogFactoryBuilder().UseTraceSource().Build());
            set => factory = value;
        }

        /// <summary>
        /// Names the component that writes the entries (GlobalContext.Source).
        /// </summary>
        public static void Initialize(string source)
        {
            GlobalContext.Source = source;
        }

        public static ILog GetLogger(Type type) => Factory.Create(type);

        public static ILog GetLogger(string name) => Factory.Create(name);
    }
}
