/*
 * Code-only error detail that chains to further InnerError objects.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class InnerError
    {
        public string Code { get; set; }

        public InnerError Inner { get; set; }

    }
}
