/*
 * Derives component queue names from a lowercase dotted base plus an optional environment suffix
 * read from the ALDEVIK_EnvironmentId variable. The suffix is looked up lazily through
 * EnvironmentId and cached once it is non-empty. The fixed properties below bake the suffix in
 * when the type is first initialized, while GetName adds it at call time to any handler name, such
 * as the HandlerFqdn constants.
 */
using System;

namespace Dorneno.Kcs.Core.Global
{
    public class ComponentQueueName
    {
        /// <summary>
        /// This field is declared above the name properties because static initializers run in
        /// textual order, so the cache is already set to empty before any property initializer
        /// reads EnvironmentId, and it is not reset afterwards.
        /// </summary>
        private static string _environmentId = string.Empty;
        /// <summary>
        /// If the lookup yields null or empty, that value is returned as it is and the next access
        /// looks the variable up again, because an empty cache never counts as filled; once a value
        /// is found, it is stored with its dash and returned unchanged from then on.
        /// </summary>
        public static string EnvironmentId
        {
            get
            {
                if (string.IsNullOrEmpty(_environmentId))
                {
                    _environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                    // The dash is added only to a non-empty value, so with no environment id a
                    // name ends without a separator, for example "dorneno.kcs.email.send" rather
                    // than "dorneno.kcs.email.send-".
                    if (!string.IsNullOrEmpty(_environmentId))
                        _environmentId = "-" + _environmentId;
                }

                return _environmentId;
            }
        }

        /// <summary>
        /// Lowercases only the queue part, then appends the suffix: with id "acc",
        /// GetName("Dorneno.Kcs.Phone.Coordinator") gives "dorneno.kcs.phone.coordinator-acc". A
        /// null queue throws.
        /// </summary>
        public static string GetName(string queue)
        {
            return queue.ToLowerInvariant() + EnvironmentId;
        }

        /// <summary>
        /// Each of these names is computed once, during type initialization. A later change to
        /// ALDEVIK_EnvironmentId can still reach GetName when the first lookup came back empty, but
        /// it never reaches these properties.
        /// </summary>
        public static string CONGIFURATION_CLOUDSYNC { get; } = $"dorneno.kcs.configuration.cloudsync{EnvironmentId}";
        public static string DOCUMENTS_COORDINATOR { get; } = $"dorneno.kcs.documents.coordinator{EnvironmentId}";
        public static string DOCUMENTS_VELVIVIA { get; } = $"dorneno.kcs.documents.velvivia{EnvironmentId}";
        public static string DOCUMENTS_STUF { get; } = $"dorneno.kcs.documents.stuf{EnvironmentId}";
        public static string DOCUMENTS_INPROCESF { get; } = $"dorneno.kcs.documents.inproces{EnvironmentId}";
        public static string CASES_VELVIVIA { get; } = $"dorneno.kcs.cases.velvivia{EnvironmentId}";
        public static string CASES_STUF { get; } = $"dorneno.kcs.cases.stuf{EnvironmentId}";
        public static string CASES_INPROCES { get; } = $"dorneno.kcs.cases.inproces{EnvironmentId}";
        public static string REPORTS_TRIGGER_LISTENER { get; } = $"dorneno.kcs.reports.triggerlistener{EnvironmentId}";
        public static string SYSTEM_COMPONENTS_NATIVE { get; } = $"dorneno.kcs.systemcomponents.native{EnvironmentId}";
        public static string EMAIL_COORDINATOR { get; } = $"dorneno.kcs.email.coordinator{EnvironmentId}";
        public static string EMAIL_RECEIVE { get; } = $"dorneno.kcs.email.receive{EnvironmentId}";
        public static string EMAIL_EWS { get; } = $"dorneno.kcs.email.ews{EnvironmentId}";
        public static string EMAIL_SEND { get; } = $"dorneno.kcs.email.send{EnvironmentId}";
        public static string EMAIL_SCHEDULE { get; } = $"dorneno.kcs.email.schedule{EnvironmentId}";
        public static string TASKS_CDR { get; } = $"dorneno.kcs.tasks.cdr{EnvironmentId}";
        public static string CONTACT_HISTORY_CDR { get; } = $"dorneno.kcs.contacthistory.cdr{EnvironmentId}";
        public static string NOTES_CDR { get; } = $"dorneno.kcs.notes.cdr{EnvironmentId}";
        public static string AVAILABILITY_CSTA { get; } = $"dorneno.kcs.availability.csta{EnvironmentId}";
        public static string AVAILABILITY_AVAYA { get; } = $"dorneno.kcs.availability.avayaaes{EnvironmentId}";
        public static string REPORTS_NATIVE { get; } = $"dorneno.kcs.reports.native{EnvironmentId}";
        public static string SOCIALMEDIA_FACEBOOK { get; } = $"dorneno.kcs.socialmedia.facebook{EnvironmentId}";
        public static string SOCIALMEDIA_TWITTER { get; } = $"dorneno.kcs.socialmedia.twitter{EnvironmentId}";
        public static string SOCIALMEDIA_WHATSAPP { get; } = $"dorneno.kcs.socialmedia.whatsapp{EnvironmentId}";
        public static string SOCIALMEDIA_COORDINATOR { get; } = $"dorneno.kcs.socialmedia.coordinator{EnvironmentId}";
        public static string PHONE_COORDINATOR { get; } = $"dorneno.kcs.phone.coordinator{EnvironmentId}";
        public static string AVAILABILITY_CDR { get; } = $"dorneno.kcs.availability.cdr{EnvironmentId}";
        public static string TICKETS_CDR { get; } = $"dorneno.kcs.tickets.cdr{EnvironmentId}";
        public static string PERSON_CDR { get; } = $"dorneno.kcs.persons.cdr{EnvironmentId}";
        public static string ORGANIZATION_CDR { get; } = $"dorneno.kcs.organizations.cdr{EnvironmentId}";
        public static string BASKET_NATIVE { get; } = $"dorneno.kcs.baskets.native{EnvironmentId}";
        public static string USER_AUTHENTICATION_COORDINATOR { get; } = $"dorneno.kcs.users.authentication.coordinator{EnvironmentId}";
    }
}
