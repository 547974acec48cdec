using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Products.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]

    /// <summary>
    /// A response message sent upon completion of fetching data for appointment related product
    /// </summary>
    public class FetchAppointmentRelatedProductResponse:Message
    {
        /// <summary>
        /// The list starts empty rather than null, so readers can enumerate it without a null check
        /// unless the setter assigns null.
        /// </summary>
        private List<ProductDto> productList = new List<ProductDto>();
        public List<ProductDto> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }
    }
}
