/*
 * Request message carrying TaskRelatedEmailDto items through the IList interface, so any IList
 * implementation can be assigned; the property is null by default.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class HandleTaskRelatedEmailRequest : Message
    {
        public HandleTaskRelatedEmailRequest()
        {
        }
        public IList<TaskRelatedEmailDto> TaskRelatedEmailContentList { get; set; }
    }
}
