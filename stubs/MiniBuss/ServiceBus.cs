// Stand-in for MiniBuss, which is not served here: a bus on a message queue named "queue@machine" hands on to
// Rebus's own file-system transport, in the one folder shared by every process on this machine that the MSMQ
// stand-in uses (REBUS_MSMQ_FOLDER; default: rebus-msmq in the temp folder); the machine name is not used.
// The registered handlers receive the queue's messages, one at a time, from Start until Stop.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Transport.FileSystem;

namespace MiniBuss
{
    public class ServiceBus
    {
        private readonly string m_sQueue;
        private readonly List<Action<BuiltinHandlerActivator>> m_Handlers = new List<Action<BuiltinHandlerActivator>>();
        private BuiltinHandlerActivator m_Activator;

        public ServiceBus(string sLocalEndpoint)
        {
            m_sQueue = sLocalEndpoint.Split('@')[0];
        }

        public static string QueueFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
                return string.IsNullOrWhiteSpace(folder) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rebus-msmq") : folder;
            }
        }

        public void RegisterMessageHandler<T>(Action<T> handler)
        {
            m_Handlers.Add(a => a.Handle<T>(m =>
            {
                handler(m);
                return Task.CompletedTask;
            }));
        }

        public void Start()
        {
            var activator = new BuiltinHandlerActivator();
            foreach (var register in m_Handlers)
                register(activator);
            Configure.With(activator)
                .Transport(t => t.UseFileSystem(QueueFolder, m_sQueue))
                .Options(o =>
                {
                    o.SetNumberOfWorkers(1);
                    o.SetMaxParallelism(1);
                })
                .Start();
            m_Activator = activator;
        }

        public void Stop()
        {
            m_Activator?.Dispose();
            m_Activator = null;
        }
    }
}
