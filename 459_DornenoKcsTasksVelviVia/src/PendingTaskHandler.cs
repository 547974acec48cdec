/*
 * Answers a request for the number of pending tasks of a user. Handle asks GetPendingTasks, which
 * opens a service connection with the message's log-on name and the stored connection settings. It
 * fetches that user's tasks and turns them into at most one count entry. The result goes back to
 * the message's return address, tagged with the correlation id from the current Rebus message
 * headers.
 */
using System;
using System.Collections.Generic;
using Rebus.Bus;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Authorization;


namespace Dorneno.Kcs.Tasks.VelviVia
{
    public class PendingTaskHandler :
       IHandleMessages<FetchPendingTaskCountRequest>
    {
        readonly IBus _bus;
        ILog _logger;
        readonly IEntityServiceChannel _velviViaClient;
        public IBus Bus => _bus;

        public PendingTaskHandler(IBus bus)
        {
            _bus = bus;
        // This readonly client is always null and is passed as such to every connection.
        _velviViaClient = null;
        _logger = LogManager.GetLogger(typeof(PendingTaskHandler));
    }

        public async Task Handle(FetchPendingTaskCountRequest message)
        {
            _logger.Debug("Received: PendingTaskHandler > FetchPendingTaskCountRequest message");
            // Failures while fetching tasks are logged inside GetPendingTasks, so a response with
            // an empty list is still sent. Failures while reading settings or opening the
            // connection are not caught: they propagate out of Handle and no response is sent.
            List<PendingItemsCountDto> pendingTasksCount = GetPendingTasks(message);           
            FetchPendingItemCountResponse responseMessage = new FetchPendingItemCountResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                PendingItemsCountDtoList = pendingTasksCount    
            }.InstantiateFrom(message);

            // Sent to the address named in the request.
            await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);     
        }
        private List<PendingItemsCountDto> GetPendingTasks(Message message)
        {
            List<PendingItemsCountDto> pendingTaskCountList = new List<PendingItemsCountDto>();
            var connection = new ConnectServiceConnection(
              message.LogOnName,
              HandlerSettings.ConnectPassword,
              HandlerSettings.ConnectSystemCode,
              HandlerSettings.ConnectUrl,
                    _velviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl
              );

            // Called outside the try below, so a connection failure here is not logged by this
            // method.
            connection.InitConnection();

        List<TaskDto> taskDtoList = new List<TaskDto>();
            try
            {
                if (connection.VelviViaClient != null)
                {
                    // Without a log-on name no tasks are fetched and the list stays empty.
                    if (!string.IsNullOrEmpty(message.LogOnName))
                    {
                        taskDtoList = VelviViaHelper.GetTasks(connection.VelviViaClient, message.LogOnName, null, null);
                    }
                    // No entry is added for zero tasks, so the caller gets an empty list rather
                    // than a count of 0. With 3 tasks it gets one Task entry with Count 3 for
                    // message.UserId.
                    if (taskDtoList.Any())
                    {
                        PendingItemsCountDto pendingItemsCountDto = new PendingItemsCountDto
                        {
                            ItemType = PendingItemType.Task,
                            UserID = message.UserId,
                            Count = taskDtoList.Count
                        };
                        pendingTaskCountList.Add(pendingItemsCountDto);
                        _logger.Debug("Count of all pending tasks : "+pendingItemsCountDto.Count.ToString());
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; an exception from GetTasks leaves the returned
                // list empty.
                _logger.Error(ex);
            }

            return pendingTaskCountList;
        }

    private Filter GetFilterMyTaskFilter(Message taskMessage)
    {
      List<string> orArguments = new List<string>();

      Filter result = new Filter();
      List<FilterCondition> myTaskConditions = new List<FilterCondition>();
      if (HandlerSettings.ApplySearchRecordLimit != -1)
      {
        result.StartRecord = 0;
        result.EndRecord = HandlerSettings.ApplySearchRecordLimit;
      }

      if (!string.IsNullOrEmpty(taskMessage.UserId) && !Global.IsUserAuthorizeForAllTasks(taskMessage))
      {       
        _logger.Debug("Getting My Task list");
        orArguments.Add(taskMessage.UserId);
        string departmentId = Global.GetDepartmentIdOfEmployee(taskMessage.UserId);
        if (!String.IsNullOrEmpty(departmentId))
        {
          orArguments.Add(departmentId);
        }
        _logger.Debug("[Filter] Handler: {0}");
        foreach (FilterCondition condition in ServiceHelper.GetFilterOnIdListWithOrAsNextOperator(orArguments).FilterConditions)
        {
          myTaskConditions.Add(condition);
        }

      }

      result.FilterConditions = myTaskConditions.ToList<object>();

      return result;
    }
    }
}
