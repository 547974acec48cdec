/*
 * Polls for replies to actionable messages and turns each one into a task-related bus message.
 * Each CheckActionableMessagesRequest runs one pass, and only while the feature is enabled. A pass
 * fetches the replies for the configured instance and maps each reply's handled state to an email
 * request, a callback attempt or a forward. It then reports the replies whose message was sent as
 * processed and defers a new request to itself. That deferral keeps the polling loop going.
 */
using Dorneno.ActionableMessages.Client;
using Dorneno.ActionableMessages.Client.Interfaces;
using Dorneno.ActionableMessages.Model;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Cdr
{
	/// <inheritdoc />
	public class ActionableMessageReplyHandler : Rebus.Handlers.IHandleMessages<CheckActionableMessagesRequest>
	{
		/// <summary>
		/// Created in the constructor rather than injected, so every handler instance talks to its
		/// own collector.
		/// </summary>
		private IActionableMessageRepliesCollector _actionableMessageRepliesCollector;
		private readonly IBus _bus;
		private ILog _logger;


		/// <inheritdoc />
		public ActionableMessageReplyHandler(IBus bus)
		{
			_actionableMessageRepliesCollector = new ActionableMessageRepliesCollector();
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(ActionableMessageReplyHandler));
		}


		/// <summary>
		/// Handles one polling pass; the deferred request at the end of this method triggers the
		/// next pass.
		/// </summary>
		public async Task Handle(CheckActionableMessagesRequest request)
		{
			try
			{
                if (HandlerSettings.ActionableMessagesEnabled)
                {
                    // A setting that is not a valid GUID throws here. The outer catch handles it
                    // and schedules the next run.
                    System.Guid instanceIdGuid = new Guid(HandlerSettings.KcsInstanceId);
                    // A fetch failure is logged inside the helper and yields an empty list, so the
                    // pass still reports an empty processed list and schedules the next run.
                    var actionableMessageReplies = await GetActionableMessageReplies(instanceIdGuid);
                    _logger.Debug($"Received: actionableMessageReplies {actionableMessageReplies?.Count ?? 0}");
                    // Collects only the ids of replies whose outgoing message was sent without an
                    // exception; only these ids are passed to SetProcessed.
                    List<Guid> handledReplyIdList = new List<Guid>();
                    foreach (var reply in actionableMessageReplies)
                    {
                        // Each reply has its own try block, so a failing reply is logged and
                        // skipped while the rest are still handled; its id is not added to the
                        // processed list.
                        try
                        {
                            // A reply in any state other than these three matches no case, so
                            // nothing is sent and its id is not recorded.
                            switch (reply.HandledState)
                            {
                                case HandleState.Handled:
                                    // The "N" format gives the 32 hex digits without hyphens; the
                                    // task is looked up by this id.
                                    string id = reply.HandleActionId.ToString("N");
                                    List<TaskRelatedEmailDto> taskRelatedEmails = new List<TaskRelatedEmailDto>();
                                    taskRelatedEmails.Add(new TaskRelatedEmailDto()
                                    {
                                        ReferenceNumber = GetReferenceNumber(id),
                                        EmailAddress = reply.HandlerUserName,
                                        EmailBodyContent = reply.Remarks,
                                        ObjectSource = "Dorneno.Kcs.Email.ActionableMessage"
                                    });
                                    HandleTaskRelatedEmailRequest handleTaskRelatedEmailRequest = new HandleTaskRelatedEmailRequest();
                                    handleTaskRelatedEmailRequest.TaskRelatedEmailContentList = taskRelatedEmails;
                                    // Sent to this endpoint's own input queue, for another local
                                    // handler to process.
                                    await _bus.SendLocal(handleTaskRelatedEmailRequest);
                                    handledReplyIdList.Add(reply.Id);
                                    break;
                                case HandleState.HandleLater:
                                    // A reply marked handle-later becomes a callback attempt, and
                                    // every callback date field takes the reply's received time.
                                    TaskDto taskDtoCallback = new TaskDto();
                                    taskDtoCallback.CallbackAttemptCount = taskDtoCallback.CallbackAttemptCount + 1;
                                    taskDtoCallback.CallbackAttemptDate = reply.ReceivedOn;
                                    taskDtoCallback.RequiredCallbackDate = reply.ReceivedOn;
                                    taskDtoCallback.CallBetweenStartDate = reply.ReceivedOn;
                                    taskDtoCallback.CallBetweenEndDate = reply.ReceivedOn;
                                    taskDtoCallback.Id = reply.HandleActionId.ToString("N");
                                    CallbackAttemptTaskRequest callbackAttemptTaskRequest = new CallbackAttemptTaskRequest(taskDtoCallback, false);
                                    await AldevikBus.Send(_bus, ComponentQueueName.TASKS_CDR, callbackAttemptTaskRequest);
                                    handledReplyIdList.Add(reply.Id);
                                    break;
                                case HandleState.NotForMe:
                                    // A reply marked not-for-me becomes a forward request of type
                                    // SendTo, with the task status set to Cancelled.
                                    TaskDto taskDtoForward = new TaskDto();
                                    taskDtoForward.CurrentStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus.Cancelled;
                                    taskDtoForward.Id = reply.HandleActionId.ToString("N");
                                    ForwardTaskRequest forwardTaskRequest = new ForwardTaskRequest(taskDtoForward);
                                    forwardTaskRequest.ForwardTaskType = ForwardTaskType.SendTo;
                                    await AldevikBus.Send(_bus, ComponentQueueName.TASKS_CDR, forwardTaskRequest);
                                    handledReplyIdList.Add(reply.Id);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                    }
                    var testEnvironmentEnabled = HandlerSettings.ActionableMessagesTestEnvironmentEnabled;
                    // Called once after the loop with the whole list, using the same
                    // test-environment flag as the fetch; if it throws, the outer catch schedules
                    // the next run.
                    _actionableMessageRepliesCollector.SetProcessed(handledReplyIdList, testEnvironmentEnabled);
                    // The setting is read as minutes; for example, a value of 5 defers the next
                    // pass by five minutes.
                    TimeSpan actionableMessageHandleTime = TimeSpan.FromMinutes(HandlerSettings.ActionableMessageHandleTime);
                    // The next run is deferred here, or in the outer catch when an exception occurs,
                    // so it is scheduled only when the feature is enabled.
                    await _bus.DeferLocal(actionableMessageHandleTime, new CheckActionableMessagesRequest());
                }
            }
			catch (Exception ex)
			{
				_logger.Error(ex);
				// The setting is read again here; if the feature is off now, no new request is
				// deferred and polling stops.
				if (HandlerSettings.ActionableMessagesEnabled)
				{
					await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.ActionableMessageHandleTime), new CheckActionableMessagesRequest());
				}
			}
		}


		/// <summary>
		/// Runs an HQL query on the CDR session for the task with this id and returns the first
		/// match's reference number as a string. When no task matches, it returns an empty string.
		/// Both persistence managers are disposed by the using blocks.
		/// </summary>
		private string GetReferenceNumber(string taskId)
		{
			string referenceNumber = "";
			using (PersistenceManager persistenceManager = new PersistenceManager())
			{
				using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
				{
					IQuery query = cdrPersistenceManager.Session.CreateQuery("select cn from Dorneno.Kcs.Tasks.Entities.Task cn where cn.Id=:TaskId");
					query.SetParameter<string>("TaskId", taskId);
					query.SetTimeout(-1);
					IList<Dorneno.Kcs.Tasks.Entities.Task> tasks = query.List<Dorneno.Kcs.Tasks.Entities.Task>();
					if (tasks != null && tasks.Count > 0)
					{
						referenceNumber = tasks[0].ReferenceNumber.ToString();
					}
				}
			}
			_logger.Debug(string.Format("Getting reference number {0} based on {1}", referenceNumber, taskId));
			return referenceNumber;
		}

		/// <summary>
		/// Wraps the collector call so that any exception is logged and an empty list is returned
		/// in place of the replies.
		/// </summary>
		private async Task<List<Reply>> GetActionableMessageReplies(Guid instanceId)
		{
			bool testEnvironmentEnabled = HandlerSettings.ActionableMessagesTestEnvironmentEnabled;
			List<Reply> actionableMessageReplies = new List<Reply>();
			try
			{
				actionableMessageReplies = await _actionableMessageRepliesCollector.GetRepliesAsync(instanceId, testEnvironmentEnabled);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
			return actionableMessageReplies;
		}
	}
}
