using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// To notify other module about the search result
    /// </summary>
    public class SearchRelatedProductToNative : Message
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedProductToNative" /> class.
        /// </summary>
        public SearchRelatedProductToNative() { }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the main item
        /// </summary>
        public SearchRelatedObject MainItem { get; set; }

        /// <summary>
        /// Gets or sets the list of search related objects
        /// </summary>
        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }

        /// <summary>
        /// Content type
        /// </summary>
        public EntityFqdn ContentType { get; set; }
        #endregion
    }
}
