/*
 * Records one log-on session for a user, with a free-text info string and optional log-on and
 * log-off times, and converts it to and from LogOnHistoryDto. The single-object converters copy
 * the inherited Id plus the four own fields, and the list converters call them element by element.
 * Each converter returns null for null input rather than an empty object.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Users.Entities
{
    public class LogOnHistory : BaseEntity
    {
        #region Properties

        private string userId;
        private string logOnInfo;
        private DateTime? logOnDateTime;
        /// <summary>
        /// Both times are nullable, so a session can be stored without a log-off time; nothing here
        /// requires LogOffDateTime to be later than LogOnDateTime.
        /// </summary>
        private DateTime? logOffDateTime;

        public virtual string UserId
        {
            get{ return userId; }
            set { userId = value; }
        }

        public virtual string LogOnInfo
        {
            get { return logOnInfo; }
            set { logOnInfo = value; }
        }

        public virtual DateTime? LogOnDateTime
        {
            get { return logOnDateTime; }
            set { logOnDateTime = value; }
        }

        public virtual DateTime? LogOffDateTime
        {
            get { return logOffDateTime; }
            set { logOffDateTime = value; }
        }

        #endregion Properties

        /// <summary>
        /// A field-by-field copy is enough here because every copied member is a string or a
        /// nullable DateTime.
        /// </summary>
        public static LogOnHistoryDto ToDto(LogOnHistory logOnHistory)
        {
            LogOnHistoryDto logOnHistoryDto = null;

            if (logOnHistory != null)
            {
                logOnHistoryDto = new LogOnHistoryDto();
                logOnHistoryDto.Id = logOnHistory.Id;

                logOnHistoryDto.UserId = logOnHistory.UserId;
                logOnHistoryDto.LogOnInfo = logOnHistory.LogOnInfo;
                logOnHistoryDto.LogOnDateTime = logOnHistory.LogOnDateTime;
                logOnHistoryDto.LogOffDateTime = logOnHistory.LogOffDateTime;
            }

            return logOnHistoryDto;
        }

        public static LogOnHistory FromDto(LogOnHistoryDto logOnHistoryDto)
        {
            LogOnHistory logOnHistory = null;

            if (logOnHistoryDto != null)
            {
                logOnHistory = new LogOnHistory();
                logOnHistory.Id = logOnHistoryDto.Id;
                logOnHistory.UserId = logOnHistoryDto.UserId;
                logOnHistory.LogOnInfo = logOnHistoryDto.LogOnInfo;
                logOnHistory.LogOnDateTime = logOnHistoryDto.LogOnDateTime;
                logOnHistory.LogOffDateTime = logOnHistoryDto.LogOffDateTime;
            }

            return logOnHistory;
        }

        /// <summary>
        /// Order and count are kept: an empty list gives an empty list, and a null element gives a
        /// null entry because ToDto(null) returns null.
        /// </summary>
        public static List<LogOnHistoryDto> ToDto(IList<LogOnHistory> logOnHistoryList)
        {
            List<LogOnHistoryDto> logOnHistoryDtoList = null;
            if (logOnHistoryList != null)
            {
                logOnHistoryDtoList = new List<LogOnHistoryDto>();

                foreach (LogOnHistory logOnHistory in logOnHistoryList)
                {
                    logOnHistoryDtoList.Add(ToDto(logOnHistory));
                }
            }

            return logOnHistoryDtoList;
        }

        /// <summary>
        /// This overload takes List rather than IList, unlike the ToDto list overload; as there,
        /// null input returns null and null elements map to null entries.
        /// </summary>
        public static List<LogOnHistory> FromDto(List<LogOnHistoryDto> logOnHistoryDtoList)
        {
            List<LogOnHistory> logOnHistoryList = null;

            if (logOnHistoryDtoList != null)
            {
                logOnHistoryList = new List<LogOnHistory>();

                foreach (LogOnHistoryDto logOnHistoryDto in logOnHistoryDtoList)
                {
                    logOnHistoryList.Add(FromDto(logOnHistoryDto));
                }
            }

            return logOnHistoryList;
        }
    }
}
