/*
 * Reply holding one validation DTO in a public field, which the InstantiateFrom property copy from
 * a prepared reply skips.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Core.Messages {
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchPrivateFieldValidationResponse:Message
    {
        public SearchPrivateFieldValidationDto SearchPrivateFieldValidationDto;
    }
}
