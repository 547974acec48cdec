using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Users.Entities;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// TagObject
    /// </summary>
    public class TagObject
    {
        /// <summary>
        /// TagId
        /// </summary>
        public String TagId { get; set; }

        /// <summary>
        /// TagName
        /// </summary>
        public String TagName { get; set; }
    }

    /// <summary>
    /// ContactHistoryTagObject
    /// </summary>
    public class ContactHistoryTagObject
    {
        /// <summary>
        /// ContactHistoryId
        /// </summary>
        public String ContactHistoryId { get; set; }

        /// <summary>
        /// TagId
        /// </summary>
        public String TagId { get; set; }

        /// <summary>
        /// TagName
        /// </summary>
        public String TagName { get; set; }
    }

    /// <summary>
    /// WeekDateRange
    /// </summary>
    public class WeekDateRange
    {
        /// <summary>
        /// WeekName
        /// </summary>
        public String WeekName { get; set; }

        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// EndDate
        /// </summary>
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// LocationPerPeriod
    /// </summary>
    public class LocationPerPeriod
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// DoubleValue
        /// </summary>
        public double DoubleValue { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }
    }

    /// <summary>
    /// ContactsPerSocialType
    /// </summary>
    public class ContactsPerSocialType
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// WithInTime
        /// </summary>
        public int WithInTime { get; set; }

        /// <summary>
        /// OutsideTime
        /// </summary>
        public int OutsideTime { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationSocialType
    /// </summary>
    public class ContactsPerLocationSocialType
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// ContactsPerPeriodList
        /// </summary>
        public List<ContactsPerSocialType> ContactsPerPeriodList { get; set; }
    }

    /// <summary>
    /// ContactsPerPeriod
    /// </summary>
    public class ContactsPerPeriod
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Value1
        /// </summary>
        public int Value1 { get; set; }

        /// <summary>
        /// Value2
        /// </summary>
        public int Value2 { get; set; }

        /// <summary>
        /// DoubleValue
        /// </summary>
        public double DoubleValue { get; set; }
    }

    /// <summary>
    /// ContactsPerPeriodWithPercentage
    /// </summary>
    public class ContactsPerPeriodWithPercentage
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public String Value { get; set; }

        /// <summary>
        /// Value1
        /// </summary>
        public String Value1 { get; set; }

        /// <summary>
        /// Value2
        /// </summary>
        public int Value2 { get; set; }

        /// <summary>
        /// DoubleValue
        /// </summary>
        public double DoubleValue { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationPeriod
    /// </summary>
    public class ContactsPerLocationPeriod
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// ContactsPerPeriodList
        /// </summary>
        public List<ContactsPerPeriod> ContactsPerPeriodList { get; set; }
    }

    /// <summary>
    /// ContactsPerChannel
    /// </summary>
    public class ContactsPerChannel
    {
        /// <summary>
        /// Channel
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationChannel
    /// </summary>
    public class ContactsPerLocationChannel
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// ContactsPerChannelList
        /// </summary>
        public List<ContactsPerChannel> ContactsPerChannelList { get; set; }
    }

    /// <summary>
    /// ExportContact
    /// </summary>
    public class ExportContact
    {
        /// <summary>
        /// ContactNumber
        /// </summary>
        public string ContactNumber { get; set; }

        /// <summary>
        /// EmailAddress
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// HandledOn
        /// </summary>
        public string HandledOn { get; set; }

        /// <summary>
        /// HandlerId
        /// </summary>
        public string HandlerId { get; set; }

        /// <summary>
        /// DepartmentId
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// Product
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// Question
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// Channel
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// CaseNumber
        /// </summary>
        public string CaseNumber { get; set; }

        /// <summary>
        /// ForwardedToType
        /// </summary>
        public string ForwardedToType { get; set; }

        /// <summary>
        /// ForwardedTo
        /// </summary>
        public string ForwardedTo { get; set; }

        /// <summary>
        /// HandledOnBehalfType
        /// </summary>
        public string HandledOnBehalfType { get; set; }

        /// <summary>
        /// HandledOnBehalf
        /// </summary>
        public string HandledOnBehalf { get; set; }

        /// <summary>
        /// CustomerRole
        /// </summary>
        public String CustomerRole { get; set; }

        /// <summary>
        /// Tags
        /// </summary>
        public String Tags { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationRole
    /// </summary>
    public class ContactsPerLocationRole
    {
        /// <summary>
        /// Role
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// Locations
        /// </summary>
        public List<ContactsPerLocation> Locations { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// LocalGroup
    /// </summary>
    public class LocalGroup
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// LocalGroupCallbackNoteSummary
    /// </summary>
    public class LocalGroupCallbackNoteSummary
    {
        /// <summary>
        /// LocalGroup
        /// </summary>
        public string LocalGroup { get; set; }

        /// <summary>
        /// AssignedNotes
        /// </summary>
        public int AssignedNotes { get; set; }

        /// <summary>
        /// HandledNotes
        /// </summary>
        public int HandledNotes { get; set; }

        /// <summary>
        /// HandledNotesWithinServiceNorms
        /// </summary>
        public int HandledNotesWithinServiceNorms { get; set; }

        /// <summary>
        /// HandledNotesWithoutServiceNorms
        /// </summary>
        public int HandledNotesWithoutServiceNorms { get; set; }

        /// <summary>
        /// PendingNotes
        /// </summary>
        public int PendingNotes { get; set; }

        /// <summary>
        /// AverageDuretionForPendingNotes
        /// </summary>
        public int AverageDuretionForPendingNotes { get; set; }
    }

    /// <summary>
    /// Department
    /// </summary>
    public class Department
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// EmailsPerPeriod
    /// </summary>
    public class EmailsPerPeriod
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Value1
        /// </summary>
        public int Value1 { get; set; }

        /// <summary>
        /// Value2
        /// </summary>
        public int Value2 { get; set; }

        /// <summary>
        /// DoubleValue
        /// </summary>
        public double DoubleValue { get; set; }
    }

    /// <summary>
    /// EmailsPerLocationPeriod
    /// </summary>
    public class EmailsPerLocationPeriod
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// EmailsPerPeriodList
        /// </summary>
        public List<EmailsPerPeriod> EmailsPerPeriodList { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// EmailWorkingData
    /// </summary>
    public class EmailWorkingData
    {
        /// <summary>
        /// Mailbox
        /// </summary>
        public string Mailbox { get; set; }

        /// <summary>
        /// Total Inbox
        /// </summary>
        public int TotalInbox { get; set; }

        /// <summary>
        /// TotalParked
        /// </summary>
        public int TotalParked { get; set; }

        /// <summary>
        /// IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// Per-mailbox counts for how inbox mail was received, handled and deleted within a duration.
    /// All count properties are plain ints, so a row that is never filled in reports zero rather
    /// than "no data". Mailbox stays null unless it is set. Nothing here ties the counts to each
    /// other; for example, TotalHandledOnSameDay is not checked against TotalHandled. Any such
    /// relation has to be kept by the code that fills the row. IsTotal follows the same pattern as
    /// EmailWorkingData and EmailContactSummary, where one bool flag tells a total row apart from
    /// an ordinary mailbox row in the same list.
    /// </summary>
    public class EmailCompletedInDurationData
    {
        /// <summary>
        /// Mailbox
        /// </summary>
        public string Mailbox { get; set; }

        /// <summary>
        /// ReceivedInboxCount
        /// </summary>
        public int ReceivedInboxCount { get; set; }

        /// <summary>
        /// TotalInbox
        /// </summary>
        public int TotalInbox { get; set; }

        /// <summary>
        /// TotalHandled
        /// </summary>
        public int TotalHandled { get; set; }

        /// <summary>
        /// TotalHandledOnSameDay
        /// </summary>
        public int TotalHandledOnSameDay { get; set; }

        /// <summary>
        /// TotalDeleted
        /// </summary>
        public int TotalDeleted { get; set; }

        /// <summary>
        /// IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// EmailContactSummary
    /// </summary>
    public class EmailContactSummary
    {
        /// <summary>
        /// Mailbox
        /// </summary>
        public string Mailbox { get; set; }

        /// <summary>
        /// Worked
        /// </summary>
        public string Worked { get; set; }

        /// <summary>
        /// Column1
        /// </summary>
        public string Column1 { get; set; }

        /// <summary>
        /// Column2
        /// </summary>
        public string Column2 { get; set; }

        /// <summary>
        /// Column3
        /// </summary>
        public string Column3 { get; set; }

        /// <summary>
        /// Column4
        /// </summary>
        public string Column4 { get; set; }

        /// <summary>
        /// Column5
        /// </summary>
        public string Column5 { get; set; }

        /// <summary>
        /// IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// EmailMailboxSummary
    /// </summary>
    public class EmailMailboxSummary
    {
        /// <summary>
        /// Gets or sets MailboxPerAnswer
        /// </summary>
        public string MailboxPerAnswer { get; set; }

        /// <summary>
        /// Gets or sets TimeInInbox
        /// </summary>
        public string TimeInInbox { get; set; }

        /// <summary>
        /// Gets or sets WithInStardard
        /// </summary>
        public string WithInStardard { get; set; }

        /// <summary>
        /// Gets or sets OutsideStandard
        /// </summary>
        public string OutsideStandard { get; set; }

        /// <summary>
        /// Gets or sets TotalDuration
        /// </summary>
        public string TotalDuration { get; set; }

        /// <summary>
        /// Gets or sets ParkedTime
        /// </summary>
        public string ParkedTime { get; set; }

        /// <summary>
        /// Gets or sets HandlingTime
        /// </summary>
        public string HandlingTime { get; set; }

        /// <summary>
        /// Gets or sets mail box
        /// </summary>
        public bool IsMailbox { get; set; }
    }

    /// <summary>
    /// Employee
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// FirstName
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Surname
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// Prefix
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// StringRepresentation
        /// </summary>
        public string StringRepresentation { get; set; }

        /// <summary>
        /// DepartmentId
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// DepartmentName
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// LocalGroup
        /// </summary>
        public string LocalGroup { get; set; }
    }

    /// <summary>
    /// EmployeeSummary
    /// </summary>
    public class EmployeeSummary
    {
        /// <summary>
        /// EmployeeName
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// TotalPhoneSession
        /// </summary>
        public int TotalPhoneSession { get; set; }

        /// <summary>
        /// TotalHandledPhoneSession
        /// </summary>
        public int TotalHandledPhoneSession { get; set; }

        /// <summary>
        /// TotalTransferredPhoneSession
        /// </summary>
        public int TotalTransferredPhoneSession { get; set; }

        /// <summary>
        /// AveragePhoneSession
        /// </summary>
        public string AveragePhoneSession { get; set; }

        /// <summary>
        /// TotalEmailSession
        /// </summary>
        public int TotalEmailSession { get; set; }

        /// <summary>
        /// AverageEmailSession
        /// </summary>
        public string AverageEmailSession { get; set; }

        /// <summary>
        /// TotalCallbackNoteCreated
        /// </summary>
        public int TotalCallbackNoteCreated { get; set; }

        /// <summary>
        /// IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// EmployeeLocationSummary
    /// </summary>
    public class EmployeeLocationSummary
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// EmployeeName
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// TotalPhoneSession
        /// </summary>
        public int TotalPhoneSession { get; set; }

        /// <summary>
        /// TotalHandledPhoneSession
        /// </summary>
        public int TotalHandledPhoneSession { get; set; }

        /// <summary>
        /// TotalTransferredPhoneSession
        /// </summary>
        public int TotalTransferredPhoneSession { get; set; }

        /// <summary>
        /// AveragePhoneSession
        /// </summary>
        public string AveragePhoneSession { get; set; }

        /// <summary>
        /// TotalEmailSession
        /// </summary>
        public int TotalEmailSession { get; set; }

        /// <summary>
        /// AverageEmailSession
        /// </summary>
        public string AverageEmailSession { get; set; }

        /// <summary>
        /// TotalCallbackNoteCreated
        /// </summary>
        public int TotalCallbackNoteCreated { get; set; }

        /// <summary>
        /// IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// TopicWiseEmployeeSummary
    /// </summary>
    public class TopicWiseEmployeeSummary
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// TopicName
        /// </summary>
        public string TopicName { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// DirectHandling
        /// </summary>
        public int DirectHandling { get; set; }

        /// <summary>
        /// Transfer
        /// </summary>
        public int Transfer { get; set; }

        /// <summary>
        /// CallbackNote
        /// </summary>
        public int CallbackNote { get; set; }

        /// <summary>
        /// PercentageDirectHandling
        /// </summary>
        public double PercentageDirectHandling { get; set; }

        /// <summary>
        /// AverageCallDuration
        /// </summary>
        public String AverageCallDuration { get; set; }

        /// <summary>
        /// IsLocation
        /// </summary>
        public bool IsLocation { get; set; }
    }

    /// <summary>
    /// EmployeeCallbackNoteSummary
    /// </summary>
    public class EmployeeCallbackNoteSummary
    {
        /// <summary>
        /// EmployeeName
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// DepartmentName
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// AssignedNotes
        /// </summary>
        public int AssignedNotes { get; set; }

        /// <summary>
        /// HandledNotes
        /// </summary>
        public int HandledNotes { get; set; }

        /// <summary>
        /// HandledNotesWithinServiceNorms
        /// </summary>
        public int HandledNotesWithinServiceNorms { get; set; }

        /// <summary>
        /// HandledNotesWithoutServiceNorms
        /// </summary>
        public int HandledNotesWithoutServiceNorms { get; set; }

        /// <summary>
        /// PendingNotes
        /// </summary>
        public int PendingNotes { get; set; }

        /// <summary>
        /// AverageDuretionForPendingNotes
        /// </summary>
        public int AverageDuretionForPendingNotes { get; set; }

        /// <summary>
        /// LocalGroup
        /// </summary>
        public string LocalGroup { get; set; }
    }

    /// <summary>
    /// EmployeeWiseEmailHandlingSummary
    /// </summary>
    public class EmployeeWiseEmailHandlingSummary
    {
        /// <summary>
        /// Gets or sets EmployeeName
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets HandledEmailCountInDouble
        /// </summary>
        public Double HandledEmailCountInDouble { get; set; }

        /// <summary>
        /// Gets or sets HandledEmailCount
        /// </summary>
        public string HandledEmailCount { get; set; }

        /// <summary>
        /// Gets or sets HandlingPerHourInDouble
        /// </summary>
        public Double HandlingPerHourInDouble { get; set; }

        /// <summary>
        /// Gets or sets HandlingPerHour
        /// </summary>
        public string HandlingPerHour { get; set; }

        /// <summary>
        /// Gets or sets HandlingPerSecondInDouble
        /// </summary>
        public Double HandlingPerSecondInDouble { get; set; }

        /// <summary>
        /// Gets or sets HandlingPerSecond
        /// </summary>
        public string HandlingPerSecond { get; set; }

        /// <summary>
        /// Gets or sets IsTotal
        /// </summary>
        public bool IsTotal { get; set; }
    }

    /// <summary>
    /// LetterCount
    /// </summary>
    public class LetterCount
    {
        /// <summary>
        /// TotalReceived
        /// </summary>
        public int TotalReceived { get; set; }

        /// <summary>
        /// TotalHandled
        /// </summary>
        public int TotalHandled { get; set; }

        /// <summary>
        /// TotalPending
        /// </summary>
        public int TotalPending { get; set; }
    }

    /// <summary>
    /// LetterContactSummary
    /// </summary>
    public class LetterContactSummary
    {
        /// <summary>
        /// TotalSession
        /// </summary>
        public string TotalSession { get; set; }

        /// <summary>
        /// Column1
        /// </summary>
        public string Column1 { get; set; }

        /// <summary>
        /// Column2
        /// </summary>
        public string Column2 { get; set; }

        /// <summary>
        /// Column3
        /// </summary>
        public string Column3 { get; set; }

        /// <summary>
        /// Column4
        /// </summary>
        public string Column4 { get; set; }

        /// <summary>
        /// Column5
        /// </summary>
        public string Column5 { get; set; }
    }

    /// <summary>
    /// LetterHandlingSummary
    /// </summary>
    public class LetterHandlingSummary
    {
        /// <summary>
        /// TotalSession
        /// </summary>
        public string TotalSession { get; set; }

        /// <summary>
        /// TimeInInbox
        /// </summary>
        public string TimeInInbox { get; set; }

        /// <summary>
        /// WithInStardard
        /// </summary>
        public string WithInStardard { get; set; }

        /// <summary>
        /// OutsideStandard
        /// </summary>
        public string OutsideStandard { get; set; }

        /// <summary>
        /// TotalDuration
        /// </summary>
        public string TotalDuration { get; set; }

        /// <summary>
        /// ParkedTime
        /// </summary>
        public string ParkedTime { get; set; }

        /// <summary>
        /// HandlingTime
        /// </summary>
        public string HandlingTime { get; set; }
    }

    /// <summary>
    /// PhoneCallInsights
    /// </summary>
    public class PhoneCallInsights
    {
        /// <summary>
        /// TalkingTime
        /// </summary>
        public string TalkingTime { get; set; }

        /// <summary>
        /// HoldTime
        /// </summary>
        public string HoldTime { get; set; }

        /// <summary>
        /// AfterWorkTime
        /// </summary>
        public string AfterWorkTime { get; set; }

        /// <summary>
        /// HandlingTime
        /// </summary>
        public string HandlingTime { get; set; }

        /// <summary>
        /// CallingTime
        /// </summary>
        public string CallingTime { get; set; }
    }

    /// <summary>
    /// PhoneTopic
    /// </summary>
    public class PhoneTopic
    {
        /// <summary>
        /// TotalPickedUp
        /// </summary>
        public int TotalPickedUp { get; set; }

        /// <summary>
        /// ForwaredToBO
        /// </summary>
        public int ForwaredToBO { get; set; }

        /// <summary>
        /// FTR
        /// </summary>
        public string FTR { get; set; }
    }

    /// <summary>
    /// LocationPhoneSummary
    /// </summary>
    public class LocationPhoneSummary
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// PhoneActivityList
        /// </summary>
        public List<PhoneTopic> PhoneActivityList { get; set; }

        /// <summary>
        /// TotalDirectHandled
        /// </summary>
        public int TotalDirectHandled { get; set; }

        /// <summary>
        /// TotalForwarded
        /// </summary>
        public int TotalForwarded { get; set; }
    }

    /// <summary>
    /// CaseAndDocumentTopic
    /// </summary>
    public class CaseAndDocumentTopic
    {
        /// <summary>
        /// CaseAndDocumentList
        /// </summary>
        public List<CaseAndDocumentValue> CaseAndDocumentList { get; set; }

        /// <summary>
        /// TotalCaseCreated
        /// </summary>
        public int TotalCaseCreated { get; set; }

        /// <summary>
        /// TotalDocumentCreated
        /// </summary>
        public int TotalDocumentCreated { get; set; }
    }

    /// <summary>
    /// CaseAndDocumentValue
    /// </summary>
    public class CaseAndDocumentValue
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// TotalCaseCreated
        /// </summary>
        public int TotalCaseCreated { get; set; }

        /// <summary>
        /// TotalDocumentCreated
        /// </summary>
        public int TotalDocumentCreated { get; set; }
    }

    /// <summary>
    /// CaseAndDocumentLocationTopic
    /// </summary>
    public class CaseAndDocumentLocationTopic
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// CaseAndDocumentList
        /// </summary>
        public List<CaseAndDocumentValue> CaseAndDocumentList { get; set; }

        /// <summary>
        /// TotalCaseCreated
        /// </summary>
        public int TotalCaseCreated { get; set; }

        /// <summary>
        /// TotalDocumentCreated
        /// </summary>
        public int TotalDocumentCreated { get; set; }
    }

    /// <summary>
    /// PopularItem
    /// </summary>
    public class PopularItem
    {
        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// EntityType
        /// </summary>
        public EntityFqdn EntityType { get; set; }

    }

    /// <summary>
    /// LocationPopularItem
    /// </summary>
    public class LocationPopularItem
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// PopularItemList
        /// </summary>
        public List<PopularItem> PopularItemList { get; set; }
    }

    /// <summary>
    /// CallbackNotePerPeriod
    /// </summary>
    public class CallbackNotePerPeriod
    {
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// CallbackNotePerLocationPeriod
    /// </summary>
    public class CallbackNotePerLocationPeriod
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// CallbackNotePerPeriodList
        /// </summary>
        public List<CallbackNotePerPeriod> CallbackNotePerPeriodList { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// TotalHandled
        /// </summary>
        public int TotalHandled { get; set; }

        /// <summary>
        /// TotalPending
        /// </summary>
        public int TotalPending { get; set; }
    }

    /// <summary>
    /// CallbackNoteServiceDuration
    /// </summary>
    public class CallbackNoteServiceDuration
    {
        /// <summary>
        /// AverageHandlingTime
        /// </summary>
        public string AverageHandlingTime { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// InLimitCount
        /// </summary>
        public int InLimitCount { get; set; }

        /// <summary>
        /// InLimitPercentage
        /// </summary>
        public string InLimitPercentage { get; set; }

        /// <summary>
        /// OutLimitCount
        /// </summary>
        public int OutLimitCount { get; set; }

        /// <summary>
        /// OutLimitPercentage
        /// </summary>
        public string OutLimitPercentage { get; set; }
    }

    /// <summary>
    /// CallbackNoteLocationServiceDuration
    /// </summary>
    public class CallbackNoteLocationServiceDuration
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// CallbackNoteServiceDuration
        /// </summary>
        public CallbackNoteServiceDuration CallbackNoteServiceDuration { get; set; }
    }

    /// <summary>
    /// ContactsHandling
    /// </summary>
    public class ContactsHandling
    {
        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// DirectTotal
        /// </summary>
        public int DirectTotal { get; set; }

        /// <summary>
        /// IndirectTotal
        /// </summary>
        public int IndirectTotal { get; set; }

        /// <summary>
        /// TransferTotal
        /// </summary>
        public int TransferTotal { get; set; }
    }

    /// <summary>
    /// ContactsHandlingType
    /// </summary>
    public class ContactsHandlingType
    {
        /// <summary>
        /// ContactType
        /// </summary>
        public string ContactType { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsHandlingTypePerLocation
    /// </summary>
    public class ContactsHandlingTypePerLocation
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// ContactsHandlingTypeList
        /// </summary>
        public List<ContactsHandlingType> ContactsHandlingTypeList { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsPerQuestion
    /// </summary>
    public class ContactsPerQuestion
    {
        /// <summary>
        /// Topic
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// WithinStandardTime
        /// </summary>
        public string WithinStandardTime { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsPerAnswer
    /// </summary>
    public class ContactsPerAnswer
    {
        /// <summary>
        /// Topic
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsPerLocation
    /// </summary>
    public class ContactsPerLocation
    {
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public double Percentage { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationQuestion
    /// </summary>
    public class ContactsPerLocationQuestion
    {
        /// <summary>
        /// Question
        /// </summary>
        public string Question { get; set; }

        /// <summary>
        /// Locations
        /// </summary>
        public List<ContactsPerLocation> Locations { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ContactsPerLocationAnswer
    /// </summary>
    public class ContactsPerLocationAnswer
    {
        /// <summary>
        /// Answer
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Locations
        /// </summary>
        public List<ContactsPerLocation> Locations { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// ChannelWiseAnswer
    /// </summary>
    public class ChannelWiseAnswer
    {
        /// <summary>
        /// ChannelAnswer
        /// </summary>
        public string ChannelAnswer { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// IsChannel
        /// </summary>
        public bool IsChannel { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public string Percentage { get; set; }

        /// <summary>
        /// IsLocation
        /// </summary>
        public bool IsLocation { get; set; }
    }

    /// <summary>
    /// QuestionWiseAnswer
    /// </summary>
    public class QuestionWiseAnswer
    {
        /// <summary>
        /// QuestionAnswer
        /// </summary>
        public string QuestionAnswer { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// IsQuestion
        /// </summary>
        public bool IsQuestion { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public string Percentage { get; set; }

        /// <summary>
        /// IsLocation
        /// </summary>
        public bool IsLocation { get; set; }
    }

    /// <summary>
    /// QuestionAnswerWiseEmployee
    /// </summary>
    public class QuestionAnswerWiseEmployee
    {
        /// <summary>
        /// EmployeeName
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// QuestionAnswer
        /// </summary>
        public string QuestionAnswer { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// IsQuestion
        /// </summary>
        public bool IsQuestion { get; set; }

        /// <summary>
        /// Percentage
        /// </summary>
        public string Percentage { get; set; }

        /// <summary>
        /// IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// IsEmployee
        /// </summary>
        public bool IsEmployee { get; set; }

        /// <summary>
        /// AverageDuration
        /// </summary>
        public string AverageDuration { get; set; }
    }

    /// <summary>
    /// Task
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Task Id
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// Task Type
        /// </summary>
        public string TaskType { get; set; }

        /// <summary>
        /// Task Start Date
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Start Month
        /// </summary>
        public string StartMonth { get; set; }

        /// <summary>
        /// Task End Date
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Task End Month
        /// </summary>
        public string EndMonth { get; set; }

        /// <summary>
        /// Task Status
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Handler Id
        /// </summary>
        public string HandlerId { get; set; }

        /// <summary>
        /// Handler Name
        /// </summary>
        public string HandlerName { get; set; }

        /// <summary>
        /// Department Id
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// Within Time Span
        /// </summary>
        public bool WithinTimeSpan { get; set; }

        /// <summary>
        /// Tags
        /// </summary>
        public String Tags { get; set; }

        /// <summary>
        /// LocalGroup
        /// </summary>
        public String LocalGroup { get; set; }

        /// <summary>
        /// Assigned To
        /// </summary>
        public String AssignedToName { get; set; }

        /// <summary>
        /// AssignToType
        /// </summary>
        public String AssignedToType { get; set; }

        /// <summary>
        /// TotalDays
        /// </summary>
        public int TotalDays { get; set; }

        /// <summary>
        /// WorkingDays
        /// </summary>
        public int WorkingDays { get; set; }

        /// <summary>
        /// VacationDays
        /// </summary>
        public int VacationDays { get; set; }

        /// <summary>
        /// TotalTime
        /// </summary>
        public double TotalTime { get; set; }

        /// <summary>
        /// ServiceHour
        /// </summary>
        public int ServiceHour { get; set; }

        /// <summary>
        /// AssignedToId
        /// </summary>
        public string AssignedToId { get; set; }

    }

}
