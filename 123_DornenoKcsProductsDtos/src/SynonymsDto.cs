/*
 * Holds one synonym text for a product, tied back to it by ProductId; ProductDto keeps these in
 * its Synonym list.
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
    public class SynonymsDto : BaseDto
    {
        public string SynonymsValue;
        public string ProductId;
    }
}
