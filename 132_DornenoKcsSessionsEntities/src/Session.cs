using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Sessions.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Entities
{
    /// <summary>
    /// A Session is the actual session or conversation (e.g. a counter visit or a phone call) with the customer and at the end of the session the result is saved to the KCS database.
    /// During the (creation of a) session an object (currently of type NoteBook) can be created that contains the information of the conversation with the citizen/customer. This object will be saved in the SessionObject table as well.
    /// Sessions are divided in categories per source, incoming, outgoing, counter, visit and social media, these categories contain the queue with the waiting sessions.
    /// </summary>
    public class Session : BaseEntity
    {
        private bool lockedByUser;

        private int referenceNumber;

        private string description;

        private DateTime sessionStartDateTime;

        private DateTime sessionEndDateTime;

        private string customerName;

        private SessionStatus currentStatus;

        private string currentUserId;

        private IList<SessionHistory> sessionHistoryList;

        private SessionObject sessionObject;

        private ContactTypeOption contactType;

        private string contactTypeSource; //this entity is being used to store the value of the ContactTypeSource from the KCS database.

        private DateTime? createdOn;

        /// <summary>
        /// Locked Option only to be used for the long running sessions.
        /// </summary>
        public virtual bool LockedByUser
        {
            get { return lockedByUser; }
            set { lockedByUser = value; }
        }

        public virtual int ReferenceNumber
        {
            get { return referenceNumber; }
            set { referenceNumber = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Start date of the conversation that has been saved for the current session.
        /// </summary>
        public virtual DateTime SessionStartDateTime
        {
            get { return sessionStartDateTime; }
            set { sessionStartDateTime = value; }
        }

        /// <summary>
        /// End date of the conversation that has been saved the current session.
        /// </summary>
        public virtual DateTime SessionEndDateTime
        {
            get { return sessionEndDateTime; }
            set { sessionEndDateTime = value; }
        }

        /// <summary>
        /// Name of the customer that had a conversation with the employee/consultant.
        /// </summary>
        public virtual string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        /// <summary>
        /// The current status for the session e.g. Completed, Pending, Closed, New
        /// </summary>
        public virtual SessionStatus CurrentStatus
        {
            get { return currentStatus; }
            set { currentStatus = value; }
        }

        /// <summary>
        /// Id of the user that has created the session, employee/consultant is logged in.
        /// </summary>
        public virtual string CurrentUserId
        {
            get { return currentUserId; }
            set { currentUserId = value; }
        }

        public virtual IList<SessionHistory> SessionHistoryList
        {
            get
            {
                // The history list is created on first read, so callers and ToDto never see null
                // from this getter; an empty list then converts to an empty Dto list, not null.
                if (sessionHistoryList == null)
                {
                    sessionHistoryList = new List<SessionHistory>();
                }
                return sessionHistoryList;
            }
            // Assigning null here is allowed and is replaced by a fresh empty list on the next
            // read, so a null coming from FromDto does not survive as null on the entity.
            set { sessionHistoryList = value; }
        }

        /// <summary>
        /// Object of the customer.
        /// </summary>
        public virtual SessionObject SessionObject
        {
            get { return sessionObject; }
            set { sessionObject = value; }
        }

        /// <summary>
        /// ContactType of the session.
        /// </summary>
        public virtual ContactTypeOption ContactType
        {
            get { return contactType; }
            set { contactType = value; }
        }

        /// <summary>
        /// ContactTypeSource of the session.
        /// </summary>
        public virtual string ContactTypeSource
        {
            get { return contactTypeSource; }
            set { contactTypeSource = value; }
        }

        /// <summary>
        /// Date the session was created.
        /// </summary>
        public virtual DateTime? CreatedOn
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        /// <summary>
        /// Converts a list of session entities to a list of session Dtos.
        /// </summary>
        public static List<SessionEntityDto> ToDto(IList<Session> sessionList)
        {
            // Null input gives null output rather than an empty list, so callers must tell "no
            // list" apart from "empty list".
            List<SessionEntityDto> sessionDtoList = null;

            if (sessionList != null)
            {
                sessionDtoList = new List<SessionEntityDto>();

                foreach (var session in sessionList)
                {
                    // Null items in the input are kept as null entries, so the result has the same
                    // count and order as the input; two inputs give two outputs even if one is
                    // null.
                    sessionDtoList.Add(ToDto(session));
                }
            }

            return sessionDtoList;
        }

        /// <summary>
        /// Converts a session entity to session Dto.
        /// </summary>
        public static SessionEntityDto ToDto(Session sessionEntity)
        {
            // Returns null for a null entity; every field is copied one to one, so a field added
            // to the entity must also be added here and in FromDto or it is lost on the round
            // trip.
            SessionEntityDto sessionDto = null;

            if (sessionEntity != null)
            {
                sessionDto = new SessionEntityDto();

                sessionDto.Id = sessionEntity.Id;
                sessionDto.ReferenceNumber = sessionEntity.ReferenceNumber;
                sessionDto.Description = sessionEntity.Description;
                sessionDto.SessionStartDateTime = sessionEntity.SessionStartDateTime;
                sessionDto.SessionEndDateTime = sessionEntity.SessionEndDateTime;
                sessionDto.CustomerName = sessionEntity.CustomerName;
                sessionDto.CurrentStatus = sessionEntity.CurrentStatus;
                sessionDto.CurrentUserId = sessionEntity.CurrentUserId;
                sessionDto.LockedByUser = sessionEntity.LockedByUser;
                // Because the getter never returns null, a session with no history always yields
                // an empty list in the Dto, even when the Dto it came from had null.
                sessionDto.SessionHistoryList = SessionHistory.ToDto(sessionEntity.SessionHistoryList);
                // A session without a saved note gives a null SessionObject in the Dto, since the
                // nested conversion returns null for null input.
                sessionDto.SessionObject = SessionObject.ToDto(sessionEntity.SessionObject);
                sessionDto.ContactType = sessionEntity.ContactType; ;
                sessionDto.ContactTypeSource = sessionEntity.ContactTypeSource;
                sessionDto.CreatedOn = sessionEntity.CreatedOn;
            }

            return sessionDto;
        }

        /// <summary>
        /// Converts a SessionDto to a SessionEntity.
        /// </summary>
        public static Session FromDto(SessionEntityDto sessionDto)
        {
            // Mirror of ToDto: null in gives null out, and the fields set here must stay in step
            // with those copied in ToDto.
            Session session = null;

            if (sessionDto != null)
            {
                session = new Session();

                session.Id = sessionDto.Id;
                session.ReferenceNumber = sessionDto.ReferenceNumber;
                session.Description = sessionDto.Description;
                session.SessionStartDateTime = sessionDto.SessionStartDateTime;
                session.SessionEndDateTime = sessionDto.SessionEndDateTime;
                session.CustomerName = sessionDto.CustomerName;
                session.CurrentStatus = sessionDto.CurrentStatus;
                session.CurrentUserId = sessionDto.CurrentUserId;
                session.LockedByUser = sessionDto.LockedByUser;
                session.SessionHistoryList = SessionHistory.FromDto(sessionDto.SessionHistoryList);
                // The type name is qualified with the namespace because the property of the same
                // name on this class would otherwise be resolved instead of the SessionObject
                // type.
                session.SessionObject = Entities.SessionObject.FromDto(sessionDto.SessionObject);
                session.CreatedOn = sessionDto.CreatedOn;
                session.ContactType = sessionDto.ContactType;
                session.ContactTypeSource = sessionDto.ContactTypeSource;
            }

            return session;
        }

        /// <summary>
        /// Converts a list of SessionDto's to a list of Sessions.
        /// </summary>
        public static List<Session> FromDto(IList<SessionEntityDto> sessionDtoList)
        {
            // Null input gives null output; each item goes through the single-item FromDto, so a
            // null Dto entry becomes a null Session entry at the same position.
            List<Session> sessionList = null;

            if (sessionDtoList != null)
            {
                sessionList = new List<Session>();
                Session session;

                foreach (var item in sessionDtoList)
                {
                    // The instance made here is replaced straight away by the result of FromDto,
                    // so it never reaches the list.
                    session = new Session();
                    session = FromDto(item);
                    sessionList.Add(session);
                }
            }

            return sessionList;
        }
    }
}
