using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Core.Entities
{
    /// <summary>
    /// This class defines a Pending Items Count
    /// </summary>
    [Schema(ClassType.Entity)]
    public class PendingItemsCount : BaseEntity
    {
        #region Public Properties

        /// <summary>
        /// The enum value is copied unchanged to and from the dto, so both sides must use the same
        /// PendingItemType.
        /// </summary>
        public PendingItemType ItemType
        {
            get;
            set;
        }
        /// <summary>
        /// Count is an int, so it defaults to zero and the conversions can never carry a missing
        /// value; zero and "not set" look the same.
        /// </summary>
        public int Count
        {
            get;
            set;
        }
        /// <summary>
        /// The dto spells this property UserID while the entity uses UserId, so the conversions map
        /// the two names by hand.
        /// </summary>
        public string UserId
        {
            get;
            set;
        }

        #endregion

        #region Convertor

        /// <summary>
        /// Convert a data transfer object to an entity object.
        /// </summary>
        /// <param name="pendingItemsCountDto">Data transfer object</param>
        /// <returns>Entity object</returns>
        public static PendingItemsCount FromDto(PendingItemsCountDto pendingItemsCountDto)
        {
            PendingItemsCount pendingItemsCount = null;
            // A null dto gives null. Id is copied, so the entity keeps the dto's identity.
            if (pendingItemsCountDto != null)
            {
                pendingItemsCount = new PendingItemsCount();
                pendingItemsCount.Id = pendingItemsCountDto.Id;
                pendingItemsCount.UserId = pendingItemsCountDto.UserID;
                pendingItemsCount.Count = pendingItemsCountDto.Count;
                pendingItemsCount.ItemType = pendingItemsCountDto.ItemType;
            }
            return pendingItemsCount;
        }

        /// <summary>
        /// Convert a list of data transfer objects to a list of entity objects.
        /// </summary>
        /// <param name="pendingItemsCountDtoList">List of pending items count data transfer objects</param>
        /// <returns>List of pending items count entity objects</returns>
        public static System.Collections.Generic.List<PendingItemsCount> FromDto(System.Collections.Generic.IList<PendingItemsCountDto> pendingItemsCountDtoList)
        {
            System.Collections.Generic.List<PendingItemsCount> pendingItemsCountList = null;
            // A null list gives null, not an empty list. Null elements become null entries.
            if (pendingItemsCountDtoList != null)
            {
                pendingItemsCountList = new System.Collections.Generic.List<PendingItemsCount>();
                foreach (PendingItemsCountDto pendingItemsCountDto in pendingItemsCountDtoList)
                {
                    pendingItemsCountList.Add(FromDto(pendingItemsCountDto));
                }
            }
            return pendingItemsCountList;
        }

        /// <summary>
        /// Convert a list of entity objects to a list of data transfer objects.
        /// </summary>
        /// <param name="pendingItemsCountList">List of pending items count entity objects</param>
        /// <returns>List of pending items count dto objects</returns>
        public static System.Collections.Generic.List<PendingItemsCountDto> ToDto(System.Collections.Generic.IList<PendingItemsCount> pendingItemsCountList)
        {
            System.Collections.Generic.List<PendingItemsCountDto> pendingItemsCountDtoList = null;
            // A null list gives null. Null elements become null entries.
            if (pendingItemsCountList != null)
            {
                pendingItemsCountDtoList = new System.Collections.Generic.List<PendingItemsCountDto>();
                foreach (PendingItemsCount pendingItemsCount in pendingItemsCountList)
                {
                    pendingItemsCountDtoList.Add(ToDto(pendingItemsCount));
                }
            }
            return pendingItemsCountDtoList;
        }

        /// <summary>
        /// Convert a entity object to data transfer object.
        /// </summary>
        /// <param name="pendingItemsCount">Entity object</param>
        /// <returns>Data transfer object</returns>
        public static PendingItemsCountDto ToDto(PendingItemsCount pendingItemsCount)
        {
            PendingItemsCountDto pendingItemsCountDto = null;
            // A null entity gives null. The fields map back the same way FromDto maps them in.
            if (pendingItemsCount != null)
            {
                pendingItemsCountDto = new PendingItemsCountDto();
                pendingItemsCountDto.Id = pendingItemsCount.Id;
                pendingItemsCountDto.UserID = pendingItemsCount.UserId;
                pendingItemsCountDto.Count = pendingItemsCount.Count;
                pendingItemsCountDto.ItemType = pendingItemsCount.ItemType;
            }
            return pendingItemsCountDto;
        }

        #endregion
    }
}
