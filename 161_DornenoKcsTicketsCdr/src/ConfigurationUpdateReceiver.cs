/*
 * Handles ConfigurationUpdated bus messages by reloading application settings through
 * HandlerSettings.RefreshAppSettings, then writing a debug log entry. The injected bus is stored
 * and exposed but not otherwise used here.
 */
#region libs

using System;
using System.Globalization;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;

#endregion

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class ConfigurationUpdateReceiver : IHandleMessages<ConfigurationUpdated>
    {
        #region Members

        private ILog _logger;

        #endregion

        #region Constructor

        public ConfigurationUpdateReceiver(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(ConfigurationUpdateReceiver));
            _bus = bus;
        }

        #endregion

        #region Properties

        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        #endregion

        #region Methods

        public async Task Handle(ConfigurationUpdated message)
        {
            // An exception from the refresh surfaces through the awaited task, so the debug line
            // is then skipped.
            await Task.Run(() =>
            {
                HandlerSettings.RefreshAppSettings();
            });

            // The timestamp is the local time after the refresh finishes, written in invariant
            // culture.
            _logger.Debug(string.Format("refreshed configuration after update received at - [{0}]", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion
    }
}
