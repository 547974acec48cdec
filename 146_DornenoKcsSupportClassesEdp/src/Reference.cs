// The service reference of the KCS search service (324's KcsService.svc, IKcs.Query): the contract
// and the data contracts as they go over the wire, under the service's own contract names.
namespace Dorneno.Kcs.SupportClasses.Edp
{
    [System.ServiceModel.ServiceContractAttribute(Name = "IKcs", Namespace = "http://tempuri.org/")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UniqueIdSearchDto))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dorneno.Kcs.Persons.Dtos.PersonDto))]
    public interface IKcs
    {
        [System.ServiceModel.OperationContractAttribute]
        SearchResultDto Query(SearchRequestDto searchData);
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SearchRequestDto", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos.Kcs")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UniqueIdSearchDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StructuredSearchDto))]
    public class SearchRequestDto
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string CorrelationId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string UserName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public SettingDto[] Settings { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public QueryableEntityType EntityType { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "UniqueIdSearchDto", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos.Kcs")]
    public class UniqueIdSearchDto : SearchRequestDto
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string[] Ids { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "StructuredSearchDto", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos.Kcs")]
    public class StructuredSearchDto : SearchRequestDto
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public Dorneno.Kcs.Core.Dtos.SearchDto Criateria { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SearchResultDto", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos.Kcs")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Kcs.Persons.Dtos.PersonDto))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Dorneno.Kcs.Organizations.Dtos.OrganizationDto))]
    public class SearchResultDto
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public System.Collections.Generic.List<Dorneno.Kcs.Core.Dtos.BaseDto> Result { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SettingDto", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos")]
    public class SettingDto
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Key { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public object Value { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryableEntityType", Namespace = "http://schemas.datacontract.org/2004/07/Dorneno.Integrations.ExternalData.Dtos")]
    public enum QueryableEntityType
    {
        [System.Runtime.Serialization.EnumMemberAttribute] Citizen,
        [System.Runtime.Serialization.EnumMemberAttribute] Person,
        [System.Runtime.Serialization.EnumMemberAttribute] Company,
        [System.Runtime.Serialization.EnumMemberAttribute] Organization,
        [System.Runtime.Serialization.EnumMemberAttribute] Bag
    }
}
