/*
 * Name and client id of an application, and the base of NewApplicationDetails.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class ApplicationDetails
    {
        public ApplicationDetails()
        { }

        public string Name { get; set; }

        public string ClientId { get; set; }
    }
}
