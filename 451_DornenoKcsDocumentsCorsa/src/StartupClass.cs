using Rebus.Bus;

namespace Dorneno.Kcs.Documents.Corsa
{
    /// <summary>
    /// Runs once the bus has started: subscribes at the Documents Coordinator to the requests this
    /// connector's handlers take.
    /// </summary>
    public class StartupClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly IBus _bus;

        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            _bus.Subscribe<Dorneno.Kcs.Documents.Messages.SearchRelatedDocumentToEntity>();
            _bus.Subscribe<Dorneno.Kcs.Documents.Messages.SearchRelatedFileDocumentToEntity>();
            _bus.Subscribe<Dorneno.Kcs.Documents.Messages.FileDocumentDownloadRequest>();
        }
    }
}
