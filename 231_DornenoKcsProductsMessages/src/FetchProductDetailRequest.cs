using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// Only binds the base detail request to the Products domain for processing.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Products, MessageActionType.Process)]
    /// <summary>
    ///  A Request message for fetching a detail.
    /// </summary>
    public class FetchProductDetailRequest : FetchDetailRequest
    { }
}
