/*
 * Answers a person detail fetch with everything inherited from FetchDetailResponse, and is marked
 * NoTransaction and NoAuthenticationRequired.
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
    public class FetchPersonDetailResponse : FetchDetailResponse
    {
    }
}
