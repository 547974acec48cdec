/*
 * Converts ExternalEntity records to and from ExternalEntityDto; each record holds an object id, a
 * content type and a list of ExternalProperty items. The property list is passed to
 * ExternalProperty's own list conversions, so its null and empty handling is whatever those
 * methods do. Id and ObjectSource come from BaseEntity and are copied, while LastChangedDate and
 * Disabled are not. Both list methods here return null for empty input as well as null input.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    public class ExternalEntity : BaseEntity
    {
        #region Fields
        string objectId;
        string objectContentType;
        /// <summary>
        /// Starts null and is set only by assignment, as FromDto does with the converted DTO list.
        /// </summary>
        IList<ExternalProperty> propertyList;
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

        public virtual IList<ExternalProperty> PropertyList
        {
            get { return propertyList; }
            set { propertyList = value; }
        }
        #endregion

        #region Public methods
        public static List<ExternalEntityDto> ToDto(IList<ExternalEntity> externalEntityList)
        {
            List<ExternalEntityDto> externalEntityDtoList = null;
            // An empty list returns null, so callers cannot tell no entities from no list. Null
            // elements still pass through as null entries.
            if (externalEntityList != null && externalEntityList.Count > 0)
            {
                externalEntityDtoList = new List<ExternalEntityDto>();
                foreach (ExternalEntity externalEntity in externalEntityList)
                {
                    externalEntityDtoList.Add(ToDto(externalEntity));
                }
            }
            return externalEntityDtoList;
        }
        public static ExternalEntityDto ToDto(ExternalEntity externalEntity)
        {
            ExternalEntityDto externalEntityDto = null;
            if (externalEntity != null)
            {
                externalEntityDto = new ExternalEntityDto();

                externalEntityDto.Id = externalEntity.Id;
                externalEntityDto.ObjectId = externalEntity.ObjectId;
                externalEntityDto.ObjectSource = externalEntity.ObjectSource;
                externalEntityDto.ObjectContentType = externalEntity.ObjectContentType;
                // Delegates the nested list to ExternalProperty.ToDto, and the DTO receives that
                // method's result directly.
                externalEntityDto.PropertyList = ExternalProperty.ToDto(externalEntity.PropertyList);
            }
            return externalEntityDto;
        }
        public static List<ExternalEntity> FromDto(IList<ExternalEntityDto> externalEntityDtoList)
        {
            List<ExternalEntity> externalEntityList = null;
            // Same rule as the ToDto list overload: zero elements give null.
            if (externalEntityDtoList != null && externalEntityDtoList.Count > 0)
            {
                externalEntityList = new List<ExternalEntity>();
                foreach (ExternalEntityDto externalEntityDto in externalEntityDtoList)
                {
                    externalEntityList.Add(FromDto(externalEntityDto));
                }
            }

            return externalEntityList;
        }
        public static ExternalEntity FromDto(ExternalEntityDto externalEntityDto)
        {
            ExternalEntity externalEntity = null;
            // A null DTO returns null. Otherwise five members are set, and the property list is
            // converted by ExternalProperty.FromDto.
            if (externalEntityDto != null)
            {
                externalEntity = new ExternalEntity();

                externalEntity.Id = externalEntityDto.Id;
                externalEntity.ObjectId = externalEntityDto.ObjectId;
                externalEntity.ObjectSource = externalEntityDto.ObjectSource;
                externalEntity.ObjectContentType = externalEntityDto.ObjectContentType;
                externalEntity.PropertyList = ExternalProperty.FromDto(externalEntityDto.PropertyList);
            }
            return externalEntity;
        }
        #endregion
    }
}
