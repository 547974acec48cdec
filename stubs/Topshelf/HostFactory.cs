// Stand-in for Topshelf, which is not served here: HostFactory.Run builds the service and runs it in the console until Ctrl+C (or, under Mono, SIGINT or SIGTERM) stops it.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace Topshelf
{
    public enum TopshelfExitCode
    {
        Ok = 0,
        AbnormalExit = 1,
    }

    public static class HostFactory
    {
        public static TopshelfExitCode Run(Action<HostConfigurator> configureCallback)
        {
            var configurator = new HostConfigurator();
            configureCallback(configurator);
            if (configurator.ServiceBuilder == null)
            {
                Console.WriteLine("No service was configured");
                return TopshelfExitCode.AbnormalExit;
            }

            IRunningService service = configurator.ServiceBuilder();
            using (var stopped = new ManualResetEvent(false))
            {
                ConsoleCancelEventHandler onCancel = (sender, e) =>
                {
                    e.Cancel = true;
                    stopped.Set();
                };
                Console.CancelKeyPress += onCancel;
                WatchSignals(stopped);
                try
                {
                    Console.WriteLine("The {0} service is now running, press Control+C to exit.", configurator.ServiceName);
                    service.Start();
                    stopped.WaitOne();
                    Console.WriteLine("Stopping the {0} service", configurator.ServiceName);
                    service.Stop();
                }
                finally
                {
                    Console.CancelKeyPress -= onCancel;
                }
            }
            return TopshelfExitCode.Ok;
        }

        /// <summary>
        /// Under Mono, Ctrl+C reaches CancelKeyPress only from a terminal: SIGINT and SIGTERM are
        /// watched here as well. Where Mono's signal library is not there, nothing is watched.
        /// </summary>
        private static void WatchSignals(ManualResetEvent stopped)
        {
            try
            {
                WatchUnixSignals(stopped);
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WatchUnixSignals(ManualResetEvent stopped)
        {
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            new Thread(() =>
            {
                UnixSignal.WaitAny(signals);
                try { stopped.Set(); } catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }
    }
}
