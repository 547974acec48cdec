using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using System;

namespace Dorneno.Kcs.Products.Messages
{
   [Serializable]
   [Schema(ClassType.Message)]
   [Domain(EntityFqdn.Products, MessageActionType.Process)]

    /// <summary>
    ///  A Request message for fetching the availability of staff of appointer service provider
    /// </summary>
    public class FetchAvailabilityRelatedToProductRequest : Message
    {
        /// <summary>
        /// These are public fields, not properties, unlike the other messages here.
        /// </summary>
        public DateTime SelectedDateTime;
        public ProductDto ProductData;
        public bool IsRequestOnProductLoad;
    }
}
