/*
 * Holds one legal rule reference for a product: a numeric Type, a display Name, a Url and the
 * owning ProductId.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Dorneno.Kcs.Products.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.DTO)]
    public class LawRuleDto : BaseDto
    {
        public int Type;
        public string Name;
        public string Url;
        public string ProductId;
    }
}
