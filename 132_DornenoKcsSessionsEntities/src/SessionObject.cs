using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Sessions.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Entities
{
    /// <summary>
    /// Currently NoteBook is the only type of a customer object, in the future, other objects can be available as well.
    /// The data of the Notebook are stored in a string value(SessionData) that can be read as an XML.
    /// </summary>
    public class SessionObject : BaseEntity
    {
        private string sessionData; // The session XML contains the details of the session e.g. the specific note the conversation that has been entered with the customer.

        private string sessionId;

        /// <summary>
        /// The data of the session that are saved for the session.
        /// </summary>
        public virtual string SessionData
        {
            get { return sessionData; }
            set { sessionData = value; }
        }

        /// <summary>
        /// Id of the Session that this event is related to.
        /// </summary>
        public virtual string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        /// <summary>
        /// Converts a list of sessionObject entities to a list of sessionObject Dtos.
        /// </summary>
        public static List<SessionObjectDto> ToDto(IList<SessionObject> sessionObjectList)
        {
            // Null input yields null rather than an empty list; null entries are kept in place so
            // the output has the same count and order.
            List<SessionObjectDto> sessionObjectDtoList = null;

            if (sessionObjectList != null)
            {
                sessionObjectDtoList = new List<SessionObjectDto>();

                foreach (var sessionObject in sessionObjectList)
                {
                    sessionObjectDtoList.Add(ToDto(sessionObject));
                }
            }

            return sessionObjectDtoList;
        }

        /// <summary>
        /// Converts a SessionObject entity to SessionObject Dto.
        /// </summary>
        public static SessionObjectDto ToDto(SessionObject sessionObject)
        {
            // Null in gives null out, which is how a session without a note reaches the Dto;
            // SessionData is copied as the same string without being parsed as XML.
            SessionObjectDto sessionObjectDto = null;

            if (sessionObject != null)
            {
                sessionObjectDto = new SessionObjectDto();

                sessionObjectDto.Id = sessionObject.Id;
                sessionObjectDto.SessionId = sessionObject.SessionId;
                sessionObjectDto.SessionData = sessionObject.SessionData;
            }

            return sessionObjectDto;
        }

        /// <summary>
        /// Converts a SessionObjectDto to a SessionObjectEntity.
        /// </summary>
        public static SessionObject FromDto(SessionObjectDto sessionObjectDto)
        {
            // Mirror of ToDto: null gives null, and the Id, SessionId and SessionData set here
            // must match the fields copied in ToDto.
            SessionObject sessionObject = null;

            if (sessionObjectDto != null)
            {
                sessionObject = new SessionObject();

                sessionObject.Id = sessionObjectDto.Id;
                sessionObject.SessionId = sessionObjectDto.SessionId;
                sessionObject.SessionData = sessionObjectDto.SessionData;
            }

            return sessionObject;
        }

        /// <summary>
        /// Converts a list of SessionObjectDto's to a list of SessionObject's.
        /// </summary>
        public static List<SessionObject> FromDto(IList<SessionObjectDto> sessionObjectDtoList)
        {
            // Null input yields null; each entry goes through the single-item FromDto, so a null
            // Dto stays a null entry at the same position.
            List<SessionObject> sessionObjectList = null;

            if (sessionObjectDtoList != null)
            {
                sessionObjectList = new List<SessionObject>();
                SessionObject sessionObject;

                foreach (var item in sessionObjectDtoList)
                {
                    // The instance made here is replaced by the FromDto result on the next line
                    // and never added to the list.
                    sessionObject = new SessionObject();
                    sessionObject = FromDto(item);
                    sessionObjectList.Add(sessionObject);
                }
            }

            return sessionObjectList;
        }
    }
}
