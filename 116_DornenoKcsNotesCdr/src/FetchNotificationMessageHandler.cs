using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// Answers an employee's notifications: those published to the employee or the employee's
    /// department (as the note search lets them see the note), and to selected users, whose note
    /// has started and not ended, that are not hidden and that the employee has not put aside;
    /// with a related entity, only those of its notes.
    /// </summary>
    public class FetchNotificationMessageHandler : IHandleMessages<FetchNotificationMessageRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public FetchNotificationMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchNotificationMessageHandler));
        }

        public async Task Handle(FetchNotificationMessageRequest message)
        {
            var notificationMessageDtoList = new List<NotificationMessageDto>();
            try
            {
                string employeeId = message.EmployeeDto?.Id ?? message.UserId;
                string departmentId = NoteHelper.GetDepartmentIdOfEmployee(employeeId);
                using (var persistenceManager = new PersistenceManager())
                using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var cdrQuery = cdrPersistenceManager.Session.CreateQuery("select nm from Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm where nm.IsHidden = :IsHidden");
                    cdrQuery.SetParameter("IsHidden", false);
                    cdrQuery.SetTimeout(-1);
                    foreach (var notification in cdrQuery.List<NotificationMessageEntity>())
                    {
                        bool isPublishedToEmployee;
                        switch (notification.PublishTo)
                        {
                            case PublishTo.Everyone:
                            case PublishTo.OwnerOnly:
                                isPublishedToEmployee = notification.HandlerId == employeeId && notification.HandlerType == HandlerType.Employee;
                                break;
                            case PublishTo.GroupOrDepartment:
                            case PublishTo.GroupOrDepartmentOnly:
                                isPublishedToEmployee = notification.HandlerId == departmentId && notification.HandlerType == HandlerType.Department;
                                break;
                            default:
                                isPublishedToEmployee = notification.PublishTo == PublishTo.SelectedUsers;
                                break;
                        }
                        var note = notification.NoteEntity;
                        if (isPublishedToEmployee
                            && NoteHelper.IsPublished(note.StartDateTime)
                            && (note.EndDateTime == null || note.EndDateTime.Value >= DateTime.Now)
                            && !notification.NotificationMessageViewerEntityList.Any(v => v.UserId == employeeId)
                            && (string.IsNullOrEmpty(message.RelatedEntityId) || note.RelatedEntities.Any(r => r.RelatedEntityId == message.RelatedEntityId)))
                        {
                            notificationMessageDtoList.Add(NotificationMessageEntity.ToDto(notification));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await AldevikBus.Send(_bus, HubQueueName.NOTE, Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<NoteBusinessExceptionMessage>(message, ex));
            }
            var response = new FetchNotificationMessageResponse(notificationMessageDtoList) { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], SessionId = message.SessionId, UserId = message.UserId };
            await AldevikBus.Send(_bus, HubQueueName.NOTE, response.InstantiateFrom(message));
        }
    }
}
