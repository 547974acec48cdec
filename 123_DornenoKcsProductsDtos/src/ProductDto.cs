/*
 * Gathers what is known about one product into a single serializable object: texts, dates, law
 * rules, links, descriptions, classification codes, synonyms, related entities and availability
 * data. Child DTOs point back to it through their ProductId.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using Dorneno.Kcs.Availability.Dtos;
namespace Dorneno.Kcs.Products.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.DTO)]
    public class ProductDto : BaseDto
    {
        public string Name;
        public DateTime Created;
        public DateTime LastUpdated;
        public List<LawRuleDto> LawRule = new List<LawRuleDto>();
        public string Language;
        public PeriodDto PublishPeriod;
        public List<LinkDto> Links = new List<LinkDto>();
        public List<DescriptionDocumentDto> Descriptions = new List<DescriptionDocumentDto>();

        /// <summary>
        /// There is one list for each CodeValueType member, and each list starts empty so callers
        /// can add to it without a null check.
        /// </summary>
        public List<CodeValueDto> Subjects = new List<CodeValueDto>();
        public List<CodeValueDto> Themes = new List<CodeValueDto>();
        public List<CodeValueDto> Categories = new List<CodeValueDto>();
        public List<CodeValueDto> TargetGroups = new List<CodeValueDto>();
        public List<CodeValueDto> Roles = new List<CodeValueDto>();
        public List<CodeValueDto> Results = new List<CodeValueDto>();
        public List<CodeValueDto> Authorities = new List<CodeValueDto>();

        public DateTime ExpiryDate;
        public string Abbreviation;
        public string Conditions;
        public string Application;
        public string Costs;
        public string Copyright;
        public double Score;
        /// <summary>
        /// Synonym holds SynonymsDto entries while Synonyms holds a single string, and the two
        /// fields are set independently.
        /// </summary>
        public List<SynonymsDto> Synonym = new List<SynonymsDto>();        
        public string Synonyms;


        /// <summary>
        /// StringEnumConverter makes Json.NET write this enum by its name rather than its number;
        /// the field defaults to Product.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Product;
        public List<EntityRelationDto> RelatedEntityList = new List<EntityRelationDto>();
        /// <summary>
        /// Unlike the lists above, these two fields start out null, so any reader must check them
        /// before use.
        /// </summary>
        public List<AvailabilityCollectionDto> AvailabilityCollectionList;

        public List<DateTime> AvailableTimeSlots;
        public int AppointmentLength;
        public bool ShowFirstTitle;
        public string CategoryName;

    }
}
