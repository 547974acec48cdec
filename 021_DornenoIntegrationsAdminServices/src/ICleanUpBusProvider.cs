/*
 * Declares a provider that returns a Rebus IBus for a given integration model.
 */
using Dorneno.Integrations.Admin.Models;
using Rebus.Bus;
using Rebus.Config;

namespace Dorneno.Integrations.Admin.Services
{
    public interface ICleanUpBusProvider
    {
        IBus GetBus(Models.Integration integration);
    }
}
