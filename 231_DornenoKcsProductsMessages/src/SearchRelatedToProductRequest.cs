using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// Provides the ability to return a list of SearchRelatedProductRequest with the specified search criteria.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Products, MessageActionType.Report)]
    public class SearchRelatedToProductRequest : Message
    {
        #region Constructor
        /// <summary>
        /// Leaves ProductDto null; the parameterless constructor keeps the type constructible
        /// without arguments.
        /// </summary>
        public SearchRelatedToProductRequest() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedToProductRequest" /> class.
        /// </summary>
        /// <param name="productDto"></param>
        public SearchRelatedToProductRequest(ProductDto productDto) { ProductDto = productDto; }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the product
        /// </summary>
        [ContentToBeLogged]
        public ProductDto ProductDto { get; set; }
        #endregion
    }
}
