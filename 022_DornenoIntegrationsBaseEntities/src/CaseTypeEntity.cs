/*
 * Holds a case type's code, description and anonymous flag and converts it to and from CaseTypeDto
 * through the shared AutoMapper maps, with the list converters looping over the single-item ones.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class CaseTypeEntity : BaseEntity
    {

        #region Getters and Setters
        
        private string code;
        private string description;
        /// <summary>
        /// A bool field, so Anonymous reads false until it is set or mapped.
        /// </summary>
        private bool anonymous;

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

        public bool Anonymous
        {
            get { return anonymous; }
            set { anonymous = value; }
        }

        #endregion

        /// <summary>
        /// InitializeMappings must run before Mapper.Map; on first use it registers this pair
        /// together with every other pair.
        /// </summary>
        public static CaseTypeEntity FromDto(CaseTypeDto dto)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CaseTypeDto, CaseTypeEntity>(dto);
        }

        public static CaseTypeDto ToDto(CaseTypeEntity entity)
        {
            MapperConfiguration.InitializeMappings();
            return Mapper.Map<CaseTypeEntity, CaseTypeDto>(entity);
        }

        /// <summary>
        /// Count and order are kept, an empty list gives an empty list, and a null list throws in
        /// the foreach.
        /// </summary>
        public static List<CaseTypeEntity> FromDto(List<CaseTypeDto> dtos)
        {
            var listEntity = new List<CaseTypeEntity>();
            foreach (var dto in dtos)
            {
                listEntity.Add(FromDto(dto));
            }
            return listEntity;
        }

        public static List<CaseTypeDto> ToDto(List<CaseTypeEntity> entities)
        {
            var listDto = new List<CaseTypeDto>();
            foreach (var entity in entities)
            {
                listDto.Add(ToDto(entity));
            }
            return listDto;
        }

    }
}
