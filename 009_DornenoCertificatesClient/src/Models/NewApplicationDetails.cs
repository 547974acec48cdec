/*
 * Application details that also carry the client secret as bytes.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class NewApplicationDetails : ApplicationDetails
    {
        public NewApplicationDetails() : base()
        { }

        public byte[] ClientSecret { get; set; }
    }
}
