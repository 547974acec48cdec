/*
 * Settings for the identification service client: retry limits, the sender and receiver systems,
 * the certificate and the service URL.
 */
using System;

namespace Dorneno.Integrations.Identification
{
    public interface IIdentificationServiceSettings
    {
        int MaxRetry { get; }

        /// <summary>
        /// Seconds to wait after a failed attempt; IdentificationProvider multiplies it by 1000 for
        /// Thread.Sleep.
        /// </summary>
        int RetryInterval { get; }

        string ReceiverOrganization { get; }

        string ReceiverApplication { get; }

        string IndentificationServiceOrganization { get; }

        string IndentificationServiceApplication { get; }

        string IndentificationServiceCertificatePassword { get; }

        string IndentificationServiceCertificatePath { get; }
        Uri IndentificationServiceURL { get; }
    }
}
