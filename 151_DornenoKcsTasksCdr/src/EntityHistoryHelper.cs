/*
 * Builds entity-history records for tasks and sends them as one LogEntityHistoryRequest to the
 * system-components queue. The entry points for create or update, callback attempts, forwarding
 * and detail access each assemble a list of EntityHistoryDto items and then block on
 * SendLogEntityHistoryRequest. Field changes are found by evaluating the same property expression
 * on the current and previous task and comparing the results. Handler changes are instead compared
 * against the newest stored history row for that field, which is read through its own persistence
 * session. The callback, forward and fetch helpers catch and drop any exception, while
 * LogTaskEntityHistory lets exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using TaskEntity = Dorneno.Kcs.Tasks.Entities.Task;
using TaskDto = Dorneno.Kcs.Tasks.Dtos.TaskDto;

namespace Dorneno.Kcs.Tasks.Cdr
{
	internal static class EntityHistoryHelper
	{
		/// <summary>
		/// The list always starts with one created-or-updated item. Without a previous version,
		/// each listed field with a non-null value counts as changed, because its previous value is
		/// taken as null.
		/// </summary>
		internal static void LogTaskEntityHistory(TaskEntity task, TaskEntity? previousSavedVersion, CreateTaskRequest requestMessage, IBus _bus)
		{
			List<EntityHistoryDto> entityHistoryList = new List<EntityHistoryDto>();

			EntityHistoryAction action = previousSavedVersion == null ? EntityHistoryAction.EntityCreated : EntityHistoryAction.EntityUpdated;
			entityHistoryList.Add(CreateHistoryItem(task, action, requestMessage.UserId));
		

			List<EntityHistoryDto> simpleFieldChanges = GetSimpleFieldChanges(task, previousSavedVersion, requestMessage,
				t => t.CustomerQuestion,
				t => t.Result,
				t => t.CurrentStatus,
				t => t.CallBetweenStartDate,
				t => t.CallBetweenEndDate,
				t => t.ContactAddress,
				t => t.ContactEmail,
				t => t.ContactPhoneNumber,
				t => t.ContactPerson,
				t => t.OrganizationName);
			entityHistoryList.AddRange(simpleFieldChanges);

			EntityHistoryDto handlerHistoryItem = CreateHandlerHistoryItem(previousSavedVersion, task, requestMessage.TaskDto, EntityHistoryAction.HandlerChanged, requestMessage.UserId);
			if (handlerHistoryItem != null)
			{
				entityHistoryList.Add(handlerHistoryItem);
			}

			// For an update, Priority is diffed like the other fields; for a create, a priority
			// item is always added even though there is nothing to compare against.
			List<EntityHistoryDto> historyPrioItem = previousSavedVersion != null ? GetSimpleFieldChanges(task, previousSavedVersion, requestMessage, t => t.Priority) : new List<EntityHistoryDto> { CreateHistoryItem(task, EntityHistoryAction.HandlerChanged, requestMessage.UserId) };
			if (historyPrioItem != null && historyPrioItem.Count > 0)
			{
				historyPrioItem[0].FieldName = "Priority";
				// The current value comes from the DTO's priority, not the entity's. Priorities
				// outside 1 to 3 fall back to index 2, so a DTO priority of 0 or 5 is recorded as
				// the TaskPriority entry at 2. The previous value is filled only for an in-range
				// stored priority and is otherwise null.
				historyPrioItem[0].CurrentValue = Global.TaskPriority[(requestMessage.TaskDto.Priority >= 1 && requestMessage.TaskDto.Priority <= 3) ? (int)requestMessage.TaskDto.Priority : 2];
				historyPrioItem[0].PreviousValue = previousSavedVersion != null && (previousSavedVersion.Priority >= 1 && previousSavedVersion.Priority <= 3) ? Global.TaskPriority[previousSavedVersion.Priority] : null;
				entityHistoryList.Add(historyPrioItem[0]);
			}
		
			// Wait blocks the calling thread until the send finishes, and a failed send surfaces
			// here wrapped in an AggregateException.
			SendLogEntityHistoryRequest(entityHistoryList, requestMessage.UserId, requestMessage.SessionId, _bus).Wait();
		}

        internal static void LogCallbackAttemptHistory(CallbackAttemptTaskRequest requestMessage, TaskEntity taskEntity, IBus _bus)
        {
            try
            {
				// The argument order makes the DTO the current value and the stored entity the
				// previous one, so an item appears only when CallbackAttemptCount differs between
				// them.
				List<EntityHistoryDto> entityHistoryList = GetSimpleFieldChanges(TaskEntity.FromDto(requestMessage.TaskDto), taskEntity, requestMessage, t => t.CallbackAttemptCount);
				if (entityHistoryList != null && entityHistoryList.Count > 0)
				{
					entityHistoryList[0].Action = EntityHistoryAction.HandlerChanged;
                    SendLogEntityHistoryRequest(entityHistoryList, requestMessage.UserId, requestMessage.SessionId, _bus).Wait();
				}
            }
            catch (Exception)
            {
            }
		}

		internal static void LogForwardTaskHistory(ForwardTaskRequest requestMessage, TaskEntity taskEntity, IBus _bus)
		{
            try
            {
				// Passing the same entity as both versions forces the branch that compares against
				// stored handler history. An item is therefore produced only when such history
				// exists and its value differs from the DTO's handler text.
				EntityHistoryDto entityHistoryDtoForwardedTask = CreateHandlerHistoryItem(taskEntity, taskEntity, requestMessage.TaskDto, EntityHistoryAction.HandlerChanged, requestMessage.UserId);
				if (entityHistoryDtoForwardedTask != null)
				{
					List<EntityHistoryDto> entityHistoryList = new List<EntityHistoryDto>() { entityHistoryDtoForwardedTask };
                    SendLogEntityHistoryRequest(entityHistoryList, requestMessage.UserId, requestMessage.SessionId, _bus).Wait();
				}
            }
            catch (Exception)
            {	
            }
        }

        /// <summary>
        /// Records an access event rather than a field change, so the item carries no field name or
        /// values. Its ObjectType is derived from the DTO's task type rather than from an entity's
        /// runtime type.
        /// </summary>
        internal static void LogFetchDetailHistory(Core.Messages.Message requestMessage, TaskDto taskDto, IBus _bus)
        {
            try {
				EntityHistoryDto entityHistoryDtoFetchTaskDetail = new EntityHistoryDto
				{
					ObjectId = taskDto.Id,
					ObjectType = StringFunctions.ToString(Global.TaskTypeToFqdn(taskDto.TaskType)),
					ObjectSource = "Dorneno.Kcs.Tasks.Cdr",
					Action = EntityHistoryAction.EntityAccessed,
					UserId = requestMessage.UserId
				};
				if (entityHistoryDtoFetchTaskDetail != null)
				{
					List<EntityHistoryDto> entityHistoryList = new List<EntityHistoryDto>() { entityHistoryDtoFetchTaskDetail };
					SendLogEntityHistoryRequest(entityHistoryList, requestMessage.UserId, requestMessage.SessionId, _bus).Wait();
				}
			}
            catch (Exception)
            {	
			}
        }

		/// <summary>
		/// Every item from one call goes into a single request, tagged with the caller's user and
		/// session ids.
		/// </summary>
		internal static async Task SendLogEntityHistoryRequest(List<EntityHistoryDto> entityHistoryList, string userId, string? sessionId, IBus _bus)
		{
			LogEntityHistoryRequest entityHistoryRequest = new LogEntityHistoryRequest();
			entityHistoryRequest.EntityHistoryItems = entityHistoryList;
			entityHistoryRequest.UserId = userId;
			entityHistoryRequest.SessionId = sessionId;
			await AldevikBus.Send( _bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, entityHistoryRequest!);
		}

		/// <summary>
		/// With a previous version, the DTO's handler text is compared case-insensitively with the
		/// newest stored "Handler" value recorded by this user for this task. No stored row, or an
		/// equal value, gives null. Without a previous version, an item is always returned with a
		/// null previous value. A null current version gives null in both cases.
		/// </summary>
		internal static EntityHistoryDto? CreateHandlerHistoryItem(TaskEntity? previousSavedVersion, TaskEntity currentVersion, TaskDto taskDto, EntityHistoryAction entityHistoryAction, string userId)
		{
			EntityHistoryDto? entityHistoryDto = null;
			if (previousSavedVersion != null && currentVersion != null)
			{
				EntityHistory? entityHistory = GetHistoryItem(currentVersion, userId, "Handler");
				if (entityHistory != null && string.Compare(entityHistory.CurrentValue, taskDto.CurrentHandlerTextList, true) != 0)
				{
					entityHistoryDto = CreateHistoryItem(currentVersion, entityHistoryAction, userId);
					entityHistoryDto.FieldName = "Handler";
					entityHistoryDto.CurrentValue = taskDto.CurrentHandlerTextList;
					entityHistoryDto.PreviousValue = entityHistory.CurrentValue;
				}
			} else if (currentVersion != null)
			{
				entityHistoryDto = CreateHistoryItem(currentVersion, entityHistoryAction, userId);
				entityHistoryDto.FieldName = "Handler";
				entityHistoryDto.CurrentValue = taskDto.CurrentHandlerTextList;
				entityHistoryDto.PreviousValue = null;
			}

			return entityHistoryDto;
		}

		/// <summary>
		/// Fills only the fields shared by every item; callers set the field name and the values
		/// afterwards.
		/// </summary>
		private static EntityHistoryDto CreateHistoryItem(TaskEntity task, EntityHistoryAction action, string userId)
		{
			return new EntityHistoryDto
			{
				ObjectType = task.GetType().FullName,
				ObjectSource = "Dorneno.Kcs.Tasks.Cdr",
				ObjectId = task.Id,
				Action = action,
				UserId = userId
			};
		}

		/// <summary>
		/// Opens a separate persistence session for each lookup. All matching rows are loaded, and
		/// the sort by OnDateTime then happens in memory, so the newest row wins.
		/// </summary>
		private static EntityHistory? GetHistoryItem(TaskEntity task, string userId, string fieldName)
		{
			using (PersistenceManager cpm = new PersistenceManager())
			{
				using (IPersistenceManager pm = cpm.CdrPersistenceManager())
				{
					var query = pm.Session.CreateQuery("SELECT h FROM Dorneno.Kcs.SystemComponents.Entities.EntityHistory h WHERE h.ObjectSource=:ObjectSource and h.ObjectId=:ObjectId and h.FieldName=:FieldName and h.UserId=:UserId");
					query.SetParameter("ObjectSource", "Dorneno.Kcs.Tasks.Cdr");
					query.SetParameter("ObjectId", task.Id);
					query.SetParameter("FieldName", fieldName);
					query.SetParameter("UserId", userId);
					query.SetTimeout(-1);
					var entityHistoryList = query.List<EntityHistory>().ToList();
					if (entityHistoryList.Any())
					{
						return entityHistoryList.OrderByDescending(e => e.OnDateTime).FirstOrDefault();
					}

					return null;
				}
			}
		}

		/// <summary>
		/// Fields whose values are equal are left out, so the result may be empty but is never
		/// null.
		/// </summary>
		internal static List<EntityHistoryDto> GetSimpleFieldChanges(TaskEntity task, TaskEntity? previousValue, Dorneno.Kcs.Core.Messages.Message requestMessage, params Expression<Func<TaskEntity, object>>[] fieldAccessors)
		{
			List<EntityHistoryDto> entityHistoryList = new List<EntityHistoryDto>();

			foreach (var fieldAccessor in fieldAccessors)
			{
				EntityHistoryDto item = GetSimpleFieldChange(task, previousValue, requestMessage, fieldAccessor);
				if (item != null)
				{
					entityHistoryList.Add(item);
				}
			}
			return entityHistoryList;
		}

		private static EntityHistoryDto GetSimpleFieldChange(TaskEntity task, TaskEntity? previousSavedVersion, Dorneno.Kcs.Core.Messages.Message requestMessage, Expression<Func<TaskEntity, object>> fieldAccessor)
		{
			EntityHistoryDto? entityHistoryDto = null;

			// The expression is compiled again on every call, once for each field.
			Func<TaskEntity, object>? compiledFunction = fieldAccessor.Compile();
			object currentValue = compiledFunction.Invoke(task);
			object? previousValue = previousSavedVersion != null ? compiledFunction.Invoke(previousSavedVersion) : null;

			// object.Equals compares boxed value types by value, so two DateTime values with the
			// same ticks count as equal, and two nulls produce no item. Every change gets the
			// HandlerChanged action, whatever the field is.
			if (!object.Equals(currentValue, previousValue))
			{
				entityHistoryDto = CreateHistoryItem(task, EntityHistoryAction.HandlerChanged, requestMessage.UserId);
				entityHistoryDto.FieldName = GetPropertyName(fieldAccessor);
				entityHistoryDto.CurrentValue = Convert.ToString(currentValue);
				entityHistoryDto.PreviousValue = Convert.ToString(previousValue);
			}

			return entityHistoryDto;
		}

		/// <summary>
		/// A lambda that returns a value-type property, such as an int, is wrapped in a Convert
		/// node because the result is boxed to object, so the member is unwrapped from the
		/// UnaryExpression. A reference-type property is a plain MemberAccess. Any other body, such
		/// as a method call, throws ArgumentException.
		/// </summary>
		private static string GetPropertyName(Expression<Func<TaskEntity, object>> fieldAccessor)
		{
			var expression = fieldAccessor as LambdaExpression;
			if (expression == null)
				throw new ArgumentNullException(nameof(fieldAccessor));

			MemberExpression memberExpression = null;
			if (expression.Body.NodeType == System.Linq.Expressions.ExpressionType.Convert)
			{
				var convertedBody = (UnaryExpression)expression.Body;
				memberExpression = convertedBody.Operand as MemberExpression;
			}
			else if (expression.Body.NodeType == System.Linq.Expressions.ExpressionType.MemberAccess)
			{
				memberExpression = expression.Body as MemberExpression;
			}

			if (memberExpression == null)
				throw new ArgumentException("method");

			return memberExpression.Member.Name;
		}
	}
}
