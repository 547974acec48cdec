/*
 * Declares serializable data-contract enums for notification kinds and address-source certainty,
 * and a bit-flag enum that records which process steps are done.
 */
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.Connect.Entities
{
    [Serializable]
    [DataContract]
    public enum SendCaseNotificationType
    {
        [EnumMember]
        New,
        [EnumMember]
        Update,
        [EnumMember]
        Delete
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

    /// <summary>
    /// Each step owns one bit, so steps combine: CaseCreated | CitizenCreated is 3.
    /// </summary>
    [Flags]
    public enum VelviViaProcessSteps
    {
        None = 0,
        CaseCreated = 1 << 0,
        CitizenCreated = 1 << 1,
        CompanyCreated = 1 << 2,
        DocumentCreated = 1 << 3,
        FileCreated = 1 << 4,
        CaseDocumentLinked = 1 << 5,
        Completed = 1 << 6
    }
}
