/*
 * Maps a task entity and its subtypes to and from DTOs, and it masks and restores fields named in
 * a pipe-delimited privacy list. Outbound, every single-task ToDto overload leads into ToDto(Task,
 * bool, string). That overload picks a DTO subclass from TaskType, copies the scalar fields, adds
 * resource-based display texts and then calls ToPrivateDto, which blanks the private fields and
 * records the list on the DTO. Inbound, FromDto picks the entity subclass the same way and copies
 * the fields and child sets. FromPrivateEntity then puts back the stored values of the private
 * fields from a saved entity, so the blanks sent out are not written back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Base of the Appointment, CallbackNote, Assignment, ReportImprovement and InformationRequest
    /// entities, which FromDto creates according to TaskType.
    /// </summary>
    [Schema(ClassType.Case)]
    public class Task : BaseEntity
    {
        private TaskType _taskType;
        private SubTaskType _subTaskType;
        private DateTime? _createdDate;
        private DateTime? _requiredCallbackDate;
        private DateTime? _callBetweenStartDate;
        private DateTime? _callBetweenEndDate;
        /// <summary>
        /// These three sets are backing fields whose getters create an empty HashSet on first read,
        /// so callers can add to them without a null check. Assigning null only means a fresh empty
        /// set is handed out on the next read.
        /// </summary>
        private ISet<RelatedEntity> _relatedEntityList;
        private DateTime? _callbackAttemptDate;
        private ISet<TaskHistory> _taskHistoryList;
        private ISet<MeetingRoom> _meetingRoomList;

        /// <summary>
        /// Unlike the other sets this one has no lazy initialisation and can be null, which is why
        /// ToDto checks it before counting.
        /// </summary>
        public virtual ISet<TaskReminder> TaskReminderList { get; set; }

        public virtual TaskType TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }

        public virtual SubTaskType SubTaskType
        {
            get { return _subTaskType; }
            set { _subTaskType = value; }
        }

        public virtual DateTime? CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public virtual string CreatedById { get; set; }
        public virtual string MainEntityId { get; set; }
        public virtual MainEntityType MainEntityType { get; set; }

        public virtual DateTime? RequiredCallbackDate
        {
            get { return _requiredCallbackDate; }
            set { _requiredCallbackDate = value; }
        }

        public virtual DateTime? CallBetweenStartDate
        {
            get { return _callBetweenStartDate; }
            set { _callBetweenStartDate = value; }
        }

        public virtual DateTime? CallBetweenEndDate
        {
            get { return _callBetweenEndDate; }
            set { _callBetweenEndDate = value; }
        }

        public virtual string ReasonForForward { get; set; }

        public virtual ISet<RelatedEntity> RelatedEntityList
        {
            get { return _relatedEntityList ?? (_relatedEntityList = new HashSet<RelatedEntity>()); }
            set { _relatedEntityList = value; }
        }

        public virtual int Priority { get; set; }
        public virtual string CustomerQuestion { get; set; }
        public virtual string Result { get; set; }
        public virtual string ResultFreeText { get; set; }
        public virtual int CallbackAttemptCount { get; set; }

        public virtual DateTime? CallbackAttemptDate
        {
            get { return _callbackAttemptDate; }
            set { _callbackAttemptDate = value; }
        }

        public virtual TaskStatus CurrentStatus { get; set; }

        public virtual ISet<TaskHistory> TaskHistoryList
        {
            get { return _taskHistoryList ?? (_taskHistoryList = new HashSet<TaskHistory>()); }
            set { _taskHistoryList = value; }
        }

        public virtual ISet<MeetingRoom> MeetingRoomList
        {
            get { return _meetingRoomList ?? (_meetingRoomList = new HashSet<MeetingRoom>()); }
            set { _meetingRoomList = value; }
        }

        public virtual string ContactPerson { get; set; }
        public virtual string OrganizationName { get; set; }
        public virtual string ContactPhoneNumber { get; set; }
        public virtual string ContactAddress { get; set; }
        public virtual string ContactEmail { get; set; }
        public virtual CreateTaskAction CreateTaskAction { get; set; }
        public virtual int ReferenceNumber { get; set; }
        public virtual string MainEntitySource { get; set; }
        public virtual string CaseNumber { get; set; }
        public virtual string LockedBy { get; set; }
        public virtual PublishTo PublishTo { get; set; }
        public virtual string LookingBy { get; set; }        
        public virtual string Tags { get; set; }
        public virtual bool IsConfidential { get; set; }
        public virtual string RoleId { get; set; }

        #region Mappings

        /// <summary>
        /// Converts every task with no private fields.
        /// </summary>
        public static List<TaskDto> ToDto(IList<Task> taskList)
        {
            return ToDto(taskList, string.Empty);
        }

        /// <summary>
        /// Returns null, not an empty list, for a null list. A null element yields a null entry,
        /// because the per-task overload returns null for it. Every task gets its reminder count.
        /// </summary>
        public static List<TaskDto> ToDto(IList<Task> taskList, string privateFields)
        {
            List<TaskDto> taskDtoList = null;

            if (taskList != null)
            {
                taskDtoList = new List<TaskDto>();
                foreach (Task task in taskList)
                {
                    taskDtoList.Add(ToDto(task, true, privateFields));
                }
            }

            return taskDtoList;
        }

        /// <summary>
        /// Goes through ToDto(task), so the reminder count is set and nothing is masked. It then
        /// optionally adds the full reminder DTOs, built with the given employee lookup.
        /// </summary>
        public static TaskDto ToDto(Task task, bool isFillTaskReminderList, Dictionary<string, BaseDto> employeeDtoList)
        {
            TaskDto taskDto = null;

            if (task != null)
            {
                taskDto = ToDto(task);
                if (isFillTaskReminderList)
                {
                    taskDto.TaskReminderList = TaskReminder.ToDto(task.TaskReminderList, employeeDtoList);
                }
            }

            return taskDto;
        }

        public static TaskDto ToDto(Task task)
        {
            return ToDto(task, true);
        }

        /// <summary>
        /// Converts with no private fields; getReminderCount controls only whether RemindersCount
        /// is filled.
        /// </summary>
        public static TaskDto ToDto(Task task, bool getReminderCount)
        {
            return ToDto(task, getReminderCount, string.Empty);
        }

        /// <summary>
        /// This is the one overload that builds the DTO, and the others all reach it. privateFields
        /// is a pipe-delimited list such as "|CONTACTEMAIL|PRIORITY|". It is applied only at the
        /// end, so every field is first copied in full.
        /// </summary>
        public static TaskDto ToDto(Task task, bool getReminderCount, string privateFields)
        {
            TaskDto taskDto = null;

            if (task != null)
            {
                string resource;
                // Chooses the DTO subclass that matches the task type. A type not listed here gets
                // a plain TaskDto carrying the same type value.
                switch (task.TaskType)
                {
                    case TaskType.Appointment: taskDto = new AppointmentDto { TaskType = Dtos.TaskType.Appointment }; break;
                    case TaskType.CallbackNote: taskDto = new CallbackNoteDto { TaskType = Dtos.TaskType.CallbackNote }; break;
                    case TaskType.Assignment: taskDto = new AssignmentDto { TaskType = Dtos.TaskType.Assignment }; break;
                    case TaskType.ReportImprovement: taskDto = new ReportImprovementDto { TaskType = Dtos.TaskType.ReportImprovement }; break;
                    case TaskType.InformationRequest: taskDto = new InformationRequestDto { TaskType = Dtos.TaskType.InformationRequest }; break;
                    default: taskDto = new TaskDto { TaskType = task.TaskType }; break;
                }

                taskDto.Id = task.Id;
                taskDto.CreatedDate = task.CreatedDate;
                // CreatedBy holds only the id here; no other field is set on it.
                taskDto.CreatedBy = new BaseDto { Id = task.CreatedById };
                taskDto.CreatedById = task.CreatedById;
                taskDto.MainEntityId = task.MainEntityId;
                taskDto.MainEntityType = task.MainEntityType;
                taskDto.MainEntitySource = task.MainEntitySource;
                taskDto.RequiredCallbackDate = task.RequiredCallbackDate;
                taskDto.CallBetweenStartDate = task.CallBetweenStartDate;
                taskDto.CallBetweenEndDate = task.CallBetweenEndDate;
                taskDto.ReasonForForward = task.ReasonForForward;
                taskDto.Priority = task.Priority;
                taskDto.CustomerQuestion = task.CustomerQuestion;
                // Plaintext is taken from the full question before any blanking; when
                // CUSTOMERQUESTION is private it is cleared as well as CustomerQuestion being
                // replaced.
                taskDto.CustomerQuestionPlaintext = HtmlParser.ToPlaintext(task.CustomerQuestion);
                taskDto.Result = task.Result;
                taskDto.ResultFreeText = task.ResultFreeText;
                taskDto.CallbackAttemptCount = task.CallbackAttemptCount;
                taskDto.CallbackAttemptDate = task.CallbackAttemptDate;
                taskDto.CurrentStatus = task.CurrentStatus;
                // The status text comes from a resource key built from the enum name with the
                // CallbackNoteStatus_ prefix, whatever the task type.
                resource = "CallbackNoteStatus_" + task.CurrentStatus;
                taskDto.CurrentStatusText = Resources.ToString(resource);
                taskDto.ContactPerson = task.ContactPerson;
                taskDto.OrganizationName = task.OrganizationName;
                // For a task of type Appointment this looks up "TaskType_Appointment".
                resource = "TaskType_" + task.TaskType;
                taskDto.TaskTypeText = Resources.ToString(resource);
                taskDto.ContactPhoneNumber = task.ContactPhoneNumber;
                taskDto.ContactAddress = task.ContactAddress;
                taskDto.ContactEmail = task.ContactEmail;
                taskDto.CreateTaskAction = task.CreateTaskAction;
                taskDto.ReferenceNumber = task.ReferenceNumber;
                taskDto.CaseNumber = task.CaseNumber;

                // RemindersCount is written only when counting is asked for and the list has
                // items; otherwise it keeps the DTO's default.
                if (getReminderCount && task.TaskReminderList != null && task.TaskReminderList.Any())
                {
                    taskDto.RemindersCount = task.TaskReminderList.Count;
                }
                // ContactPerson is read as name/representative. "Acme/Jane" gives
                // CustomerOrOrganizationName "Acme" and Representative "Jane", "Acme" sets only
                // the name, and any part after a second slash is dropped. This runs before
                // ToPrivateDto, which does not touch these two fields, so they keep their values
                // even when CONTACTPERSON is private.
                if (!string.IsNullOrEmpty(taskDto.ContactPerson))
                {
                    string[] contactPersonArray = taskDto.ContactPerson.Split('/');
                    if (contactPersonArray.Any())
                    {
                        taskDto.CustomerOrOrganizationName = contactPersonArray[0];
                        if (contactPersonArray.Count() > 1)
                        {
                            taskDto.Representative = contactPersonArray[1];
                        }
                    }
                }

                // The entity's related-entity, history and meeting-room sets are not copied into
                // the DTO by this method.
                taskDto.LockedBy = task.LockedBy;
                taskDto.LookingBy = task.LookingBy;
                taskDto.PublishTo = task.PublishTo;
                taskDto.Tags = task.Tags;
                taskDto.IsConfidential = task.IsConfidential;
                taskDto.SubTaskType = task.SubTaskType;
                taskDto.RoleId = task.RoleId;
                // Masking is the last step, so the DTO returned carries blanks for the private
                // fields and the list itself in PrivateFields. With an empty list the DTO is
                // returned unchanged.
                taskDto = ToPrivateDto(taskDto, privateFields);
            }

            return taskDto;
        }

        /// <summary>
        /// With no saved entity FromPrivateEntity does nothing, so every field comes from the DTO
        /// as sent.
        /// </summary>
        public static Task FromDto(TaskDto taskDto)
        {
            return FromDto(taskDto, null);
        }

        /// <summary>
        /// Builds an entity from a DTO. When savedEntity is given, the fields named in
        /// taskDto.PrivateFields are taken from it instead, which undoes the blanks that
        /// ToPrivateDto put into outgoing DTOs.
        /// </summary>
        public static Task FromDto(TaskDto taskDto, Task savedEntity)
        {
            Task task = null;

            if (taskDto != null)
            {
                // Picks the entity subclass by the DTO's TaskType, in the same way as the switch
                // in ToDto.
                switch (taskDto.TaskType)
                {
                    case TaskType.Appointment: task = new Appointment { TaskType = Dtos.TaskType.Appointment }; break;
                    case TaskType.CallbackNote: task = new CallbackNote { TaskType = Dtos.TaskType.CallbackNote }; break;
                    case TaskType.Assignment: task = new Assignment { TaskType = Dtos.TaskType.Assignment }; break;
                    case TaskType.ReportImprovement: task = new ReportImprovement { TaskType = Dtos.TaskType.ReportImprovement }; break;
                    case TaskType.InformationRequest: task = new InformationRequest { TaskType = Dtos.TaskType.InformationRequest }; break;
                    default: task = new Task(); break;
                }

                task.Id = taskDto.Id;
                task.CreatedDate = taskDto.CreatedDate;
                task.CreatedById = taskDto.CreatedById;
                task.MainEntityId = taskDto.MainEntityId;
                task.MainEntityType = taskDto.MainEntityType;
                task.MainEntitySource = taskDto.MainEntitySource;
                task.RequiredCallbackDate = taskDto.RequiredCallbackDate;
                task.CallBetweenStartDate = taskDto.CallBetweenStartDate;
                task.CallBetweenEndDate = taskDto.CallBetweenEndDate;
                task.ReasonForForward = taskDto.ReasonForForward;
                // The child sets are replaced wholesale. TaskHistory.FromDto returns null for a
                // null list, and the lazy getter then hands back a new empty set.
                task.RelatedEntityList = RelatedEntity.FromDto(taskDto.RelatedEntityList); 
                // Nullable DTO numbers fall back to 0. A Priority that masking set to null
                // therefore arrives as 0, and it is replaced with the stored value only when
                // PRIORITY is listed and a saved entity is passed.
                task.Priority = taskDto.Priority??0;
                task.CustomerQuestion = taskDto.CustomerQuestion;
                task.Result = taskDto.Result;
                task.ResultFreeText = taskDto.ResultFreeText;
                task.CallbackAttemptCount = taskDto.CallbackAttemptCount??0;
                task.CallbackAttemptDate = taskDto.CallbackAttemptDate;
                task.CurrentStatus = taskDto.CurrentStatus;
                task.TaskHistoryList = TaskHistory.FromDto(taskDto.TaskHistoryList);
                task.MeetingRoomList = MeetingRoom.FromDto(taskDto.MeetingRoomList);
                task.ContactPerson = taskDto.ContactPerson;
                task.OrganizationName = taskDto.OrganizationName;
                task.ContactPhoneNumber = taskDto.ContactPhoneNumber;
                task.ContactAddress = taskDto.ContactAddress;
                task.ContactEmail = taskDto.ContactEmail;
                task.CreateTaskAction = taskDto.CreateTaskAction;
                task.ReferenceNumber = taskDto.ReferenceNumber;
                task.CaseNumber = taskDto.CaseNumber;
                task.LockedBy = taskDto.LockedBy;
                task.PublishTo = taskDto.PublishTo;
                task.Tags = taskDto.Tags;
                task.IsConfidential = taskDto.IsConfidential;
                task.SubTaskType = taskDto.SubTaskType;
                task.RoleId = taskDto.RoleId;
                // This has to run after all the copies, since it overwrites some of them.
                task = FromPrivateEntity(task, savedEntity, taskDto.PrivateFields);
            }

            return task;
        }

        /// <summary>
        /// Does nothing unless both a non-empty list and a saved entity are given. Markers are
        /// matched case-sensitively as "|NAME|" substrings, so each name must sit between pipes:
        /// "|PRIORITY|CASENUMBER|" matches both, while "PRIORITY" alone matches nothing. Example: a
        /// DTO sent out with Priority masked to null comes back, FromDto sets it to 0, and here
        /// Priority is reset to the saved value.
        /// </summary>
        public static Task FromPrivateEntity(Task task, Task savedEntity, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && savedEntity != null)
            {
                // CALLBACKDATE covers the required callback date and both call-between dates, and
                // ANSWER below covers Result and ResultFreeText. CREATEDDATE, CREATEDBY and TAGS
                // are restored here even though ToPrivateDto does not blank them.
                task.RequiredCallbackDate = privateFields.Contains("|CALLBACKDATE|") ? savedEntity.RequiredCallbackDate : task.RequiredCallbackDate;
                task.CallBetweenStartDate = privateFields.Contains("|CALLBACKDATE|") ? savedEntity.CallBetweenStartDate : task.CallBetweenStartDate;
                task.CallBetweenEndDate = privateFields.Contains("|CALLBACKDATE|") ? savedEntity.CallBetweenEndDate : task.CallBetweenEndDate;
                task.CreatedDate = privateFields.Contains("|CREATEDDATE|") ? savedEntity.CreatedDate : task.CreatedDate;
                task.CreatedById = privateFields.Contains("|CREATEDBY|") ? savedEntity.CreatedById : task.CreatedById;
                task.CallbackAttemptCount = privateFields.Contains("|CALLBACKATTEMPTCOUNT|") ? savedEntity.CallbackAttemptCount : task.CallbackAttemptCount;
                task.CaseNumber = privateFields.Contains("|CASENUMBER|") ? savedEntity.CaseNumber : task.CaseNumber;
                task.ContactPerson = privateFields.Contains("|CONTACTPERSON|") ? savedEntity.ContactPerson : task.ContactPerson;
                task.ContactPhoneNumber = privateFields.Contains("|CONTACTPHONENUMBER|") ? savedEntity.ContactPhoneNumber : task.ContactPhoneNumber;
                task.Priority = privateFields.Contains("|PRIORITY|") ? savedEntity.Priority : task.Priority;
                task.ContactEmail = privateFields.Contains("|CONTACTEMAIL|") ? savedEntity.ContactEmail : task.ContactEmail;
                task.CustomerQuestion = privateFields.Contains("|CUSTOMERQUESTION|") ? savedEntity.CustomerQuestion : task.CustomerQuestion;
                task.Result = privateFields.Contains("|ANSWER|") ? savedEntity.Result : task.Result;
                task.ResultFreeText = privateFields.Contains("|ANSWER|") ? savedEntity.ResultFreeText : task.ResultFreeText;
                task.ContactAddress = privateFields.Contains("|ADDRESS|") ? savedEntity.ContactAddress : task.ContactAddress;
                task.Tags = privateFields.Contains("|TAGS|") ? savedEntity.Tags : task.Tags;
            }

            return task;
        }

        /// <summary>
        /// Goes through FromDto(taskDto), so no saved values are restored. Reminders are mapped
        /// only when requested; otherwise TaskReminderList is not set here.
        /// </summary>
        public static Task FromDto(TaskDto taskDto, bool isFillTaskReminderList)
        {
            Task task = null;

            if (taskDto != null)
            {
                task = FromDto(taskDto);
                if (isFillTaskReminderList)
                {
                    task.TaskReminderList = TaskReminder.FromDto(taskDto.TaskReminderList);
                }
            }

            return task;

        }

        /// <summary>
        /// Returns null for a null list. Each DTO goes through the single-argument FromDto, so no
        /// saved values are restored and no reminders are mapped.
        /// </summary>
        public static List<Task> FromDto(IList<TaskDto> taskDtoList)
        {
            if (taskDtoList == null) return null;

            return taskDtoList.Select(FromDto).ToList();

        }

        /// <summary>
        /// Returns the input list itself when there is nothing to mask or the list is null or
        /// empty. Otherwise it returns a new list that holds the same DTO objects, which
        /// ToPrivateDto changes in place.
        /// </summary>
        public static List<TaskDto> ToPrivateDto(List<TaskDto> taskDtoList, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && taskDtoList != null && taskDtoList.Any())
            {
                var newTaskDtoList = new List<TaskDto>();
                foreach (var taskDto in taskDtoList)
                {
                    newTaskDtoList.Add(ToPrivateDto(taskDto, privateFields));
                }
                taskDtoList = newTaskDtoList;
            }
            return taskDtoList;
        }

        /// <summary>
        /// Blanks the private fields in place on the given DTO and returns it. Nullable numbers
        /// become null and strings become empty. CustomerQuestion is the exception: it is replaced
        /// with a resource text keyed by the upper-case type name, for example
        /// "TASKTYPE_APPOINTMENT" for an appointment.
        /// </summary>
        public static TaskDto ToPrivateDto(TaskDto taskDto, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && taskDto != null)
            {
                taskDto.CallbackAttemptCount = privateFields.Contains("|CALLBACKATTEMPTCOUNT|") ? null : taskDto.CallbackAttemptCount;
                taskDto.CaseNumber = privateFields.Contains("|CASENUMBER|") ? "" : taskDto.CaseNumber;
                taskDto.ContactPerson = privateFields.Contains("|CONTACTPERSON|") ? "" : taskDto.ContactPerson;
                taskDto.ContactPhoneNumber = privateFields.Contains("|CONTACTPHONENUMBER|") ? "" : taskDto.ContactPhoneNumber;
                taskDto.Priority = privateFields.Contains("|PRIORITY|") ? null : taskDto.Priority;
                taskDto.ContactEmail = privateFields.Contains("|CONTACTEMAIL|") ? "" : taskDto.ContactEmail;
                taskDto.CustomerQuestion = privateFields.Contains("|CUSTOMERQUESTION|") ? Resources.ToString("TASKTYPE_" + taskDto.TaskType.ToString().ToUpper() ) : taskDto.CustomerQuestion;
                // The plaintext copy is cleared too, since ToDto made it from the unmasked
                // question.
                taskDto.CustomerQuestionPlaintext = privateFields.Contains("|CUSTOMERQUESTION|") ? "" : taskDto.CustomerQuestionPlaintext;
                taskDto.Result = privateFields.Contains("|ANSWER|") ? "" : taskDto.Result;
                taskDto.ResultFreeText = privateFields.Contains("|ANSWER|") ? "" : taskDto.ResultFreeText;
                taskDto.ContactAddress = privateFields.Contains("|ADDRESS|") ? "" : taskDto.ContactAddress;
                // Storing the list on the DTO lets FromDto later pass it to FromPrivateEntity and
                // restore the real values.
                taskDto.PrivateFields = privateFields;
            }
            return taskDto;
        }
        #endregion

    }
}
