using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// UpdatePhoneStatusHandler class
    /// </summary>
    public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
    {
        /// <summary>
        /// Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Gets _bus
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Creates instance of UpdatePhoneStatusHandler
        /// </summary>
        /// <param name="bus">IBus</param>
        public UpdatePhoneStatusHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
        }

        #region Implementation of IHandleMessages<in UpdatePhoneStatus>

        /// <summary>
        /// Handle the update phone status message
        /// </summary>
        /// <param name="message">UpdatePhoneStatus</param>
        /// <returns>Task</returns>
        public async Task Handle(UpdatePhoneStatus message)
        {
            // No response is sent for this message; errors from publishing are logged and
            // rethrown, so the bus retries the message.
            try
            {
                // The publish runs on a pool thread and is awaited, so the handler still completes
                // only after it finishes.
                await Task.Run(async () =>
                {
                    await CallManager.PublishPhoneStatus(message, message.PhoneStatusEnum);
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
        #endregion Implementation of IHandleMessages<in UpdatePhoneStatus>
    }
}
