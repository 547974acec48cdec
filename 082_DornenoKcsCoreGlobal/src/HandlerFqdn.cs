/*
 * Keeps the dotted handler name of each integration as a compile-time string constant, grouped by
 * a shared area prefix such as Availability, Employees, Users, Phone, Email, Cases or Documents.
 * Because the members are const, their text is copied into every assembly that reads them, so a
 * changed value reaches callers only once those callers are rebuilt; the constants can also serve
 * as switch labels or attribute arguments.
 */
namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Full handler names per integration. Passed through ComponentQueueName.GetName, they become
    /// queue names. For example, EMAIL_SEND gives "dorneno.kcs.email.send", the same text as
    /// ComponentQueueName.EMAIL_SEND. Because GetName lowercases, two values that differ only in
    /// case would map to one queue.
    /// </summary>
    public class HandlerFqdn
    {
        /// <summary>
        /// Values keep mixed casing such as AvayaAES or GroupWise, and GetName lowercases them with
        /// the invariant culture, so AVAILABILITY_AVAYAAES yields
        /// "dorneno.kcs.availability.avayaaes", the same text as
        /// ComponentQueueName.AVAILABILITY_AVAYA despite the different member names.
        /// </summary>
        public const string AVAILABILITY_ATIMO               = "Dorneno.Kcs.Availability.Atimo";
        public const string AVAILABILITY_NORREVIA               = "Dorneno.Kcs.Availability.Norrevia";
        public const string AVAILABILITY_AVAYAAES            = "Dorneno.Kcs.Availability.AvayaAES";
        public const string AVAILABILITY_CSTA                = "Dorneno.Kcs.Availability.Csta";
        public const string AVAILABILITY_EXCHANGE            = "Dorneno.Kcs.Availability.Exchange";
        public const string AVAILABILITY_GROUPWISE           = "Dorneno.Kcs.Availability.GroupWise";
        public const string AVAILABILITY_LYNC                = "Dorneno.Kcs.Availability.Lync";
        public const string AVAILABILITY_PCTIME              = "Dorneno.Kcs.Availability.PCTime";
        public const string AVAILABILITY_CDR                 = "Dorneno.Kcs.Availability.Cdr";
        /// <summary>
        /// None of the Employees handlers has a matching property in ComponentQueueName, so their
        /// queue names are formed only by passing these values through GetName.
        /// </summary>
        public const string EMPLOYEE_ATIMO                   = "Dorneno.Kcs.Employees.Atimo";
        public const string EMPLOYEE_NORREVIA                   = "Dorneno.Kcs.Employees.Norrevia";
        public const string EMPLOYEE_BELTALIN                 = "Dorneno.Kcs.Employees.BeltaLin";
        public const string EMPLOYEE_BRANERA           = "Dorneno.Kcs.Employees.BraneRa";
        public const string EMPLOYEE_LDAP                    = "Dorneno.Kcs.Employees.Ldap";
        public const string EMPLOYEE_LYNC                    = "Dorneno.Kcs.Employees.Lync";
        public const string EMPLOYEE_SIMSEARCH               = "Dorneno.Kcs.Employees.SimSearch";
        public const string EMPLOYEE_SIMSITE                 = "Dorneno.Kcs.Employees.SimSite";
        public const string EMPLOYEE_ADFS                    = "Dorneno.Kcs.Employees.Adfs";
        public const string EMPLOYEE_PLEK                    = "Dorneno.Kcs.Employees.Plek";
        public const string EMPLOYEE_DELVE                   = "Dorneno.Kcs.Employees.Delve";
        public const string USER_LDAP                        = "Dorneno.Kcs.Users.Ldap";
        public const string USER_NOVELL                      = "Dorneno.Kcs.Users.Novell";
        public const string USER_CLOUDSYNC                   = "Dorneno.Kcs.Users.CloudSync";
        public const string USER_ADFS                        = "Dorneno.Kcs.Users.Adfs";
        public const string USER_AUTHENTICATION_ADFS         = "Dorneno.Kcs.Users.Authentication.Adfs";
        /// <summary>
        /// Although the member is named USER_COORDINATOR, its value sits under
        /// Users.Authentication, so GetName gives "dorneno.kcs.users.authentication.coordinator",
        /// which matches ComponentQueueName.USER_AUTHENTICATION_COORDINATOR.
        /// </summary>
        public const string USER_COORDINATOR                 = "Dorneno.Kcs.Users.Authentication.Coordinator";
        /// <summary>
        /// Of the Phone handlers, only PHONE_COORDINATOR has a precomputed counterpart in
        /// ComponentQueueName; vendor handlers such as Cisco or Mitel get their queue names through
        /// GetName.
        /// </summary>
        public const string PHONE_AVAYAAES                   = "Dorneno.Kcs.Phone.AvayaAES";
        public const string PHONE_CISCO                      = "Dorneno.Kcs.Phone.Cisco";
        public const string PHONE_CSTA                       = "Dorneno.Kcs.Phone.Csta";
        public const string PHONE_HPS                        = "Dorneno.Kcs.Phone.Hps";
        public const string PHONE_MITEL                      = "Dorneno.Kcs.Phone.Mitel";
        public const string PHONE_TAPI                       = "Dorneno.Kcs.Phone.Tapi";
        public const string PHONE_ANYWHERE365                = "Dorneno.Kcs.Phone.Anywhere365";
        public const string PHONE_GTCONNECT                  = "Dorneno.Kcs.Phone.GTConnect";
        public const string PHONE_COORDINATOR                = "Dorneno.Kcs.Phone.Coordinator";
        /// <summary>
        /// All five Email values map one-to-one onto the email properties of ComponentQueueName;
        /// for example, EMAIL_EWS lowercases to "dorneno.kcs.email.ews".
        /// </summary>
        public const string EMAIL_SCHEDULE                   = "Dorneno.Kcs.Email.Schedule";
        public const string EMAIL_RECEIVE                    = "Dorneno.Kcs.Email.Receive";
        public const string EMAIL_EWS                        = "Dorneno.Kcs.Email.EWS";
        public const string EMAIL_COORDINATOR                = "Dorneno.Kcs.Email.Coordinator";
        public const string EMAIL_SEND                       = "Dorneno.Kcs.Email.Send";
        public const string SOCIALMEDIA_FACEBOOK             = "Dorneno.Kcs.SocialMedia.Facebook";
        public const string SOCIALMEDIA_TWITTER              = "Dorneno.Kcs.SocialMedia.Twitter";
        public const string SOCIALMEDIA_COORDINATOR          = "Dorneno.Kcs.SocialMedia.Coordinator";
        /// <summary>
        /// This value lowercases to "dorneno.kcs.systemcomponents.cache", which differs from
        /// ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, so the two name separate queues.
        /// </summary>
        public const string SYSTEMCOMPONENTS_CACHE           = "Dorneno.Kcs.SystemComponents.Cache";
        /// <summary>
        /// The area part is used as written, so TASK_CDR gives "dorneno.kcs.tasks.cdr", equal to
        /// ComponentQueueName.TASKS_CDR, and TICKET_CDR likewise equals
        /// ComponentQueueName.TICKETS_CDR.
        /// </summary>
        public const string TASK_CDR                         = "Dorneno.Kcs.Tasks.Cdr";
        public const string CONTACT_HISTORY_CDR              = "Dorneno.Kcs.ContactHistory.Cdr";
        public const string NOTES_CDR                        = "Dorneno.Kcs.Notes.Cdr";
        public const string PERSON_CONNECT                   = "Dorneno.Kcs.Persons.VelviVia";
        /// <summary>
        /// Digits pass through lowercasing unchanged, so this value becomes
        /// "dorneno.kcs.persons.stuf0204", and no ComponentQueueName property holds that text.
        /// </summary>
        public const string PERSON_STUFBG                    = "Dorneno.Kcs.Persons.StUF0204";
        public const string PERSON_CDR                       = "Dorneno.Kcs.Persons.Cdr";
        public const string ORGANIZATION_CDR                 = "Dorneno.Kcs.Organizations.Cdr";
        public const string PREFILL_CONNECT                  = "Dorneno.Kcs.Prefill.VelviVia";
        public const string FILE_CDR                         = "Dorneno.Kcs.Files.Cdr";
        public const string TICKET_CDR                       = "Dorneno.Kcs.Tickets.Cdr";
        /// <summary>
        /// The document and case values map to the velvivia and inproces properties of
        /// ComponentQueueName; for example, DOCUMENT_IN_PROCES yields
        /// "dorneno.kcs.documents.inproces", the text held by DOCUMENTS_INPROCESF.
        /// </summary>
        public const string DOCUMENT_VELVIVIA           = "Dorneno.Kcs.Documents.VelviVia";
        public const string DOCUMENT_IN_PROCES               = "Dorneno.Kcs.Documents.InProces";
        public const string CASE_VELVIVIA               = "Dorneno.Kcs.Cases.VelviVia";
        public const string CASE_IN_PROCES                   = "Dorneno.Kcs.Cases.InProces";
    }
}
