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
            // ObjectType, ObjectId and ObjectSource are declared outside this file; the strings
            // are stored as given, with no null or empty check.
            ObjectType = objectType;
            ObjectId = objectId;
            ObjectSource = objectSource;
        }
    }
}
