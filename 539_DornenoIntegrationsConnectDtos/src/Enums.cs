using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    public enum CompanyType
    {
        [EnumMember]
        Empty,
        [EnumMember]
        Company,
        [EnumMember]
        CompanyBranch,
        [EnumMember]
        Nnp,
        [EnumMember]
        Ves,
        [EnumMember]
        SofiNumber,
        [EnumMember]
        ChamberOfCommerceSubNumber,
        [EnumMember]
        BAG_object
    }

    [Serializable]
    [DataContract]
    public enum AddressSourceType
    {
        [EnumMember]
        Known,
        [EnumMember]
        Unknown
    }
}
