/*
 * Serializable message carrying one flag, false unless set, that marks whether a product-data
 * caching request comes from startup.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class CacheProductDataRequest
    {
        public bool CalledFromStartup { get; set; }
    }
}
