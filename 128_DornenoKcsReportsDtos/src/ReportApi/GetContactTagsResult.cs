/*
 * Tag list result: tags with id, name, description and keywords, plus a TotalCount set
 * independently of the sequence's length.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetContactTagsResult
    {
        public IEnumerable<ApiContactTagDto> Tags { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiContactTagDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Keywords { get; set; }
    }
}
