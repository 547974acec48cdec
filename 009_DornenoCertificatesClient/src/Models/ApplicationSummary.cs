/*
 * Name and client id of an application as listed in a page.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class ApplicationSummary
    {
        public ApplicationSummary()
        { }

        public string Name { get; set; }

        public string ClientId { get; set; }
    }
}
