/*
 * PopularEntityType starts at 1, so its default value 0 has no name; ApiPopularItemDto holds an
 * item's id, title, view count and view date.
 */
using System;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public enum PopularEntityType
    {
        Themepage = 1,
        Faq = 2,
        Product = 3
    }

    public class ApiPopularItemDto
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public int ViewCount { get; set; }
        public DateTime ViewDate { get; set; }
    }
    
}
