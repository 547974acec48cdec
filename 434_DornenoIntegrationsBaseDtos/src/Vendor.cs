/*
 * Holds one integration vendor's connection and behavior settings as plain settable properties
 * with no validation, and classifies the vendor's organization through the OrganizationType enum.
 */
using System;

namespace Dorneno.Integrations.Base.Dtos
{
    [Serializable]
    public class Vendor
    {
        public string Id { get; set; }

        public Guid ProductInstanceId { get; set; }

        public string User { get; set; }

        public string Exclude { get; set; }

        public bool Mtom { get; set; }

        public string CertificatePassword { get; set; }

        public OrganizationType OrganizationType { get; set; }

        public bool Async { get; set; }

        public string StUFVersion { get; set; }

        /// <summary>
        /// A JOIN vendor's IsConfigured check requires this endpoint to be non-blank.
        /// </summary>
        public string SubscriberEndPoint { get; set; }

        public string Application { get; set; }

        public string CertificateLocation { get; set; }

        public string Organization { get; set; }

        public bool UseMarkAsCaseId { get; set; }

        public string HandoverCaseUrl { get; set; }

        public bool SkipDocumentNotifications { get; set; }

        public bool SendDeleteNotifications { get; set; }
    }

    /// <summary>
    /// BackOffice is the zero value, so a Vendor whose OrganizationType is never set reads as
    /// BackOffice.
    /// </summary>
    public enum OrganizationType
    {
        BackOffice,
        Web,
        ContentRegistry
    }
}
