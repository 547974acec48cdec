/*
 * Client whose constructor builds three endpoint objects and hands each of them this same
 * instance, which holds the HttpClient and base address given here.
 */
using System;
using System.Net.Http;
using Dorneno.Certificates.Client.Endpoints;

namespace Dorneno.Certificates.Client
{
    public class CertificateClient : RestApiClient
    {
        public CertificateClient(Uri baseAddress, HttpClient httpClient)
            : base(baseAddress, httpClient)
        {
            Certificates = new CertificatesEndpoint(this);
            Applications = new ApplicationsEndpoint(this);
            SecurityGroups = new SecurityGroupsEndpoint(this);
        }

        public ApplicationsEndpoint Applications { get; }

        public CertificatesEndpoint Certificates { get; }

        public SecurityGroupsEndpoint SecurityGroups { get; }

    }
}
