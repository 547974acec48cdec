/*
 * Holds a result's code and description and converts it to and from ResultDto. Unlike the other
 * entity converters, these guard against null: a null item becomes a new empty object instead of
 * reaching Mapper.Map, and a null list becomes an empty list.
 * MapperConfiguration.InitializeMappings runs only when there is something to map. CaseEntity's
 * Result member is converted through the same registered map.
 */
using Dorneno.Integrations.Base.Dtos;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.Base.Entities
{
    public class ResultEntity : BaseEntity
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
        /// A null DTO yields a new ResultEntity with null Code and Description, and the mapper is
        /// not touched.
        /// </summary>
        public static ResultEntity FromDto(ResultDto resultDto)
        {
            var result = new ResultEntity();
            if (resultDto != null)
            {
                MapperConfiguration.InitializeMappings();
                result = Mapper.Map<ResultDto, ResultEntity>(resultDto);
            }
            return result;
        }

        /// <summary>
        /// Null or empty input gives an empty list; null items inside it become empty entities, so
        /// [dto, null] gives two entries, the second blank.
        /// </summary>
        public static List<ResultEntity> FromDto(List<ResultDto> resultDtoList)
        {
            var result = new List<ResultEntity>();

            if (resultDtoList != null && resultDtoList.Count != 0)
            {
                foreach (var resultDto in resultDtoList)
                {
                    result.Add(FromDto(resultDto));
                }
            }
            return result;
        }

        /// <summary>
        /// Same guard as FromDto: a null entity yields a new ResultDto rather than a mapped one.
        /// </summary>
        public static ResultDto ToDto(ResultEntity result)
        {
            var resultdto = new ResultDto();
            if (result != null)
            {
                MapperConfiguration.InitializeMappings();
                resultdto = Mapper.Map<ResultEntity, ResultDto>(result);
            }
            return resultdto;
        }

        /// <summary>
        /// Null or empty input gives an empty list; otherwise count and order match the input, null
        /// items included as blank DTOs.
        /// </summary>
        public static List<ResultDto> ToDto(List<ResultEntity> resultList)
        {
            var listResultDto = new List<ResultDto>();
            if (resultList != null && resultList.Count > 0)
            {
                foreach (var result in resultList)
                {
                    listResultDto.Add(ToDto(result));
                }
            }
            return listResultDto;
        }
    }
}
