using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// A class to sort the all description document for a product. 
    /// </summary>
    public class DescriptionDocumentComparer : IComparer<DescriptionDocumentDto>
    {
        /// <summary>
        /// Orders ascending by DisplayOrder; equal orders compare as 0, so a non-stable sort may
        /// swap documents that share an order. Null arguments are not handled.
        /// </summary>
        public int Compare(DescriptionDocumentDto source, DescriptionDocumentDto target)
        {
            if (source.DisplayOrder > target.DisplayOrder)
            {
                return 1;
            }

            return source.DisplayOrder < target.DisplayOrder ? -1 : 0;
        }
    }
}
