/*
 * Request message with no fields of its own; its type alone identifies the request.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchArchivedEmailHeaderRequest : Message
    {
        public FetchArchivedEmailHeaderRequest()
        {
        }
    }
}
