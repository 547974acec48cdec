/*
 * Message carrying a BusinessExceptionDto and a Source string. Both start null, because the empty
 * constructor sets nothing.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages {
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class BusinessExceptionMessage : Message
    {
        public BusinessExceptionDto ExceptionDetails { get; set; }
        public string Source { get; set; }

        public BusinessExceptionMessage() 
        {
            
        }
    }
}
