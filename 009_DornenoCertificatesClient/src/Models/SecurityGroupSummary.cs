/*
 * Object id and name of a security group as listed in a page.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class SecurityGroupSummary
    {
        public SecurityGroupSummary()
        {
        }

        public string ObjectId { get; set; }

        public string Name { get; set; }
    }
}
