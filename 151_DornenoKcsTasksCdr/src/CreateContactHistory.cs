/*
 * Turns tasks into contact-history records, so that information responses, finished tasks and
 * callback attempts can be stored as contact moments. GetInformationResponse and GetContactHistory
 * build a ContactMomentDto from a Task entity and its latest TaskHistory. GetCallbackAttempt
 * builds one from a TaskDto. The request builders derive contact type and source from the task
 * type through switch helpers, link objects through one of two GetContactObjectList overloads, and
 * take the subject from an earlier manual contact-history record read from the database. Each of
 * the three builders returns null when its required inputs are missing.
 */
using System;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.Entities;
using NHibernate.SqlCommand;
using System.Globalization;
namespace Dorneno.Kcs.Tasks.Cdr
{
    internal static class CreateContactHistory
    {
        /// <summary>
        /// Returns null unless both the task and its last history entry are given. Contact type and
        /// source are fixed here rather than derived from the task type. CreatedById is the calling
        /// user, whereas GetContactHistory copies the task's own creator.
        /// </summary>
        internal static ContactMomentDto GetInformationResponse(Entities.Task taskEntity, TaskHistory lastTaskHistory, string userId, string roleId)
        {
            ContactMomentDto contactHistoryDto = null;
            if (taskEntity != null && lastTaskHistory != null)
            {
                contactHistoryDto = new ContactMomentDto
                {
                    ContactType = ContactTypeOption.EAPINFORMATIEREACTIE,
                    ContactSource = ContactSourceOption.Instantie,
                    ContactHistoryType = ContactHistoryType.ContactHistory,
                    Subject = HtmlParser.ToPlaintext(taskEntity.CustomerQuestion),
                    Memo = lastTaskHistory.ReasonFreeText,
                    EndDate = lastTaskHistory.DateRecorded,
                    ContactPerson = taskEntity.ContactPerson.RemoveTitlePrefix(),
                    ContactPhoneNumber = taskEntity.ContactPhoneNumber,
                    RequiredCallbackDate = taskEntity.RequiredCallbackDate,
                    CreatedById = userId,
                    ContactEmail = taskEntity.ContactEmail,
                    CaseNumber = taskEntity.CaseNumber,
                    HandlerDto = new ContactHandlerDto
                    {
                        UserId = userId,
                    },
                    LastChangedDate = DateTime.Now,
                    RoleId = roleId
                };

                // Takes the most recently recorded entry whose ReplyBy is NotReplied; for example,
                // with such entries at 09:00 and 11:00 the 11:00 one wins. TaskHistoryList must be
                // non-null here, because the LINQ calls throw on a null source.
                var lastNotAssignedTaskHistory = taskEntity.TaskHistoryList.OrderByDescending(t => t.DateRecorded).FirstOrDefault(t => t.ReplyBy == TaskReplyBy.NotReplied);
                // With no NotReplied entry, the start falls back to the task's creation date,
                // which then must have a value or .Value throws.
                contactHistoryDto.StartDate = lastNotAssignedTaskHistory == null ? taskEntity.CreatedDate.Value : lastNotAssignedTaskHistory.DateRecorded;

                // Only the task itself is linked. Unlike GetContactHistory, no main or related
                // entities are attached.
                var contactObjectDto = new ContactObjectDto
                {
                    ObjectId = taskEntity.Id,
                    ObjectType = StringFunctions.ToString(Global.TaskTypeToFqdn(taskEntity.TaskType)),
                    ObjectSource = "Dorneno.Kcs.Tasks.Cdr"
                };

                contactHistoryDto.ObjectDtos = new List<ContactObjectDto>();
                contactHistoryDto.ObjectDtos.Add(contactObjectDto);
            }

            return contactHistoryDto;
        }

