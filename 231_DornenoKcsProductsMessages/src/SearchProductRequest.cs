using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{  /// <summary>
   /// Provides the ability to return a list of SearchProducts with the specified search criteria.
   /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Products, MessageActionType.Query)]
    public class SearchProductRequest : Message
    {
        public SearchProductRequest() { }
        public SearchProductRequest(SearchDto searchDto) { SearchDto = searchDto; }
        /// <summary>
        /// Only the search criteria are marked for logging; SourceLocation is not.
        /// </summary>
        [ContentToBeLogged]
        public SearchDto SearchDto { get; set; }

        public string SourceLocation { get; set; }

    }
}
