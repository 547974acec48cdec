/*
 * Returns a prefetch result as a BaseDto that is held in a public field rather than in a property.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class PrefetcPersonResponse : Message
    {
        public BaseDto PrefetchDto;
    }
}
