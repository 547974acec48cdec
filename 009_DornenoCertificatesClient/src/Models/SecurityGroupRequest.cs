/*
 * Request body that names a security group by object id and name.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class SecurityGroupRequest
    {
        public SecurityGroupRequest()
        {
        }

        public string ObjectId { get; set; }

        public string Name { get; set; }
    }
}
