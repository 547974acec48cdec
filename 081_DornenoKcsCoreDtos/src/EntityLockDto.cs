using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the EntityLock class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class EntityLockDto
    {
        /// <summary>
        /// Lock ID.
        /// </summary>
        public string Id;

        /// <summary>
        /// Entity ID.
        /// </summary>
        public string EntityId;

        /// <summary>
        /// Entity type.
        /// </summary>
        public string EntityType;

        /// <summary>
        /// User or client ID that locked.
        /// </summary>
        public string LockedBy;

        /// <summary>
        /// Locking date and time.
        /// </summary>
        public Nullable<DateTime> LockedOn;
    }
}
