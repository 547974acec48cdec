/*
 * Request carrying a list of BaseDto items, which may be any BaseDto subtype; the list is null
 * until set.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ProcessBaseInfomationRequest : Message
    {
        public ProcessBaseInfomationRequest()
        {

        }
        public List<BaseDto> BaseList { get; set; }
    }
}
