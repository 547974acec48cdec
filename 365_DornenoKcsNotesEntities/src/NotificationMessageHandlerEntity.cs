/*
 * Represents the link between a notification message and one handler, named by a handler type and
 * a handler id, and converts it to and from NotificationMessageHandlerDto singly or in lists. The
 * message is referenced only by its id string, not by an object, so each conversion copies four
 * scalar values and never walks into a message or note. The list converters run the single-item
 * converters element by element in input order. Null input returns null at both levels.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using Dorneno.Kcs.Notes.Dtos;

namespace Dorneno.Kcs.Notes.Entities
{
    [Schema(ClassType.Element)]
    public class NotificationMessageHandlerEntity:BaseEntity
    {
        /// <summary>
        /// Id of the owning notification message, copied as a plain string; nothing here checks
        /// that such a message exists.
        /// </summary>
        private string notificationMessageId;
        /// <summary>
        /// Unlike the nullable handler type on the message entity, this one always has a value,
        /// which is the enum's zero value on a new instance until it is set.
        /// </summary>
        private HandlerType handlerType;
        /// <summary>
        /// Together with the handler type it identifies the handler, and both cross each conversion
        /// unchanged.
        /// </summary>
        private string handlerId;

        public virtual string NotificationMessageId
        {
            get { return this.notificationMessageId; }
            set { this.notificationMessageId = value;}
        }

        public virtual HandlerType HandlerType
        {
            get { return this.handlerType;}
            set { this.handlerType = value;}
        }

        public virtual string HandlerId
        {
            get { return this.handlerId;}
            set { this.handlerId= value;}
        }

        /// <summary>
       /// Converting the domain entity object to NotificationMessageHandlerDto object
       /// </summary>
       /// <param name="notificationMessageHandlerEntity">The domain entity</param>
       /// <returns>The resulted NotificationMessageHandler DTO</returns>
       public static Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto ToDto(NotificationMessageHandlerEntity notificationMessageHandlerEntity)
       {
           // Stays null unless the input is non-null, which is how a null entity becomes a null
           // DTO.
           Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto notificationMessageViewerDto = null;
           if (notificationMessageHandlerEntity != null)
           {
               //Map the other properties
               notificationMessageViewerDto = new Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto();
               // The Id comes from BaseEntity and is copied, so an entity converted to a DTO and
               // back keeps the same Id.
               notificationMessageViewerDto.Id = notificationMessageHandlerEntity.Id;
               notificationMessageViewerDto.NotificationMessageId = notificationMessageHandlerEntity.NotificationMessageId;
               notificationMessageViewerDto.HandlerId= notificationMessageHandlerEntity.HandlerId;
               notificationMessageViewerDto.HandlerType = notificationMessageHandlerEntity.HandlerType;
           }
           return notificationMessageViewerDto;
       }

       /// <summary>
       /// Converting the NotificationMessageHandlerDto object to the domain entity object
       /// </summary>
       /// <param name="notificationMessageHandlerDto">The NotificationMessageHandler DTO object</param>
       /// <returns>The resulted NotificationMessageHandler Entity</returns>
       public static NotificationMessageHandlerEntity FromDto(Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto notificationMessageHandlerDto)
       {
           NotificationMessageHandlerEntity notificationMessageHandlerEntity = null;
           if (notificationMessageHandlerDto != null)
           {
               notificationMessageHandlerEntity = new NotificationMessageHandlerEntity();
               // Taking the Id from the DTO keeps the identity the DTO carried instead of leaving
               // a fresh entity's default.
               notificationMessageHandlerEntity.Id = notificationMessageHandlerDto.Id;
               notificationMessageHandlerEntity.NotificationMessageId = notificationMessageHandlerDto.NotificationMessageId;
               notificationMessageHandlerEntity.HandlerId = notificationMessageHandlerDto.HandlerId;
               notificationMessageHandlerEntity.HandlerType = notificationMessageHandlerDto.HandlerType;
           }
           return notificationMessageHandlerEntity;
       }

       /// <summary>
       /// Converting the list of NotificationMessageHandlerDto objects to list of domain entity objects
       /// </summary>
       /// <param name="notificationMessageHandlerDtoList">The list of NotificationMessageHandler Dtos</param>
       /// <returns>The resulted list of domain entity objects</returns>
       public static List<NotificationMessageHandlerEntity> FromDto(IList<Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto> notificationMessageHandlerDtoList)
       {
           List<NotificationMessageHandlerEntity> notificationMessageHandlerEntityList = null;
           if (notificationMessageHandlerDtoList != null)
           {
               notificationMessageHandlerEntityList = new List<NotificationMessageHandlerEntity>();
               foreach (Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto notificationMessageHandler in notificationMessageHandlerDtoList)
               {
                   // Null elements are not filtered out: each becomes a null entry, so the output
                   // count always equals the input count, for example two DTOs and one null give
                   // three entries.
                   notificationMessageHandlerEntityList.Add(FromDto(notificationMessageHandler));
               }
           }
           return notificationMessageHandlerEntityList;
       }

       /// <summary>
       /// Converting the list of domain entity objects to list of NotificationMessageHandlerDto objects.
       /// </summary>
       /// <param name="notificationMessageHandlerEntityList">The list of domain entity objects</param>
       /// <returns>The resulted NotificationMessageHandler list</returns>
       public static List<Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto> ToDto(IList<NotificationMessageHandlerEntity> notificationMessageHandlerEntityList)
       {
           List<Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto> notificationMessageHandlerDtoList = null;
           if (notificationMessageHandlerEntityList != null)
           {
               notificationMessageHandlerDtoList = new List<Dorneno.Kcs.Notes.Dtos.NotificationMessageHandlerDto>();
               foreach (NotificationMessageHandlerEntity notificationMessageHandler in notificationMessageHandlerEntityList)
               {
                   // Each entity is converted and added in place, so a null entity gives a null
                   // DTO at the same position.
                   notificationMessageHandlerDtoList.Add(ToDto(notificationMessageHandler));
               }
           }
           return notificationMessageHandlerDtoList;
       }
    }
}
