// The Connect handler's start, which the first commit leaves to the old NServiceBus host program
// (not served): the endpoint that CustomEndpointConfig configures, on NServiceBus's learning
// (folder) transport under NSERVICEBUS_FOLDER, runs until the program is told to stop (a line on
// its input, or the end of it).
using System;
using NServiceBus;

namespace Dorneno.Integrations.ConnectHandler
{
    internal static class Program
    {
        private static void Main()
        {
            var config = new CustomEndpointConfig();
            config.Init();
            var transport = config.Configuration.UseTransport<LearningTransport>();
            var folder = Environment.GetEnvironmentVariable("NSERVICEBUS_FOLDER");
            if (!string.IsNullOrEmpty(folder))
                transport.StorageDirectory(folder);
            config.Configuration.UsePersistence<LearningPersistence>();
            // The integrations' messages derive from BaseMessage, which marks no NServiceBus interface.
            config.Configuration.Conventions().DefiningMessagesAs(t => typeof(Base.Messages.BaseMessage).IsAssignableFrom(t));
            config.Configuration.SendFailedMessagesTo("error");
            var endpoint = Endpoint.Start(config.Configuration).GetAwaiter().GetResult();
            Console.WriteLine("Connect handler started.");
            Console.ReadLine();
            endpoint.Stop().GetAwaiter().GetResult();
        }
    }
}
