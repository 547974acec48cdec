/*
 * Requests deletion of a person identified by a BaseDto rather than a PersonDto, and is tagged as
 * a Person Delete message.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Person, MessageActionType.Delete)]
    public class DeletePersonRequest : Message
    {
        public BaseDto PersonDto
        {
            get;
            set;
        }
    }
}
