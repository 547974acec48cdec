/*
 * Chooses a processor from the notification's runtime type. NotificationMessage204 gets
 * Stufbg204NotificationRequestProcessor and NotificationMessage310 gets
 * Stufbg310NotificationRequestProcessor. Any other type yields null. Each call creates a new
 * processor instance.
 */
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;
using log4net;

namespace Dorneno.Integrations.ExternalData.ProcessNotifications
{
    internal static class NotificationRequestProcessorFactory
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NotificationRequestProcessorFactory));

        public static INotificationRequestProcessor Get(NotificationMessage requestMessage)
        {
            if (requestMessage is NotificationMessage204)
            {
                return new Stufbg204NotificationRequestProcessor();
            }
            else if (requestMessage is NotificationMessage310)
            {
                return new Stufbg310NotificationRequestProcessor();
            }

            return null;
        }

    }
}
