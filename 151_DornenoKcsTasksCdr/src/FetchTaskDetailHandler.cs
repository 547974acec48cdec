/*
 * Answers a request for one task's detail. It loads the task by id and decides whether the
 * requesting user may see it, sometimes choosing a role for the user along the way. The task is
 * then sent back in full, with private fields removed, or withheld as not found or denied. The
 * reply always goes to the request's return address as a FetchDetailResponse. On the success path,
 * history reasons are filled in before the reply is sent, and user history is logged only after
 * it. The responseSent flag keeps a later failure from producing a second, error reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using TaskStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class FetchTaskDetailHandler : IHandleMessages<FetchDetailRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        public FetchTaskDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTaskDetailHandler));
        }

        public async Task Handle(FetchDetailRequest message)
        {
            // Set only after the detail reply has gone out, so a failure in the history logging
            // that follows does not also send an Error reply.
            bool responseSent = false;
            try
            {
                // Set before any work so resource text produced while handling follows the
                // request's UI culture.
                Resources.CultureLanguageId = message.UICulture;
                ActionResult taskActionResult = ActionResult.Successful;
                TaskDto taskDto = message.PartialDto as TaskDto;
                // A request without a TaskDto, or with an empty id, returns without sending any
                // reply.
                if (taskDto == null || string.IsNullOrEmpty(taskDto.Id))
                {
                    return;
                }
                bool taskDataAsserted = true;
                // The returned object is changed below (IsClosed, IsMyTask, SelectedRoleId) and
                // may be replaced by a restricted copy before it is sent.
                var taskDataClone = Global.GetTaskDetailById(taskDto.Id, GetType().Namespace);
                // A missing task, or a handled one when the setting that shows closed tasks is
                // off, is answered as ItemNotFound with no detail.
                if (taskDataClone == null || (!HandlerSettings.ShowClosedTaskWithContactHistory && (taskDataClone.CurrentStatus == TaskStatus.Handled || taskDataClone.CurrentStatus == TaskStatus.Handled)))
                {
                    taskDataAsserted = false;
                    taskActionResult = ActionResult.ItemNotFound;
                }
                else
                {
                    // IsClosed is true for Handled or Cancelled status.
                    taskDataClone.IsClosed = taskDataClone.CurrentStatus == TaskStatus.Handled
                        || taskDataClone.CurrentStatus == TaskStatus.Handled || taskDataClone.CurrentStatus == TaskStatus.Cancelled;
                    // The creator of a private task sees it completely; no role inference or
                    // access-level check runs.
                    if (taskDataClone.TaskType == TaskType.PrivateTask && taskDataClone.CreatedById == message.UserId)
                    {
                        taskDataClone.IsMyTask = taskDataAsserted = true;
                    }
                    else
                    {
                        // Is current user allowed to see Task detail
                        TaskAuthorization taskAuthorization = new TaskAuthorization(message);
                        // Update task SelectedRoleId if needed
                        if (string.IsNullOrWhiteSpace(message.RoleId))
                        {
                            // Role inference runs only when the request has no RoleId and this NNP
                            // id list is not empty.
                            List<string> userNNPIds = Global.GetAllNNPIdList();
                            if (userNNPIds.Any())
                            {
                                // Lazy query of current handler ids that are NNP ids; it is
                                // evaluated again by Any and ToList.
                                var curHandlerNNPIds = taskDataClone.CurrentHandlerList.Where(x => userNNPIds.Contains(x.HandlerId)).Select(x => x.HandlerId);
                                if (curHandlerNNPIds != null && curHandlerNNPIds.Any())
                                {
                                    var userRoleIds = Global.GetRoleIdsOfUserList(new List<string>() { message.UserId });
                                    if (userRoleIds != null && userRoleIds.Any())
                                    {
                                        // User's roles intersect roles from these NNPs => take first of these roles as SelectedRoleId
                                        var commonRoleIds = Global.GetRoleIdsOfUserList(curHandlerNNPIds.ToList()).Intersect(userRoleIds);
                                        // Intersect keeps the order of the handlers' roles, so
                                        // First is the first handler role the user also holds.
                                        // Example: handler roles {C, B}, user roles {A, B} gives
                                        // B.
                                        if (commonRoleIds != null && commonRoleIds.Any())
                                        {
                                            // Writing the role onto the message makes the NNP
                                            // lookup and CanViewCompletely below use the inferred
                                            // role.
                                            message.RoleId = commonRoleIds.First();
                                            taskDataClone.SelectedRoleId = commonRoleIds.First();
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(taskDataClone.RoleId) && string.IsNullOrEmpty(message.RoleId))
                                {
                                    // No current handler is an NNP. The task's own RoleId becomes
                                    // SelectedRoleId only if the user holds that role;
                                    // message.RoleId stays empty here.
                                    var userRoleIds = Global.GetRoleIdsOfUserList(new List<string>() { message.UserId });
                                    if (userRoleIds != null && userRoleIds.Any() && userRoleIds.Contains(taskDataClone.RoleId))
                                    {
                                        taskDataClone.SelectedRoleId = taskDataClone.RoleId;
                                    }
                                }
                            }
                        }
                        // message.RoleId may still be empty at this point if no role could be
                        // inferred.
                        List<string> nnpIdList = Global.GetNNPIdListByRole(message.RoleId);
                        // Complete view marks the task as the user's own and skips the
                        // access-level switch below.
                        if (taskAuthorization.CanViewCompletely(taskDataClone, message.UserId, message.SessionId, nnpIdList, message.RoleId))
                        {
                            taskDataClone.IsMyTask = true;
                        }
                        if (!taskDataClone.IsMyTask)
                        {
                            var localGroupPrivilegeList = TaskAuthorization.GetLocalGroupViewPrivilegeList(message.UserId);
                            // The level string is derived from the task and the user's local group
                            // view privileges.
                            string accessLevel = taskAuthorization.GetTaskAccessLevel(taskDataClone, localGroupPrivilegeList);
                            switch (accessLevel)
                            {
                                // private fields
                                case "1":
                                    var privateFieldsList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Task, message.UserId, GetType().Namespace);
                                    // The task is replaced by a copy built from the user's private
                                    // field list for tasks.
                                    taskDataClone = Entities.Task.ToPrivateDto(taskDataClone, privateFieldsList);
                                    break;
                                // not authorised
                                case "2":
                                // An empty level is treated the same as "2".
                                case "":
                                    taskDataAsserted = false;
                                    taskActionResult = ActionResult.Denied;
                                    break;
                                // Level "3" grants the same full view as CanViewCompletely.
                                case "3":
                                    taskDataClone.IsMyTask = true;
                                    break;
                            }
                        }
                    }
                }
                if (taskDataAsserted)
                {
                    // Must run before the reply is sent so the reply carries the filled-in reasons
                    // and case links.
                    UpdateTaskHistory(taskDataClone);
                    await SendFetchTaskDetailResponse(taskDataClone, taskActionResult, message);
                    responseSent = true;
                    // Log User history
                    EntityHistoryHelper.LogFetchDetailHistory(message, taskDataClone, _bus);
                }
                else
                {
                    // Not found and denied both send a null detail with the result chosen above.
                    await SendFetchTaskDetailResponse(null, taskActionResult, message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (!responseSent)
                {
                    try
                    {
                        // Nested so that a failing error reply is only logged and Handle itself
                        // does not throw.
                        await SendFetchTaskDetailResponse(null, ActionResult.Error, message);
                    }
                    catch (Exception sendEx)
                    {
                        _logger.Error(sendEx);
                    }
                }
            }
        }

        /// <summary>
        /// Only private tasks with history are changed. Each entry's ReasonFreeText is filled from
        /// Reason, or from CustomerQuestion when Reason is also empty. Example: ReasonFreeText ""
        /// and Reason "x" gives "x"; both empty gives the customer question.
        /// </summary>
        private void UpdateTaskHistory(TaskDto taskDto)
        {
            if (taskDto != null && taskDto.TaskType == TaskType.PrivateTask && taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Any())
            {
                foreach (var taskHistory in taskDto.TaskHistoryList)
                {
                    if (string.IsNullOrEmpty(taskHistory.ReasonFreeText) && string.IsNullOrEmpty(taskHistory.Reason))
                    {
                        taskHistory.ReasonFreeText = taskDto.CustomerQuestion;
                    }
                    else if (string.IsNullOrEmpty(taskHistory.ReasonFreeText))
                    {
                        taskHistory.ReasonFreeText = taskHistory.Reason;
                    }
                    if (taskDto.RelatedEntityList != null && taskDto.RelatedEntityList.Any())
                    {
                        // Each history entry receives only the Case related entities carrying its
                        // own id; an entry with no match gets an empty list.
                        taskHistory.RelatedEntityList = (taskDto.RelatedEntityList.Where(r => r.EntityType == EntityFqdn.Case && r.TaskHistoryId == taskHistory.Id)).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the Rebus correlation id from MessageContext.Current, so it must run inside
        /// message handling. The response is created from the request through InstantiateFrom
        /// before sending.
        /// </summary>
        private async Task SendFetchTaskDetailResponse(BaseDto taskDto, ActionResult actionResult, Message message)
        {
            FetchDetailResponse fetchDetailResponse = new FetchDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                DetailDto = taskDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                Result = actionResult
            };
            FetchDetailResponse fetchDetailResponseClone = fetchDetailResponse.InstantiateFrom<Message, FetchDetailResponse>(message);
            await AldevikBus.Send(_bus, message.ReturnAddress, fetchDetailResponseClone);
        }
    }
}
