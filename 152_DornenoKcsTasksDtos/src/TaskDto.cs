/*
 * The base task record that the typed task DTOs inherit. It bundles the creator, the main entity,
 * callback timing, the customer question and result, the current status and handlers, history,
 * reminders, meeting rooms, contact details, and access and lock flags. Every reference member
 * except TaskReminderList starts null, because null! only silences nullable warnings, so readers
 * must check for null. Enum members marked with StringEnumConverter go to JSON as names, and the
 * others go as numbers.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class TaskDto : BaseDto
    {
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// CreatedBy holds the creator object and CreatedById holds its id. Nothing here keeps the
        /// two in step, so whoever fills one must fill the other.
        /// </summary>
        public BaseDto CreatedBy { get; set; } = null!;
        public string CreatedById { get; set; } = null!;
        public string MainEntityId { get; set; } = null!;
        /// <summary>
        /// This is the one reference member declared nullable, so code that uses it must expect
        /// null.
        /// </summary>
        public BaseDto? MainEntityObject { get; set; }
        public MainEntityType MainEntityType { get; set; } = MainEntityType.None;
        public string MainEntitySource { get; set; } = null!;

        /// <summary>
        /// IsNullable makes XmlSerializer write a null value as an element marked xsi:nil="true"
        /// instead of leaving it out. The same holds for each member below that carries this
        /// attribute.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public DateTime? RequiredCallbackDate { get; set; } = null!;
        [XmlElement(IsNullable = true)]
        public DateTime? CallBetweenStartDate { get; set; } = null!;
        [XmlElement(IsNullable = true)]
        public DateTime? CallBetweenEndDate { get; set; } = null!;
        public string ReasonForForward { get; set; } = null!;
        public List<RelatedEntityDto> RelatedEntityList { get; set; } = null!;
        /// <summary>
        /// On an int? or DateTime?, null! just stores null; the ! has no effect at run time.
        /// </summary>
        public int? Priority { get; set; } = null!;

        [XmlElement(IsNullable = true)]
        public string CustomerQuestion { get; set; } = null!;
        [XmlElement(IsNullable = true)]
        public string CustomerQuestionPlaintext { get; set; } = null!;
        [XmlElement(IsNullable = true)]
        public string Result { get; set; } = null!;
        public string ResultFreeText { get; set; } = null!;

        public int? CallbackAttemptCount { get; set; } = null!;
        public DateTime? CallbackAttemptDate { get; set; } = null!;
        /// <summary>
        /// This member has no string converter, so JSON writes a number, for example 4 for Handled.
        /// </summary>
        public TaskStatus CurrentStatus { get; set; } = TaskStatus.None;
        public List<TaskHandlerDto> CurrentHandlerList { get; set; } = null!;
        /// <summary>
        /// CurrentHandlerTextList and CurrentStatusText are stored strings, not computed from
        /// CurrentHandlerList or CurrentStatus, so they change only when set.
        /// </summary>
        public string CurrentHandlerTextList { get; set; } = null!;
        public string CurrentStatusText { get; set; } = null!;
        public List<TaskHistoryDto> TaskHistoryList { get; set; } = null!;
        /// <summary>
        /// This is a public field created empty. Each TaskReminderDto can point back here through
        /// its TaskDto field, and such a loop makes Json.NET's default settings throw.
        /// </summary>
        public List<TaskReminderDto> TaskReminderList = new List<TaskReminderDto>();
        public List<MeetingRoomDto> MeetingRoomList { get; set; } = null!;


        [XmlElement(IsNullable = true)]
        public string ContactPerson { get; set; } = null!;
        public string OrganizationName { get; set; } = null!;
        [XmlElement(IsNullable = true)]
        public string ContactPhoneNumber { get; set; } = null!;
        public string ContactEmail { get; set; } = null!;

        /// <summary>
        /// StringEnumConverter writes and reads the name, so JSON holds "Appointment" rather than
        /// 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TaskType TaskType { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public SubTaskType SubTaskType { get; set; }
        [XmlElement(IsNullable = true)]
        public string TaskTypeText { get; set; } = null!;
        /// <summary>
        /// TaskSource has no string converter, so JSON carries it as a number.
        /// </summary>
        public TaskSource TaskSource { get; set; }
        /// <summary>
        /// A field cannot be overridden. Subclasses declare a field with the same name, so reading
        /// through an AppointmentDto variable gives Appointment.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Task;

        public CreateTaskAction CreateTaskAction { get; set; } = CreateTaskAction.Direct;
        /// <summary>
        /// RemindersCount is stored on its own and is not derived from TaskReminderList.Count, so
        /// the two agree only if the code that fills them keeps them equal.
        /// </summary>
        public int RemindersCount { get; set; } = 0;
        public int ReferenceNumber { get; set; } = 0;

        public string CustomerOrOrganizationName { get; set; } = null!;
        public string Representative { get; set; } = null!;
        public string ContactAddress { get; set; } = null!;
        public string CaseNumber { get; set; } = null!;
        public string Location { get; set; } = null!;
        public string CustomerBSN { get; set; } = null!;
        public string CustomerKVKNumber { get; set; } = null!;
        public DateTime? CustomerDateOfBirth { get; set; } = null!;

        public bool SendAsAppointment { get; set; } = false;
        public string LookingBy { get; set; } = null!;
        public PublishTo PublishTo { get; set; }
        public bool HasPartialViewRights { get; set; }
        public string Tags { get; set; } = null!;
        public bool IsConfidential { get; set; }
        public bool IsMyTask { get; set; }
        public List<AttachmentDto> AttachmentList { get; set; } = null!;
        public string RoleId { get; set; } = null!;
        public string SelectedRoleId { get; set; } = null!;

        public bool ShowLockedBy { get; set; } = false;
        public string LockedBy { get; set; } = null!;
        /// <summary>
        /// IsClosed is a flag of its own; setting CurrentStatus does not change it.
        /// </summary>
        public bool IsClosed { get; set; } = false;

    }
}
