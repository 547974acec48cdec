/*
 * Describes one side of an entity link, with an object id, its source, content type, object data
 * string and an importance flag, and converts it to and from EntityLinkDetailDto. The
 * single-object methods copy Id, ObjectSource and the four own fields and return null for null
 * input. The list methods call them for each element but return null for an empty list as well as
 * for a null one. EntityLink uses ToDto to fill its DTO's source and target objects.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class EntityLinkDetail : BaseEntity
    {
        #region Fields
        string objectId;
        string objectContentType;
        string objectData;
        /// <summary>
        /// isImportant defaults to false.
        /// </summary>
        bool isImportant;
        #endregion

        #region Properties
        public virtual string ObjectId
        {
            get { return objectId; }
            set { objectId = value; }
        }

        public virtual string ObjectContentType
        {
            get { return objectContentType; }
            set { objectContentType = value; }
        }

        public virtual string ObjectData
        {
            get { return objectData; }
            set { objectData = value; }
        }

        public virtual bool IsImportant
        {
            get { return isImportant; }
            set { isImportant = value; }
        }
        #endregion

        #region public methods
        public static List<EntityLinkDetailDto> ToDto(IList<EntityLinkDetail> entityLinkDetailList)
        {
            List<EntityLinkDetailDto> entityLinkDetailDtoList = null;
            // Because of Count > 0, an empty input returns null rather than an empty list.
            // Example: a list of two details gives a list of two DTOs, while a list of zero gives
            // null.
            if (entityLinkDetailList != null && entityLinkDetailList.Count > 0)
            {
                entityLinkDetailDtoList = new List<EntityLinkDetailDto>();
                foreach (EntityLinkDetail entityLinkDetail in entityLinkDetailList)
                {
                    entityLinkDetailDtoList.Add(ToDto(entityLinkDetail));
                }
            }
            return entityLinkDetailDtoList;
        }
        public static EntityLinkDetailDto ToDto(EntityLinkDetail entityLinkDetailEntity)
        {
            EntityLinkDetailDto entityLinkDetailDto = null;
            // Returning null for a null detail lets EntityLink.ToDto pass a missing SourceEntity
            // or TargetEntity straight through.
            if (entityLinkDetailEntity != null)
            {
                entityLinkDetailDto = new EntityLinkDetailDto();

                entityLinkDetailDto.Id = entityLinkDetailEntity.Id;
                entityLinkDetailDto.ObjectId = entityLinkDetailEntity.ObjectId;
                entityLinkDetailDto.ObjectSource = entityLinkDetailEntity.ObjectSource;
                entityLinkDetailDto.ObjectContentType = entityLinkDetailEntity.ObjectContentType;
                entityLinkDetailDto.ObjectData = entityLinkDetailEntity.ObjectData;
                entityLinkDetailDto.IsImportant = entityLinkDetailEntity.IsImportant;
            }

            return entityLinkDetailDto;
        }
        public static List<EntityLinkDetail> FromDto(IList<EntityLinkDetailDto> entityLinkDetailDtoList)
        {
            List<EntityLinkDetail> list = null;
            // Same rule as the ToDto list overload: null or empty input both return null, and null
            // elements become null entries.
            if (entityLinkDetailDtoList != null && entityLinkDetailDtoList.Count > 0)
            {
                list = new List<EntityLinkDetail>();
                foreach (EntityLinkDetailDto entityLinkDetailDto in entityLinkDetailDtoList)
                {
                    list.Add(FromDto(entityLinkDetailDto));
                }
            }

            return list;
        }
        public static EntityLinkDetail FromDto(EntityLinkDetailDto entityLinkDetailDto)
        {
            EntityLinkDetail entityLinkDetail = null;
            // Copies the same six members that ToDto writes, so a round trip through the DTO
            // leaves them unchanged.
            if (entityLinkDetailDto != null)
            {
                entityLinkDetail = new EntityLinkDetail();

                entityLinkDetail.Id = entityLinkDetailDto.Id;
                entityLinkDetail.ObjectId = entityLinkDetailDto.ObjectId;
                entityLinkDetail.ObjectSource = entityLinkDetailDto.ObjectSource;
                entityLinkDetail.ObjectContentType = entityLinkDetailDto.ObjectContentType;
                entityLinkDetail.ObjectData = entityLinkDetailDto.ObjectData;
                entityLinkDetail.IsImportant = entityLinkDetailDto.IsImportant;
            }
            return entityLinkDetail;
        }
        #endregion
    }
}
