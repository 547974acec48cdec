using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Notes.Dtos;

namespace Dorneno.Kcs.Notes.Entities
{
    /// <summary>
    /// Records that one user, by id, belongs to a notification message's viewers, by message id.
    /// </summary>
    [Schema(ClassType.Element)]
   public class NotificationMessageViewerEntity: BaseEntity
    {
        private string notificationMessageId;
        private string userId;

        public virtual string NotificationMessageId
        {
            get { return this.notificationMessageId; }
            set { this.notificationMessageId = value; }
        }

        public virtual string UserId
        {
            get { return this.userId; }
            set { this.userId = value;}
        }

        /// <summary>
       /// Converting the domain entity object to NotificationMessageViewerDto object
       /// </summary>
       /// <param name="notificationMessageViewerEntity">The domain entity</param>
       /// <returns>The resulted NotificationMessageViewer DTO</returns>
       public static NotificationMessageViewerDto ToDto(NotificationMessageViewerEntity notificationMessageViewerEntity)
       {
           // Null entity gives null; otherwise only the id, message id and user id are copied.
           NotificationMessageViewerDto notificationMessageViewerDto = null;
           if (notificationMessageViewerEntity != null)
           {
               //Map the other properties
               notificationMessageViewerDto = new NotificationMessageViewerDto();
               notificationMessageViewerDto.Id = notificationMessageViewerEntity.Id;
               notificationMessageViewerDto.NotificationMessageId = notificationMessageViewerEntity.NotificationMessageId;
               notificationMessageViewerDto.UserId = notificationMessageViewerEntity.UserId;
           }
           return notificationMessageViewerDto;
       }

       /// <summary>
       /// Converting the NotificationMessageViewerDto object to the domain entity object
       /// </summary>
       /// <param name="notificationMessageViewerDto">The NotificationMessageViewer DTO object</param>
       /// <returns>The resulted NotificationMessageViewer Entity</returns>
       public static NotificationMessageViewerEntity FromDto(NotificationMessageViewerDto notificationMessageViewerDto)
       {
           NotificationMessageViewerEntity notificationMessageViewerEntity = null;
           if (notificationMessageViewerDto != null)
           {
               notificationMessageViewerEntity = new NotificationMessageViewerEntity();
               notificationMessageViewerEntity.Id = notificationMessageViewerDto.Id;
               notificationMessageViewerEntity.NotificationMessageId = notificationMessageViewerDto.NotificationMessageId;
               notificationMessageViewerEntity.UserId = notificationMessageViewerDto.UserId;
           }
           return notificationMessageViewerEntity;
       }

       /// <summary>
       /// Converting the list of NotificationMessageViewerDto objects to list of domain entity objects
       /// </summary>
       /// <param name="notificationMessageViewerDtoList">The list of NotificationMessageViewer Dtos</param>
       /// <returns>The resulted list of domain entity objects</returns>
       public static List<NotificationMessageViewerEntity> FromDto(IList<NotificationMessageViewerDto> notificationMessageViewerDtoList)
       {
           // Null input gives null; null DTO elements stay as null entries, so the output matches
           // the input length.
           List<NotificationMessageViewerEntity> notificationMessageViewerEntityList = null;
           if (notificationMessageViewerDtoList != null)
           {
               notificationMessageViewerEntityList = new List<NotificationMessageViewerEntity>();
               foreach (NotificationMessageViewerDto notificationMessageViewer in notificationMessageViewerDtoList)
               {
                   notificationMessageViewerEntityList.Add(FromDto(notificationMessageViewer));
               }
           }
           return notificationMessageViewerEntityList;
       }

       /// <summary>
       /// Converting the list of domain entity objects to list of NotificationMessageViewerDto objects.
       /// </summary>
       /// <param name="notificationMessageViewerEntityList">The list of domain entity objects</param>
       /// <returns>The resulted NotificationMessageViewer list</returns>
       public static List<NotificationMessageViewerDto> ToDto(IList<NotificationMessageViewerEntity> notificationMessageViewerEntityList)
       {
           // Null input gives null; null entities produce null entries instead of being dropped.
           List<NotificationMessageViewerDto> notificationMessageViewerDtoList = null;
           if (notificationMessageViewerEntityList != null)
           {
               notificationMessageViewerDtoList = new List<NotificationMessageViewerDto>();
               foreach (NotificationMessageViewerEntity notificationMessageViewer in notificationMessageViewerEntityList)
               {
                   notificationMessageViewerDtoList.Add(ToDto(notificationMessageViewer));
               }
           }
           return notificationMessageViewerDtoList;
       }
    }
}
