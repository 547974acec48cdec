/*
 * Gathers string constants used as configuration setting keys, and each constant's value is
 * spelled the same as its own name. The struct is a container for 32 constants: four general
 * switches and 28 per-area integration-settings keys. Because they are const, their values are
 * copied into any code compiled against them. Changing a value therefore needs those callers to be
 * rebuilt.
 */
namespace Dorneno.Kcs.Configuration.Entities
{
    /// <summary>
    /// The struct has no instance members, so creating an instance of it serves no purpose and the
    /// constants are read through the type name.
    /// </summary>
    public struct XmlConfigurationSettingKey
    {
        /// <summary>
        /// These four keys stand apart from the per-area integration group below.
        /// </summary>
        public const string EnableAllSources = "EnableAllSources";
        public const string EnableAlternateSearch = "EnableAlternateSearch";
        public const string EmployeeAvailabilitySources = "EmployeeAvailabilitySources";
        public const string IntegrationOwnerSettings = "IntegrationOwnerSettings";

        #region System Service IntegrationSettings

        /// <summary>
        /// Each key in this group follows the pattern "&lt;Area&gt;IntegrationSettings", and the
        /// value repeats the constant name exactly. Text-based lookups must therefore match that
        /// exact spelling.
        /// </summary>
        public const string AuthenticationIntegrationSettings = "AuthenticationIntegrationSettings";
        public const string CaseIntegrationSettings = "CaseIntegrationSettings";
        public const string ContactHistoryIntegrationSettings = "ContactHistoryIntegrationSettings";
        public const string EmailIntegrationSettings = "EmailIntegrationSettings";
        public const string DocumentIntegrationSettings = "DocumentIntegrationSettings";
        public const string EmployeeIntegrationSettings = "EmployeeIntegrationSettings";
        public const string AvailabilityIntegrationSettings = "AvailabilityIntegrationSettings";
        public const string FaqIntegrationSettings = "FaqIntegrationSettings";
        public const string NewsIntegrationSettings = "NewsIntegrationSettings";
        public const string OrganizationIntegrationSettings = "OrganizationIntegrationSettings";
        public const string PersonIntegrationSettings = "PersonIntegrationSettings";
        public const string ProductIntegrationSettings = "ProductIntegrationSettings";
        public const string ReportIntegrationSettings = "ReportIntegrationSettings";
        public const string TaskIntegrationSettings = "TaskIntegrationSettings";
        public const string UserIntegrationSettings = "UserIntegrationSettings";
        public const string NoteIntegrationSettings = "NoteIntegrationSettings";
        public const string PrefillIntegrationSettings = "PrefillIntegrationSettings";
        public const string BasketIntegrationSettings = "BasketIntegrationSettings";
        public const string PhoneIntegrationSettings = "PhoneIntegrationSettings";
        public const string FileIntegrationSettings = "FileIntegrationSettings";
        public const string ThemeIntegrationSettings = "ThemeIntegrationSettings";
        public const string LinkIntegrationSettings = "LinkIntegrationSettings";
        public const string SocialMediaIntegrationSettings = "SocialMediaIntegrationSettings";
        public const string TicketIntegrationSettings = "TicketIntegrationSettings";
        public const string IssueIntegrationSettings = "IssueIntegrationSettings";
        public const string ChatIntegrationSettings = "ChatIntegrationSettings";
        public const string DomainIntegrationSettings = "DomainIntegrationSettings";
        /// <summary>
        /// This is the last key in the group. A new area key should follow the same naming pattern
        /// and keep its value identical to its name.
        /// </summary>
        public const string SystemIntegrationSettings = "SystemIntegrationSettings";
        #endregion
    }
}
