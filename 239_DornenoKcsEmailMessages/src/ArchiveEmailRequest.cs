/*
 * Request message with three settable values: ArchiveAsFile, ExternalId and FromRequest. The empty
 * constructor leaves them false, null and null.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class ArchiveEmailRequest : Message
    {
        public ArchiveEmailRequest()
        {
        }
        public bool ArchiveAsFile { get; set; }
        public string ExternalId { get; set; }
        public string FromRequest { get; set; }
    }
}
