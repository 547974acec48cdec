namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// Call back event info.
    /// </summary>
    public class CallbackEventInfo
    {
        /// <summary>
        /// Subscription Id
        /// </summary>
        public string SubscriptionId;

        /// <summary>
        /// Session type
        /// </summary>
        public SessionType SessionType;

        /// <summary>
        /// Im address
        /// </summary>
        public string ImAddress;

        /// <summary>
        /// Event type
        /// </summary>
        public EventType eventType;

        /// <summary>
        /// Call id.
        /// </summary>
        public string callId;

        /// <summary>
        /// Caller address (ANI).
        /// </summary>
        public string ani;
    }
}
