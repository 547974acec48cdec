/*
 * Response type that adds no members to FetchDetailResponse, only its own type and the
 * NoTransaction and NoAuthenticationRequired markers.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchEmailResponse : FetchDetailResponse
    {
        public FetchEmailResponse()
        {
        }
    }
}
