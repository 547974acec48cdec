/*
 * Converts single call-activity entries between PhoneActivity and PhoneActivityDto, copying Id,
 * PhoneId, Action, ActionTime and ActionData one for one. Unlike the other converters here, both
 * list methods return an empty list rather than null when the input list is null. This lets
 * Phone.FromDto build a set even from a DTO with no activities.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Global;
    using Dtos;

    [Schema(ClassType.Object)]
    public class PhoneActivity : BaseEntity
    {
        /// <summary>
        /// Copied as-is in both directions. The converters do not link it to the owning Phone
        /// object.
        /// </summary>
        public string PhoneId { get; set; }
        public CallStatusEnum Action { get; set; }
        public DateTime ActionTime { get; set; }
        public string ActionData { get; set; }

        public static PhoneActivityDto ToDto(PhoneActivity phoneActivity)
        {
            PhoneActivityDto phoneActivityDto = null;
            if (phoneActivity != null)
            {
                phoneActivityDto = new PhoneActivityDto();
                phoneActivityDto.Id = phoneActivity.Id;
                phoneActivityDto.Action = phoneActivity.Action;
                phoneActivityDto.ActionData = phoneActivity.ActionData;
                phoneActivityDto.ActionTime = phoneActivity.ActionTime;
                phoneActivityDto.PhoneId = phoneActivity.PhoneId;
            }
            return phoneActivityDto;
        }

        /// <summary>
        /// A null phoneList gives an empty list. A null element gives a null entry at the same
        /// position, e.g. [a, null] maps to [dtoA, null].
        /// </summary>
        public static List<PhoneActivityDto> ToDto(IList<PhoneActivity> phoneList)
        {
            List<PhoneActivityDto> phoneDtoList = new List<PhoneActivityDto>();

            if (phoneList != null)
            {
                phoneDtoList = new List<PhoneActivityDto>();

                foreach (PhoneActivity phoneActivity in phoneList)
                {
                    phoneDtoList.Add(ToDto(phoneActivity));
                }
            }
            return phoneDtoList;
        }

        public static PhoneActivity FromDto(PhoneActivityDto phoneDto)
        {
            PhoneActivity phoneActivity = null;
            if (phoneDto != null)
            {
                phoneActivity = new PhoneActivity();
                phoneActivity.Id = phoneDto.Id;
                phoneActivity.Action = phoneDto.Action;
                phoneActivity.ActionData = phoneDto.ActionData;
                phoneActivity.ActionTime = phoneDto.ActionTime;
                phoneActivity.PhoneId = phoneDto.PhoneId;
            }
            return phoneActivity;
        }

        /// <summary>
        /// Follows the same empty-on-null rule as the list ToDto, so callers can iterate the result
        /// without a null check.
        /// </summary>
        public static List<PhoneActivity> FromDto(IList<PhoneActivityDto> phoneDtoList)
        {
            List<PhoneActivity> phoneList = new List<PhoneActivity>();

            if (phoneDtoList != null)
            {
                phoneList = new List<PhoneActivity>();

                foreach (PhoneActivityDto phoneDto in phoneDtoList)
                {
                    phoneList.Add(FromDto(phoneDto));
                }
            }
            return phoneList;
        }
    }
}
