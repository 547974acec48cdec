/*
 * Subscribes the bus to six case request message types, SearchRelatedCaseToNative among them, so
 * that published messages of these types are delivered to this endpoint's handlers.
 */
namespace Dorneno.Kcs.Cases.VelviVia
{
  using Dorneno.Kcs.Cases.Messages;
  using Rebus.Bus;
  using static RebusHost;

  public class StartupClass : IWantToRunAfterStartingTheBus
  {
    private readonly IBus _bus;
    public StartupClass(IBus bus)
    {
      _bus = bus;
    }
    public void Start()
    {
      _bus.Subscribe<SearchCaseRequest>();
      _bus.Subscribe<CreateCaseRequest>();
      _bus.Subscribe<AddCaseAsEmailRequest>();
      _bus.Subscribe<SearchRelatedCaseToEntity>();
      _bus.Subscribe<SearchRelatedCaseToNative>();
      _bus.Subscribe<SearchCaseTypeRequest>();
    }
  }
}
