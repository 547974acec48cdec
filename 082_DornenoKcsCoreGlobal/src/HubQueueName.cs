/*
 * Builds the hub queue names, one read-only string per entity kind, each formed as
 * "dorneno.kcs.hub." plus a queue word plus an optional environment suffix. The suffix comes from
 * the ALDEVIK_EnvironmentId variable through a private cache that is filled lazily, and every name
 * is fixed once, when the type is first initialized.
 */
namespace Dorneno.Kcs.Core.Global
{
    public class HubQueueName
    {
        /// <summary>
        /// This field is declared above the name properties because static initializers run in
        /// textual order, so the cache is already empty before AVAILABILITY and the other names
        /// read EnvironmentId.
        /// </summary>
        private static string _environmentId = string.Empty;
        /// <summary>
        /// Unlike ComponentQueueName.EnvironmentId, this property is private, so only the
        /// initializers below read it; a null or empty lookup leaves the cache empty, and the next
        /// read asks the environment again.
        /// </summary>
        private static string EnvironmentId
        {
            get
            {
                if (string.IsNullOrEmpty(_environmentId))
                {
                    _environmentId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                    // Example: ALDEVIK_EnvironmentId "acc" gives "-acc", so AVAILABILITY becomes
                    // "dorneno.kcs.hub.availabilityqueue-acc"; with no value, no dash is added.
                    if (!string.IsNullOrEmpty(_environmentId))
                        _environmentId = "-" + _environmentId;
                }

                return _environmentId;
            }
        }

        /// <summary>
        /// These initializers run once during type initialization, so changing
        /// ALDEVIK_EnvironmentId afterwards does not alter any of these names, because they are not
        /// recomputed.
        /// </summary>
        public static string AVAILABILITY { get; } = $"dorneno.kcs.hub.availabilityqueue{EnvironmentId}";
        public static string BASKET { get; } = $"dorneno.kcs.hub.basketsqueue{EnvironmentId}";
        public static string CASE { get; } = $"dorneno.kcs.hub.casesqueue{EnvironmentId}";
        public static string CONTACTHISTORY { get; } = $"dorneno.kcs.hub.contacthistoryqueue{EnvironmentId}";
        public static string DOCUMENT { get; } = $"dorneno.kcs.hub.documentsqueue{EnvironmentId}";
        public static string EMAIL { get; } = $"dorneno.kcs.hub.emailqueue{EnvironmentId}";
        public static string EMPLOYEE { get; } = $"dorneno.kcs.hub.employeesqueue{EnvironmentId}";
        public static string FAQ { get; } = $"dorneno.kcs.hub.faqsqueue{EnvironmentId}";
        public static string NOTE { get; } = $"dorneno.kcs.hub.notesqueue{EnvironmentId}";
        public static string ORGANIZATION { get; } = $"dorneno.kcs.hub.organizationsqueue{EnvironmentId}";
        public static string PERSON { get; } = $"dorneno.kcs.hub.personsqueue{EnvironmentId}";
        public static string PHONE { get; } = $"dorneno.kcs.hub.phonequeue{EnvironmentId}";
        public static string PRODUCT { get; } = $"dorneno.kcs.hub.productsqueue{EnvironmentId}";
        public static string SYSTEMCOMPONENT { get; } = $"dorneno.kcs.hub.systemcomponentsqueue{EnvironmentId}";
        public static string TASK { get; } = $"dorneno.kcs.hub.tasksqueue{EnvironmentId}";
        public static string USER { get; } = $"dorneno.kcs.hub.usersqueue{EnvironmentId}";
        public static string FILE { get; } = $"dorneno.kcs.hub.filesqueue{EnvironmentId}";
        public static string THEME { get; } = $"dorneno.kcs.hub.themesqueue{EnvironmentId}";
        public static string LINK { get; } = $"dorneno.kcs.hub.linksqueue{EnvironmentId}";
        public static string SOCIALMEDIA { get; } = $"dorneno.kcs.hub.socialmediaqueue{EnvironmentId}";
        public static string TICKET { get; } = $"dorneno.kcs.hub.ticketsqueue{EnvironmentId}";
        public static string CHAT { get; } = $"dorneno.kcs.hub.chatsqueue{EnvironmentId}";
        public static string ISSUE { get; } = $"dorneno.kcs.hub.issuesqueue{EnvironmentId}";
        public static string DOMAIN { get; } = $"dorneno.kcs.hub.domainsqueue{EnvironmentId}";
    }
}
