/*
 * Implements IWantToRunAtStartup with an empty Run and a Stop that calls BootStraper.Stop.
 */
using Dorneno.Integrations.Configuration.Extension;

namespace Dorneno.Integrations.Configuration.Extension
{
    public class NotificationListenerStopper:IWantToRunAtStartup
    {
        public void Run() { }

        public void Stop()
        {
            BootStraper.Stop();
        }

    }
}
