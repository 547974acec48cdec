/*
 * Reply wrapping a SearchValidationResultDto in a public field, set directly or through the
 * one-argument constructor. Because it is a field, the InstantiateFrom property copy skips it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchValidationResponse : Message
    {
        public SearchValidationResultDto SearchValidationResultDto;

        public SearchValidationResponse()
        {
        }

        public SearchValidationResponse(SearchValidationResultDto searchValidationResultDto)
        {
            SearchValidationResultDto = searchValidationResultDto;
        }
    }
}
