/*
 * Declares the enums that the task DTOs use for type, sub-type, status, reply source, handler
 * kind, main entity kind, forward mode, creation route, availability and appointment outcome.
 * Every enum except SmartCJMAppointmentStatus numbers its members from 0 in declaration order.
 * Wherever a member lacks StringEnumConverter, JSON stores these numbers, so inserting or
 * reordering members changes what stored data means.
 */
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Dtos
{
    public enum TaskType
    {
        None,
        CallbackNote,
        Appointment,
        Assignment,
        ReportImprovement,
        InformationRequest,
        Action,
        Approval,
        CDR,
        CitizenNotification,
        Collaboration,
        Complaint,
        Contact,
        FileUpload,
        FollowUp,
        Information,
        Intake,
        Mail,
        Opinion,
        PrivateTask,
        Retention,
        SELF,
        Workflow
    }

    public enum SubTaskType
    {
        None,
        Post,
        Email,
        SocialMedia,
        Assessment
    }

    public enum TaskReplyBy
    {
        User,
        Handler,
        NotReplied,
        Mail
    }

    /// <summary>
    /// Inside this namespace, this TaskStatus takes precedence over
    /// System.Threading.Tasks.TaskStatus from the using above. A file that imports both namespaces
    /// must qualify the name. CallbackAttempt is 14.
    /// </summary>
    public enum TaskStatus
    {
        None,
        Unhandled,
        Forwarded,
        ReturnedToKcs,
        Handled,
        BulkHandled,
        HandledByReply,
        Replied,
        Attemted,
        Cancelled,
        Rejected,
        OUTBOUND_NEGATIVE,
        OUTBOUND_NOT_REACHABLE,
        OUTBOUND_POSITIVE,
        CallbackAttempt
    }

    public enum TaskHandlerType
    {
        None,
        Employee,
        Department,
        Mailbox,
        Email
    }

    public enum MainEntityType
    {
        None,
        Person,
        Organization,
        Note,
        Task,
        Case,
        LexxServiceCase,
        Project
    }

    public enum ForwardTaskType
    {
        NotForMe,
        Reassign,
        SendTo
    }

    public enum CreateTaskAction
    {
        Direct,
        ThroughNote,
        ChangeSpecificElements,
        // A task read from an outside system (VelviVia, 459), not created by KCS.
        Read
    }

    public enum QmaticAvailabilityType
    {
        Date,
        Time,
        Both
    }

    /// <summary>
    /// None is -1, so the default value 0 matches no named member. An unset field reads 0, not
    /// None.
    /// </summary>
    public enum SmartCJMAppointmentStatus
    {
        AppointmentBooked = 1,
        ServiceRequired = 2,
        AppointmentNotPreserved = 3,
        AppointmentNotFree = 4,
        AppointmentNotFound = 5,
        AppointmentUnitLimitEmailExceed = 6,
        AppointmentTenantLimitEmailExceed = 7,
        None = -1,
        // A booking the SmartCJM connector (374) could not make for another reason.
        Failure = 8
    }
}
