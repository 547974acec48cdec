/*
 * Holds the resource and client id used for device-code sign-in.
 */
namespace Dorneno.Certificates.Client
{
    public class AzureAdClientSettings
    {
        public string TargetResource { get; set; }

        public string ClientId { get; set; }
    }
}
