/*
 * Wrapper that the error body is parsed into when a status check fails.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class ErrorResponse
    {
        public Error Error { get; set; }
    }
}
