/*
 * Request carrying one BaseDto, PartialDto, which is marked ContentToBeLogged and starts null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class FetchDetailRequest : Message
    {
        [ContentToBeLogged]
        public BaseDto PartialDto { get; set; }

        public FetchDetailRequest() { }
    }
}
