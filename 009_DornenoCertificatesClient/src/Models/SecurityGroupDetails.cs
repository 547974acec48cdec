/*
 * Object id and name of a security group.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class SecurityGroupDetails
    {
        public SecurityGroupDetails()
        {
        }

        public string ObjectId { get; set; }

        public string Name { get; set; }
    }
}
