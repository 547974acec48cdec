/*
 * Describes one heading as a node in a tree of headings.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Themes.Dtos
{
    public class HeaderDto
    {
        public string Heading;
        public string Id;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<HeaderDto> SubHeadings = new List<HeaderDto>();
    }
}
