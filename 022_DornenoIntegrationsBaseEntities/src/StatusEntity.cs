/*
 * Adds a code and a description to BaseEntity and converts between StatusEntity and StatusDto, one
 * at a time or as lists. Each single conversion calls MapperConfiguration.InitializeMappings right
 * before its AutoMapper Map call. The list overloads call the single overloads once per element.
 * No conversion returns null: a null object gives a new default instance, and a null or empty list
 * gives an empty list.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;

namespace Dorneno.Integrations.Base.Entities
{
    public class StatusEntity : BaseEntity
    {
        private string code;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public static StatusEntity FromDto(StatusDto statusDto)
        {
            StatusEntity statusEntity = new StatusEntity();

            if (statusDto != null)
            {
                MapperConfiguration.InitializeMappings();
                // The mapped result replaces the default instance made above rather than filling
                // it in.
                statusEntity = AutoMapper.Mapper.Map<StatusDto, StatusEntity>(statusDto);
            }

            return statusEntity;
        }

        public static List<StatusEntity> FromDto(List<StatusDto> statusDtoList)
        {
            List<StatusEntity> statusEntityList = new List<StatusEntity>();

            if (statusDtoList != null && statusDtoList.Count != 0)
            {
                foreach (StatusDto statusDto in statusDtoList)
                {
                    // A null element still adds a default entity, so the output list always has as
                    // many items as the input list.
                    statusEntityList.Add(FromDto(statusDto));
                }
            }

            return statusEntityList;
        }

        public static StatusDto ToDto(StatusEntity status)
        {
            StatusDto statusDto = new StatusDto();

            if (status != null)
            {
                MapperConfiguration.InitializeMappings();
                statusDto = AutoMapper.Mapper.Map<StatusEntity, StatusDto>(status);
            }

            return statusDto;
        }

        public static List<StatusDto> ToDto(List<StatusEntity> statusList)
        {
            List<StatusDto> statusDtoList = new List<StatusDto>();

            if (statusList != null && statusList.Count > 0)
            {
                foreach (StatusEntity status in statusList)
                {
                    // As in FromDto, a null element becomes a default DTO, so the number of items
                    // is kept.
                    statusDtoList.Add(ToDto(status));
                }
            }

            return statusDtoList;
        }
    }
}
