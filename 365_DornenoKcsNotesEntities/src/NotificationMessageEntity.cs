/*
 * Maps a notification message between its domain entity form and its NotificationMessageDto form,
 * both singly and as lists. The single-item converters copy the id, handler fields, hidden flag
 * and publish target. They pass the embedded note to NoteEntity.ToDto or NoteEntity.FromDto, so
 * the notes and related entities inside it are converted recursively by those methods. The list
 * converters call the single-item converters for each element and keep the input order, and every
 * converter returns null for null input.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Notes.Dtos;

namespace Dorneno.Kcs.Notes.Entities
{
    [Schema(ClassType.Element)]
   public class NotificationMessageEntity: BaseEntity
    {
        /// <summary>
        /// Holds the note this message carries; when it is null, both converters give a null note
        /// on the other side, because NoteEntity's converters return null for null.
        /// </summary>
        private NoteEntity noteEntity;
        private PublishTo publishTo;
        /// <summary>
        /// Nullable, so a message can exist with no handler type; both converters pass null through
        /// unchanged.
        /// </summary>
        private HandlerType? handlerType;
        private string handlerId;
        private IList<NotificationMessageViewerEntity> notificationMessageViewerEntityList;
        private bool isHidden;

        public virtual NoteEntity NoteEntity
        {
            get { return this.noteEntity;}
            set { this.noteEntity= value;}
        }

        public virtual PublishTo PublishTo
        {
            get { return this.publishTo;}
            set { this.publishTo= value;}
        }

        public virtual HandlerType? HandlerType
        {
            get { return this.handlerType;}
            set { this.handlerType= value;}
        }

        public virtual string HandlerId
        {
            get { return this.handlerId;}
            set { this.handlerId= value;}
        }

        public virtual IList<NotificationMessageViewerEntity> NotificationMessageViewerEntityList
        {
            get
            {
                // Lazy creation means the getter never returns null: even after the setter assigns
                // null, the next read puts a new empty list in place, which callers can add to
                // directly.
                if(this.notificationMessageViewerEntityList == null)
                {
                    this.notificationMessageViewerEntityList = new List<NotificationMessageViewerEntity>();
                }
                return this.notificationMessageViewerEntityList;
            }
            set
            {
                // Stores the caller's list reference itself, so later changes to that list show
                // through this property.
                this.notificationMessageViewerEntityList = value;
            }
           
        }
       
        public virtual bool IsHidden
        {
            get { return this.isHidden; }
            set { this.isHidden = value; }
        }

       /// <summary>
       /// Converting the domain entity object to NotificationMessageDto object
       /// </summary>
       /// <param name="notificationMessage">The domain entity</param>
       /// <returns>The resulted NotificationMessage DTO</returns>
       public static NotificationMessageDto ToDto(NotificationMessageEntity notificationMessage)
       {
           NotificationMessageDto notificationMessageDto = null;
           if (notificationMessage != null)
           {
               //Map the other properties
               notificationMessageDto = new NotificationMessageDto();
               notificationMessageDto.Id = notificationMessage.Id;
               // NoteEntity.ToDto also fills derived text and IsPublished, which it computes
               // against DateTime.Now at the moment of conversion, so the same entity converted at
               // different times can give different IsPublished values.
               notificationMessageDto.NoteEntity = NoteEntity.ToDto(notificationMessage.NoteEntity);
               // The entity's PublishTo maps to the DTO property named Publish.
               notificationMessageDto.Publish = notificationMessage.PublishTo;
               notificationMessageDto.HandlerId = notificationMessage.HandlerId;
               notificationMessageDto.HandlerType = notificationMessage.HandlerType;
               notificationMessageDto.IsHidden = notificationMessage.IsHidden;
           }
           return notificationMessageDto;
       }

       /// <summary>
       /// Converting the NotificationMessageDto object to the domain entity object
       /// </summary>
       /// <param name="notificationMessageDto">The NotificationMessage DTO object</param>
       /// <returns>The resulted NotificationMessage Entity</returns>
       public static NotificationMessageEntity FromDto(NotificationMessageDto notificationMessageDto)
       {
           NotificationMessageEntity notificationMessage = null;
           if (notificationMessageDto != null)
           {
               notificationMessage = new NotificationMessageEntity();
               notificationMessage.Id = notificationMessageDto.Id;
               // NoteEntity.FromDto resets a non-null StartDateTime to 00:00:01 on the same day,
               // so a note that starts at 14:30 comes back starting at 00:00:01 that day.
               notificationMessage.NoteEntity = NoteEntity.FromDto(notificationMessageDto.NoteEntity);
               notificationMessage.PublishTo = notificationMessageDto.Publish;
               notificationMessage.HandlerId = notificationMessageDto.HandlerId;
               notificationMessage.HandlerType = notificationMessageDto.HandlerType;
               notificationMessage.IsHidden = notificationMessageDto.IsHidden;
           }
           return notificationMessage;
       }

       /// <summary>
       /// Converting the list of NotificationMessageDto objects to list of domain entity objects
       /// </summary>
       /// <param name="notificationMessageDtoList">The list of NotificationMessage Dtos</param>
       /// <returns>The resulted list of domain entity objects</returns>
       public static List<NotificationMessageEntity> FromDto(IList<NotificationMessageDto> notificationMessageDtoList)
       {
           List<NotificationMessageEntity> notificationMessageEntityList = null;
           if (notificationMessageDtoList != null)
           {
               notificationMessageEntityList = new List<NotificationMessageEntity>();
               foreach (NotificationMessageDto notification in notificationMessageDtoList)
               {
                   // Each result is added as returned, so a null DTO in the input gives a null
                   // entry at the same position instead of being skipped; an input of three with
                   // one null gives three entries.
                   notificationMessageEntityList.Add(FromDto(notification));
               }
           }
           return notificationMessageEntityList;
       }

       /// <summary>
       /// Converting the list of domain entity objects to list of NotificationDto objects.
       /// </summary>
       /// <param name="notificationMessageEntityList">The list of domain entity objects</param>
       /// <returns>The resulted NotificationMessage list</returns>
       public static List<NotificationMessageDto> ToDto(IList<NotificationMessageEntity> notificationMessageEntityList)
       {
           List<NotificationMessageDto> notificationMessageDtoList = null;
           if (notificationMessageEntityList != null)
           {
               notificationMessageDtoList = new List<NotificationMessageDto>();
               foreach (NotificationMessageEntity notification in notificationMessageEntityList)
               {
                   // As in the list FromDto, a null entity gives a null DTO in its place, so the
                   // output count always equals the input count.
                   notificationMessageDtoList.Add(ToDto(notification));
               }
           }
           return notificationMessageDtoList;
       }
    }
}
