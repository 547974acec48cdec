/*
 * A thumbprint paired with a password string.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class PrivateKeyDetails
    {
        public PrivateKeyDetails()
        { }

        public string Thumbprint { get; set; }

        public string Password { get; set; }
    }
}
