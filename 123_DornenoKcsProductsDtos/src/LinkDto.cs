/*
 * Holds one named link for a product; the address is kept as raw text in UriText and is not
 * parsed.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Products.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.DTO)]
    public class LinkDto : BaseDto
    {
        public string Name;
        public string UriText;
        public string ProductId;
    }
}