        /// <summary>
        /// Returns null unless both the task and its last history entry are given. The start is the
        /// task's creation and the end is the last history entry, so the record spans the whole
        /// task. The Subject triggers a database query through GetContactHistoryQuestionType.
        /// </summary>
        internal static CreateContactHistoryRequest GetContactHistory(Entities.Task taskEntity, TaskHistory lastTaskHistory, string userId, string roleId)
        {
            CreateContactHistoryRequest contactHistory = null;

            if (taskEntity != null && lastTaskHistory != null)
            {
                contactHistory = new CreateContactHistoryRequest();

                contactHistory.ContactHistoryDto = new ContactMomentDto
                {
                    ContactType = GetContactType(taskEntity.TaskType),
                    ContactSource = GetContactSource(taskEntity.TaskType),
                    ContactHistoryType = ContactHistoryType.ContactHistory,
                    ObjectDtos = GetContactObjectList(taskEntity),
                    Subject = GetContactHistoryQuestionType(taskEntity.Id),
                    SubjectFreeText = HtmlParser.ToPlaintext(taskEntity.CustomerQuestion),
                    Memo = taskEntity.Result,
                    MemoFreeText = taskEntity.ResultFreeText,
                    StartDate = Convert.ToDateTime(taskEntity.CreatedDate, CultureInfo.InvariantCulture),
                    EndDate = lastTaskHistory.DateRecorded,
                    ContactPerson = taskEntity.ContactPerson.RemoveTitlePrefix(),
                    ContactPhoneNumber = taskEntity.ContactPhoneNumber,
                    RequiredCallbackDate = taskEntity.RequiredCallbackDate,
                    CreatedById = taskEntity.CreatedById,
                    ContactEmail = taskEntity.ContactEmail,
                    CaseNumber = taskEntity.CaseNumber,
                    HandlerDto = new ContactHandlerDto
                    {
                        UserId = userId,
                    },
                    LastChangedDate = DateTime.Now,
                    RoleId = roleId,
                    Tags = taskEntity.Tags
                };

                // The assigned mailbox is filled only when a history entry with status Unhandled
                // has a Department handler. Otherwise AssignedMailbox is left unset.
                if(taskEntity.TaskHistoryList != null && taskEntity.TaskHistoryList.Any())
                {
                    // Find returns the first Unhandled entry in list order, not the newest by
                    // date.
                    var inProgressTaskHistoryList = taskEntity.TaskHistoryList.ToList().Find(th => th.Status == TaskStatus.Unhandled);

                    if (inProgressTaskHistoryList != null && inProgressTaskHistoryList.TaskHandlerList != null && inProgressTaskHistoryList.TaskHandlerList.Any())
                    {
                        // Only the first Department handler counts. Its HandlerId becomes the
                        // mailbox.
                        var emailHandler = inProgressTaskHistoryList.TaskHandlerList.ToList().Find(th => th.HandlerType == TaskHandlerType.Department);
                        if (emailHandler != null)
                        {
                            contactHistory.ContactHistoryDto.AssignedMailbox = emailHandler.HandlerId;
                        }
                    }
                }
            }
            return contactHistory;
        }

        /// <summary>
        /// Task types without a case keep the Manual default. GetContactHistoryQuestionType
        /// searches for Manual-source records, so those records are the ones it can find.
        /// </summary>
        private static ContactSourceOption GetContactSource(TaskType taskType)
        {
            var source = ContactSourceOption.Manual;
            switch (taskType)
            {
                case TaskType.CDR:
                    source = ContactSourceOption.KCOO;
                    break;
                case TaskType.Complaint:
                    source = ContactSourceOption.Klant;
                    break;
                case TaskType.Information:
                    source = ContactSourceOption.Email;
                    break;
                case TaskType.Approval:
                    source = ContactSourceOption.Overlegpartner;
                    break;
                case TaskType.Opinion:
                    source = ContactSourceOption.Collega;
                    break;
            }

            return source;
        }

