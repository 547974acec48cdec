/*
 * Orders description documents by ascending DisplayOrder for sorting. Equal orders compare as 0,
 * so the sort algorithm decides their relative order.
 */
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

public class DescriptionDocumentComparer : IComparer<DescriptionDocumentDto>
{
    public int Compare(DescriptionDocumentDto source, DescriptionDocumentDto target)
    {
        if (source.DisplayOrder > target.DisplayOrder)
        {
            return 1;
        }
        else if (source.DisplayOrder < target.DisplayOrder)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
