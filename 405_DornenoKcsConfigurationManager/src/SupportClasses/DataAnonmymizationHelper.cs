/*
 * Holds static lookup tables that other code reads; nothing here acts on them. CdrTables and
 * ReportTables map an entity type name string to an inner dictionary from property name to the
 * ExpectedNamedEntityType recorded for it. Each is built on its first read and cached in a static
 * field, so every later read returns the same shared instance. The three list properties name
 * tables treated as obsolete and build a fresh list on every read. The class keeps no instance
 * state, so the tables are reached through the type rather than through an object.
 */
using Dorneno.Shared.Anonymize;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Configuration.Manager.SupportClasses
{
    /// <summary>
    /// Only static members carry data, and Dispose has an empty body, so wrapping an instance in a
    /// using block releases nothing.
    /// </summary>
    class DataAnonmymizationHelper : IDisposable
    {

        /// <summary>
        /// Cache behind CdrTables. It stays null until that property is first read, and any change
        /// a caller makes to the returned dictionaries is seen by every later reader.
        /// </summary>
        private static Dictionary<string, Dictionary<string, ExpectedNamedEntityType>> _cdrTable;


        /// <summary>
        /// The outer key is an entity type name string and the inner key is a property name, so
        /// looking up the Person entry's "Surname" key yields ExpectedNamedEntityType.Person. The
        /// indexer throws KeyNotFoundException for an outer key that is not listed; TryGetValue
        /// avoids that.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, ExpectedNamedEntityType>> CdrTables
        {
            get
            {
                // The table is built once: after the first read the field is non-null and every
                // Add below is skipped.
                if (_cdrTable == null)
                {
                    // The field is assigned before any Add runs, and Dictionary.Add throws
                    // ArgumentException on a repeated key. Every outer key below must therefore
                    // stay distinct, as must each inner dictionary's property names. A duplicate
                    // would make the first read fail and leave _cdrTable holding a partly filled
                    // dictionary that later reads return.
                    _cdrTable = new Dictionary<string, Dictionary<string, ExpectedNamedEntityType>>();
                    _cdrTable.Add("Dorneno.Kcs.Chat.Entities.Chat", new Dictionary<string, ExpectedNamedEntityType>{
                        {"UserName", ExpectedNamedEntityType.Person},
                        {"UserMobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"UserEmailAddress", ExpectedNamedEntityType.Email}
                    });
                    _cdrTable.Add("Dorneno.Kcs.Chat.Entities.ChatHistory", new Dictionary<string, ExpectedNamedEntityType>{
                        {"Message", ExpectedNamedEntityType.Any},
                        {"UserName", ExpectedNamedEntityType.Person}
                    });
                    // Properties such as Notes and MemoFreeText map to
                    // ExpectedNamedEntityType.Any. CaseNumber is the only property in either table
                    // mapped to Others.
                    _cdrTable.Add("Dorneno.Kcs.ContactHistory.Entities.ContactMoment", new Dictionary<string, ExpectedNamedEntityType>{
                        {"ContactPerson", ExpectedNamedEntityType.Person},
                        {"ContactPhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"ContactEmail", ExpectedNamedEntityType.Email},
                        {"CaseNumber", ExpectedNamedEntityType.Others},
                        {"Notes", ExpectedNamedEntityType.Any},
                        {"MemoFreeText", ExpectedNamedEntityType.Any},
                        {"SubjectFreeText", ExpectedNamedEntityType.Any}
                    });
                    _cdrTable.Add("Dorneno.Kcs.Email.Entities.EmailBasketAddress", new Dictionary<string, ExpectedNamedEntityType>{
                        {"EmailAddress", ExpectedNamedEntityType.Email},
                    });
                    _cdrTable.Add("Dorneno.Kcs.Notes.Entities.NoteEntity", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Description", ExpectedNamedEntityType.Any},
                        {"Title", ExpectedNamedEntityType.Any},
                    });
                    // Inner dictionaries are independent, so a property such as PhoneNumber or
                    // Name must be listed again under each entity that carries it; no entry shares
                    // anything with another.
                    _cdrTable.Add("Dorneno.Kcs.Persons.Entities.Person", new Dictionary<string, ExpectedNamedEntityType>
                    {
                        {"PhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"MobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"FaxNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"EmailAddress", ExpectedNamedEntityType.Email},
                        {"Name", ExpectedNamedEntityType.Person},
                        {"FirstName", ExpectedNamedEntityType.Person},
                        {"Surname", ExpectedNamedEntityType.Person}
                    });
                    // Organization's Name, like Task's OrganizationName below, is recorded as
                    // Person. The enum values used across both tables are Person, PhoneNumber,
                    // Email, Any and Others.
                    _cdrTable.Add("Dorneno.Kcs.Organizations.Entities.Organization", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"PhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"FaxNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"EmailAddress", ExpectedNamedEntityType.Email},
                        {"Name", ExpectedNamedEntityType.Person},
                    });
                    _cdrTable.Add("Dorneno.Kcs.Files.Entities.FileEntity", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Title", ExpectedNamedEntityType.Any},
                        {"Description", ExpectedNamedEntityType.Any},
                    });
                    _cdrTable.Add("Dorneno.Kcs.Tasks.Entities.Task", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"ContactPerson", ExpectedNamedEntityType.Person},
                        {"OrganizationName", ExpectedNamedEntityType.Person},
                        {"ContactPhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"ContactEmail", ExpectedNamedEntityType.Email},
                        {"ContactAddress", ExpectedNamedEntityType.Any},
                        {"CustomerQuestion", ExpectedNamedEntityType.Any},
                    });
                    _cdrTable.Add("Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"UserName", ExpectedNamedEntityType.Person},
                        {"UserMobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"UserEmailAddress", ExpectedNamedEntityType.Email},
                    });
                    _cdrTable.Add("Dorneno.Kcs.SocialMedia.Entities.WhatsAppMessage", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"SenderName", ExpectedNamedEntityType.Person},
                        {"Body", ExpectedNamedEntityType.Any},
                    });
                    _cdrTable.Add("Dorneno.Kcs.SocialMedia.Entities.SocialMediaContactHistory", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Message", ExpectedNamedEntityType.Any},
                    });
                    _cdrTable.Add("Dorneno.Kcs.Themes.Entities.Theme", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Title", ExpectedNamedEntityType.Any},
                        {"Description", ExpectedNamedEntityType.Any},
                    });
                    // The trailing comma after the last element is legal C# and adds no entry, so
                    // Ticket holds eight properties.
                    _cdrTable.Add("Dorneno.Kcs.Tickets.Entities.Ticket", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"CustomerName", ExpectedNamedEntityType.Person},
                        {"ContactPhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"ContactMobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"ContactEmail", ExpectedNamedEntityType.Email},
                        {"RepresentativeName", ExpectedNamedEntityType.Person},
                        {"RepresentativeContactPhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"RepresentativeContactMobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"RepresentativeContactEmail", ExpectedNamedEntityType.Email},

                    });
                    _cdrTable.Add("Dorneno.Kcs.Tickets.Entities.TicketThirdParty", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Name", ExpectedNamedEntityType.Person},
                        {"PhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"MobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"Email", ExpectedNamedEntityType.Email},
                    });
                    _cdrTable.Add("Dorneno.Kcs.Tickets.Entities.TicketThirdPartyContact", new Dictionary<string, ExpectedNamedEntityType>()
                    {
                        {"Name", ExpectedNamedEntityType.Person},
                        {"PhoneNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"MobileNumber", ExpectedNamedEntityType.PhoneNumber},
                        {"Email", ExpectedNamedEntityType.Email},
                    });
                }
                // Returns the cached instance itself, so all callers share one set of dictionaries
                // for the life of the process.
                return _cdrTable;
            }
        }

        /// <summary>
        /// Returns a new list on each read, so a caller that adds or removes names changes only its
        /// own list. These names are upper case, unlike the mixed-case names in the other two
        /// lists.
        /// </summary>
        internal static List<string> NativeObsoluteTables
        {
            get
            {
                return new List<string> { "SESSIONHISTORY", "SESSIONOBJECT", "SESSIONS" };
            }
        }

        /// <summary>
        /// Built fresh on every read, like NativeObsoluteTables, and holds five names.
        /// </summary>
        internal static List<string> CdrObsoluteTables
        {
            get
            {
                return new List<string> { "CallerId", "ExternalPropertyData", "EntityHistory", "KeywordPopularItem", "MessageLog" };
            }
        }
        /// <summary>
        /// Cache behind ReportTables, following the same build-once pattern as _cdrTable.
        /// </summary>
        private static Dictionary<string, Dictionary<string, ExpectedNamedEntityType>> _reportTable;
        /// <summary>
        /// Same shape and caching as CdrTables, with two entities of one property each. A failed
        /// Add here would leave the same kind of partly filled cache.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, ExpectedNamedEntityType>> ReportTables
        {
            get
            {
                if (_reportTable == null)
                {
                    _reportTable = new Dictionary<string, Dictionary<string, ExpectedNamedEntityType>>();
                    _reportTable.Add("Dorneno.Kcs.Reports.Entities.Phone", new Dictionary<string, ExpectedNamedEntityType>{
                        {"CallerId", ExpectedNamedEntityType.PhoneNumber},
                    });
                    _reportTable.Add("Dorneno.Kcs.Reports.Entities.ReportTask", new Dictionary<string, ExpectedNamedEntityType>
                    {
                        { "ContactPerson", ExpectedNamedEntityType.Person}
                    });

                    
                }
                return _reportTable;
            }
        }

        /// <summary>
        /// Returns a fresh list of 22 names on each read. The order is as written, so a caller that
        /// walks the list handles AgendaItem first and Users last.
        /// </summary>
        internal static List<string> CacheObsoluteTables
        {
            get
            {
                return new List<string> { "AgendaItem", "AvailabilityCollection", "Availability", "EmployeeAvailability", "ChatMessageQueue", "EmployeeStatus", "Employee", "Department",
                "Manager", "EntityDetailLog", "MainEntityLog", "PhoneStatus", "CacheKeywordPopularItems", "SagaData", "Subscriber", "SessionToken", "UserUserGroupRelationship", "UserGroup", "UserInfo",
                "UserPrivilegeData", "UserSettings", "Users"};
            }
        }

        /// <summary>
        /// Empty body: there are no instance fields to release, and the static caches survive any
        /// number of Dispose calls.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
