/*
 * Defines two data-contract enums: a combinable flag set of kinds of linkable objects, and a plain
 * list of role types. Each member carries EnumMember, so it is serialized by its name.
 */
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Dtos
{
    [Serializable]
    [DataContract]
    [Flags]
    public enum LinkedObjectEnum
    {
        [EnumMember]
        Case = 0,
        [EnumMember]
        CaseType = 1,
        [EnumMember]
        Citizen = 2,
        [EnumMember]
        Company = 4,
        [EnumMember]
        Document = 8,
        [EnumMember]
        File = 16,
        [EnumMember]
        BAGObject = 32,
        [EnumMember]
        FileContent = 64,
        [EnumMember]
        CaseDecision = 128
    }

    [Serializable]
    [DataContract]
    public enum RoleType
    {
        [EnumMember]
        Initiator = 0,
        [EnumMember]
        Belanghebbende = 1,
        [EnumMember]
        Gemachtigde = 2,
        [EnumMember]
        Overige = 3
    }
}
