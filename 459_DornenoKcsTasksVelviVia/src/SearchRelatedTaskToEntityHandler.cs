/*
 * Finds the tasks related to a given entity and sends them to the requester, between
 * search-started and search-completed notifications. Handle runs these three steps in order; on
 * any exception it logs it, sends an exception message and then the completed notification. The
 * isSearchStartedMessageSent field pairs the two notifications: completed goes out only after
 * started, and only once, because sending it clears the flag. GetTaskList opens a service
 * connection for each request and fetches the user's tasks. It then filters them by the requesting
 * user for employee searches, or else by matching related entities.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Users.Authorization;

namespace Dorneno.Kcs.Tasks.VelviVia
{
  public class SearchRelatedTaskToEntityHandler : IHandleMessages<SearchRelatedTaskToEntity>
  {
    readonly IBus _bus;
    ILog _logger;
    /// <summary>
    /// Handed to each new connection as its client; this class never assigns it.
    /// </summary>
    public IEntityServiceChannel VelviViaClient;

    public IBus Bus => _bus;

    /// <summary>
    /// Instance state shared by the two notification methods while one message is handled.
    /// </summary>
    bool isSearchStartedMessageSent = false;

    public SearchRelatedTaskToEntityHandler(IBus bus)
    {
      _bus = bus;
      _logger = LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
    }

    public async Task Handle(SearchRelatedTaskToEntity message)
    {
      try
      {
        // A message with no related object gets no reply at all, not even the notifications.
        if (message.SearchRelatedObject != null)
        {
          await SendSearchStartedNotification(message);
          await SearchRelatedTask(message);
          await SendSearchCompletedNotification(message);
        }
      }
      catch (Exception e)
      {
        _logger.Error(e);

        // Without a bus nothing can be reported, so the error is only logged.
        if (Bus != null)
        {
          var exceptionMessage = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, e);
          await AldevikBus.Send(Bus, message.ReturnAddress, exceptionMessage);
          // Sends completed only if started went out, so the requester's search is closed even
          // after a failure.
          await SendSearchCompletedNotification(message);
        }
      }
    }

    private async Task SearchRelatedTask(SearchRelatedTaskToEntity requestMessage)
    {
      // The user id is passed as handlerId, and employee searches compare it with the object id.
      List<BaseDto> taskDtoList = GetTaskList(requestMessage.SearchRelatedObject.ObjectId, requestMessage.UserId, requestMessage.SearchRelatedObject.ObjectType, requestMessage);
      // An empty result sends nothing, so the requester then sees only the started and completed
      // notifications.
      if (taskDtoList != null && taskDtoList.Count > 0)
      {
        await SendResponseMessage(taskDtoList, requestMessage);
      }
    }

    private List<BaseDto> GetTaskList(string parentKey, string handlerId, string contentType, SearchRelatedTaskToEntity requestMessage)
    {
      List<BaseDto> taskBaseDto = new List<BaseDto>();
      List<TaskDto> taskDtoList = new List<TaskDto>();
      var connection = new ConnectServiceConnection(
              requestMessage.LogOnName,
              HandlerSettings.ConnectPassword,
              HandlerSettings.ConnectSystemCode,
              HandlerSettings.ConnectUrl,
                    VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl
              );

      connection.InitConnection();

      // Underscores become dots before the comparisons below, so
      // "Dorneno_Kcs_Employee_Entities_Employee" becomes "Dorneno.Kcs.Employee.Entities.Employee".
      // A null content type throws here, and Handle reports it.
      contentType = contentType.Replace("_", ".");
      if (connection != null && (connection.VelviViaClient != null))
      {
        // An empty Filter is passed, and the matching against the entity happens locally below.
        var taskList = connection.GetItems<Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.Task>(requestMessage.LogOnName, new Filter());
        if (taskList != null && taskList.Count > 0)
        {
          taskDtoList = VelviViaHelper.ToTaskDtoList(taskList.ToList<Entity>());
        }

        if (taskDtoList != null && taskDtoList.Count > 0)
        {

          if (string.Compare(contentType, "Dorneno.Kcs.Employee.Entities.Employee", StringComparison.OrdinalIgnoreCase) == 0)
          {
            // For an employee, tasks are returned only when that employee is the requesting user,
            // compared ignoring case; any other employee gives an empty list. These tasks don't go
            // through SetTaskDetails.
            if (string.Compare(parentKey, handlerId, StringComparison.OrdinalIgnoreCase) == 0)
            {
              taskBaseDto = taskDtoList.ToList<BaseDto>();
            }
          }
          else
          {
            foreach (TaskDto task in taskDtoList)
            {
              if (task.RelatedEntityList != null && task.RelatedEntityList.Count > 0)
              {
                foreach (RelatedEntityDto entity in task.RelatedEntityList)
                {
                  // Both the entity id and its type must match, ignoring case. A task is added
                  // once for each matching related entity, so a task linked twice appears twice.
                  if ((string.Compare(entity.RelatedEntityId, parentKey, StringComparison.OrdinalIgnoreCase) == 0)
                        && (string.Compare(StringFunctions.ToString(entity.EntityType), contentType, StringComparison.OrdinalIgnoreCase) == 0))
                  {
                    VelviViaHelper.SetTaskDetails(task,requestMessage.LogOnName);
                    taskBaseDto.Add(task);
                  }
                }
              }
            }
          }
        }
      }
      return taskBaseDto;
    }

    private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToEntity requestMessage)
    {
      SearchRelatedResponse contentsMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
      contentsMessage.Handler = this.GetType().FullName;
      // The correlation id comes from the current Rebus message context, so this must run while
      // the incoming message is being handled.
      contentsMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
      contentsMessage.SessionId = requestMessage.SessionId;
      contentsMessage.UniqueId = requestMessage.UniqueId;
      contentsMessage.DtoList = taskDtoList;
      contentsMessage.UserId = requestMessage.UserId;
      contentsMessage.UICulture = requestMessage.UICulture;
      contentsMessage.ResponseEntityType = EntityFqdn.Task;
      await AldevikBus.Send(Bus, requestMessage.ReturnAddress, contentsMessage);
    }

    private async Task SendSearchStartedNotification(SearchRelatedTaskToEntity requestMessage)
    {
      SearchStarted message = new SearchStarted()
      {
        Handler = this.GetType().FullName,
        ContentType = EntityFqdn.Task,
        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
        UniqueId = requestMessage.UniqueId
      }.InstantiateFrom(requestMessage);

      // The flag is set before the send, so if this send throws, the catch in Handle still sends
      // completed.
      isSearchStartedMessageSent = true;
      await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
    }

    private async Task SendSearchCompletedNotification(SearchRelatedTaskToEntity requestMessage)
    {
      if (isSearchStartedMessageSent)
      {
        SearchCompleted message = new SearchCompleted()
        {
          Handler = this.GetType().FullName,
          ContentType = EntityFqdn.Task,
          MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
          UniqueId = requestMessage.UniqueId
        }.InstantiateFrom(requestMessage);

        // Clearing the flag keeps the catch in Handle from sending a second completed
        // notification.
        isSearchStartedMessageSent = false;
        await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
      }
    }
  }
}
