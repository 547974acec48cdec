/*
 * Records a user id and a nullable view timestamp together with an object's id, detail and content
 * type. It also carries the Id and ObjectSource inherited from BaseEntity. ToDto and FromDto copy
 * all seven values onto a new object in either direction. The list overloads run them over each
 * element in order. A null argument at item or list level comes back as null.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.Entity)]
    public class UnsuccessfulAttempts : BaseEntity
    {
        #region Private declarations
        /// <summary>
        /// The only user link on this record; it is copied as is in both directions and never
        /// checked for null or empty.
        /// </summary>
        private string userId;
        /// <summary>
        /// Nullable, so an attempt with no recorded time keeps null through both conversions rather
        /// than becoming DateTime.MinValue.
        /// </summary>
        private DateTime? viewedDateTime;
        /// <summary>
        /// ObjectId, ObjectDetail and ObjectContentType describe the target object and are plain
        /// strings copied unchanged.
        /// </summary>
        private string objectId;
        private string objectDetail;
        private string objectContentType;
        #endregion

        #region Public properties
        
        /// <summary>
        /// Unlike the entities in the other files, these properties are not virtual, so a derived
        /// type cannot override them.
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public DateTime? ViewedDateTime
        {
            get { return viewedDateTime; }
            set { viewedDateTime = value; }
        }

        public string ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public string ObjectDetail
        {
            get { return objectDetail; }
            set { objectDetail = value; }
        }

        public string ObjectContentType
        {
            get { return objectContentType; }
            set { objectContentType = value; }
        }
        #endregion

        #region DTO conversion
        /// <summary>
        /// Returns a strong typed Dto after conversion from Entity
        /// </summary>
        public static UnsuccessfulAttemptsDto ToDto(UnsuccessfulAttempts unsuccessfulAttempts)
        {
            UnsuccessfulAttemptsDto dto = null;
            // A null entity gives a null DTO, so callers must handle null instead of getting an
            // empty one.
            if (unsuccessfulAttempts != null)
            {
                dto = new UnsuccessfulAttemptsDto();
                // Id and ObjectSource are inherited rather than declared here; copying them keeps
                // the DTO's identity equal to the entity's.
                dto.Id = unsuccessfulAttempts.Id;
                dto.UserId = unsuccessfulAttempts.UserId;
                dto.ObjectId = unsuccessfulAttempts.ObjectId;
                dto.ObjectSource = unsuccessfulAttempts.ObjectSource;
                dto.ObjectContentType = unsuccessfulAttempts.ObjectContentType;
                dto.ObjectDetail = unsuccessfulAttempts.ObjectDetail;
                // The timestamp goes to a property with the same name on the DTO, so a null here
                // stays null there.
                dto.ViewedDateTime = unsuccessfulAttempts.ViewedDateTime;
            }
            return dto;
        }

        /// <summary>
        /// Returns a list of strong typed Dtos after conversion from Entity list
        /// </summary>
        public static List<UnsuccessfulAttemptsDto> ToDto(IList<UnsuccessfulAttempts> unsuccessfulAttemptsList)
        {
            List<UnsuccessfulAttemptsDto> dto = null;
            if (unsuccessfulAttemptsList != null)
            {
                // Made only for a non-null list; an empty input therefore yields an empty list,
                // not null.
                dto = new List<UnsuccessfulAttemptsDto>();
                foreach (UnsuccessfulAttempts unsuccessfulAttempts in unsuccessfulAttemptsList)
                {
                    // Each item goes through the single-item overload, so for [a, null] the result
                    // is [dtoA, null] and no element is dropped.
                    dto.Add(UnsuccessfulAttempts.ToDto(unsuccessfulAttempts));
                }
            }
            return dto;
        }

        /// <summary>
        /// Returns a strong typed Entity after conversion from Dto
        /// </summary>
        public static UnsuccessfulAttempts FromDto(UnsuccessfulAttemptsDto unsuccessfulAttemptsDto)
        {
            UnsuccessfulAttempts e = null;
            if (unsuccessfulAttemptsDto != null)
            {
                // A fresh instance on each call, so editing the result leaves the source DTO
                // untouched.
                e = new UnsuccessfulAttempts();
                e.Id = unsuccessfulAttemptsDto.Id;
                e.UserId = unsuccessfulAttemptsDto.UserId;
                e.ObjectId = unsuccessfulAttemptsDto.ObjectId;
                e.ObjectSource = unsuccessfulAttemptsDto.ObjectSource;
                e.ObjectContentType = unsuccessfulAttemptsDto.ObjectContentType;
                e.ObjectDetail = unsuccessfulAttemptsDto.ObjectDetail;
                // All seven values are copied back, matching ToDto, so an entity to DTO to entity
                // round trip keeps every field.
                e.ViewedDateTime = unsuccessfulAttemptsDto.ViewedDateTime;
            }
            return e;
        }

        /// <summary>
        /// Returns a list of strong typed Entities after conversion from Dto list
        /// </summary>
        public static List<UnsuccessfulAttempts> FromDto(IList<UnsuccessfulAttemptsDto> unsuccessfulAttemptsDtoList)
        {
            List<UnsuccessfulAttempts> e = null;
            if (unsuccessfulAttemptsDtoList != null)
            {
                // Filled in input order, so element i of the result always comes from element i of
                // the DTO list.
                e = new List<UnsuccessfulAttempts>();
                foreach (UnsuccessfulAttemptsDto unsuccessfulAttemptsDto in unsuccessfulAttemptsDtoList)
                {
                    e.Add(UnsuccessfulAttempts.FromDto(unsuccessfulAttemptsDto));
                }
            }
            return e;
        }
        #endregion
    }
}
