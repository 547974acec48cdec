// Stand-in for Topshelf, which is not served here: HostFactory.Run builds the service and runs it in the console until Ctrl+C stops it.
using System;
using System.Threading;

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
    }
}
