/*
 * After the bus starts, subscribes this endpoint to seven document request message types, waiting
 * for each subscription in turn. In a container environment it then installs a certificate for
 * this namespace.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using Rebus.Bus;
using static Dorneno.Kcs.Documents.StUF.RebusHost;
namespace Dorneno.Kcs.Documents.StUF
{
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }
        public void Start()
        {
            _bus.Subscribe<SearchDocumentRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<AddNewDocumentRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedDocumentToEntity>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedDocumentToNative>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchRelatedFileDocumentToEntity>().GetAwaiter().GetResult();
            _bus.Subscribe<SearchPendingDocumentRequest>().GetAwaiter().GetResult();
            _bus.Subscribe<FileDocumentDownloadRequest>().GetAwaiter().GetResult();
            // Certificate setup runs only after all subscriptions have completed, and only when
            // the container flag is exactly true.
            if (EnvironmentVariablesManager.IsContainerEnvironment == true)
            {
                CertficateManager certficateManager = new CertficateManager();
                certficateManager.AddCertificate(this.GetType().Namespace);
            }
        }
    }
}
