using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// This is the PendingItemsCount class.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class PendingItemsCountDto : BaseDto
    {
        /// <summary>
        /// Item Type.
        /// </summary>
        public PendingItemType ItemType;

        /// <summary>
        /// Count.
        /// </summary>
        public int Count;

        /// <summary>
        /// UnreplyCount.
        /// </summary>
        public int UnreplyCount;

        /// <summary>
        /// User ID.
        /// </summary>
        public string UserID;
    }
}
