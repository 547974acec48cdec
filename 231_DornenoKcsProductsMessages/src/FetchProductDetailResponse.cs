/*
 * Adds no members to FetchDetailResponse; only its namespace and the NoTransaction and
 * NoAuthenticationRequired attributes set it apart.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchProductDetailResponse : FetchDetailResponse
    { }
}
