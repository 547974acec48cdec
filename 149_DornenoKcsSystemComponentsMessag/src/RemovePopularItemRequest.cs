using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Message for removing a popular item
    /// </summary>
    [Serializable]
    public partial class RemovePopularItemRequest : Message
    {
        public string ObjectType { get; set; }
        public string ObjectId { get; set; }
        public string ObjectSource { get; set; }

        /// <summary>
        /// Message for removing a popular item
        /// </summary>
        public RemovePopularItemRequest()
        { }

        /// <summary>
        /// Message for removing a popular item
        /// </summary>
        public RemovePopularItemRequest(string objectType, string objectId, string objectSource)
        {
            // The strings
            // are stored as given, with no null or empty check.
            ObjectType = objectType;
            ObjectId = objectId;
            ObjectSource = objectSource;
        }
    }
}
