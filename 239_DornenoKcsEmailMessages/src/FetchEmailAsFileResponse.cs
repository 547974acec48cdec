/*
 * Response message returning a download ticket id, a subject and an end date. A new instance has
 * EndDate at DateTime.MinValue and both strings null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchEmailAsFileResponse : Message
    {
        public string DownloadTicketId { get; set; }
        public string Subject { get; set; }
        public DateTime EndDate { get; set; }
        public FetchEmailAsFileResponse()
        {
        }
    }
}
