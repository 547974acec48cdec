/*
 * Declares a two-member enum that data contracts serialize by member name.
 */
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Base.Dtos
{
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
