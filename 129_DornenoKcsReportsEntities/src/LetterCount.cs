/*
 * Converts LetterCount records between the entity and LetterCountDto in both directions, one item
 * or a whole list at a time. Each single-item method copies Id and the four data fields one for
 * one, with no conversion. Each list method loops over its input and calls the matching
 * single-item method. A null input gives a null result for both an item and a list, so callers
 * must check the result before using it.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Global;
    using Dtos;

    [Schema(ClassType.Object)]
    public class LetterCount : BaseEntity
    {
        public string LetterBox { get; set; }
        public int TotalCount { get; set; }
        /// <summary>
        /// Nullable, unlike OnDateTime, so a count with no oldest letter carries null through both
        /// conversions unchanged.
        /// </summary>
        public DateTime? OldestLetter { get; set; }
        public DateTime OnDateTime { get; set; }

        public static LetterCountDto ToDto(LetterCount LetterCount)
        {
            LetterCountDto LetterCountDto = null;
            if (LetterCount != null)
            {
                LetterCountDto = new LetterCountDto();
                LetterCountDto.Id = LetterCount.Id;
                LetterCountDto.LetterBox = LetterCount.LetterBox;
                LetterCountDto.TotalCount = LetterCount.TotalCount;
                LetterCountDto.OldestLetter = LetterCount.OldestLetter;
                LetterCountDto.OnDateTime = LetterCount.OnDateTime;
            }
            return LetterCountDto;
        }

        /// <summary>
        /// Keeps order and length. A null element becomes a null entry in the result because the
        /// single-item ToDto returns null for it, e.g. [a, null] gives [dtoA, null].
        /// </summary>
        public static List<LetterCountDto> ToDto(IList<LetterCount> LetterCountList)
        {
            List<LetterCountDto> LetterCountDtoList = null;

            if (LetterCountList != null)
            {
                LetterCountDtoList = new List<LetterCountDto>();

                foreach (LetterCount LetterCount in LetterCountList)
                {
                    LetterCountDtoList.Add(ToDto(LetterCount));
                }
            }
            return LetterCountDtoList;
        }

        public static LetterCount FromDto(LetterCountDto LetterCountDto)
        {
            LetterCount LetterCount = null;
            if (LetterCountDto != null)
            {
                LetterCount = new LetterCount();
                LetterCount.Id = LetterCountDto.Id;
                LetterCount.LetterBox = LetterCountDto.LetterBox;
                LetterCount.TotalCount = LetterCountDto.TotalCount;
                LetterCount.OldestLetter = LetterCountDto.OldestLetter;
                LetterCount.OnDateTime = LetterCountDto.OnDateTime;
            }
            return LetterCount;
        }

        /// <summary>
        /// Mirrors the list ToDto. A null list gives null, not an empty list, and null elements
        /// come through as null entries.
        /// </summary>
        public static List<LetterCount> FromDto(IList<LetterCountDto> LetterCountDtoList)
        {
            List<LetterCount> LetterCountList = null;

            if (LetterCountDtoList != null)
            {
                LetterCountList = new List<LetterCount>();

                foreach (LetterCountDto LetterCountDto in LetterCountDtoList)
                {
                    LetterCountList.Add(FromDto(LetterCountDto));
                }
            }
            return LetterCountList;
        }
    }
}
