/*
 * Builds entity-history records that describe how a ticket changed and wraps them in log requests
 * sent over the bus. GetEntityHistory is the main path for create and update. It adds one created
 * or updated entry, then compares selected ticket properties through expression accessors, then
 * the ticket's custom field data against its ticket type's fields, and finally the handler text
 * against the last stored handler entry read from the database. The assign, attempt and handle
 * builders return fixed lists of entries for those operations. Every entry gets its object type
 * and fixed source string from CreateHistoryItem, and GetHistoryItem looks earlier entries up by
 * that same source string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using NHibernate;
using Rebus.Bus;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public static class EntityHistoryHelper
    {

        #region LogEntityHistoryRequest

        public static LogEntityHistoryRequest CreateLogEntityHistoryRequest(Message requestMessage)
        {
            // Copies only the caller's identity and culture from the incoming message, so history
            // is attributed to the user and session that made the request. No history items are
            // added here.
            return new LogEntityHistoryRequest
            {
                UserId = requestMessage.UserId,
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
                UICulture = requestMessage.UICulture
            };
        }

        public static LogEntityHistoryRequest CreateLogEntityHistoryRequest(Message requestMessage, string entityId, string entityType, string entitySource, EntityHistoryAction action)
        {
            // The base request is built first so the identity fields match the single-item
            // overload. Adding to EntityHistoryItems relies on the request creating that
            // collection itself, because nothing here assigns it.
            var logEntityHistoryRequest = CreateLogEntityHistoryRequest(requestMessage);
            // Object type and source are taken from the caller, not the fixed ticket values used
            // by CreateHistoryItem, so this overload can describe any entity.
            var entityHistoryDto = new EntityHistoryDto
            {
                ObjectId = entityId,
                ObjectType = entityType,
                ObjectSource = entitySource,
                Action = action,
                UserId = requestMessage.UserId
            };
            logEntityHistoryRequest.EntityHistoryItems.Add(entityHistoryDto);
            return logEntityHistoryRequest;
        }

        public static async System.Threading.Tasks.Task SendEntityHistoryRequest(Message requestMessage, string entityId, string entityType, string entitySource, EntityHistoryAction action, IBus bus)
        {
            var logEntityHistoryRequest = CreateLogEntityHistoryRequest(requestMessage, entityId, entityType, entitySource, action);
            // The request is sent to the system-components queue named by the constant rather than
            // handled locally, so the history is stored by whatever consumes that queue.
            await AldevikBus.Send(bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, logEntityHistoryRequest);
        }

        public static void SendEntityHistoryRequestLinkAdded(Message requestMessage, string entityId, string entityType, string entitySource, IBus bus)
        {
            CreateLogEntityHistoryRequest(requestMessage, entityId, entityType, entitySource, EntityHistoryAction.EntityLinkAdded);
        }

        #endregion

        /// <summary>
        /// Determines the changes to the saved entity history to record
        /// </summary>
        /// <param name="ticket">The new ticket</param>
        /// <param name="previousSavedVersion">The previously saved version</param>
        /// <param name="requestMessage">The create/update ticket request</param>
        /// <param name="ticketsConfiguration">The tickets configuration</param>
        /// <returns>A list of changes to record</returns>
        public static List<EntityHistoryDto> GetEntityHistory(
            Ticket ticket,
            Ticket previousSavedVersion,
            CreateOrUpdateTicketRequest requestMessage,
            TicketsConfigurationDto ticketsConfiguration)
        {
            // Entries are appended in a fixed order: the action entry first, then property
            // changes, custom field changes, and the handler change last.
            var history = new List<EntityHistoryDto>();

            // A missing previous version means the ticket is new. For example, a null
            // previousSavedVersion yields EntityCreated, and a loaded one yields EntityUpdated.
            var action = previousSavedVersion == null ? EntityHistoryAction.EntityCreated : EntityHistoryAction.EntityUpdated;
            history.Add(CreateHistoryItem(ticket.Id, action, requestMessage.UserId));

            // Each lambda is both evaluated on the two versions and parsed for its property name,
            // so only direct property accesses may be passed. GetPropertyName throws for anything
            // else.
            var historyItems = GetSimpleFieldChanges(ticket, previousSavedVersion, requestMessage,
                t => t.ClosedDate, t => t.ContactAddress, t => t.ContactEmail, t => t.ContactPhoneNumber,
                t => t.CustomerName, t => t.DueDate, t => t.Priority,
                t => t.Description, t => t.Result, t => t.State
            );
            history.AddRange(historyItems);

            // Custom fields are compared only when the ticket's type is found in the
            // configuration. If no type matches, field data changes go unrecorded rather than
            // failing.
            var ticketType = ticketsConfiguration.TicketTypes.FirstOrDefault(tt => tt.Id == ticket.TicketTypeId);
            if (ticketType != null)
            {
                var fieldChanges = GetFieldChanges(ticket, previousSavedVersion, ticketType, requestMessage);
                history.AddRange(fieldChanges);
            }

            // The handler text comes from the request's ticket, not from the Ticket entity, and is
            // compared with stored history instead of with previousSavedVersion.
            var currentHandlerChanged = CreateHandlerHistoryItem(previousSavedVersion, ticket, requestMessage.Ticket.CurrentHandlerTextList, EntityHistoryAction.HandlerChanged, requestMessage.UserId);
            if (currentHandlerChanged != null)
            {
                history.Add(currentHandlerChanged);
            }

            return history;
        }

        private static List<EntityHistoryDto> GetFieldChanges(Ticket ticket, Ticket previousSavedVersion, TicketTypeDto ticketType, Message requestMessage)
        {
            var fieldChanges = new List<EntityHistoryDto>();
            // Only fields present on the current ticket are visited, so a field that exists only
            // on the previous version produces no entry.
            foreach (var fieldData in ticket.FieldDataList)
            {
                // Field definitions are matched on FieldId. When no definition matches, the entry
                // falls back to the field data's own Id as its name.
                var field = ticketType.Fields.FirstOrDefault(f => f.Id == fieldData.FieldId);
                // The title match is exact and case-sensitive. Fields with any other spelling or
                // casing are still logged.
                if (field != null && (field.Title == "Prioriteit" || field.Title=="Status"))
                {
                    //do not log these field title field changes, KCS-5138
                    continue;
                }

                var fieldChange = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
                fieldChange.CurrentValue = fieldData.Data;
                fieldChange.FieldName = field != null ? field.Title : fieldData.Id.ToString();
                // The previous value is found by the field data's Id, not by FieldId. For a new
                // ticket, previousSavedVersion is null, so PreviousValue stays unset.
                var previousFieldData = previousSavedVersion?.FieldDataList.FirstOrDefault(f => f.Id == fieldData.Id);
                if (previousFieldData != null)
                {
                    fieldChange.PreviousValue = previousFieldData.Data;
                }

                // A field that is empty or null on both sides is skipped even if one side is null
                // and the other empty, so empty and missing values count as no change.
                if (string.IsNullOrEmpty(fieldChange.CurrentValue) && string.IsNullOrEmpty(fieldChange.PreviousValue))
                {
                    continue;
                }

                var currentField=Convert.ToString(fieldChange.CurrentValue);
                var previousField = Convert.ToString(fieldChange.PreviousValue);
                // Values are compared as plain strings with ordinal equality. For example, "abc"
                // against "ABC" is recorded as a change, while "5" against "5" is not.
                if (currentField!= previousField)
                {
                    fieldChanges.Add(fieldChange);
                }

            }
            return fieldChanges;
        }

        private static EntityHistoryDto GetRelatedFieldChange<TRelated>(Ticket ticket, Ticket previousSavedVersion, Message requestMessage,
            System.Linq.Expressions.Expression<Func<Ticket, object>> fieldAccessor, 
            IEnumerable<TRelated> relatedItems, 
            Func<TRelated, object> relatedItemIdSelector, 
            Func<TRelated, string> relatedItemTitleSelector)
        {
            // Works like GetSimpleFieldChange, but also resolves display titles by looking each
            // value up among relatedItems by id.
            EntityHistoryDto result = null;
            // Compiling the expression turns the lambda into a callable accessor, while the
            // original tree is kept for reading the property name.
            var accessor = fieldAccessor.Compile();
            var currentValue = accessor(ticket);
            var previousValue = previousSavedVersion != null ? accessor(previousSavedVersion) : null;

            // The static Equals handles nulls and compares boxed values by value. For example, two
            // nulls are equal and produce no entry, while null against a value produces one.
            if (!Equals(currentValue, previousValue))
            {
                result = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
                result.FieldName = GetPropertyName(fieldAccessor);

                result.CurrentValue = Convert.ToString(currentValue);
                result.PreviousValue = Convert.ToString(previousValue);
                // The lookup compares each item's id with the current value using Equals, so ids
                // must have the same runtime type as the property to match. If no item matches,
                // CurrentDisplayValue stays unset.
                var relatedItem = relatedItems.FirstOrDefault(r => Equals(relatedItemIdSelector(r), accessor(ticket)));
                if (relatedItem != null)
                {
                    result.CurrentDisplayValue = relatedItemTitleSelector(relatedItem);
                }

                // A new ticket has no previous display title, so it is set explicitly to null. An
                // unmatched previous value also leaves it null.
                if (previousSavedVersion == null)
                {
                    result.PreviousDisplayValue = null;
                }
                else
                {
                    relatedItem = relatedItems.FirstOrDefault(r => Equals(relatedItemIdSelector(r), accessor(previousSavedVersion)));
                    if (relatedItem != null)
                    {
                        result.PreviousDisplayValue = relatedItemTitleSelector(relatedItem);
                    }
                }
            }

            return result;
        }

        public static EntityHistoryDto CreateHistoryItem(string ticketId, EntityHistoryAction action, string userId)
        {
            // Every ticket entry shares this object type and source. GetHistoryItem queries on the
            // same source string, so the two must stay identical for handler lookups to find
            // earlier entries.
            return new EntityHistoryDto
            {
                ObjectType = StringFunctions.ToString(EntityFqdn.Ticket),
                ObjectSource = "Dorneno.Kcs.Tickets.Cdr",
                ObjectId = ticketId,
                Action = action,
                UserId = userId
            };
        }

        public static List<EntityHistoryDto> GetSimpleFieldChanges(Ticket ticket, Ticket previousValue, Message requestMessage,
            params System.Linq.Expressions.Expression<Func<Ticket, object>>[] fieldAccessors)
        {
            // Accessors whose values are unchanged return null and are dropped, so the result
            // holds only real changes, in the order the accessors were given.
            var items = new List<EntityHistoryDto>();

            foreach (var fieldAccessor in fieldAccessors)
            {
                var item = GetSimpleFieldChange(ticket, previousValue, requestMessage, fieldAccessor);
                if (item != null)
                {
                    items.Add(item);
                }
            }

            return items;
        }

        public static EntityHistoryDto GetSimpleFieldChange(Ticket ticket, Ticket previousSavedVersion, Message requestMessage, System.Linq.Expressions.Expression<Func<Ticket, object>> fieldAccessor)
        {
            EntityHistoryDto item = null;
            // The expression is compiled on every call. Callers comparing many fields pay that
            // cost once per field per call.
            var accessor = fieldAccessor.Compile();
            var currentValue = accessor(ticket);
            // With no previous version the previous value is treated as null, so on a new ticket
            // every non-null property is recorded as a change.
            var previousValue = previousSavedVersion != null ? accessor(previousSavedVersion) : null;
            if (!Equals(currentValue, previousValue))
            {
                item = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
                item.FieldName = GetPropertyName(fieldAccessor);

                // Convert.ToString on a null object gives an empty string, so a null on either
                // side is stored as "" rather than null.
                item.CurrentValue = Convert.ToString(currentValue);
                item.PreviousValue = Convert.ToString(previousValue);
            }

            return item;
        }

        public static string GetPropertyName(System.Linq.Expressions.Expression<Func<Ticket, object>> fieldAccessor)
        {
            var lambda = fieldAccessor;
            if (lambda == null) throw new ArgumentNullException(nameof(fieldAccessor));

            System.Linq.Expressions.MemberExpression memberExpression = null;
            // When a lambda returns a value-typed member as object, its body is a Convert node
            // that wraps the member access, so the member is read from the operand.
            // Reference-typed members appear as a plain MemberAccess.
            if (lambda.Body.NodeType == System.Linq.Expressions.ExpressionType.Convert)
            {
                memberExpression = ((System.Linq.Expressions.UnaryExpression)lambda.Body).Operand as System.Linq.Expressions.MemberExpression;
            }
            else if (lambda.Body.NodeType == System.Linq.Expressions.ExpressionType.MemberAccess)
            {
                memberExpression = lambda.Body as System.Linq.Expressions.MemberExpression;
            }

            // Any body that is not a direct member access, such as a method call or a nested
            // computation, ends here with an exception.
            if (memberExpression == null) throw new ArgumentException("method");
            // Only the last member name is returned. For example, t => t.DueDate yields "DueDate",
            // and that name becomes the entry's FieldName.
            return memberExpression.Member.Name;
        }


        internal static EntityHistoryDto CreateHandlerHistoryItem(Ticket previousSavedVersion, Ticket currentVersion, string currentHandlerTextList, EntityHistoryAction entityHistoryAction, string userId)
        {
            EntityHistoryDto currentHanderChanged = null;
            // For an update, the handler is compared with the most recent stored "Handler" entry
            // written by the same user. If that user has no such entry, nothing is recorded.
            if (previousSavedVersion != null && currentVersion != null)
            {
                var previousHistory = GetHistoryItem(currentVersion, userId, "Handler");
                if (previousHistory != null &&
                    String.Compare(previousHistory.CurrentValue, currentHandlerTextList, true) != 0)
                {
                    currentHanderChanged = CreateHandlerHistoryItem(currentVersion, currentHandlerTextList, entityHistoryAction, userId);
                }
            } else if (currentVersion != null)
            {
                currentHanderChanged = CreateHandlerHistoryItem(currentVersion, currentHandlerTextList, entityHistoryAction, userId);
            }

            return currentHanderChanged;
        }

        /// <summary>
        /// Builds the handler entry with only the new text. PreviousValue is always null because
        /// the earlier handler is not carried into it.
        /// </summary>
        internal static EntityHistoryDto CreateHandlerHistoryItem(Ticket ticket, string currentHandlerTextList, EntityHistoryAction entityHistoryAction, string userId)
        {
            var entityHistoryDto = CreateHistoryItem(ticket.Id, entityHistoryAction, userId);
            entityHistoryDto.FieldName = "Handler";
            entityHistoryDto.CurrentValue = currentHandlerTextList;
            entityHistoryDto.PreviousValue = null;

            return entityHistoryDto;
        }

        /// <summary>
        /// Produces, in order, a handler entry, a reason entry, an optional free-text entry, and a
        /// last-changed-date entry. None of them carries a previous value.
        /// </summary>
        internal static List<EntityHistoryDto> CreateAssignHistoryItems(AssignTicketRequest requestMessage, Ticket ticket)
        {
            var entityHistoryList = new List<EntityHistoryDto>();
            var entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.HandlerChanged, requestMessage.UserId);
            entityHistoryDto.FieldName = "Handler";
            entityHistoryDto.CurrentValue = requestMessage.CurrentHandlerTextList;
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
            entityHistoryDto.FieldName = "Reason";
            // The reason is recorded even when it is empty, whereas the free text below is added
            // only when non-empty.
            entityHistoryDto.CurrentValue = requestMessage.AssignHistory.Reason;
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            if (!String.IsNullOrEmpty(requestMessage.AssignHistory.ReasonFreeText))
            {
                entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
                entityHistoryDto.FieldName = "ReasonFreeText";
                entityHistoryDto.CurrentValue = requestMessage.AssignHistory.ReasonFreeText;
                entityHistoryDto.PreviousValue = null;
                entityHistoryList.Add(entityHistoryDto);
            }

            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
            entityHistoryDto.FieldName = "LastChangedDate";
            // The date is turned into text with the current culture's format, so the stored text
            // depends on the thread culture of the caller.
            entityHistoryDto.CurrentValue = Convert.ToString(ticket.LastChangedDate);
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);
            return entityHistoryList;
        }

        /// <summary>
        /// Matches the assign builder except that no handler entry is written, because an attempt
        /// does not change who handles the ticket.
        /// </summary>
        internal static List<EntityHistoryDto> CreateAttemptHistoryItems(AttemptTicketRequest requestMessage, Ticket ticket)
        {
            var entityHistoryList = new List<EntityHistoryDto>();

            var entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
            entityHistoryDto.FieldName = "Reason";
            entityHistoryDto.CurrentValue = requestMessage.AttemptHistory.Reason;
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            if (!String.IsNullOrEmpty(requestMessage.AttemptHistory.ReasonFreeText))
            {
                entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
                entityHistoryDto.FieldName = "ReasonFreeText";
                entityHistoryDto.CurrentValue = requestMessage.AttemptHistory.ReasonFreeText;
                entityHistoryDto.PreviousValue = null;
                entityHistoryList.Add(entityHistoryDto);
            }

            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, requestMessage.UserId);
            entityHistoryDto.FieldName = "LastChangedDate";
            entityHistoryDto.CurrentValue = Convert.ToString(ticket.LastChangedDate);
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);
            return entityHistoryList;
        }

        /// <summary>
        /// Records the outcome of handling a ticket. The reason is stored under "Answer", and the
        /// entries for closed date and state reflect the ticket after handling.
        /// </summary>
        internal static List<EntityHistoryDto> CreateHandleHistoryItems(Ticket ticket, TicketHistoryDto ticketHistoryDto, string userId)
        {
            var entityHistoryList = new List<EntityHistoryDto>();
            var entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, userId);
            entityHistoryDto.FieldName = "Answer";
            entityHistoryDto.CurrentValue = ticketHistoryDto.Reason;
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            if (!String.IsNullOrEmpty(ticketHistoryDto.ReasonFreeText))
            {
                entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, userId);
                entityHistoryDto.FieldName = "AnswerFreeText";
                entityHistoryDto.CurrentValue = ticketHistoryDto.ReasonFreeText;
                entityHistoryDto.PreviousValue = null;
                entityHistoryList.Add(entityHistoryDto);
            }

            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, userId);
            entityHistoryDto.FieldName = "LastChangedDate";
            entityHistoryDto.CurrentValue = Convert.ToString(ticket.LastChangedDate);
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.EntityFieldUpdated, userId);
            entityHistoryDto.FieldName = "ClosedDate";
            // ClosedDate is written unconditionally, so a ticket without a closed date gets an
            // entry whose value is Convert.ToString of that value.
            entityHistoryDto.CurrentValue = Convert.ToString(ticket.ClosedDate);
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            // This entry uses StateChanged rather than EntityFieldUpdated, so state changes made
            // by handling can be told apart from ordinary field edits.
            entityHistoryDto = CreateHistoryItem(ticket.Id, EntityHistoryAction.StateChanged, userId);
            entityHistoryDto.FieldName = "State";
            entityHistoryDto.CurrentValue = ticket.State;
            entityHistoryDto.PreviousValue = null;
            entityHistoryList.Add(entityHistoryDto);

            return entityHistoryList;
        }

        private static EntityHistory GetHistoryItem(Ticket ticket, string userId, string fieldName)
        {
            // Opens a separate persistence manager and session for each call, so the lookup runs
            // outside any session the caller may hold.
            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManagerCdr = persistenceManager.CdrPersistenceManager())
                {
                    // The query filters on source, ticket id, field name and user, so entries
                    // written by other users for the same ticket are not considered.
                    IQuery query = persistenceManagerCdr.Session.CreateQuery("SELECT h FROM Dorneno.Kcs.SystemComponents.Entities.EntityHistory h WHERE h.ObjectSource=:ObjectSource and h.ObjectId=:ObjectId and h.FieldName=:FieldName and h.UserId=:UserId");
                    query.SetParameter("ObjectSource", "Dorneno.Kcs.Tickets.Cdr");
                    query.SetParameter("ObjectId", ticket.Id);
                    query.SetParameter("FieldName", fieldName);
                    query.SetParameter("UserId", userId);
                    // A timeout of -1 is passed straight to NHibernate for this query.
                    query.SetTimeout(-1);

                    // All matching rows are loaded and then ordered in memory. The newest entry by
                    // OnDateTime is returned, or null when there are none.
                    List<EntityHistory> items = query.List<EntityHistory>().ToList<EntityHistory>();
                    if (items.Any())
                    {
                        return items.OrderByDescending(e => e.OnDateTime).FirstOrDefault();
                    }

                    return null;
                }
            }
        }
    }
}
