/*
 * One page of application summaries plus the next page's link.
 */
namespace Dorneno.Certificates.Client.Models
{
    public class ApplicationListSegment : ListSegment<ApplicationSummary>
    { }
}
