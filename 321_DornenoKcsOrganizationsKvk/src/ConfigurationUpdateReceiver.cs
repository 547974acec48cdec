/*
 * Reloads the handler settings whenever a ConfigurationUpdated message arrives, running the reload
 * on a thread-pool task and logging the local time of the refresh at debug level, formatted with
 * the invariant culture.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Kvk {
   public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated> {
      private ILog _logger;

      public ConfigurationUpdateReceiver() {
         _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
      }

      public async Task Handle(ConfigurationUpdated message) {
         await Task.Run(() => HandlerSettings.RefreshAppSettings());
         _logger.Debug(String.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
      }
   }
}
