/*
 * Reloads the handler's application settings whenever a ConfigurationUpdated message arrives,
 * doing the refresh on a thread-pool task. It logs the moment in invariant-culture format, so the
 * log line reads the same on any machine locale.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Subscriptions;
using Rebus.Topic;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
{
private ILog _logger;
private readonly IBus _bus;
public ConfigurationUpdateReceiver(IBus bus)
{

    _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
    _bus = bus;
}

public async Task Handle(ConfigurationUpdated message)
{
    await Task.Run(() =>
    {
        HandlerSettings.RefreshAppSettings();
        _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
    });
}
}
}
