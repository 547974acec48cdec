/*
 * Request message naming one e-mail by EmailId, which stays null until a caller sets it.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEmailAsFileRequest : Message
    {
        public string EmailId { get; set; }
        public FetchEmailAsFileRequest()
        {
        }
    }
}
