/*
 * Holds a phone number paired with an ObjectId and ObjectType as a BaseEntity, with every property
 * virtual.
 */
using System;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Phone.Entities
{
    public partial class CallerId : BaseEntity
    {
        private System.String phoneNumber;
        private System.String objectId;
        private System.String objectType;

        /// <summary>
        /// Each property reads and writes its backing field directly, with no validation or
        /// trimming.
        /// </summary>
        public virtual System.String PhoneNumber { get { return phoneNumber; } set { phoneNumber = value; } }
        public virtual System.String ObjectId { get { return objectId; } set { objectId = value; } }
        public virtual System.String ObjectType { get { return objectType; } set { objectType = value; } }

    }
}
