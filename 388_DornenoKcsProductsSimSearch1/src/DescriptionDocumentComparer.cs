using System.Collections.Generic;

namespace Dorneno.Kcs.Products.SimSearch1
{
    using Core.Dtos;
    /// <summary>
    /// Orders description documents by DisplayOrder ascending; equal orders compare as 0, so a sort
    /// keeps no guaranteed order between them.
    /// </summary>
    public class DescriptionDocumentComparer : IComparer<DescriptionDocumentDto>
    {
        /// <summary>
        /// Compares two description document objects for sorting the descriptions. 
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        /// <returns>An integer represeting the difference between two DescriptionDocument objects.</returns>
        public int Compare(DescriptionDocumentDto source, DescriptionDocumentDto target)
        {
            // Throws if either argument is null.
            if (source.DisplayOrder > target.DisplayOrder)
                return 1;
            else if (source.DisplayOrder < target.DisplayOrder)
                return -1;
            else
                return 0;
        }
    }
}
