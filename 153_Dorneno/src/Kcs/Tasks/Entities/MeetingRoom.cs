/*
 * Converts meeting-room records between entity and MeetingRoomDto form. Each record holds an Id, a
 * room name, an email address and a task id. Entities are gathered in sets and DTOs in lists:
 * ToDto turns a set into a list, and FromDto turns a list into a HashSet. The single-object
 * converters return null for null input, and both collection converters drop those nulls instead
 * of adding them.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;


namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Is the Used to store(Id, EmailAddress RoomName & TaskId)
    /// </summary> 
    [SchemaAttribute(ClassType.Subtask)]
    public class MeetingRoom : BaseEntity
    {
        private string emailAddress;
        private string roomName;
        private string taskId;

        public virtual string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public virtual string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        public virtual string TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }


        /// <summary>
        /// Returns null when the set is null. The list follows the set's enumeration order, which a
        /// HashSet does not fix.
        /// </summary>
        public static List<MeetingRoomDto> ToDto(ISet<MeetingRoom> meetingRoomList)
        {
            List<MeetingRoomDto> returnMeetingRoomDtoList = null;

            if (meetingRoomList != null)
            {
                returnMeetingRoomDtoList = new List<MeetingRoomDto>();
                MeetingRoomDto returnMeetingRoomDto = null;
                foreach (MeetingRoom relatedEntity in meetingRoomList)
                {
                    returnMeetingRoomDto = ToDto(relatedEntity);
                    // Nulls from ToDto are skipped, so the list can be shorter than the set but
                    // never holds a null.
                    if (returnMeetingRoomDto != null)
                    {
                        returnMeetingRoomDtoList.Add(returnMeetingRoomDto);
                    }
                }
            }

            return returnMeetingRoomDtoList;
        }

        public static MeetingRoomDto ToDto(MeetingRoom meetingRoom)
        {
            MeetingRoomDto returnMeetingRoomDto = null;

            if (meetingRoom != null)
            {
                // Only these four values are copied, and FromDto copies the same four back.
                returnMeetingRoomDto = new MeetingRoomDto();
                returnMeetingRoomDto.Id = meetingRoom.Id;
                returnMeetingRoomDto.EmailAddress = meetingRoom.EmailAddress;
                returnMeetingRoomDto.TaskId = meetingRoom.TaskId;
                returnMeetingRoomDto.RoomName = meetingRoom.RoomName;
            }

            return returnMeetingRoomDto;
        }

        public static MeetingRoom FromDto(MeetingRoomDto meetingRoomDto)
        {
            // A null DTO yields a null room, which the set-building FromDto then leaves out.
            MeetingRoom returnMeetingRoom = null;

            if (meetingRoomDto != null)
            {
                returnMeetingRoom = new MeetingRoom();
                returnMeetingRoom.Id = meetingRoomDto.Id;
                returnMeetingRoom.EmailAddress = meetingRoomDto.EmailAddress;
                returnMeetingRoom.RoomName = meetingRoomDto.RoomName;
                returnMeetingRoom.TaskId = meetingRoomDto.TaskId;
                
            }

            return returnMeetingRoom;
        }

        public static HashSet<MeetingRoom> FromDto(IList<MeetingRoomDto> meetingRoomDtoList)
        {
            HashSet<MeetingRoom> returnMeetingRoomList = null;

            // Null input yields null, and an empty list yields an empty set.
            if (meetingRoomDtoList != null)
            {
                returnMeetingRoomList = new HashSet<MeetingRoom>();
                MeetingRoom returnMeetingRoom;

                foreach (MeetingRoomDto relatedEntityDto in meetingRoomDtoList)
                {
                    returnMeetingRoom = FromDto(relatedEntityDto);
                    if (returnMeetingRoom != null)
                    {
                        // HashSet.Add uses MeetingRoom's Equals and GetHashCode. An element
                        // reported equal to one already present is dropped silently, so the set
                        // may hold fewer rooms than the DTO list.
                        returnMeetingRoomList.Add(returnMeetingRoom);
                    }
                }
            }

            return returnMeetingRoomList;
        }
    }
}
