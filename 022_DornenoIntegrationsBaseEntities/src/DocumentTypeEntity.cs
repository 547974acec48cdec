/*
 * Holds a document type's code and description and converts it to and from DocumentTypeDto through
 * the shared AutoMapper maps, with list converters built on the single-item ones.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class DocumentTypeEntity : BaseEntity
    {
        #region Getters and Setters
        private string code;
        private string description;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        #endregion

        /// <summary>
        /// InitializeMappings must run first so the pair is registered before Mapper.Map looks it
        /// up.
        /// </summary>
        public static DocumentTypeEntity FromDto(DocumentTypeDto dto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<DocumentTypeDto, DocumentTypeEntity>(dto);
        }

        public static DocumentTypeDto ToDto(DocumentTypeEntity entity)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<DocumentTypeEntity, DocumentTypeDto>(entity);
        }

        /// <summary>
        /// Keeps count and order; empty input gives an empty list, and a null list throws in the
        /// foreach.
        /// </summary>
        public static List<DocumentTypeEntity> FromDto(List<DocumentTypeDto> dtos)
        {
            var listEntity = new List<DocumentTypeEntity>();
            foreach (var dto in dtos)
            {
                listEntity.Add(FromDto(dto));
            }
            return listEntity;
        }

        public static List<DocumentTypeDto> ToDto(List<DocumentTypeEntity> entities)
        {
            var listDto = new List<DocumentTypeDto>();
            foreach (var entity in entities)
            {
                listDto.Add(ToDto(entity));
            }
            return listDto;
        }

    }
}
