/*
 * Handles a task-search request from the Rebus bus. It replies with a start notification, runs the
 * search in the CDR persistence session, sends the results back as SearchTaskResponse messages in
 * chunks, and then replies with a completion notification. SearchTask chooses one of several HQL
 * query shapes from the request's ObjectSource, which SetQueryBySearchDto may rewrite while it
 * turns string, numeric and date criteria into query text and parameters. ConvertToMyTaskDtoList
 * or ConvertToTaskDtoList turns each result batch into DTOs: both attach history through
 * UpdateTaskDto and decide for each task whether the user sees it and whether it counts as theirs.
 * SendTaskResponse filters each batch by location and splits it before sending.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Dorneno.Kcs.Tasks.Cdr
{
	/// <summary>
	/// Rebus message handler class
	/// This class handles the SearchTaskRequest message by searching tasks built on the search criteria and sending SearchTaskResponse messages.
	/// </summary>
	public class SearchTaskHandler : IHandleMessages<SearchTaskRequest>
	{


		private ILog _logger;
		private readonly IBus _bus;
		/// <summary>
		/// Set from the CDR persistence manager at the start of each search and read by
		/// SetQueryBySearchDto to decide whether string columns are wrapped in upper() for Oracle.
		/// Because it is instance state, it holds the database type of the most recent search run
		/// on this handler instance.
		/// </summary>
		private DatabaseType databaseType;
		#region Access Type Declaration
		/// <summary>
		/// Public Rights
		/// </summary>
		private const string publicRightsAccessType = "0";

		/// <summary>
		///Partial Rights
		/// </summary>
		private const string partialRightsAccessType = "1";
		#endregion //Access Type Declaration
		/// <summary>
		/// Constructor
		/// </summary>
		public SearchTaskHandler(IBus bus)
		{
			// The bus is stored without a check; Handle's error path tests it for null before
			// sending the error and closing messages.
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(SearchTaskHandler));
		}



		/// <summary>
		/// The handler for the search task request
		/// </summary>
		/// <param name="message">The message to handle.</param>
		public async System.Threading.Tasks.Task Handle(SearchTaskRequest message)
		{
            // Each step is awaited, so the requester receives the start notification, then zero or
            // more responses, then the completion notification, in that order.
            try
            {
				
				// The UI culture from the request is set before any other work so that later
				// resource lookups for this request use the caller's language.
				Resources.CultureLanguageId = message.UICulture;
				
				await SendSearchStartedNotification(message);

				await SearchTask(message);

				await SendSearchCompletedNotification(message);
			}
            catch (Exception ex)
            {
                // On any failure the exception is logged. If a bus exists, the requester then gets
                // an error message, an empty response and the completion notification, so a
                // waiting client still sees the search end. Responses already sent before the
                // failure are not withdrawn.
                _logger.Error(ex);
                if (_bus != null)
                {
                    // The error message is built from the request and the caught exception, and it
                    // is sent to the task hub queue like the normal responses.
                    var errorException = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(_bus, HubQueueName.TASK, errorException);
					await SendSearchTaskResponseMessage(new List<TaskDto>(), message);
					await SendSearchCompletedNotification(message);
				}

            }
		}

		private async System.Threading.Tasks.Task SendResponseMessage(List<TaskDto> taskList, Message message)
		{
			if (taskList != null && taskList.Count > 0)
			{
				List<List<TaskDto>> chunkedTaskList = taskList.Split(HandlerSettings.ResultPerResponse);

				foreach (var t in chunkedTaskList)
				{
					await SendSearchTaskResponseMessage(t, message);
				}
			}
			else
			{
				await SendSearchTaskResponseMessage(new List<TaskDto>(), message);
			}
		}

		/// <summary>
		/// Support function to send a SearchTaskResponse to the bus.
		/// </summary>
		/// <param name="taskDtoList">The return list.</param>
		/// <param name="message">The original request message.</param>
		private async System.Threading.Tasks.Task SendSearchTaskResponseMessage(List<TaskDto> taskDtoList, Message message)
		{
			// MessageId is read from the Rebus correlation-id header of the message being handled.
			// MessageContext.Current is only populated while a handler is running in the Rebus
			// pipeline, so this method must be called from inside Handle.
			_logger.Debug("Sending SearchTaskResponse");
			var response = new SearchTaskResponse
			{
				Handler = this.GetType().FullName,
				TaskDtoList = taskDtoList,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				SessionId = message.SessionId,
				UserId = message.UserId,
				UniqueId = message.UniqueId
			};
			// Responses are built from the original request and sent to the task hub queue with
			// Send, while the start and completion notifications use Reply, so they are routed
			// differently.
			var responseMessage = response.InstantiateFrom<Message, SearchTaskResponse>(message);
			await AldevikBus.Send(_bus, HubQueueName.TASK, responseMessage);
		}
		/// <summary>
		/// Function to search for tasks
		/// </summary>
		/// <param name="message">The request message containing searchDto</param>
		private async System.Threading.Tasks.Task SearchTask(SearchTaskRequest message)
		{
			// A null request makes this method return without sending any response.
			if (message == null)
			{
				return;
			}
			_logger.Debug("Start: SearchTask with userId: " + message.UserId);
			// A user without task rights gets a single empty response, and no query runs.
			TaskAuthorization taskAuth = new TaskAuthorization(message);
			if (!taskAuth.IsUserAuthorizeForTasks())
			{
				await SendSearchTaskResponseMessage(new List<TaskDto>(), message);
				return;
			}
			// Both persistence managers are disposed when this block ends, and that includes every
			// early return below, so all queries for the request must run inside it.
			using (PersistenceManager persistenceManager = new PersistenceManager())
			{
				using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
				{
					// The list of private fields is used later by ConvertToTaskDtoList to mask
					// tasks that the user may see only with partial rights.
					string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Task, message.UserId, this.GetType().Namespace);

					// This must be set before SetQueryBySearchDto runs, because the criteria
					// builder reads the field to choose Oracle-specific text.
					databaseType = cdrPersistenceManager.DatabaseType;

					// Starts empty. SetQueryBySearchDto fills it from HANDLER or ROLE criteria,
					// and the branches below use it as the handler filter.
					List<string> handlerList = new List<string>();
					// Location-based setups and users who may handle any task get every mailbox;
					// everyone else gets only the mailboxes returned for their user id.
					List<TaskMailboxDto> taskMailboxes = (HandlerSettings.isLocationBasedTasks) ? Global.GetAllTaskMailboxes() : (taskAuth.IsUserAuthorizeForCanHandleAnyTasks() ? Global.GetAllTaskMailboxes() : Global.GetAllTaskMailboxes(message.UserId));

					_logger.DebugFormat("Searching task through source: {0}", message.SearchDto.ObjectSource);
					// This is the base query for status 1 or 7. SetQueryBySearchDto appends its
					// conditions to this text, which is why it already ends in a where clause and
					// the appended text begins with and.
					string sql = "select t " +
													 "from Dorneno.Kcs.Tasks.Entities.Task t where (t.CurrentStatus = 1 or t.CurrentStatus = 7)";
					// The history query is shared by all the conversions. Its taskIds list is
					// replaced before each run, and the left join fetch loads each history's
					// handler list in the same round trip.
					IQuery taskHistoryQuery = cdrPersistenceManager.Session.CreateQuery("select th " +
													 "from Dorneno.Kcs.Tasks.Entities.TaskHistory th " +
																"left join fetch th.TaskHandlerList " +
													 "where th.TaskId in (:taskIds) ");
					IQuery iQuery = cdrPersistenceManager.Session.CreateQuery(sql);

					// Criteria are applied only when ObjectSource is empty. The call may set
					// ObjectSource itself, for example to opentaskformeordepartment, createdbyid
					// or searchbyrole, and that value decides which branch below runs.
					if (string.IsNullOrEmpty(message.SearchDto.ObjectSource))
					{
						_logger.Debug("Searching task through SearchDto");
						SetQueryBySearchDto(message.SearchDto, cdrPersistenceManager, ref sql, ref iQuery, ref taskMailboxes, ref handlerList);
					}

					// The page size and offset are used only by the paging loop in the final
					// branch.
					int pageSize = 1000;

					int skip = 0;


					List<string> mailBoxPartialHandlers = new List<string>();
					List<EmployeeDto> employeeDtoList = new List<EmployeeDto>();
					// For location-based tasks, SendTaskResponse later keeps only tasks whose
					// location matches one of the user's mailbox entries, and UpdateTaskDto uses
					// the employee list to set each task's location.
					if (HandlerSettings.isLocationBasedTasks)
					{
						mailBoxPartialHandlers = Global.GetMailboxesForUser(message.UserId);
						employeeDtoList = Global.GetAllEmployeesWithLocationOnly();
					}

					List<string> allTaskHandlerIds = new List<string>();
					// These privileges feed GetAllTaskHandlerIds and the access-level check in
					// ConvertToTaskDtoList.
					var employeeWiseAllowDataPrivileges = TaskAuthorization.GetLocalGroupViewPrivilegeList(message.UserId);

					var myDepartmentEmployeeIds = Global.GetDepartmentIdOfEmployee(message.UserId);

					var nnpIds = Global.GetNNPIdListByRole(message.RoleId);

					List<string> myDepartmentEmployeeList = new List<string>();
					List<string> myTeamEmployeeList = new List<string>();
					// Returns the handler ids that count as the user's own and fills the
					// department and team lists through ref. Those lists are used later by
					// IsTaskTypeAllowedForMyTask.
					List<string> myTaskHandlerIds = taskAuth.GetMyTaskHandlerIds(message.UserId, message.SessionId, handlerList, ref myDepartmentEmployeeList, ref myTeamEmployeeList);

					_logger.DebugFormat("myTaskHandlerIds: {0}", string.Join(",", myTaskHandlerIds));

					// Selects open tasks routed to the requested handlers, together with class 5
					// tasks outside statuses 4 to 6 that the user created. The whole result is
					// converted as one batch, so the history query's id list holds every matched
					// task id.
					if (message.SearchDto.ObjectSource == "opentaskformeordepartment")
					{
						sql = "select t " +
							  "from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history " +
														  "left join fetch history.TaskHandlerList handler " +
							  "where ((t.CurrentStatus = 1 or t.CurrentStatus = 7) and handler.HandlerId in (:handlerIds)) " +
														  " or (t.CurrentStatus != 4 and t.CurrentStatus != 5 and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = :createdById)";
						iQuery = cdrPersistenceManager.Session.CreateQuery(sql);

						iQuery.SetParameterList("handlerIds", handlerList);
						iQuery.SetParameter("createdById", message.UserId);
						iQuery.SetTimeout(-1);
						// Distinct removes the repeated root rows that the fetch joins produce
						// when a task has several history entries or handlers.
						var taskTableList = iQuery.List<Task>().Distinct().ToList();
						var taskDtoList = ConvertToMyTaskDtoList(taskTableList, message.UserId, taskHistoryQuery, taskMailboxes, employeeDtoList, myTaskHandlerIds, taskAuth, myDepartmentEmployeeList, myTeamEmployeeList, false, true);
						await SendTaskResponse(message, mailBoxPartialHandlers, taskDtoList);
						return;
					}
					else if (taskAuth.IsUserAuthorizeForCanHandleAnyTasks() && message.SearchDto.ObjectSource == "my")
					{
						sql = "select t " +
							  "from Dorneno.Kcs.Tasks.Entities.Task t where (t.CurrentStatus = 1 " +
														//Self News: Closed news also with self assignment / self news, these will be shown under others for CanHandleAny users
														//Fetching Closed self news in AnyTask search by CreatedById
														"or t.CurrentStatus = 7) or (t.CurrentStatus != 4 and t.CurrentStatus != 5 and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = :createdById)";
						iQuery = cdrPersistenceManager.Session.CreateQuery(sql);
						iQuery.SetParameter("createdById", message.UserId);
						iQuery.SetTimeout(-1);
						var taskTableList = iQuery.List<Task>().Distinct().ToList();
						if (taskTableList != null && taskTableList.Any())
						{
							List<List<Task>> chunkedTaskList = taskTableList.Split(200);

							foreach (var r in chunkedTaskList)
							{
								var taskDtoList = ConvertToMyTaskDtoList(r, message.UserId, taskHistoryQuery, taskMailboxes, employeeDtoList, myTaskHandlerIds, taskAuth, myDepartmentEmployeeList, myTeamEmployeeList, true, false);
								await SendTaskResponse(message, mailBoxPartialHandlers, taskDtoList);
							}
							return;
						}
					}
					else if ((!taskAuth.IsUserAuthorizeForCanHandleAnyTasks() && message.SearchDto.ObjectSource == "my") || message.SearchDto.ObjectSource == "myrole")
					{
						// For myrole, the handler ids are replaced by the user plus the ids that
						// GetNNPIdListByRole returns for the request's role. For my, the user's
						// mailboxes are added: all of them for location-based tasks, otherwise
						// only those whose semicolon-separated Handlers include the user.
						if (message.SearchDto.ObjectSource == "myrole")
						{
							myTaskHandlerIds = new List<string>();
							myTaskHandlerIds.Add(message.UserId);
							if (nnpIds.Any())
							{
								myTaskHandlerIds.AddRange(nnpIds);
							}
							_logger.DebugFormat("MyTaskHandlers count is {0} for Role Id: {1}", myTaskHandlerIds.Count, message.RoleId);
						}
						else if (taskMailboxes != null && taskMailboxes.Any())
						{
							var myTaskMailboxIds = (HandlerSettings.isLocationBasedTasks) ? taskMailboxes.Select(x => x.Id) : taskMailboxes.Where((x) => x.Handlers.Split(';').Contains(message.UserId)).Select((x) => x.Id);
							_logger.DebugFormat("myTaskMailboxIds: {0}", string.Join(",", myTaskMailboxIds));
							myTaskHandlerIds.AddRange(myTaskMailboxIds);
						}
						// If no handler ids result, no query runs and control reaches the final
						// return without sending a response.
						if (myTaskHandlerIds.Any())
						{
							// Handler ids are queried 200 at a time to limit the size of the
							// in-list. seenTaskIds drops tasks already returned by an earlier
							// batch, because the createdById clause and shared tasks can match
							// again. For example, 450 ids run three queries with 200, 200 and 50
							// ids.
							HashSet<string> seenTaskIds = new HashSet<string>();
							for (int handlerCount = 0; handlerCount < myTaskHandlerIds.Count; handlerCount += 200)
							{
								sql = "select t " +
									  "from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history " +
																  "left join fetch history.TaskHandlerList handler " +
									  "where (t.CurrentStatus = 1 and handler.HandlerId in (:handlerIds))" +
															//Self News: Closed news also with self assignment / self news, these will be shown under others for CanHandleAnyTask users
															//Fetching Closed self news in MyTask search by CreatedById
															" or (t.CurrentStatus != 4 and t.CurrentStatus != 5 and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = :createdById)";

								//Applies to all users -> Fetch self assignments / self news along with self Opentasks only

								if (taskAuth.IsUserAuthorizeForCanHandleAnyTaskType() && handlerCount == 0)
								{
									// Only the first batch uses the query from
									// GetQueryForCanHandleAnyTaskType; later batches use the
									// standard handler query above.
									sql = taskAuth.GetQueryForCanHandleAnyTaskType();
								}
								iQuery = cdrPersistenceManager.Session.CreateQuery(sql);

								iQuery.SetParameterList("handlerIds", myTaskHandlerIds.Skip(handlerCount).Take(200).ToList());
								// The created-by parameter is bound only when the chosen query
								// text names it, because the replacement query from
								// TaskAuthorization may not contain it.
								if (sql.Contains(":createdById"))
								{
									iQuery.SetParameter("createdById", message.UserId);
								}
								iQuery.SetTimeout(-1);
								var taskTableList = iQuery.List<Task>().Distinct().Where(x => seenTaskIds.Add(x.Id)).ToList();
								_logger.DebugFormat("Total count: {0} for handlerCount: {1}", taskTableList.Count, handlerCount);
								// Matches are converted 500 at a time. A batch with no new tasks
								// still sends one empty response, so a search over several handler
								// batches can send several empty messages.
								if (taskTableList.Any())
								{
									List<List<Task>> chunkedTaskList = taskTableList.Split(500);
									foreach (var chunkedTask in chunkedTaskList)
									{
										var taskDtoList = ConvertToMyTaskDtoList(chunkedTask, message.UserId, taskHistoryQuery, taskMailboxes, employeeDtoList, myTaskHandlerIds, taskAuth, myDepartmentEmployeeList, myTeamEmployeeList, false, false);
										_logger.DebugFormat("Filtered count: {0}", chunkedTask.Count);
										await SendTaskResponse(message, mailBoxPartialHandlers, taskDtoList);
									}
								}
								else
								{
									await SendTaskResponse(message, mailBoxPartialHandlers, new List<TaskDto>());
								}
							}
							return;
						}
					}
					else
					{
						//Condition added for open task search by id
						if (message.SearchDto.ObjectSource == null)
						{
							// When ObjectSource is null, the visible handlers are built from the
							// local group privileges plus the user's own handler ids and then
							// de-duplicated. For any other source the list stays empty, and
							// ConvertToTaskDtoList only consults it when the search type is empty.
							allTaskHandlerIds = taskAuth.GetAllTaskHandlerIds(message.UserId, message.SessionId, employeeWiseAllowDataPrivileges, handlerList);
							if (myTaskHandlerIds != null && myTaskHandlerIds.Any())
							{
								allTaskHandlerIds.AddRange(myTaskHandlerIds);
							}
							if (allTaskHandlerIds.Any())
							{
								allTaskHandlerIds = allTaskHandlerIds.Distinct().ToList();
							}
						}
						// Reads the prepared query 1000 rows at a time until a page is empty. Each
						// page is split into chunks of 500; the histories for a chunk are loaded
						// with one query, and its DTOs are sent at once. For example, 2300 rows
						// are read at offsets 0, 1000 and 2000, and the loop stops at the empty
						// page at 3000.
						do
						{
							iQuery.SetFirstResult(skip).SetMaxResults(pageSize);
							List<Task> taskList = iQuery.List<Task>().Distinct().ToList();


							if (!taskList.Any())
							{
								break;
							}

							var chunkedTaskList = taskList.Split(500).ToList();

							foreach (var item in chunkedTaskList)
							{

								taskHistoryQuery.SetParameterList("taskIds", item.Select(x => x.Id).ToList());
								var taskHistoryList = taskHistoryQuery.List<TaskHistory>().ToList();

								// Newest-first ordering applies within each chunk only, not across
								// pages or chunks.
								List<Task> t = item.OrderByDescending(x => x.CreatedDate).ToList();

								var taskDtoList = ConvertToTaskDtoList(t, taskHistoryList, myTaskHandlerIds, allTaskHandlerIds, handlerList, message.UserId, taskMailboxes, employeeDtoList, taskAuth, employeeWiseAllowDataPrivileges, privateFields, message.SearchDto.ObjectSource, nnpIds, message.RoleId);
								_logger.DebugFormat("Count of my pending tasks : {0}", taskDtoList.Count);
								await SendTaskResponse(message, mailBoxPartialHandlers, taskDtoList);
								_logger.DebugFormat("Fetched task chunk count: {0}", item.Count);
							}

							skip = skip + pageSize;
						} while (true);
					}

					return;
				}
			}
		}

		/// <summary>
		/// When a location list is given, only tasks that have a location found as a substring of
		/// some list entry are kept, so location "B" passes against entry "AB". The rest are sent
		/// in chunks of ResultPerResponse. A null or empty input sends one empty response.
		/// </summary>
		private async System.Threading.Tasks.Task SendTaskResponse(SearchTaskRequest message, List<string> locationList, List<TaskDto> taskList)
		{
			if (taskList != null && taskList.Any())
			{
				if (locationList != null && locationList.Any())
				{
					taskList = taskList.FindAll(t => !string.IsNullOrEmpty(t.Location) && locationList.Exists(l => l.Contains(t.Location)));
				}
				List<List<TaskDto>> chunkedTaskList = taskList.Split(HandlerSettings.ResultPerResponse);

				foreach (var t in chunkedTaskList)
				{
					await SendSearchTaskResponseMessage(t, message);
				}
			}
			else
			{
				await SendSearchTaskResponseMessage(new List<TaskDto>(), message);
			}
		}

		/// <summary>
		/// Builds the criteria part of the HQL and its parameters. The text grows as fragments that
		/// each end in " and", and the trailing and is cut off at the end. sql and iQuery are
		/// replaced only when isConditionFound has been set. HANDLER and ROLE criteria change
		/// handlerList and ObjectSource through ref instead of adding text.
		/// </summary>
		private void SetQueryBySearchDto(SearchDto searchDto, IPersistenceManager cdrPersistenceManager, ref string sql, ref IQuery iQuery, ref List<TaskMailboxDto> taskMailboxes, ref List<string> handlerList)
		{
			// Starts with and because the base query already ends in a where clause.
			string whereCondition = " and ";
			DateTime startCreatedDate = DateTime.MinValue, endCreatedDate = DateTime.MinValue, startRequiredCallbackDate = DateTime.MinValue, endRequiredCallbackDate = DateTime.MinValue, startHandledDate = DateTime.MinValue, endHandledDate = DateTime.MinValue;
			bool isConditionFound = false;
			List<string> createdByIdList = null;
			// Collects the named parameters that the HqlQueryFunctions helpers put into the text;
			// they are bound together once the final query has been created.
			var queryParameters = new Dictionary<string, object>();
			if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
			{
				foreach (StringCriteriaDto s in searchDto.StringCriteriaList)
				{
					string TaskPropertyName = s.Name;
					switch (TaskPropertyName)
					{
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION":
							isConditionFound = true;
							// A CompareType of 0 is treated as Contains. The value is upper-cased;
							// on Oracle the column is wrapped in upper(), and on other databases
							// the column is compared as stored.
							string operatorCQ = HqlQueryFunctions.GetOperatorWithParameter((s.CompareType != 0) ? s.CompareType.ToString() : StringCompareType.Contains.ToString(), s.Value.ToUpperInvariant(), queryParameters);
							if (databaseType == DatabaseType.Oracle)
								whereCondition = whereCondition + " upper(t.CustomerQuestion) " + operatorCQ + " and";
							else
								whereCondition = whereCondition + " t.CustomerQuestion " + operatorCQ + " and";
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CONTACTPERSON":
							isConditionFound = true;
							string operatorCP = HqlQueryFunctions.GetOperatorWithParameter((s.CompareType != 0) ? s.CompareType.ToString() : StringCompareType.Contains.ToString(), s.Value.ToUpperInvariant(), queryParameters);
							if (databaseType == DatabaseType.Oracle)
								whereCondition = whereCondition + " upper(t.ContactPerson) " + operatorCP + " and";
							else
								whereCondition = whereCondition + " t.ContactPerson " + operatorCP + " and";
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.EMAIL":
							isConditionFound = true;
							string operatorEmail = HqlQueryFunctions.GetOperatorWithParameter((s.CompareType != 0) ? s.CompareType.ToString() : StringCompareType.Contains.ToString(), s.Value.ToUpperInvariant(), queryParameters);
							if (databaseType == DatabaseType.Oracle)
								whereCondition = whereCondition + " upper(t.ContactEmail) " + operatorEmail + " and";
							else
								whereCondition = whereCondition + " t.ContactEmail " + operatorEmail + " and";
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.PHONENUMBER":
						// Phone and mobile criteria both match against ContactPhoneNumber.
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.MOBILENUMBER":
							isConditionFound = true;
							string operatorPN = HqlQueryFunctions.GetOperatorWithParameter((s.CompareType != 0) ? s.CompareType.ToString() : StringCompareType.Contains.ToString(), s.Value.ToUpperInvariant(), queryParameters);
							if (databaseType == DatabaseType.Oracle)
								whereCondition = whereCondition + " upper(t.ContactPhoneNumber) " + operatorPN + " and";
							else
								whereCondition = whereCondition + " t.ContactPhoneNumber " + operatorPN + " and";
							break;
						// Reads handler ids from a comma-separated value, removing quotes and
						// dropping empty entries, so "'a','b'," gives a and b. With no
						// ObjectSource and no date criteria, the search switches to
						// opentaskformeordepartment; in every case no query text is added.
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.HANDLER":
							if (string.IsNullOrEmpty(s.Value))
								continue;
							var handlers = s.Value.Replace("'", "").Split(',');
							handlerList = handlers.Where(x => !string.IsNullOrEmpty(x)).ToList();
							isConditionFound = true;
							if (!string.IsNullOrEmpty(searchDto.ObjectSource) || (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count != 0))
								continue;
							searchDto.ObjectSource = "opentaskformeordepartment";
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.TAGS":
							if (string.IsNullOrEmpty(s.Value))
								continue;
							// Tags are split on semicolons, and each one is matched with Contains
							// against upper(t.Tags). A CompareType of 0 requires all tags and any
							// other value accepts any of them, so "x;y" with 0 yields (
							// upper(t.Tags) <x> and upper(t.Tags) <y>).
							string tagOperator = s.CompareType == 0 ? " and" : " or";
							string tagWhereCondition = "";
							string[] tagsArr = s.Value.Split(';');
							for (int i = 0; i < tagsArr.Length; i++)
							{
								string tagS = tagsArr[i];
								string searchCriteria = HqlQueryFunctions.GetOperatorWithParameter(StringCompareType.Contains.ToString(), tagS.ToUpperInvariant(), queryParameters);
								if (string.IsNullOrEmpty(tagWhereCondition))
									tagWhereCondition = " upper(t.Tags) " + searchCriteria;
								else
									tagWhereCondition = tagWhereCondition + tagOperator + " upper(t.Tags) " + searchCriteria;
							}
							whereCondition = whereCondition + " (" + tagWhereCondition + ") and";
							isConditionFound = true;
							break;
						// A single id uses the requested comparison and sets ObjectSource to
						// createdbyid. ConvertToTaskDtoList then marks as the user's every task
						// that passes the view and confidentiality checks. Several comma-separated
						// ids use an IN list that is bound later.
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDBYID":
							isConditionFound = true;
							var createdByIds = s.Value.Split(',');
							if (createdByIds.Length == 1)
							{
								string operatorCreatedById = HqlQueryFunctions.GetOperatorWithParameter(s.CompareType.ToString(), s.Value, queryParameters);
								whereCondition = whereCondition + " t.CreatedById " + operatorCreatedById + " and";
								searchDto.ObjectSource = "createdbyid";
							}
							else
							{
								createdByIdList = createdByIds.ToList();
								whereCondition = whereCondition + " t.CreatedById IN (:createdByIds) and";
							}
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDBYROLE":
							isConditionFound = true;
							string operatorCreatedByRole = HqlQueryFunctions.GetOperatorWithParameter(s.CompareType.ToString(), s.Value, queryParameters);
							whereCondition = whereCondition + " t.RoleId " + operatorCreatedByRole + " and";
							break;
						// Adds the ids that GetNNPIdListByRole returns for the role to handlerList
						// and switches ObjectSource to searchbyrole; no query text is added.
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.ROLE":
							var nnpIds = Global.GetNNPIdListByRole(s.Value);
							if (nnpIds.Any())
							{
								handlerList.AddRange(nnpIds);
							}
							searchDto.ObjectSource = "searchbyrole";
							break;

					}
				}
			}

			if (searchDto.NumericCriteriaList != null && searchDto.NumericCriteriaList.Count > 0)
			{
				foreach (NumericCriteriaDto s in searchDto.NumericCriteriaList)
				{
					// Only the task-type criterion is used. Its value is formatted with the
					// invariant culture and compared against t.class.
					string operatorCondition = HqlQueryFunctions.GetOperatorWithValue(s.CompareType.ToString(), s.Value.ToString(CultureInfo.InvariantCulture));

					if (string.Compare(s.Name, "DORNENO.KCS.TASKS.DTOS.TASKDTO.TASKTYPE", StringComparison.OrdinalIgnoreCase) == 0)
					{
						whereCondition = whereCondition + " t.class " + operatorCondition + " and";
					}
				}
			}

			if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
			{
				foreach (DateCriteriaDto dateCriteriaDto in searchDto.DateCriteriaList)
				{
					string caption;
					// Date criterion names are upper-cased before matching, whereas string
					// criterion names must match the upper-case constants exactly.
					switch (dateCriteriaDto.Name.ToUpperInvariant())
					{
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDDATE":
							// Each date criterion turns its day into a start at 00:00:00 and an
							// end at 23:59:59. For Between, the end moves to ToDate's day when one
							// is given, so day D with ToDate day E covers D 00:00:00 to E
							// 23:59:59.
							if (dateCriteriaDto.Value.HasValue)
							{
								isConditionFound = true;
								var fromTime = new TimeSpan(0, 0, 0);
								startCreatedDate = dateCriteriaDto.Value.Value.Date;
								startCreatedDate = startCreatedDate.Date + fromTime;
								var toTime = new TimeSpan(23, 59, 59);
								endCreatedDate = dateCriteriaDto.Value.Value.Date;
								endCreatedDate = endCreatedDate.Date + toTime;
								if (dateCriteriaDto.CompareType == DateCompareType.Between)
								{
									if (dateCriteriaDto.ToDate != null)
									{
										endCreatedDate = dateCriteriaDto.ToDate.Value.Date;
									}
									endCreatedDate = endCreatedDate.Date + toTime;
								}

								caption = "CreatedDate";
								whereCondition = whereCondition + GetDateCondition(dateCriteriaDto.CompareType, "t.CreatedDate", caption);
							}
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.REQUIREDCALLBACKDATE":
							caption = "RequiredCallbackDate";
							if (dateCriteriaDto.Value.HasValue)
							{
								isConditionFound = true;
								var fromTime = new TimeSpan(0, 0, 0);
								startRequiredCallbackDate = dateCriteriaDto.Value.Value.Date;
								startRequiredCallbackDate = startRequiredCallbackDate.Date + fromTime;
								var toTime = new TimeSpan(23, 59, 59);
								endRequiredCallbackDate = dateCriteriaDto.Value.Value.Date;
								endRequiredCallbackDate = endRequiredCallbackDate.Date + toTime;
								if (dateCriteriaDto.CompareType == DateCompareType.Between)
								{
									if (dateCriteriaDto.ToDate != null)
									{
										endRequiredCallbackDate = dateCriteriaDto.ToDate.Value.Date;
									}
									endRequiredCallbackDate = endRequiredCallbackDate.Date + toTime;
								}

								whereCondition = whereCondition + GetDateCondition(dateCriteriaDto.CompareType, "t.RequiredCallbackDate", caption);
							}
							break;
						case "DORNENO.KCS.TASKS.DTOS.TASKDTO.HANDLEDDATE":
							if (dateCriteriaDto.Value.HasValue)
							{
								isConditionFound = true;
								var fromTime = new TimeSpan(0, 0, 0);
								startHandledDate = dateCriteriaDto.Value.Value.Date;
								startHandledDate = startHandledDate.Date + fromTime;
								var toTime = new TimeSpan(23, 59, 59);
								endHandledDate = dateCriteriaDto.Value.Value.Date;
								endHandledDate = endHandledDate.Date + toTime;
								if (dateCriteriaDto.CompareType == DateCompareType.Between)
								{
									if (dateCriteriaDto.ToDate != null)
									{
										endHandledDate = dateCriteriaDto.ToDate.Value.Date;
									}
									endHandledDate = endHandledDate.Date + toTime;
								}
								// Matches tasks that have a history entry recorded in the range
								// with status 4 or 6; the parameter names use the HandledDate
								// caption.
								whereCondition = whereCondition + " t.Id in (select th.TaskId from TaskHistory th where "
									+ GetDateCondition(dateCriteriaDto.CompareType, "th.DateRecorded", "HandledDate") + " (th.Status = 4 or th.Status = 6)) and";
							}
							break;
					}
				}
			}
			if (isConditionFound)
			{
				// Joins the base query with the criteria, then trims a dangling where and the
				// trailing and. LastIndexOf cuts from the last occurrence, so every fragment must
				// end in and for this to remove only the connector.
				string finalQuery = sql + whereCondition;
				if (finalQuery.Split(' ').Last().ToLowerInvariant() == "where") { finalQuery = finalQuery.Substring(0, finalQuery.LastIndexOf("where", StringComparison.OrdinalIgnoreCase)); }
				if (finalQuery.LastIndexOf("and", StringComparison.OrdinalIgnoreCase) != -1) { finalQuery = finalQuery.Substring(0, finalQuery.LastIndexOf("and", StringComparison.OrdinalIgnoreCase)); }
				iQuery = cdrPersistenceManager.Session.CreateQuery(finalQuery);
				HqlQueryFunctions.SetQueryParameters(iQuery, queryParameters);
				if (createdByIdList != null && finalQuery.Contains(":createdByIds"))
				{
					iQuery.SetParameterList("createdByIds", createdByIdList);
				}
				// Equality conditions share the Year, Month and Day parameters, which are filled
				// from the first start date that was set, checked in the order created, required
				// callback, handled.
				if (finalQuery.Contains(":Year") && finalQuery.Contains(":Month") && finalQuery.Contains(":Day"))
				{
					if (startCreatedDate != DateTime.MinValue)
					{
						iQuery.SetParameter("Year", startCreatedDate.Year);
						iQuery.SetParameter("Month", startCreatedDate.Month);
						iQuery.SetParameter("Day", startCreatedDate.Day);
					}
					else if (startRequiredCallbackDate != DateTime.MinValue)
					{
						iQuery.SetParameter("Year", startRequiredCallbackDate.Year);
						iQuery.SetParameter("Month", startRequiredCallbackDate.Month);
						iQuery.SetParameter("Day", startRequiredCallbackDate.Day);
					}
					else if (startHandledDate != DateTime.MinValue)
					{
						iQuery.SetParameter("Year", startHandledDate.Year);
						iQuery.SetParameter("Month", startHandledDate.Month);
						iQuery.SetParameter("Day", startHandledDate.Day);
					}
				}

				else
				{
					// Otherwise each range bound is bound only when the final text contains its
					// placeholder, so only the parameters the query declares are set.
					if (finalQuery.Contains(":StartCreatedDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("StartCreatedDate", startCreatedDate);
					}
					if (finalQuery.Contains(":EndCreatedDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("EndCreatedDate", endCreatedDate);
					}
					if (finalQuery.Contains(":StartRequiredCallbackDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("StartRequiredCallbackDate", startRequiredCallbackDate);
					}
					if (finalQuery.Contains(":EndRequiredCallbackDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("EndRequiredCallbackDate", endRequiredCallbackDate);
					}
					if (finalQuery.Contains(":StartHandledDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("StartHandledDate", startHandledDate);
					}
					if (finalQuery.Contains(":EndHandledDate", StringComparison.OrdinalIgnoreCase))
					{
						iQuery.SetParameter("EndHandledDate", endHandledDate);
					}

				}
				iQuery.SetTimeout(-1);
			}

			// When handlers were requested, taskMailboxes is narrowed to those whose id is in
			// handlerList, and the caller's list is replaced through ref.
			if (taskMailboxes.Any() && handlerList.Any())
			{
				List<TaskMailboxDto> tmbxList = new List<TaskMailboxDto>();
				foreach (var taskMailbox in taskMailboxes)
				{
					if (handlerList.Any(x => x == taskMailbox.Id))
						tmbxList.Add(taskMailbox);
				}
				taskMailboxes = tmbxList;
			}
		}

		/// <summary>
		/// Returns a fragment ending in and, with a placeholder that depends on the comparison:
		/// After and OnOrBefore use Start plus the caption, Before and GreaterThanEqualsTo use End,
		/// equality uses Year, Month and Day, and Between uses both. For example, Between on
		/// t.CreatedDate gives " t.CreatedDate &lt;op&gt; :StartCreatedDate and :EndCreatedDate
		/// and". Any other compare type returns an empty string.
		/// </summary>
		private string GetDateCondition(DateCompareType dateCompareType, string field, string fieldCaption)
		{
			string dateCondition = HqlQueryFunctions.GetOperator(dateCompareType == DateCompareType.Between ? "Between" : dateCompareType.ToString());
			string finalDateCondition = "";
			switch (dateCompareType)
			{
				case DateCompareType.After:
					fieldCaption = "Start" + fieldCaption;
					finalDateCondition = finalDateCondition + " " + field + " " + dateCondition + " :" + fieldCaption + " and";
					break;
				case DateCompareType.Before:
					fieldCaption = "End" + fieldCaption;
					finalDateCondition = finalDateCondition + " " + field + " " + dateCondition + " :" + fieldCaption + " and";
					break;
				case DateCompareType.GreaterThanEqualsTo:
					fieldCaption = "End" + fieldCaption;
					finalDateCondition = finalDateCondition + " " + field + " " + dateCondition + " :" + fieldCaption + " and";
					break;
				case DateCompareType.OnOrBefore:
					fieldCaption = "Start" + fieldCaption;
					finalDateCondition = finalDateCondition + " " + field + " " + dateCondition + " :" + fieldCaption + " and";
					break;
				case DateCompareType.EQUAL_INCLUDE:
				case DateCompareType.EqualsTo:
					finalDateCondition = finalDateCondition + " (year(" + field + ") =:Year and month(" + field + ") =:Month and day(" + field + ")=:Day) and";
					break;
				case DateCompareType.Between:
					fieldCaption = ":Start" + fieldCaption + " and :End" + fieldCaption;
					finalDateCondition = string.Format(System.Globalization.CultureInfo.InvariantCulture, " {0} " + dateCondition + " {1} and", field, fieldCaption);
					break;
			}
			return finalDateCondition;
		}
		/// <summary>
		/// Support function to convert the Entity object to a Dto object
		/// </summary>
		/// <param name="taskList">List of entities</param>
		/// <returns>List of Dto objects</returns>
		private List<TaskDto> ConvertToMyTaskDtoList(IReadOnlyCollection<Task> taskList, string userId, IQuery taskHistoryQuery, List<TaskMailboxDto> taskMailboxes, List<EmployeeDto> employeeDtoList, List<string> myTaskHandlerIds, TaskAuthorization taskAuthorization, List<string> myDepartmentEmployeeList, List<string> myTeamEmployeeList, bool canHandleAny, bool isFromTasksWebTile)
		{
			// Loads the histories for the whole batch with one query, builds a DTO for each task
			// and keeps the ones the user may see. An exception anywhere is logged and the DTOs
			// built so far are returned, so one failing task ends the rest of the batch.
			var taskDtoList = new List<TaskDto>();

			try
			{
				if (taskList != null && taskList.Count > 0)
				{
					//Getting linked taskHistory for the correspoding task
					taskHistoryQuery.SetParameterList("taskIds", taskList.Select(x => x.Id).ToList());
					var taskHistoryList = taskHistoryQuery.List<TaskHistory>().ToList();
					foreach (var item in taskList)
					{
						var taskDto = Task.ToDto(item, false);
						taskDto.Partial = true;
						// History is applied only when the entity's own history collection is
						// non-empty, but the rows passed in come from the separate history query.
						if (item.TaskHistoryList != null && item.TaskHistoryList.Any())
						{
							taskDto = UpdateTaskDto(taskHistoryList.FindAll(y => y.TaskId == item.Id), taskMailboxes, employeeDtoList, item, taskDto);
						}

						if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0)
						{
							// ShowLockedBy is set when the first current handler is a mailbox.
							if (taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox || taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox)
							{
								// open tasks may have multiple pool or mailbox handlers with which teh task is shared, however the handler from whom the task is accepted will have the lock
								taskDto.ShowLockedBy = true;
							}
						}

						// The user's own SELF tasks are kept and marked as theirs, except for
						// requests from the tasks web tile, where those tasks go through the
						// checks below instead.
						if (taskDto.TaskType == TaskType.SELF && taskDto.CreatedById == userId && !isFromTasksWebTile)
						{
							taskDto.IsMyTask = true;
							taskDtoList.Add(taskDto);
						}
						else
						{
							// A task counts as the user's when canHandleAny is set or the user is
							// a current handler; otherwise TaskAuthorization decides from the task
							// type and the department and team lists.
							if (canHandleAny || (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Any(x => x.HandlerId == userId)))
								taskDto.IsMyTask = true;
							else
								taskDto.IsMyTask = taskAuthorization.IsTaskTypeAllowedForMyTask(taskDto.TaskType, taskDto.CurrentHandlerList, myDepartmentEmployeeList, myTeamEmployeeList);

							if (taskDto.IsMyTask)
							{
								// A task is kept when one of its current handlers is in
								// myTaskHandlerIds, or when either that list is empty or the task
								// has no handler list. Otherwise it is kept only if the type has
								// view rights and the request is not from the web tile.
								bool tmpTmp = true;
								if (taskDto.CurrentHandlerList != null && myTaskHandlerIds.Any())
								{
									tmpTmp = taskDto.CurrentHandlerList.Any(x => myTaskHandlerIds.Contains(x.HandlerId));
								}

								if (tmpTmp)
								{
									taskDtoList.Add(taskDto);
								}
								else
								{
									// Single requires exactly one View entry for the task type,
									// and the indexer requires the type to be present; a failure
									// here is caught below and ends the batch.
									if (taskAuthorization.RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.View).Value && !isFromTasksWebTile)
										taskDtoList.Add(taskDto);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}

			return taskDtoList;
		}

		/// <summary>
		/// Support function to convert the Entity object to a Dto object
		/// </summary>
		/// <param name="taskList">List of entities</param>
		/// <returns>List of Dto objects</returns>
		private List<TaskDto> ConvertToTaskDtoList(IReadOnlyCollection<Task> taskList, List<TaskHistory> taskHistoryList,
			List<string> myTaskHandlerIds, List<string> allTaskHandlerIds, List<string> filterHandlerIds, string userId, List<TaskMailboxDto> taskMailboxes,
			List<EmployeeDto> employeeDtoList, TaskAuthorization taskAuthorization,
			List<LocalGroupPrivilege> employeeWiseAllowDataPrivileges, string privateFields, string searchType,List<string> nnpIds,string roleId)
		{
			// Each task has its own try, so an exception drops only that task. SELF tasks created
			// by the user are kept. Tasks whose type lacks view rights are dropped, as are
			// confidential tasks the user neither created nor handles. The search type then
			// decides whether IsRequired is set, and goto APPEND skips the remaining checks once a
			// role or view rule matches.
			var taskDtoList = new List<TaskDto>();
			if (taskList != null && taskList.Count > 0)
			{
				foreach (var item in taskList)
				{
					try
					{
						bool IsRequired = false;
						var taskDto = Task.ToDto(item, false);
						taskDto.Partial = true;
						// The history list the caller passes already covers the whole chunk, so
						// each task takes only its own entries.
						if (taskHistoryList != null && taskHistoryList.Count > 0)
							taskDto = UpdateTaskDto(
								taskHistoryList.FindAll(y => y.TaskId == item.Id),
								taskMailboxes, employeeDtoList, item, taskDto);

						if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0)
						{
							if (taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox || taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox)
							{
								// open tasks may have multiple pool or mailbox handlers with which teh task is shared, however the handler from whom the task is accepted will have the lock
								taskDto.ShowLockedBy = true;
							}
						}

						if (taskDto.TaskType == TaskType.SELF && taskDto.CreatedById == userId)
						{
							taskDto.IsMyTask = true;
							taskDtoList.Add(taskDto);
							continue;
						}
						var taskDtoTaskAccessType = taskAuthorization.RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.View);
						if (!taskDtoTaskAccessType.Value)
						{ continue; }

						// A confidential task stays only for its creator or for one of its current
						// handlers.
						if (taskDto.IsConfidential && taskDto.CreatedById != userId &&
							(!taskDto.CurrentHandlerList.Any() ||
							 (!taskDto.CurrentHandlerList.Where(handler => handler.HandlerId == userId).Any())))
						{ continue; }

						//private data access code starts here
						string dataAccessType = taskAuthorization.GetTaskAccessLevel(taskDto, employeeWiseAllowDataPrivileges);
						// A role search keeps a task only when a current handler is one of the
						// role's ids; if the role has no ids, the task is dropped.
						if (searchType == "searchbyrole")
						{
							if (nnpIds.Any())
							{
								if (taskDto.CurrentHandlerList.Exists(h => nnpIds.Contains(h.HandlerId)))
								{
									taskDto.IsMyTask = IsRequired = true;
								}
							}
						}
						else if (searchType == "createdbyid")
						{
							taskDto.IsMyTask = IsRequired = true;
						}
						else
						{
							// Tasks created under the request's role are kept when no handler
							// filter is set or a current handler is in the filter.
							if (!string.IsNullOrEmpty(roleId) && taskDto.RoleId == roleId)
							{
								if (filterHandlerIds.Count == 0 || taskDto.CurrentHandlerList.Exists(h => filterHandlerIds.Contains(h.HandlerId)))
								{
									taskDto.IsMyTask = IsRequired = true;
									goto APPEND;
								}
							}
							// View rights for this type were already required above, so any task
							// reaches APPEND here when no handler filter is set or a current
							// handler matches it; the checks below only see tasks that fail the
							// filter.
							var taskType = taskAuthorization.RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.View);
							if (taskType.Value)
							{
								if (filterHandlerIds.Count == 0 || taskDto.CurrentHandlerList.Exists(h => filterHandlerIds.Contains(h.HandlerId)))
								{
									taskDto.IsMyTask = IsRequired = true;
									goto APPEND;
								}
							}
							// For a task whose first current handler is a mailbox, the task is
							// kept when a handler matches the filter. Without a filter, it is kept
							// when the mailbox's semicolon-separated Handlers include the user or,
							// for searches with no type, when the user created it.
							if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0 && taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox && taskMailboxes != null && taskMailboxes.Any())
							{

								if (filterHandlerIds.Count == 0)
								{
									var taskMailbox = taskMailboxes.Find(x => x.Id == taskDto.CurrentHandlerList[0].HandlerId);
									if (taskMailbox != null && !string.IsNullOrEmpty(taskMailbox.Handlers) && taskMailbox.Handlers.Split(';').Contains(userId))
									{
										taskDto.IsMyTask = IsRequired = true;
									}
									else if (taskDto.CreatedById == userId && string.IsNullOrEmpty(searchType))
									{
										IsRequired = true;
									}
								}
								else if (filterHandlerIds.Any())
								{
									if (taskDto.CurrentHandlerList.Any(x => filterHandlerIds.Contains(x.HandlerId)))
									{
										IsRequired = true;
									}
								}
							}
							else if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0)
							{
								// For other handlers, TaskAuthorization.IsMyTask decides using the
								// access level. For searches with no type, a task is also kept
								// when a current handler is in allTaskHandlerIds and the access
								// level is not "2", or when the user created it and the filter is
								// empty or matched.
								if (myTaskHandlerIds != null && myTaskHandlerIds.Count() > 0 && taskAuthorization.IsMyTask(taskDto, myTaskHandlerIds, dataAccessType))
								{
									taskDto.IsMyTask = IsRequired = true;
								}
								else if (string.IsNullOrEmpty(searchType))
								{
									// other tasks may not have any currently assigned handlers	 
									if (taskDto.CurrentHandlerList.Where(handler => allTaskHandlerIds.Contains(handler.HandlerId)).FirstOrDefault()
									   != null && dataAccessType != "2")
									{
										IsRequired = true;
									}
									else if (taskDto.CreatedById == userId)
									{
										if ((filterHandlerIds.Count == 0) ||
											(filterHandlerIds.Any() && taskDto.CurrentHandlerList.Any(x => filterHandlerIds.Contains(x.HandlerId))))
										{
											IsRequired = true;
										}

									}
								}
							}
						}

					APPEND:

						if (IsRequired)
						{
							// A kept task that is neither the user's nor created by them is masked
							// with ToPrivateDto using the private field list when its access level
							// is partial or empty; any other level is sent unmasked.
							if (!taskDto.IsMyTask && taskDto.CreatedById != userId)
							{
								if (dataAccessType == partialRightsAccessType || dataAccessType == String.Empty)
								{
									taskDto = Task.ToPrivateDto(taskDto, privateFields);
								}
							}
							taskDtoList.Add(taskDto);

						}
					}
					catch (Exception ex)
					{
						_logger.Error(ex);
					}
				}
			}
			return taskDtoList;
		}

		/// <summary>
		/// Support function to fill the history, current handlers, source and location of a task dto.
		/// </summary>
		private TaskDto UpdateTaskDto(List<TaskHistory> taskHistoryList,
			List<TaskMailboxDto> taskMailboxes, List<EmployeeDto> employeeDtoList,
			Task task, TaskDto taskDto)
		{
			// Converts the histories, checks due-date expiry, then sorts with CompareHistoryByDate
			// and takes the first entry's handlers as the current handlers, so that comparer
			// decides which entry counts as current. With no history the current handlers keep
			// their value from ToDto.
			taskDto.TaskHistoryList = TaskHistory.ToDto(taskHistoryList);
			Global.CheckDueDateExpiration(taskDto);
			if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
			{
				taskDto.TaskHistoryList.Sort(Global.CompareHistoryByDate);
				taskDto.CurrentHandlerList = taskDto.TaskHistoryList[0].TaskHandlerList;
			}
			// Tags the DTO with this handler's namespace and the CDR source, and sets a location
			// only for location-based tasks.
			taskDto.ObjectSource = GetType().Namespace;
			taskDto.TaskSource = TaskSource.Cdr;
			if (HandlerSettings.isLocationBasedTasks)
			{
				Global.SetLocation(ref taskDto, employeeDtoList, taskMailboxes);
			}
			return taskDto;
		}

		/// <summary>
		/// Support function to pass a SearchStarted that a search has started.
		/// </summary>
		private async System.Threading.Tasks.Task SendSearchStartedNotification(Message message)
		{
			// Sent with Reply, so it goes to the return address of the request being handled, and
			// it carries the same correlation id as the responses.
			var startMessage = new SearchStarted
			{
				Handler = this.GetType().FullName,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				ContentType = EntityFqdn.Task,
				UniqueId = message.UniqueId,
			};
			var startMessageResponse = startMessage.InstantiateFrom<Message, SearchStarted>(message);
			await AldevikBus.Reply(_bus, startMessageResponse);
		}

		/// <summary>
		/// Support function to pass a SearchCompleted that a search completed.
		/// </summary>
		private async System.Threading.Tasks.Task SendSearchCompletedNotification(Message message)
		{
			// Sent after the search finishes and also from Handle's error path, so a failed search
			// still tells the requester that it has ended.
			var completedMessage = new SearchCompleted
			{
				Handler = this.GetType().FullName,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				ContentType = EntityFqdn.Task,
				UniqueId = message.UniqueId
			};
			var completedMessageResponse = completedMessage.InstantiateFrom<Message, SearchCompleted>(message);
			await AldevikBus.Reply(_bus, completedMessageResponse);
		}

	}
}
