using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using Rebus.Bus;
using static Dorneno.Kcs.Documents.StUF.RebusHost;
namespace Dorneno.Kcs.Documents.StUF
{
    /// <summary>
    /// Runs after the bus starts and subscribes to every document request type this service
    /// handles.
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }
        public void Start()
        {
            _bus.Subscribe<SearchDocumentRequest>();
            _bus.Subscribe<AddNewDocumentRequest>();
            _bus.Subscribe<SearchRelatedDocumentToEntity>();
            _bus.Subscribe<SearchRelatedDocumentToNative>();
            _bus.Subscribe<SearchRelatedFileDocumentToEntity>();
            _bus.Subscribe<SearchPendingDocumentRequest>();
            _bus.Subscribe<FileDocumentDownloadRequest>();
            // Inside a container, the certificate for this namespace is installed at startup.
            if (EnvironmentVariablesManager.IsContainerEnvironment == true)
            {
                CertficateManager certficateManager = new CertficateManager();
                certficateManager.AddCertificate(this.GetType().Namespace);
            }
        }
    }
}