        /// <summary>
        /// Task types not listed map to ContactTypeOption.None.
        /// </summary>
        private static ContactTypeOption GetContactType(TaskType taskType)
        {
            var type = ContactTypeOption.None;
            switch (taskType)
            {
                case TaskType.CDR:
                    type = ContactTypeOption.Klantencontactopname;
                    break;
                case TaskType.Complaint:
                    type = ContactTypeOption.Klachtopname;
                    break;
                case TaskType.Information:
                    type = ContactTypeOption.Email;
                    break;
                case TaskType.Approval:
                    type = ContactTypeOption.EAPBEHANDELING;
                    break;
                case TaskType.Opinion:
                    type = ContactTypeOption.EAPADVIES;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Builds the list in a fixed order: main entity (only when MainEntityId is non-empty),
        /// then the task, then related entities not already present. Example: main "A", task "T",
        /// related "A", "B", "B" gives A, T, B.
        /// </summary>
        private static List<ContactObjectDto> GetContactObjectList(Entities.Task taskEntity)
        {
            List<ContactObjectDto> objectList = new List<ContactObjectDto>();

                if (!String.IsNullOrEmpty(taskEntity.MainEntityId))
                {
                    ContactObjectDto contactObject = new ContactObjectDto
                    {
                        ObjectId = taskEntity.MainEntityId,
                        ObjectSource = taskEntity.MainEntitySource,
                        ObjectTitle = taskEntity.ContactPerson.RemoveTitlePrefix()
                    };

                    // A MainEntityType other than these three leaves ObjectType unset, but the
                    // object is still added.
                    if (taskEntity.MainEntityType == MainEntityType.Project)
                    {
                        contactObject.ObjectType = StringFunctions.ToString(EntityFqdn.Dorneno_Kcs_Projects_Entities_Project);
                    }
                    else if (taskEntity.MainEntityType == MainEntityType.Case)
                    {
                        contactObject.ObjectType = StringFunctions.ToString(EntityFqdn.Case);
                    }
                    else if (taskEntity.MainEntityType == MainEntityType.LexxServiceCase)
                    {
                        contactObject.ObjectType = StringFunctions.ToString(EntityFqdn.Dorneno_Kcs_Objects_LexxServices_Entities_Case);
                    }

                    objectList.Add(contactObject);
                }

                ContactObjectDto taskContactObject = new ContactObjectDto
                {
                    ObjectId = taskEntity.Id,
                    ObjectType = StringFunctions.ToString(Global.TaskTypeToFqdn(taskEntity.TaskType)),
                    ObjectSource = "Dorneno.Kcs.Tasks.Cdr"
                };

                objectList.Add(taskContactObject);

                // A null related list is skipped, so the result always holds at least the task
                // object.
                if (taskEntity.RelatedEntityList != null)
                {
                    foreach (Entities.RelatedEntity relatedEntity in taskEntity.RelatedEntityList)
                    {
                        ContactObjectDto relatedContactObject = new ContactObjectDto
                        {
                            ObjectId = relatedEntity.RelatedEntityId,
                            ObjectType = StringFunctions.ToString(relatedEntity.EntityType),
                            ObjectSource = relatedEntity.ObjectSource,
                            ObjectTitle = relatedEntity.EntityTitle
                        };

                        // Duplicates are detected by ObjectId alone. A related entity sharing an
                        // id with the main entity or the task is dropped even if its type differs.
                        if (!objectList.Exists(c => c.ObjectId == relatedEntity.RelatedEntityId))
                        {
                            objectList.Add(relatedContactObject);
                        }
                    }
                }

            return objectList;
        }

        /// <summary>
        /// Returns null when the DTO is missing or has no history entries. The reason comes from
        /// the first history entry in list order. Start and end are both the callback attempt date,
        /// so the note records a single moment with no duration.
        /// </summary>
        internal static CreateContactHistoryRequest GetCallbackAttempt(TaskDto taskDto, string userId)
        {
            CreateContactHistoryRequest contactHistory = null;

            if (taskDto != null && taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
            {
                // Index 0 is safe because the condition above guarantees at least one entry.
                var taskHistory = taskDto.TaskHistoryList[0];

                contactHistory = new CreateContactHistoryRequest();

                contactHistory.ContactHistoryDto = new ContactMomentDto
                {
                    ContactType = ContactTypeOption.CallbackAttempt,
                    ContactSource = ContactSourceOption.Email,
                    ContactHistoryType = ContactHistoryType.Note,
                    ObjectDtos = GetContactObjectList(taskDto),
                    HandlerDto = new ContactHandlerDto
                    {
                        UserId = userId
                    },
                    Subject = GetContactHistoryQuestionType(taskDto.Id),
                    SubjectFreeText = taskDto.CustomerQuestion,
                    Memo = taskHistory.Reason,
                    MemoFreeText = taskHistory.ReasonFreeText,
                    StartDate = Convert.ToDateTime(taskDto.CallbackAttemptDate, CultureInfo.InvariantCulture),
                    EndDate = Convert.ToDateTime(taskDto.CallbackAttemptDate, CultureInfo.InvariantCulture),
                    LastChangedDate = DateTime.Now
                };
            }

            return contactHistory;
        }

        /// <summary>
        /// The DTO overload links only the task and sets no ObjectSource. A null DTO yields an
        /// empty list, though GetCallbackAttempt never passes one.
        /// </summary>
        private static List<ContactObjectDto> GetContactObjectList(TaskDto taskDto)
        {
            List<ContactObjectDto> objectList = new List<ContactObjectDto>();

            if (taskDto != null)
            {
                ContactObjectDto taskContactObject = new ContactObjectDto
                {
                    ObjectId = taskDto.Id,
                    ObjectType = StringFunctions.ToString(Global.TaskTypeToFqdn(taskDto.TaskType))
                };

                objectList.Add(taskContactObject);
            }

            return objectList;
        }

        /// <summary>
        /// Looks up the subject of an existing manual contact-history record attached to the task,
        /// and returns an empty string when none exists. Each call opens its own persistence
        /// session and disposes it before returning.
        /// </summary>
        private static string GetContactHistoryQuestionType(string TaskId)
        {
            string contactHistorySubject = string.Empty;

            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager manager = persistenceManager.CdrPersistenceManager())
                {
                    // The inner join on Objects can return the same ContactHistory once per
                    // matching object row, which is why the results are de-duplicated below.
                    var list = manager.Session.CreateCriteria(typeof(Dorneno.Kcs.ContactHistory.Entities.ContactHistory), "ContactHistory")
                        .CreateAlias("ContactHistory.Objects", "co", JoinType.InnerJoin)
                        .Add(Restrictions.Eq("co.ObjectId", TaskId))
                        .Add(Restrictions.Eq("ContactHistory.ContactSource", ContactSourceOption.Manual))
                        .List<Dorneno.Kcs.ContactHistory.Entities.ContactHistory>();

                    // Distinct relies on the session returning the same instance for the same row.
                    var contactHistoryList = list.Distinct().ToList();

                    if (contactHistoryList.Count > 0)
                    {
                        // No ordering is applied to the query, so "first" is whatever order the
                        // database returns. The cast requires the record to be a ContactMoment, or
                        // it throws InvalidCastException.
                        contactHistorySubject = ((ContactMoment)contactHistoryList[0]).Subject;
                    }
                }
            }

            return contactHistorySubject;
        }
    }
}
