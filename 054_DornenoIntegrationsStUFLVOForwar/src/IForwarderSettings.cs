/*
 * Read-only view of the forwarder's configuration: endpoint URIs, retry count and interval, a
 * web-service switch for OLO delivery, output folders, organization and application identities,
 * certificate path and password, and a default channel; Load is the only member that is not a
 * getter.
 */
using System;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public interface IForwarderSettings
    {
        Uri OloUrl { get; }

        Uri BackOfficeUrl { get; }

        int MaxRetry { get; }

        int RetryInterval { get; }

        bool ForwardToOloByWebService { get; }

        string OutgoingPath { get; }

        string SendFailedPath { get; }

        bool SendStatusUpdateMessage { get; }

        string ReceiverOrganization { get; }

        string ReceiverApplication { get; }

        string BackOfficeOrganization { get; }

        string BackOfficeApplication { get; }

        string OLOOrganization { get; }

        string OLOApplication { get; }

        string OLOCertificatePath { get; }

        string OLOCertificatePassword { get; }

        string DefaultChannel { get; }

        void Load();
    }
}
