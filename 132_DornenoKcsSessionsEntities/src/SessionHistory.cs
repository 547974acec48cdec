using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Sessions.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Entities
{
    /// <summary>
    /// SessionHistory contains the historic information about the concerning Session e.g. when created and status of the Session.
    /// </summary>
    public class SessionHistory : BaseEntity
    {
        private string sessionId;

        private DateTime createdDate;

        private string createdBy;

        private string forwardedTo;

        private SessionStatus currentStatus;

        /// <summary>
        /// Id of the Session that this event is related to.
        /// </summary>
        public virtual string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// Date and time of the event that is saved for the session.
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        /// <summary>
        /// User id that is saved for the assigned session.
        /// </summary>
        public virtual string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        public virtual string ForwardedTo
        {
            get { return forwardedTo; }
            set { forwardedTo = value; }
        }

        /// <summary>
        /// The current status of the session e.g. closed, pending or completed.
        /// </summary>
        public virtual SessionStatus CurrentStatus
        {
            get { return currentStatus; }
            set { currentStatus = value; }
        }

        /// <summary>
        /// Converts a list of session history entities to a list of session history Dtos.
        /// </summary>
        public static List<SessionHistoryDto> ToDto(IList<SessionHistory> sessionHistoryList)
        {
            // Null input yields null, not an empty list; Session.ToDto only passes a non-null list
            // because its getter creates one on demand.
            List<SessionHistoryDto> sessionHistoryDtoList = null;

            if (sessionHistoryList != null)
            {
                sessionHistoryDtoList = new List<SessionHistoryDto>();

                // Null entries in the input remain null entries in the output, keeping the count
                // and order of events unchanged.
                foreach (var SessionHistory in sessionHistoryList)
                {
                    sessionHistoryDtoList.Add(ToDto(SessionHistory));
                }
            }

            return sessionHistoryDtoList;
        }

        /// <summary>
        /// Converts a session history entity to session history Dto.
        /// </summary>
        public static SessionHistoryDto ToDto(SessionHistory sessionHistory)
        {
            // Null in gives null out; all five fields plus Id are copied directly, so a new field
            // must be added here and in FromDto to survive conversion.
            SessionHistoryDto sessionHistoryDto = null;

            if (sessionHistory != null)
            {
                sessionHistoryDto = new SessionHistoryDto();

                sessionHistoryDto.Id = sessionHistory.Id;
                sessionHistoryDto.SessionId = sessionHistory.SessionId;
                sessionHistoryDto.CreatedDate = sessionHistory.CreatedDate;
                sessionHistoryDto.CreatedBy = sessionHistory.CreatedBy;
                sessionHistoryDto.ForwardedTo = sessionHistory.ForwardedTo;
                sessionHistoryDto.CurrentStatus = sessionHistory.CurrentStatus;
            }

            return sessionHistoryDto;
        }

        /// <summary>
        /// Converts a SessionHistoryDto to a SessionHistoryEntity.
        /// </summary>
        public static SessionHistory FromDto(SessionHistoryDto sessionHistoryDto)
        {
            // Mirror of ToDto: a null Dto gives null, and the fields set must match those copied
            // in ToDto.
            SessionHistory sessionHistory = null;

            if (sessionHistoryDto != null)
            {
                sessionHistory = new SessionHistory();

                sessionHistory.Id = sessionHistoryDto.Id;
                sessionHistory.SessionId = sessionHistoryDto.SessionId;
                sessionHistory.CreatedDate = sessionHistoryDto.CreatedDate;
                sessionHistory.CreatedBy = sessionHistoryDto.CreatedBy;
                sessionHistory.ForwardedTo = sessionHistoryDto.ForwardedTo;
                sessionHistory.CurrentStatus = sessionHistoryDto.CurrentStatus;
            }

            return sessionHistory;
        }

        /// <summary>
        /// Converts a list of SessionHistoryDto's to a list of SessionHistory's.
        /// </summary>
        public static List<SessionHistory> FromDto(IList<SessionHistoryDto> sessionHistoryDtoList)
        {
            // Null input yields null; when called from Session.FromDto, that null is stored and
            // later replaced by an empty list on the next read of SessionHistoryList.
            List<SessionHistory> sessionHistoryList = null;

            if (sessionHistoryDtoList != null)
            {
                sessionHistoryList = new List<SessionHistory>();
                SessionHistory sessionHistory;

                foreach (var item in sessionHistoryDtoList)
                {
                    // This new instance is overwritten by the FromDto result on the next line, so
                    // a null Dto entry still becomes a null list entry.
                    sessionHistory = new SessionHistory();
                    sessionHistory = FromDto(item);
                    sessionHistoryList.Add(sessionHistory);
                }
            }

            return sessionHistoryList;
        }
    }
}
