/*
 * A System.Timers.Timer subclass that also carries three strings, an identifier, an item type and
 * a change type, alongside the interval.
 */
using System.Timers;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class SendNotificationTimer : Timer
    {
        private string identifier;
        private string itemType;
        private string changeType;
        
        public string Identifier { get => identifier; set => identifier = value; }
        public string ChangeType { get => changeType; set => changeType = value; }
        public string ItemType { get => itemType; set => itemType = value; }
        /// <summary>
        /// Both constructors only pass through to the base Timer, and the three string properties
        /// start as null.
        /// </summary>
        public SendNotificationTimer() : base()
        {
        }

        public SendNotificationTimer(double interval) : base(interval)
        {

        }

    }
}
