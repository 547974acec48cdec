/*
 * Maps fully qualified component and entity names to the display labels shown in the UI, and
 * returns the given name unchanged when no entry matches. The two static dictionaries are built
 * lazily: the first read of ComponentList or EntityList fills its backing field through the
 * matching Init method, and later reads return that same instance. GetComponentName and
 * GetEntityName read through those properties, so callers need no setup step. Keys are stored
 * upper-case, and the lookups upper-case their input, which is what lets the caller's casing vary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Setup.Common
{
    /// <summary>
    /// Definition all constants used in UI
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Backing store for EntityList. It stays null until the first read of that property, and
        /// nothing in this class resets it afterwards.
        /// </summary>
        private static IDictionary<string, string> entityList;
        /// <summary>
        /// Backing store for ComponentList, filled by InitComponentList on its first read and kept
        /// for the life of the process.
        /// </summary>
        private static IDictionary<string, string> componentList;

        #region Properties

        /// <summary>
        /// List with Integrations and its related name 
        /// </summary>
        public static IDictionary<string, string> EntityList
        {
            get
            {
                // The null check makes the list build only once. The property hands out the
                // dictionary itself, so an entry a caller adds or removes is seen by every later
                // lookup.
                if (entityList == null)
                {
                    InitEntityList();
                }
                return entityList;
            }
        }

        /// <summary>
        /// List with Integration components and its related name 
        /// </summary>
        public static IDictionary<string, string> ComponentList
        {
            get
            {
                // This follows the same lazy pattern as EntityList: InitComponentList runs only on
                // a read that finds the field null.
                if (componentList == null)
                {
                    InitComponentList();
                }
                return componentList;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get component name by passing component FQDN to search from a configured list. 
        /// <br />If specified FQDN not found in list then return FQDN
        /// </summary>
        /// <param name="componentFqdn">FQDN of the component</param>
        /// <returns>Component Name</returns>
        public static string GetComponentName(string componentFqdn)
        {
            // fqdn starts as the raw, untrimmed input, so an unmatched name comes back exactly as
            // passed, with its spaces and casing intact.
            string fqdn = componentFqdn;
            // Keys are stored upper-case with no surrounding spaces, so input is trimmed and
            // upper-cased with the invariant culture; " dorneno.kcs.phone.tapi " finds "Phone
            // (Tapi)". Null or empty input skips the lookup and is returned as is.
            if (!string.IsNullOrEmpty(componentFqdn) && ComponentList.ContainsKey(componentFqdn.Trim().ToUpperInvariant()))
            {
                // The indexer repeats the trim and upper-casing used in the check. The two key
                // expressions must stay identical, or the indexer would throw KeyNotFoundException
                // for a key that ContainsKey accepted.
                fqdn = ComponentList[componentFqdn.Trim().ToUpperInvariant()];
            }
            return fqdn;
        }

        /// <summary>
        /// Get entity name by passing Entity FQDN to search from a configured list. 
        /// <br />If specified FQDN not found in list then return FQDN
        /// </summary>
        /// <param name="entityFqdn">FQDN of the entity</param>
        /// <returns></returns>
        public static string GetEntityName(string entityFqdn)
        {
            // This follows the same rule as GetComponentName: "
            // dorneno.kcs.notes.entities.noteentity " trims and upper-cases to a stored key and
            // returns "Note". An unknown name comes back with its original spacing.
            string fqdn = entityFqdn;
            // The IsNullOrEmpty test runs first and short-circuits, so Trim is never called on a
            // null reference.
            if (!string.IsNullOrEmpty(entityFqdn) && EntityList.ContainsKey(entityFqdn.Trim().ToUpperInvariant()))
            {
                fqdn = EntityList[entityFqdn.Trim().ToUpperInvariant()];
            }
            return fqdn;
        }

        /// <summary>
        /// Fills componentList with fixed entries grouped by area. Dictionary.Add throws
        /// ArgumentException on a repeated key, so each key added here must be new. If an Add
        /// fails, the exception reaches the caller of the first ComponentList read.
        /// </summary>
        private static void InitComponentList()
        {
            // The field is assigned before the entries are added, so the property's null check is
            // already satisfied while this method runs. After a failed Add, later reads return
            // whatever entries were added before it.
            componentList = new Dictionary<string, string>();

            // Every key must be written fully upper-case, because the lookups upper-case their
            // input with the invariant culture and the default string comparer is case-sensitive.
            // A mixed-case key here could never be found.
            componentList.Add("DORNENO.KCS.PERSONS.CDR", "Person (Dorneno ALDEVIK)");
            componentList.Add("DORNENO.KCS.PERSONS.KEY2GBAV", "Person (Key2GBAV)");
            // Numbered variants are separate keys with their own labels. Matching is exact, so a
            // suffix that is not listed, such as 3 here, falls back to the raw name.
            componentList.Add("DORNENO.KCS.PERSONS.KEY2GBAV1", "Person (Key2GBAV1)");
            componentList.Add("DORNENO.KCS.PERSONS.KEY2GBAV2", "Person (Key2GBAV2)");
            componentList.Add("DORNENO.KCS.PERSONS.STUF0204", "Person (BRP)");
            componentList.Add("DORNENO.KCS.PERSONS.STUF02041", "Person (BRP 1)");
            componentList.Add("DORNENO.KCS.PERSONS.STUF02042", "Person (BRP 2)");
            componentList.Add("DORNENO.KCS.PERSONS.VELVIVIA", "Person (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.PERSONS.PINKGBAV", "Person (Pink GBAV)");
            componentList.Add("DORNENO.KCS.PERSONS.EDUARTE", "Person (Eduarte)");
            componentList.Add("DORNENO.KCS.PERSONS.DEEPLINK", "Person (Deeplink)");

            // The same final segment under a different area segment is a distinct key, so each
            // area lists its own entries and its own label text.
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.STUF0204", "Organization (BRP)");
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.STUF02041", "Organization (BRP 1)");
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.STUF02042", "Organization (BRP 2)");
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.VELVIVIA", "Organization (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.CDR", "Organization (Dorneno ALDEVIK)");
            componentList.Add("DORNENO.KCS.ORGANIZATIONS.KVK", "Organization (KVK)");

            componentList.Add("DORNENO.KCS.PRODUCTS.JALDETRO", "Product (Jaldetro)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SIMSITE", "Product (Sim Site)");
            componentList.Add("DORNENO.KCS.PRODUCTS.IXPERION", "Product (Ixperion)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SDUVIND", "Product (Sdu Vind)");
            componentList.Add("DORNENO.KCS.PRODUCTS.DRUPALCMS", "Product (Drupal CMS)");
            componentList.Add("DORNENO.KCS.PRODUCTS.DRUPALCMS1", "Product (Drupal CMS 1)");
            componentList.Add("DORNENO.KCS.PRODUCTS.GXPUBLIC", "Product (GX Public)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI", "Product (Samenwerkende Catalogi)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI1", "Product (Samenwerkende Catalogi 1)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI2", "Product (Samenwerkende Catalogi 2)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI3", "Product (Samenwerkende Catalogi 3)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SAMENWERKENDECATALOGI4", "Product (Samenwerkende Catalogi 4)");
            componentList.Add("DORNENO.KCS.PRODUCTS.TYPO3", "Product (Typo3)");
            componentList.Add("DORNENO.KCS.PRODUCTS.TYPO31", "Product (Typo3 1)");
            componentList.Add("DORNENO.KCS.PRODUCTS.TYPO32", "Product (Typo3 2)");

            // Entries for one area may be split into several runs. The order of Add calls does not
            // affect lookup, since only the key string matters.
            componentList.Add("DORNENO.KCS.PRODUCTS.SIMSEARCH", "Product (Sim Search)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SIMSEARCH1", "Product (Sim Search 1)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SIMSEARCH2", "Product (Sim Search 2)");
            componentList.Add("DORNENO.KCS.PRODUCTS.SIMSEARCH3", "Product (Sim Search 3)");
            componentList.Add("DORNENO.KCS.PRODUCTS.PHPKB", "Product (PHPKB Knowledge Base)");
            componentList.Add("DORNENO.KCS.PRODUCTS.REDKIWI", "Product (Red Kiwi)");
            componentList.Add("DORNENO.KCS.PRODUCTS.WORDPRESS", "Product (Word Press)");

            componentList.Add("DORNENO.KCS.FAQS.SIMSITE", "FAQ (Sim Site)");
            componentList.Add("DORNENO.KCS.FAQS.IXPERION", "FAQ (Ixperion)");
            componentList.Add("DORNENO.KCS.FAQS.SDUVIND", "FAQ (Sdu Vind)");
            componentList.Add("DORNENO.KCS.FAQS.JALDETRO", "FAQ (Jaldetro)");
            componentList.Add("DORNENO.KCS.FAQS.TYPO3", "FAQ (Typo 3)");
            componentList.Add("DORNENO.KCS.FAQS.EMBRACE", "FAQ (Embrace)");

            componentList.Add("DORNENO.KCS.CASES.VELVIVIA", "Case (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.CASES.STUF", "Case (StUF ZKN/ZDS)");
            componentList.Add("DORNENO.KCS.CASES.INPROCES", "Case (InProces)");

            componentList.Add("DORNENO.KCS.DOCUMENTS.VELVIVIA", "Document (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.DOCUMENTS.STUF", "Document (StUF ZKN/ZDS)");
            componentList.Add("DORNENO.KCS.DOCUMENTS.EDUARTE", "Document (Eduarte)");
            componentList.Add("DORNENO.KCS.DOCUMENTS.CORSA", "Document (Corsa)");
            componentList.Add("DORNENO.KCS.DOCUMENTS.INPROCES", "Document (InProces)");

            componentList.Add("DORNENO.KCS.LOCATIONS.GML", "Location (GML)");
            componentList.Add("DORNENO.KCS.LOCATIONS.KADASTER", "Location (Kadaster)");
            componentList.Add("DORNENO.KCS.LOCATIONS.BAG", "Location (Bag)");
            componentList.Add("DORNENO.KCS.LOCATIONS.PUBLICBAG", "Location (Public Bag)");
            componentList.Add("DORNENO.KCS.LOCATIONS.NEDGRAPHICS", "Location (Ned Graphics)");
            componentList.Add("DORNENO.KCS.LOCATIONS.PDOK", "Location (PDOK)");
            componentList.Add("DORNENO.KCS.LOCATIONS.LAYER", "Location (Layer)");

            componentList.Add("DORNENO.KCS.CONTACTHISTORY.VELVIVIA", "Contact History (Dorneno Connect)");

            componentList.Add("DORNENO.KCS.TASKS.EXCHANGE", "Task (Exchange)");
            componentList.Add("DORNENO.KCS.TASKS.VELVIVIA", "Task (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.TASKS.JCC", "Task (JCC)");
            componentList.Add("DORNENO.KCS.TASKS.QMATIC", "Task (Qmatic)");
            componentList.Add("DORNENO.KCS.TASKS.SMARTCJM", "Task (SmartCJM)");

            // The label text is free-form and need not repeat the key's final segment. Whatever
            // string is stored is returned verbatim.
            componentList.Add("DORNENO.KCS.EMPLOYEES.SIMSITE", "Employee (Sim Site)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.NORREVIA", "Employee (Norrevia)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.BELTALIN", "Employee (DORRITIA Picture)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.ATIMO", "Employee (Atimo)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.LYNC", "Employee (Lync)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.BRANERA", "Employee (Norterex Intra)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.LDAP", "Employee (Ldap)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.ADFS", "Employee (Adfs)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.SIMSEARCH", "Employee (Sim Search)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.NATIVE", "Employee (Dorneno ALDEVIK)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.PLEK", "Employee (Plek)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.DELVE", "Employee (Delve)");
            componentList.Add("DORNENO.KCS.EMPLOYEES.EMBRACE", "Employee (Embrace)");

            componentList.Add("DORNENO.KCS.AVAILABILITY.NORREVIA", "Availability (Norrevia)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.ATIMO", "Availability (Atimo)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.LYNC", "Availability (Lync)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.EXCHANGE", "Availability (Exchange)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.PCTIME", "Availability (PC Time)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.GROUPWISE", "Availability (GroupWise)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.CSTA", "Availability (Csta)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.AVAYAAES", "Availability (AvayaAES)");
            componentList.Add("DORNENO.KCS.AVAILABILITY.CDR", "Availability (Dorneno ALDEVIK)");

            componentList.Add("DORNENO.KCS.PREFILL.VELVIVIA", "Prefill (Dorneno Connect)");
            componentList.Add("DORNENO.KCS.PREFILL.SIMOAUTH", "Prefill (Sim OAuth)");

            // Keys may mix letters and digits in the last segment. Upper-casing leaves digits
            // unchanged, so these match whether the caller writes them in upper or lower case.
            componentList.Add("DORNENO.KCS.PHONE.HPS", "Phone (HPS)");
            componentList.Add("DORNENO.KCS.PHONE.CSTA", "Phone (Csta)");
            componentList.Add("DORNENO.KCS.PHONE.CISCO", "Phone (Cisco)");
            componentList.Add("DORNENO.KCS.PHONE.MITEL", "Phone (Mitel)");
            componentList.Add("DORNENO.KCS.PHONE.AVAYAAES", "Phone (AvayaAES)");
            componentList.Add("DORNENO.KCS.PHONE.TAPI", "Phone (Tapi)");
            componentList.Add("DORNENO.KCS.PHONE.FORWARDSESSION", "Phone (Forward Session)");
            componentList.Add("DORNENO.KCS.PHONE.ANYWHERE365", "Phone (Anywhere 365)");
            componentList.Add("DORNENO.KCS.PHONE.GTCONNECT", "Phone (GT Connect)");
            componentList.Add("DORNENO.KCS.PHONE.CALLERRECENTACTIVITY", "Phone (Caller Recent Activity)");
            componentList.Add("DORNENO.KCS.PHONE.BASIC", "Phone (Basic)");
            componentList.Add("DORNENO.KCS.PHONE.UNEXUS", "Phone (Unexus)");

            componentList.Add("DORNENO.KCS.USERS.LDAP", "User (Ldap)");
            componentList.Add("DORNENO.KCS.USERS.ADFS", "User (Adfs)");
            componentList.Add("DORNENO.KCS.USERS.NOVELL", "User (Novell)");

            // These keys have one more segment than most. They are matched as whole strings, not
            // by prefix, so they never collide with the shorter USERS keys above.
            componentList.Add("DORNENO.KCS.USERS.AUTHENTICATION.LDAP", "Authentication (Ldap)");
            componentList.Add("DORNENO.KCS.USERS.AUTHENTICATION.NOVELL", "Authentication (Novell)");
            componentList.Add("DORNENO.KCS.USERS.AUTHENTICATION.ADFS", "Authentication (Adfs)");
            componentList.Add("DORNENO.KCS.USERS.AUTHENTICATION.OIDC", "Authentication (Oidc)");
            componentList.Add("DORNENO.KCS.USERS.AUTHENTICATION.SAML2", "Authentication (Saml2)");

            // The category word in a label need not follow the key's area segment. This entry's
            // label differs from its siblings, and GetComponentName returns it as stored.
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.NATIVE", "Popular Entity/Keyword (Native)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.AVG", "System (Avg)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.WALLBOARD", "System (Wallboard)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.LOCALGROUP", "System (Local Group)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.SUGGESTION", "System (Suggestion)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.VIEWER", "System (Viewer)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.ROLE", "System (Role)");
            componentList.Add("DORNENO.KCS.SYSTEMCOMPONENTS.AI", "System (AI)");

            componentList.Add("DORNENO.KCS.EMAIL.EWS", "Email (EWS)");
            componentList.Add("DORNENO.KCS.EMAIL.SEND", "Email (IMAP/SMTP)");
            componentList.Add("DORNENO.KCS.EMAIL.SCHEDULE", "Email (Scheduler)");
            componentList.Add("DORNENO.KCS.EMAIL.SECURE", "Email (Secure)");

            componentList.Add("DORNENO.KCS.CONFIGURATION.CLOUDSYNC", "Configuration (Cloud Sync)");

            // This USERS key sits apart from the other USERS entries. Its position has no effect
            // on lookup.
            componentList.Add("DORNENO.KCS.USERS.CLOUDSYNC", "User (Cloud Sync)");

            componentList.Add("DORNENO.KCS.THEMES.CDR", "Theme Page (Dorneno ALDEVIK)");

            componentList.Add("DORNENO.KCS.SOCIALMEDIA.WHATSAPP", "Social Media (WhatsApp)");
            componentList.Add("DORNENO.KCS.SOCIALMEDIA.TWITTER", "Social Media (Twitter)");
            componentList.Add("DORNENO.KCS.SOCIALMEDIA.FACEBOOK", "Social Media (Facebook)");

            componentList.Add("DORNENO.KCS.TICKETS.CDR", "Ticket (Dorneno ALDEVIK)");
            componentList.Add("DORNENO.KCS.CHAT.CDR", "Chat (Dorneno ALDEVIK)");
            componentList.Add("DORNENO.KCS.ISSUES.FIXI", "Issue (Fixi)");
            componentList.Add("DORNENO.KCS.NEWS.WORDPRESS", "News (WordPress)");

            componentList.Add("DORNENO.KCS.DOMAINS.EDUARTE", "Domain (Eduarte)");

            //Dorneno.KCS.Reports
            componentList.Add("DORNENO.KCS.REPORTS.EXPORTCONTACT", "Report (ExportContact)");
            // This is the last entry. A new component needs another Add here with a unique, fully
            // upper-case key.
            componentList.Add("DORNENO.KCS.REPORTS.API", "Report (API)");
        }

        /// <summary>
        /// Fills entityList with entity type names and their labels. Several keys share one label;
        /// for example, two keys in the first group both map to "Availability". This is allowed
        /// because only keys must be unique. As with the component list, a repeated key makes Add
        /// throw.
        /// </summary>
        private static void InitEntityList()
        {
            entityList = new Dictionary<string, string>();
            // Keys in this first group follow the form area.ENTITIES.type, upper-cased.
            entityList.Add("DORNENO.KCS.LOCATIONS.ENTITIES.ADDRESSABLEOBJECTMARK", "Address");
            entityList.Add("DORNENO.KCS.CASES.ENTITIES.CASEENTITY", "Case");
            entityList.Add("DORNENO.KCS.CONTACTHISTORY.ENTITIES.CONTACTMOMENT", "Contact History");
            entityList.Add("DORNENO.KCS.DOCUMENTS.ENTITIES.DOCUMENT", "Document");
            entityList.Add("DORNENO.KCS.EMPLOYEES.ENTITIES.EMPLOYEE", "Employee");
            entityList.Add("DORNENO.KCS.EMPLOYEES.ENTITIES.AVAILABILITY", "Availability");
            entityList.Add("DORNENO.KCS.FAQS.ENTITIES.QUESTIONANSWER", "Question and answer");
            entityList.Add("DORNENO.KCS.NOTES.ENTITIES.NOTEENTITY", "Note");
            entityList.Add("DORNENO.KCS.ORGANIZATIONS.ENTITIES.ORGANIZATION", "Organization");
            entityList.Add("DORNENO.KCS.PERSONS.ENTITIES.PERSON", "Person");
            entityList.Add("DORNENO.KCS.PRODUCTS.ENTITIES.PRODUCT", "Product");
            entityList.Add("DORNENO.KCS.PRODUCTS.ENTITIES.PREFILL", "Prefill");
            entityList.Add("DORNENO.KCS.TASKS.ENTITIES.TASK", "Task");
            entityList.Add("DORNENO.KCS.PHONE.ENTITIES.PHONE", "Phone");
            entityList.Add("DORNENO.KCS.AVAILABILITY.ENTITIES.AVAILABILITY", "Availability");
            entityList.Add("DORNENO.KCS.CORE.ENTITIES.SYSTEM", "System");
            entityList.Add("DORNENO.KCS.USERS.ENTITIES.USER", "User");
            entityList.Add("DORNENO.KCS.USERS.ENTITIES.AUTHENTICATION", "Authentication");
            entityList.Add("DORNENO.KCS.EMAIL.ENTITIES.EMAIL", "Email");
            entityList.Add("DORNENO.KCS.CONFIGURATION.ENTITIES.CONFIGURATION", "Configuration");
            entityList.Add("DORNENO.KCS.REPORTS.ENTITIES.REPORT", "Report");
            entityList.Add("DORNENO.KCS.THEMES.ENTITIES.THEME", "Theme Page");
            entityList.Add("DORNENO.KCS.SOCIALMEDIA.ENTITIES.SOCIALMEDIA", "Social Media");
            entityList.Add("DORNENO.KCS.TICKETS.ENTITIES.TICKET", "Ticket");
            entityList.Add("DORNENO.KCS.CHAT.ENTITIES.CHAT", "Chat");
            entityList.Add("DORNENO.KCS.ISSUES.ENTITIES.ISSUE", "Issue");
            entityList.Add("DORNENO.KCS.NEWS.ENTITIES.ITEM", "News");
            entityList.Add("DORNENO.KCS.DOMAINS.ENTITIES.DOMAIN", "Domain");

            // Old entities
            entityList.Add("DORNENO.KCS.ENTITIES.ADDRESSESANDBUILDINGSENTITIES.ADDRESSABLEOBJECTMARK", "Address");
            // The keys below use the form ENTITIES.areaENTITIES.type and map to the same labels,
            // so either naming form gives the same display text. For example, both the
            // CASES.ENTITIES.CASEENTITY and ENTITIES.CASEENTITIES.CASEENTITY keys return "Case".
            entityList.Add("DORNENO.KCS.ENTITIES.CASEENTITIES.CASEENTITY", "Case");
            entityList.Add("DORNENO.KCS.ENTITIES.CONTACTHISTORYENTITIES.CONTACTMOMENT", "Contact History");
            entityList.Add("DORNENO.KCS.ENTITIES.DOCUMENTENTITIES.DOCUMENT", "Document");
            entityList.Add("DORNENO.KCS.ENTITIES.EMPLOYEEENTITIES.EMPLOYEE", "Employee");
            entityList.Add("DORNENO.KCS.ENTITIES.EMPLOYEEENTITIES.AVAILABILITY", "Availability");
            entityList.Add("DORNENO.KCS.ENTITIES.FAQENTITIES.QUESTIONANSWER", "Question and answer");
            entityList.Add("DORNENO.KCS.ENTITIES.NOTEENTITIES.NOTEENTITY", "Note");
            entityList.Add("DORNENO.KCS.ENTITIES.ORGANIZATIONENTITIES.ORGANIZATION", "Organization");
            entityList.Add("DORNENO.KCS.ENTITIES.PERSONENTITIES.PERSON", "Person");
            entityList.Add("DORNENO.KCS.ENTITIES.PRODUCTENTITIES.PRODUCT", "Product");
            entityList.Add("DORNENO.KCS.ENTITIES.PRODUCTENTITIES.PREFILL", "Prefill");
            // This key has no counterpart in the first group, so its label resolves only through
            // this naming form.
            entityList.Add("DORNENO.KCS.ENTITIES.SCRIPTENTITIES.SCRIPT", "Scripting");
            entityList.Add("DORNENO.KCS.ENTITIES.TASKENTITIES.TASK", "Task");
            entityList.Add("DORNENO.KCS.ENTITIES.PHONEENTITIES.PHONE", "Phone");
            entityList.Add("DORNENO.KCS.ENTITIES.AVAILABILITYENTITIES.AVAILABILITY", "Availability");
            entityList.Add("DORNENO.KCS.ENTITIES.SYSTEMENTITIES.SYSTEM", "System");
            entityList.Add("DORNENO.KCS.ENTITIES.USERENTITIES.USER", "User");
            entityList.Add("DORNENO.KCS.ENTITIES.USERENTITIES.AUTHENTICATION", "Authentication");
            entityList.Add("DORNENO.KCS.ENTITIES.EMAILENTITIES.EMAIL", "Email");
            entityList.Add("DORNENO.KCS.ENTITIES.THEMEENTITIES.THEME", "Theme Page");
            entityList.Add("DORNENO.KCS.ENTITIES.SOCIALMEDIAENTITIES.SOCIALMEDIA", "Social Media");
            entityList.Add("DORNENO.KCS.ENTITIES.TICKETENTITIES.TICKET", "Ticket");
            entityList.Add("DORNENO.KCS.ENTITIES.CHATENTITIES.CHAT", "Chat");
            entityList.Add("DORNENO.KCS.ENTITIES.ISSUEENTITIES.ISSUE", "Issue");
            entityList.Add("DORNENO.KCS.ENTITIES.NEWSENTITIES.ITEM", "News");
            // This is the last entry of the second group. The first group's CONFIGURATION and
            // REPORTS keys have no entry in this form, so only their first-form names resolve.
            entityList.Add("DORNENO.KCS.ENTITIES.DOMAINENTITIES.DOMAIN", "Domain");
        }
        #endregion
    }
}
