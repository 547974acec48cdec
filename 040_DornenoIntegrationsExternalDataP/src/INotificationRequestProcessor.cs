using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;
using Rebus.Bus;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    /// <summary>
    /// Interface of the Notification Request Message Processor
    /// </summary>
    public interface INotificationRequestProcessor
    {
        /// <summary>
        /// Processes the message of spec stuf bg 310
        /// </summary>
        /// <param name="requestMessage">The request message.</param>
        void ProcessMessage(NotificationMessage requestMessage, Settings Settings);
        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        IBus Bus { get; set; }

    }
}
