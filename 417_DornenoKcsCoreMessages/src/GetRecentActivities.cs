/*
 * Message carrying only a query string beyond the base Message properties.
 */
namespace Dorneno.Kcs.Core.Messages
{
    public class GetRecentActivities : Message
    {
        public string Query { get; set; }
    }
}
