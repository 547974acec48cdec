using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    [Serializable]
    [DataContract]
    public enum Gender
    {
        [EnumMember]
        Male,
        [EnumMember]
        Female,
        [EnumMember]
        Neutral,
        [EnumMember]
        Unknown
    }

    [Serializable]
    [DataContract]
    public enum Authority
    {
        [EnumMember]
        Item1,
        [EnumMember]
        Item2,
        [EnumMember]
        D,
        [EnumMember]
        Item1D,
        [EnumMember]
        Item2D
    }

    [Serializable]
    [DataContract]
    public enum PersonIndication
    {
        [EnumMember]
        Item1,
        [EnumMember]
        Item2
    }

    [Serializable]
    [DataContract]
    public enum MaritalStatus
    {
        [EnumMember]
        Ongehuwd,
        [EnumMember]
        Gehuwd,
        [EnumMember]
        Gescheiden,
        [EnumMember]
        Verweduwd,
        [EnumMember]
        GeregistreerdPartnerschap,
        [EnumMember]
        OntbondenGeregistreerdPartnerschap,
        [EnumMember]
        AchtergeblevenPartner,
        [EnumMember]
        GescheidenInGemeenschap,
        [EnumMember]
        NietGehuwd,
        [EnumMember]
        PartnerschapBeeindigd,
        [EnumMember]
        Samenlevingscontract
    }
}
