/*
 * Records per-mailbox email tallies at a point in time and converts them to and from
 * EmailCountDto. The two single-item converters copy the inherited Id and all twelve properties
 * directly, with no arithmetic, so any relation between the counts has to be set by whatever fills
 * them. Null input gives null output. The list overloads map each element in order, keep null
 * elements as null entries, and return null for a null list.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

using DtoBase = Dorneno.Kcs.Core.Dtos.BaseDto;

namespace Dorneno.Kcs.Reports.Entities
{
    [Schema(ClassType.ENTITY)]
    public class EmailCount : BaseEntity
    {
        #region Properties
        /// <summary>
        /// Unlike the other classes in this set, these are non-virtual auto-properties with no
        /// backing fields declared here.
        /// </summary>
        public string Mailbox { get; set; }
        /// <summary>
        /// The counts are plain ints that default to 0, so after conversion a count that was never
        /// set cannot be told apart from a real zero.
        /// </summary>
        public int TotalCount { get; set; }
        public int InboxCount { get; set; }
        public int ArchiveCount { get; set; }
        public int SentEmailCount { get; set; }
        public int DeleteCount { get; set; }
        public int CallbackCount { get; set; }
        /// <summary>
        /// OldestEmail may be null. OnDateTime cannot be null and holds DateTime.MinValue if it is
        /// never assigned.
        /// </summary>
        public DateTime? OldestEmail { get; set; }
        public DateTime OnDateTime { get; set; }

        /// <summary>
        /// These three counts are copied by both converters like the rest. Any new count needs a
        /// line in ToDto and in FromDto to survive a round trip.
        /// </summary>
        public int ParkCount { get; set; }
        public int TotalParkCount { get; set; }
        public int ReceivedInboxCount { get; set; }
        #endregion


        #region ToDto
        public static EmailCountDto ToDto(EmailCount emailCount)
        {
            EmailCountDto emailCountDto = null;
            if (emailCount != null)
            {
                emailCountDto = new EmailCountDto();

                emailCountDto.Id = emailCount.Id;
                emailCountDto.Mailbox = emailCount.Mailbox;
                emailCountDto.TotalCount = emailCount.TotalCount;
                emailCountDto.InboxCount = emailCount.InboxCount;
                emailCountDto.ArchiveCount = emailCount.ArchiveCount;
                emailCountDto.SentEmailCount = emailCount.SentEmailCount;
                emailCountDto.DeleteCount = emailCount.DeleteCount;
                emailCountDto.CallbackCount = emailCount.CallbackCount;
                emailCountDto.OldestEmail = emailCount.OldestEmail;
                emailCountDto.OnDateTime = emailCount.OnDateTime;
                emailCountDto.ParkCount = emailCount.ParkCount;
                emailCountDto.TotalParkCount = emailCount.TotalParkCount;
                emailCountDto.ReceivedInboxCount = emailCount.ReceivedInboxCount;

            }

            return emailCountDto;
        }

        /// <summary>
        /// An empty list yields an empty list. Each element goes through the single-item ToDto, so
        /// a null element comes out as a null entry.
        /// </summary>
        public static List<EmailCountDto> ToDto(IList<EmailCount> EmailCountList)
        {
            List<EmailCountDto> emailCountDtoList = null;
            if (EmailCountList != null)
            {
                emailCountDtoList = new List<EmailCountDto>();
                foreach (EmailCount emailCount in EmailCountList)
                {
                    emailCountDtoList.Add(ToDto(emailCount));
                }
            }

            return emailCountDtoList;
        }
        #endregion


        #region FromDto    
        /// <summary>
        /// The exact field-by-field inverse of ToDto, so an entity comes back unchanged after a
        /// round trip through the DTO.
        /// </summary>
        public static EmailCount FromDto(EmailCountDto emailCountDto)
        {
            EmailCount emailCount = null;
            if (emailCountDto != null)
            {
                emailCount = new EmailCount();

                emailCount.Id = emailCountDto.Id;
                emailCount.Mailbox = emailCountDto.Mailbox;
                emailCount.TotalCount = emailCountDto.TotalCount;
                emailCount.InboxCount = emailCountDto.InboxCount;
                emailCount.ArchiveCount = emailCountDto.ArchiveCount;
                emailCount.SentEmailCount = emailCountDto.SentEmailCount;
                emailCount.DeleteCount = emailCountDto.DeleteCount;
                emailCount.CallbackCount = emailCountDto.CallbackCount;
                emailCount.OldestEmail = emailCountDto.OldestEmail;
                emailCount.OnDateTime = emailCountDto.OnDateTime;
                emailCount.ParkCount = emailCountDto.ParkCount;
                emailCount.TotalParkCount = emailCountDto.TotalParkCount;
                emailCount.ReceivedInboxCount = emailCountDto.ReceivedInboxCount;
            }

            return emailCount;
        }
        /// <summary>
        /// Follows the same null and ordering rules as the list ToDto.
        /// </summary>
        public static List<EmailCount> FromDto(IList<EmailCountDto> EmailCountDtoList)
        {
            List<EmailCount> emailCountList = null;
            if (EmailCountDtoList != null)
            {
                emailCountList = new List<EmailCount>();
                foreach (EmailCountDto emailCountDto in EmailCountDtoList)
                {
                    emailCountList.Add(FromDto(emailCountDto));
                }
            }

            return emailCountList;
        }
        #endregion
    }
}
