/*
 * Collects the scope strings that authorization checks compare against, grouped by cases,
 * documents, notifications, audit trails, results, statuses and decisions. Several names share one
 * value, so a caller holding that one scope passes every check built on any of those names.
 */
namespace Dorneno.Zgw.Base.Models
{
    /// <summary>
    /// Contains all authorization constants within one place
    /// </summary>
    public static class AuthorizationClaims
    {
        /// <summary>
        /// Every value is a const, so referencing assemblies embed the text at compile time;
        /// changing one means rebuilding them too.
        /// </summary>
        public const string SCOPE_CASES_CREATE = "zaken.aanmaken";
        public const string SCOPE_CASES_EDIT = "zaken.bijwerken";
        public const string SCOPE_CASES_FORCED_EDIT = "zaken.geforceerd-bijwerken";
        public const string SCOPE_CASES_REOPEN = "zaken.heropenen";
        public const string SCOPE_CASES_READ = "zaken.lezen";
        public const string SCOPE_CASESTATUS_ADD = "zaken.statussen.toevoegen";
        public const string SCOPE_CASES_DELETE = "zaken.verwijderen";

        public const string SCOPE_DOCUMENT_CREATE = "documenten.aanmaken";
        public const string SCOPE_DOCUMENT_EDIT = "documenten.bijwerken";
        public const string SCOPE_DOCUMENT_READ = "documenten.lezen";
        public const string SCOPE_DOCUMENT_DELETE = "documenten.verwijderen";
        public const string SCOPE_DOCUMENT_FORCED_UNLOCK = "documenten.geforceerd-unlock";
        public const string SCOPE_DOCUMENT_LOCK = "documenten.lock";

        public const string SCOPE_NOTIFICATIONS_PUBLISH = "notificaties.publiceren";

        public const string SCOPE_AUDITTRAIL_READ = "audittrails.lezen";
        /// <summary>
        /// Holds the same text as SCOPE_AUDITTRAIL_READ, so one claim satisfies both.
        /// </summary>
        public const string SCOPE_AUDITTRAIL_READ_TEST = "audittrails.lezen";

        /// <summary>
        /// Results have no scopes of their own: these reuse the case texts, e.g. a token with
        /// zaken.lezen passes SCOPE_RESULTS_READ.
        /// </summary>
        public const string SCOPE_RESULTS_READ = "zaken.lezen";
        public const string SCOPE_RESULTS_EDIT = "zaken.bijwerken";
        public const string SCOPE_RESULTS_FORCED_EDIT = "zaken.geforceerd-bijwerken";

        /// <summary>
        /// Status scopes likewise reuse case texts, so creating a status needs zaken.aanmaken.
        /// </summary>
        public const string SCOPE_STATUS_CREATE = "zaken.aanmaken";
        public const string SCOPE_STATUS_ADD = "zaken.statussen.toevoegen";
        public const string SCOPE_STATUS_REOPEN = "zaken.heropenen";
        public const string SCOPE_STATUS_READ = "zaken.lezen";

        public const string SCOPE_BESLUIT_CREATE = "besluiten.aanmaken";
        public const string SCOPE_BESLUIT_UPDATE = "besluiten.bijwerken";
        public const string SCOPE_BESLUIT_DELETE = "besluiten.verwijderen";
        public const string SCOPE_BESLUIT_READ = "besluiten.lezen";
    }
}
