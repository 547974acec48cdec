using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// A response message sent upon completion of a find products operation; returns the requested seach products.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired] 
    public class SearchProductResponse : Message
    {
        public SearchProductResponse() { }
        /// <summary>
        /// The given list is stored as passed, and the parameterless constructor leaves
        /// ProductDtoList null, so readers must check for null.
        /// </summary>
        public SearchProductResponse(List<ProductDto> productDtoList) { ProductDtoList = productDtoList; }
        public List<ProductDto> ProductDtoList { get; set; }
    }
}
