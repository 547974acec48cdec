// Stand-in for the EWS Managed API, which is not served here: the enumerations its callers name.
namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1, Exchange2010_SP2, Exchange2013, Exchange2013_SP1 }

    public enum WellKnownFolderName { Calendar, Contacts, DeletedItems, Drafts, Inbox, Journal, Notes, Outbox, SentItems, Tasks, MsgFolderRoot, Root, JunkEmail }

    public enum ConnectingIdType { PrincipalName, SID, SmtpAddress }

    public enum SendInvitationsMode { SendToNone, SendOnlyToAll, SendToAllAndSaveCopy }

    public enum BasePropertySet { IdOnly, FirstClassProperties }

    public enum BodyType { HTML, Text }

    public enum LogicalOperator { And, Or }

    public enum SortDirection { Ascending, Descending }

    public enum ItemTraversal { Shallow, SoftDeleted, Associated }

    public enum FolderTraversal { Shallow, Deep, SoftDeleted }

    public enum MapiPropertyType { String, Integer, Boolean, SystemTime, Binary }

    public enum Importance { Low, Normal, High, LOW = Low, NORMAL = Normal, HIGH = High }

    public enum TaskStatus { NotStarted, InProgress, Completed, WaitingOnOthers, Deferred }

    public enum AvailabilityData { FreeBusy, Suggestions, FreeBusyAndSuggestions }

    public enum FreeBusyViewType { None, MergedOnly, FreeBusy, FreeBusyMerged, Detailed, DetailedMerged }

    public enum LegacyFreeBusyStatus { Free, Tentative, Busy, OOF, WorkingElsewhere, NoData }

    public enum ServiceError { NoError, ErrorItemNotFound, ErrorSendAsDenied, ErrorFolderNotFound }

    public enum Sensitivity { Normal, Personal, Private, Confidential }

    public enum UserConfigurationProperties { Id, Dictionary, XmlData, BinaryData, All }

    public enum OofState { Disabled, Enabled, Scheduled }

    public enum DeleteMode { HardDelete, SoftDelete, MoveToDeletedItems }
}
