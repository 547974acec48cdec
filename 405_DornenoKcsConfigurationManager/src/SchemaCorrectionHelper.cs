/*
 * Defines four fixed catalogues of database tables. Each catalogue is a list of Table entries that
 * give a table name and the Field entries expected to be its primary key or to carry an index.
 * Each catalogue lives in its own private static field and is built the first time its property is
 * read. Every later read returns that same list object, so the four catalogues are independent and
 * can be read in any order. Nothing here touches a database, and every field in every entry is
 * flagged as either primary key or indexed, never both and never neither.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Has no instance members: all state sits in the four static fields. With no access modifier
    /// on a namespace-level class, the type is internal, matching the internal properties.
    /// </summary>
    class SchemaCorrectionHelper
    {
        /// <summary>
        /// Stays null until NativeTables is first read; it is assigned only inside that getter, so
        /// afterwards it keeps referring to the same 31-entry list.
        /// </summary>
        private static List<Table> _nativeTable;
        /// <summary>
        /// Builds the native table catalogue on first access and returns the cached list on every
        /// later access.
        /// </summary>
        internal static List<Table> NativeTables
        {
            get
            {
                // Without this check, every read would allocate and fill a fresh list, and a
                // caller holding an earlier list would no longer share edits with later readers.
                if (_nativeTable == null)
                {
                    // The field is assigned before the entries are added, so the Add calls below
                    // fill the cached list in place.
                    _nativeTable = new List<Table>();
                    // Most entries carry a single Field, the key, named after the table with Id
                    // appended: ApplicationInfo gets ApplicationInfoId, with no indexed columns.
                    _nativeTable.Add(new Table() { Name = "ApplicationInfo", Fields = new List<Field>() { new Field() { Name = "ApplicationInfoId", IsPrimaryKey = true, IsIndexed = false } } });
                    // The key does not always repeat the table name: ApplicationSettings is keyed
                    // on ApplicationSettingId, singular. Code needing the key must read it from
                    // Fields rather than build it from Name.
                    _nativeTable.Add(new Table() { Name = "ApplicationSettings", Fields = new List<Field>() { new Field() { Name = "ApplicationSettingId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "ApplicationSettingsCategory", Fields = new List<Field>() { new Field() { Name = "ApplicationSettingsCategoryId", IsPrimaryKey = true, IsIndexed = false } } });
                    // ConfigurationVariable and Entity both list Fqdn as an indexed non-key
                    // column. Each table gets its own Field object for it, so changing one does
                    // not affect the other.
                    _nativeTable.Add(new Table() { Name = "ConfigurationVariable", Fields = new List<Field>() { new Field() { Name = "ConfigurationVariableId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "Fqdn", IsPrimaryKey = false, IsIndexed = true } } });
                    _nativeTable.Add(new Table() { Name = "CultureString", Fields = new List<Field>() { new Field() { Name = "CultureStringId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "CustomContextMenuAction", Fields = new List<Field>() { new Field() { Name = "CustomContextMenuActionId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "CustomContextMenuContent", Fields = new List<Field>() { new Field() { Name = "CustomContextMenuContentId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "Entity", Fields = new List<Field>() { new Field() { Name = "EntityId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "Fqdn", IsPrimaryKey = false, IsIndexed = true } } });
                    _nativeTable.Add(new Table() { Name = "EntityLink", Fields = new List<Field>() { new Field() { Name = "EntityLinkId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "EntityLinkDetail", Fields = new List<Field>() { new Field() { Name = "EntityLinkDetailId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "License", Fields = new List<Field>() { new Field() { Name = "LicenseId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "LogOnHistory", Fields = new List<Field>() { new Field() { Name = "LogOnHistoryId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "Privilege", Fields = new List<Field>() { new Field() { Name = "PrivilegeId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "PrivilegeSet", Fields = new List<Field>() { new Field() { Name = "PrivilegeSetId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "PrivilegeSetItem", Fields = new List<Field>() { new Field() { Name = "PrivilegeSetItemId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "Report", Fields = new List<Field>() { new Field() { Name = "ReportId", IsPrimaryKey = true, IsIndexed = false } } });
                    // ReportSchedular is the only native table keyed on a bare Id rather than on a
                    // name-based key.
                    _nativeTable.Add(new Table() { Name = "ReportSchedular", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "SessionHistory", Fields = new List<Field>() { new Field() { Name = "SessionHistoryId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "SessionObject", Fields = new List<Field>() { new Field() { Name = "SessionObjectId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Sessions is keyed on SessionId: dropping the trailing s means appending Id
                    // to the table name would give the wrong column.
                    _nativeTable.Add(new Table() { Name = "Sessions", Fields = new List<Field>() { new Field() { Name = "SessionId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "TaskMailbox", Fields = new List<Field>() { new Field() { Name = "TaskMailboxId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserDocumentRelationship", Fields = new List<Field>() { new Field() { Name = "UserDocumentRelationshipId", IsPrimaryKey = true, IsIndexed = false } } });
                    // UserGroup also appears in CacheTables with the same single key. A table name
                    // is unique within one list but can repeat across lists.
                    _nativeTable.Add(new Table() { Name = "UserGroup", Fields = new List<Field>() { new Field() { Name = "UserGroupId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserGroupPrivilege", Fields = new List<Field>() { new Field() { Name = "UserGroupPrivilegeId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserGroupPrivilegeSet", Fields = new List<Field>() { new Field() { Name = "UserGroupPrivilegeSetId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserInfo", Fields = new List<Field>() { new Field() { Name = "UserInfoId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserMailRelationship", Fields = new List<Field>() { new Field() { Name = "UserMailRelationshipId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserPrivilege", Fields = new List<Field>() { new Field() { Name = "UserPrivilegeId", IsPrimaryKey = true, IsIndexed = false } } });
                    _nativeTable.Add(new Table() { Name = "UserPrivilegeSet", Fields = new List<Field>() { new Field() { Name = "UserPrivilegeSetId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Users follows the same pattern as Sessions, keyed on UserId rather than
                    // UsersId.
                    _nativeTable.Add(new Table() { Name = "Users", Fields = new List<Field>() { new Field() { Name = "UserId", IsPrimaryKey = true, IsIndexed = false } } });
                    // UserSettings, with its indexed SettingKey, is repeated field for field at
                    // the end of CacheTables. It is one of only three native entries with any
                    // indexed column, the others being the two Fqdn tables.
                    _nativeTable.Add(new Table() { Name = "UserSettings", Fields = new List<Field>() { new Field() { Name = "UserSettingsId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "SettingKey", IsPrimaryKey = false, IsIndexed = true } } });
                }
                // Returns the cached reference itself, so an Add or Remove by any caller changes
                // what every later reader of NativeTables sees.
                return _nativeTable;
            }
        }

        /// <summary>
        /// Null until CdrTables is first read; assigned only in that getter.
        /// </summary>
        private static List<Table> _cdrTable;
        /// <summary>
        /// Builds the largest catalogue on first access. Unlike the native list, many of its
        /// entries list indexed columns whose names match the keys of other entries in the same
        /// list.
        /// </summary>
        internal static List<Table> CdrTables
        {
            get
            {
                // Same once-only build as NativeTables: skipping the check would rebuild the list
                // on each read and break sharing between readers.
                if (_cdrTable == null)
                {
                    _cdrTable = new List<Table>();
                    _cdrTable.Add(new Table() { Name = "Address", Fields = new List<Field>() { new Field() { Name = "AddressId", IsPrimaryKey = true, IsIndexed = false } } });
                    // The key is built literally by appending Id, so CallerId becomes CallerIdId;
                    // PhoneNumber is the indexed lookup column.
                    _cdrTable.Add(new Table() { Name = "CallerId", Fields = new List<Field>() { new Field() { Name = "CallerIdId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "PhoneNumber", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "Chat", Fields = new List<Field>() { new Field() { Name = "ChatId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "CurrentStatus", IsPrimaryKey = false, IsIndexed = true } } });
                    // ChatId matches the key of the Chat entry just above. ReplyBy and UserId are
                    // indexed too, and SocialMediaContactHistory repeats the same ReplyBy and
                    // UserId pair.
                    _cdrTable.Add(new Table() { Name = "ChatHistory", Fields = new List<Field>() { new Field() { Name = "ChatHistoryId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "ChatId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ReplyBy", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "ContactHandler", Fields = new List<Field>() { new Field() { Name = "ContactHandlerId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true } } });
                    // ContactMoment and ContactObject, the next entry, are keyed on
                    // ContactMomentId and ContactObjectId, the two columns that
                    // MomentObjectRelationship indexes.
                    _cdrTable.Add(new Table() { Name = "ContactMoment", Fields = new List<Field>() { new Field() { Name = "ContactMomentId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "EndDate", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "ContactObject", Fields = new List<Field>() { new Field() { Name = "ContactObjectId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "ObjectId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "Country", Fields = new List<Field>() { new Field() { Name = "CountryId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Department is defined identically in CacheTables, with only its key.
                    _cdrTable.Add(new Table() { Name = "Department", Fields = new List<Field>() { new Field() { Name = "DepartmentId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "DescriptionDocument", Fields = new List<Field>() { new Field() { Name = "DescriptionDocumentId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "EmailBasketAddress", Fields = new List<Field>() { new Field() { Name = "EmailBasketAddressId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "EmailLink", Fields = new List<Field>() { new Field() { Name = "EmailLinkid", IsPrimaryKey = true, IsIndexed = false } } });
                    // Employee here lists only its key, while the Employee entry in CacheTables
                    // also indexes DepartmentId. Looking a table up by name alone, without
                    // choosing a list, can therefore give different expected indexes.
                    _cdrTable.Add(new Table() { Name = "Employee", Fields = new List<Field>() { new Field() { Name = "EmployeeId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "EntityDetailLog", Fields = new List<Field>() { new Field() { Name = "EntityDetailLogId", IsPrimaryKey = true, IsIndexed = false } } });
                    // EntityInformation is keyed on a bare Id, like ExternalAppointment and Faq
                    // further down.
                    _cdrTable.Add(new Table() { Name = "EntityInformation", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "EntityLock", Fields = new List<Field>() { new Field() { Name = "EntityLockId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "ExternalAppointment", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    // The key drops the Data suffix: ExternalEntityData is keyed on
                    // ExternalEntityId, and ExternalPropertyData on ExternalPropertyId.
                    _cdrTable.Add(new Table() { Name = "ExternalEntityData", Fields = new List<Field>() { new Field() { Name = "ExternalEntityId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "ExternalPropertyData", Fields = new List<Field>() { new Field() { Name = "ExternalPropertyId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Faq is keyed on a surrogate "Id". FaqId is a separate indexed column, not
                    // the primary key, and Name is indexed as well.
                    _cdrTable.Add(new Table() { Name = "Faq", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "FaqId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "Name", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "Favourite", Fields = new List<Field>() { new Field() { Name = "FavouriteId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "FileEntity", Fields = new List<Field>() { new Field() { Name = "FileEntityId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "KeywordPopularItem", Fields = new List<Field>() { new Field() { Name = "KeywordPopularItemId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "Link", Fields = new List<Field>() { new Field() { Name = "LinkId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "LocationType", Fields = new List<Field>() { new Field() { Name = "LocationTypeId", IsPrimaryKey = true, IsIndexed = false } } });
                    // MainEntityLog, like EntityDetailLog above, reappears in CacheTables with the
                    // same single key.
                    _cdrTable.Add(new Table() { Name = "MainEntityLog", Fields = new List<Field>() { new Field() { Name = "MainEntityLogId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "MessageLog", Fields = new List<Field>() { new Field() { Name = "MessageLogId", IsPrimaryKey = true, IsIndexed = false } } });
                    // MomentObjectRelationship is the only entry in all four lists with no field
                    // marked as primary key. Both of its fields are indexed, and their names match
                    // the keys of ContactMoment and ContactObject.
                    _cdrTable.Add(new Table() { Name = "MomentObjectRelationship", Fields = new List<Field>() { new Field() { Name = "ContactMomentId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ContactObjectId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "NoteEntity", Fields = new List<Field>() { new Field() { Name = "NoteEntityId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "Status", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "NoteRelatedEntity", Fields = new List<Field>() { new Field() { Name = "NoteRelatedEntityId", IsPrimaryKey = true, IsIndexed = false } } });
                    // NoteEntityId is indexed here and is the key name of the NoteEntity entry
                    // just above.
                    _cdrTable.Add(new Table() { Name = "NotificationMessage", Fields = new List<Field>() { new Field() { Name = "NotificationMessageId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "NoteEntityId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "NotificationMessageHandler", Fields = new List<Field>() { new Field() { Name = "NotificationMessageHandlerId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Both indexed columns carry key names from this list or the native one:
                    // UserId from Users, NotificationMessageId from NotificationMessage.
                    _cdrTable.Add(new Table() { Name = "NotificationMessageViewer", Fields = new List<Field>() { new Field() { Name = "NotificationMessageViewerId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "NotificationMessageId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "Organization", Fields = new List<Field>() { new Field() { Name = "OrganizationId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "OrganizationAddress", Fields = new List<Field>() { new Field() { Name = "OrganizationAddressId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "Person", Fields = new List<Field>() { new Field() { Name = "PersonId", IsPrimaryKey = true, IsIndexed = false } } });
                    // PersonId and AddressId are the keys of the Person and Address entries, each
                    // indexed here alongside the table's own key.
                    _cdrTable.Add(new Table() { Name = "PersonAddress", Fields = new List<Field>() { new Field() { Name = "PersonAddressId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "PersonId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "AddressId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Two indexed columns refer to employees from different sides,
                    // SourceEmployeeId and TargetEmployeeId, so each needs its own Field entry.
                    _cdrTable.Add(new Table() { Name = "PhoneLog", Fields = new List<Field>() { new Field() { Name = "PhoneLogId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "SourceEmployeeId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "TargetEmployeeId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "ProductEForm", Fields = new List<Field>() { new Field() { Name = "ProductEFormId", IsPrimaryKey = true, IsIndexed = false } } });
                    // CurrentStatus is indexed here as on Chat and Task; IsPrivate is an extra
                    // indexed column found only in this entry.
                    _cdrTable.Add(new Table() { Name = "SocialMediaContact", Fields = new List<Field>() { new Field() { Name = "SocialMediaContactId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "CurrentStatus", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "IsPrivate", IsPrimaryKey = false, IsIndexed = true } } });
                    // SocialMediaContactHistory expects four indexed columns besides its key. That is the
                    // largest set in this list apart from Ticket.
                    _cdrTable.Add(new Table() { Name = "SocialMediaContactHistory", Fields = new List<Field>() { new Field() { Name = "SocialMediaContactHistoryId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "SocialMediaContactId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "MessageId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ReplyBy", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "SocialMediaLink", Fields = new List<Field>() { new Field() { Name = "SocialMediaLinkId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "Task", Fields = new List<Field>() { new Field() { Name = "TaskId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "CurrentStatus", IsPrimaryKey = false, IsIndexed = true } } });
                    // HandlerId and TaskHistoryId are indexed; TaskHistoryId is the key of the
                    // TaskHistory entry that follows.
                    _cdrTable.Add(new Table() { Name = "TaskHandler", Fields = new List<Field>() { new Field() { Name = "TaskHandlerId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "HandlerId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "TaskHistoryId", IsPrimaryKey = false, IsIndexed = true } } });
                    // TaskId, the key of Task, is indexed here and again on TaskReminder.
                    _cdrTable.Add(new Table() { Name = "TaskHistory", Fields = new List<Field>() { new Field() { Name = "TaskHistoryId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TaskId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "TaskMeetingRoom", Fields = new List<Field>() { new Field() { Name = "TaskMeetingRoomId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "TaskRelatedEntity", Fields = new List<Field>() { new Field() { Name = "TaskRelatedEntityId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "TaskReminder", Fields = new List<Field>() { new Field() { Name = "TaskReminderId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TaskId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Each step down the reminder chain indexes the key of the level above:
                    // TaskReminderDetail indexes TaskReminderId, which TaskReminder itself indexes
                    // TaskId against.
                    _cdrTable.Add(new Table() { Name = "TaskReminderDetail", Fields = new List<Field>() { new Field() { Name = "TaskReminderDetailId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TaskReminderId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "TaskReminderRun", Fields = new List<Field>() { new Field() { Name = "TaskReminderRunId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "Theme", Fields = new List<Field>() { new Field() { Name = "ThemeId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "ThemeSetting", Fields = new List<Field>() { new Field() { Name = "ThemeSettingId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Ticket has by far the widest index set: customer name, main entity, state
                    // and ticket type, plus the phone, mobile and email columns for both the
                    // direct and the representative contact.
                    _cdrTable.Add(new Table() { Name = "Ticket", Fields = new List<Field>() { new Field() { Name = "TicketId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "CustomerName", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "MainEntityId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "State", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "TicketTypeId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ContactPhoneNumber", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ContactMobileNumber", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ContactEmail", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "RepresentativeContactEmail", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "RepresentativeContactMobileNumber", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "RepresentativeContactPhoneNumber", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "State", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "TicketTypeId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "TicketFieldData", Fields = new List<Field>() { new Field() { Name = "TicketFieldDataId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "TicketHandler", Fields = new List<Field>() { new Field() { Name = "TicketHandlerId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "HandlerId", IsPrimaryKey = false, IsIndexed = true } } });
                    // TicketHistory and TicketThirdParty both index TicketId, the key of Ticket;
                    // TicketThirdPartyContact in turn indexes TicketThirdPartyId.
                    _cdrTable.Add(new Table() { Name = "TicketHistory", Fields = new List<Field>() { new Field() { Name = "TicketHistoryId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TicketId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "TicketRelatedEntity", Fields = new List<Field>() { new Field() { Name = "TicketRelatedEntityId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cdrTable.Add(new Table() { Name = "TicketThirdParty", Fields = new List<Field>() { new Field() { Name = "TicketThirdPartyId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TicketId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cdrTable.Add(new Table() { Name = "TicketThirdPartyContact", Fields = new List<Field>() { new Field() { Name = "TicketThirdPartyContactId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TicketThirdPartyId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Here Id is an indexed non-key column, while in other entries a field named
                    // Id is the primary key. The IsPrimaryKey flag, not the field name, says which
                    // role a field plays.
                    _cdrTable.Add(new Table() { Name = "TwitterDirectMessage", Fields = new List<Field>() { new Field() { Name = "TwitterDirectMessageId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "Id", IsPrimaryKey = false, IsIndexed = true } } });
                    // ParentMessageId is indexed as well as ChatId; ChatId also matches the key of
                    // the Chat entry.
                    _cdrTable.Add(new Table() { Name = "WhatsAppMessage", Fields = new List<Field>() { new Field() { Name = "WhatsAppMessageId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "ParentMessageId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ChatId", IsPrimaryKey = false, IsIndexed = true } } });
                }
                // Holds 61 tables once built, the largest of the four lists.
                return _cdrTable;
            }
        }
        /// <summary>
        /// Null until ReportTables is first read; assigned only in that getter.
        /// </summary>
        private static List<Table> _reportTable;
        /// <summary>
        /// Builds the report catalogue on first access; it holds 16 entries, every table name
        /// starts with Report_, and every key is a bare Id.
        /// </summary>
        internal static List<Table> ReportTables
        {
            get
            {
                // Same once-only build guard as the other three getters.
                if (_reportTable == null)
                {
                    _reportTable = new List<Table>();
                    // Each report row has its own Id key, so the source entity's id, here
                    // CaseEntityId, is a separate indexed column, together with CreatedById.
                    _reportTable.Add(new Table() { Name = "Report_CaseEntity", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "CaseEntityId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "CreatedById", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_ContactHistory", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "ContactHistoryId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "CreatedById", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_Document", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "DocumentId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "CreatedById", IsPrimaryKey = false, IsIndexed = true } } });
                    // Report_Email indexes HandlerId instead of an email id, so not every report
                    // entry indexes a column named after its source table.
                    _reportTable.Add(new Table() { Name = "Report_Email", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "HandlerId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Report_EmailCount carries only its key and no indexed column, as do
                    // Report_Employee, Report_LetterCount, Report_Phone and
                    // Report_UnsuccessfulAttempts.
                    _reportTable.Add(new Table() { Name = "Report_EmailCount", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _reportTable.Add(new Table() { Name = "Report_Employee", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    // EmployeeId and LoggedInTime are both indexed, giving lookups by employee and
                    // by login time.
                    _reportTable.Add(new Table() { Name = "Report_EmployeeStatus", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "EmployeeId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "LoggedInTime", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_Faq", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "FaqId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_LetterCount", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _reportTable.Add(new Table() { Name = "Report_Phone", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _reportTable.Add(new Table() { Name = "Report_PhoneActivity", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "PhoneId", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_Product", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "ProductId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_Task", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TaskId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Report_TaskHandler indexes both TaskId and HandlerId, the pair that
                    // TaskHandler in CdrTables splits across HandlerId and TaskHistoryId.
                    _reportTable.Add(new Table() { Name = "Report_TaskHandler", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "TaskId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "HandlerId", IsPrimaryKey = false, IsIndexed = true } } });
                    _reportTable.Add(new Table() { Name = "Report_Themepage", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "UserId", IsPrimaryKey = false, IsIndexed = true }, new Field() { Name = "ThemepageId", IsPrimaryKey = false, IsIndexed = true } } });
                    // Last report entry. It has only its key, so no index column is expected for
                    // it.
                    _reportTable.Add(new Table() { Name = "Report_UnsuccessfulAttempts", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });

                }
                // Returns the cached list itself; edits by callers persist for every later read.
                return _reportTable;
            }
        }
        /// <summary>
        /// Null until CacheTables is first read; assigned only in that getter.
        /// </summary>
        private static List<Table> _cacheTable;
        /// <summary>
        /// Builds the cache catalogue on first access. Eight of its table names also appear in
        /// NativeTables or CdrTables.
        /// </summary>
        internal static List<Table> CacheTables
        {
            get
            {
                // Same null check as the other getters: the entries are added only on the first
                // read.
                if (_cacheTable == null)
                {
                    _cacheTable = new List<Table>();
                    _cacheTable.Add(new Table() { Name = "AvailabilityCollection", Fields = new List<Field>() { new Field() { Name = "AvailabilityCollectionId", IsPrimaryKey = true, IsIndexed = false } } });
                    // CacheKeywordPopularItems is keyed on a bare Id, unlike KeywordPopularItem in
                    // CdrTables, which is keyed on KeywordPopularItemId.
                    _cacheTable.Add(new Table() { Name = "CacheKeywordPopularItems", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "ChatMessageQueue", Fields = new List<Field>() { new Field() { Name = "ChatMessageQueueId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Department matches its CdrTables entry exactly.
                    _cacheTable.Add(new Table() { Name = "Department", Fields = new List<Field>() { new Field() { Name = "DepartmentId", IsPrimaryKey = true, IsIndexed = false } } });
                    // This Employee entry indexes DepartmentId, which its CdrTables namesake does
                    // not. An entry must be taken from the list being checked, not matched by name
                    // across lists.
                    _cacheTable.Add(new Table() { Name = "Employee", Fields = new List<Field>() { new Field() { Name = "EmployeeId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "DepartmentId", IsPrimaryKey = false, IsIndexed = true } } });
                    _cacheTable.Add(new Table() { Name = "EmployeeStatus", Fields = new List<Field>() { new Field() { Name = "EmployeeStatusId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "EntityDetailLog", Fields = new List<Field>() { new Field() { Name = "EntityDetailLogId", IsPrimaryKey = true, IsIndexed = false } } });
                    // ExternalSessionToken and SessionToken are both keyed on SessionTokenId, so
                    // the same key name serves two tables.
                    _cacheTable.Add(new Table() { Name = "ExternalSessionToken", Fields = new List<Field>() { new Field() { Name = "SessionTokenId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "MainEntityLog", Fields = new List<Field>() { new Field() { Name = "MainEntityLogId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "Manager", Fields = new List<Field>() { new Field() { Name = "ManagerId", IsPrimaryKey = true, IsIndexed = false } } });
                    // The key is NativeUserGroupRelationId: it shortens Relationship to Relation,
                    // so the key cannot be derived from the table name.
                    _cacheTable.Add(new Table() { Name = "NativeUserGroupRelationship", Fields = new List<Field>() { new Field() { Name = "NativeUserGroupRelationId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "PhoneStatus", Fields = new List<Field>() { new Field() { Name = "PhoneStatusId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "Role", Fields = new List<Field>() { new Field() { Name = "RoleId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "RoleRelationship", Fields = new List<Field>() { new Field() { Name = "RoleRelationshipId", IsPrimaryKey = true, IsIndexed = false } } });
                    // SagaData and Subscriber are keyed on a bare Id.
                    _cacheTable.Add(new Table() { Name = "SagaData", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "SessionToken", Fields = new List<Field>() { new Field() { Name = "SessionTokenId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "Subscriber", Fields = new List<Field>() { new Field() { Name = "Id", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "UserGroup", Fields = new List<Field>() { new Field() { Name = "UserGroupId", IsPrimaryKey = true, IsIndexed = false } } });
                    _cacheTable.Add(new Table() { Name = "UserInfo", Fields = new List<Field>() { new Field() { Name = "UserInfoId", IsPrimaryKey = true, IsIndexed = false } } });
                    // UserPrivilegeData is keyed on UserId, a column that other lists use as the
                    // key of Users or as an indexed column.
                    _cacheTable.Add(new Table() { Name = "UserPrivilegeData", Fields = new List<Field>() { new Field() { Name = "UserId", IsPrimaryKey = true, IsIndexed = false } } });
                    // Users and UserInfo here repeat the NativeTables definitions field for field.
                    _cacheTable.Add(new Table() { Name = "Users", Fields = new List<Field>() { new Field() { Name = "UserId", IsPrimaryKey = true, IsIndexed = false } } });
                    // UserSettings repeats the native entry, including the indexed SettingKey, as
                    // the last cache entry.
                    _cacheTable.Add(new Table() { Name = "UserSettings", Fields = new List<Field>() { new Field() { Name = "UserSettingsId", IsPrimaryKey = true, IsIndexed = false }, new Field() { Name = "SettingKey", IsPrimaryKey = false, IsIndexed = true } } });

                }
                // Holds 22 tables once built. Across all four lists there are 130 table entries.
                return _cacheTable;
            }
        }
    }
}
