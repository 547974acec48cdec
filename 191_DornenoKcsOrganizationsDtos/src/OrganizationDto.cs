/*
 * Collects an organization's identifiers, contact channels, registration and correspondence
 * addresses and map location in public fields. The OrganizationTypeOption members parallel the
 * administered and foreign detail fields, with None as the zero default. RelatedEntityFqdn is the
 * only field given an initializer.
 */
namespace Dorneno.Kcs.Organizations.Dtos
{
    using System;
    using System.Xml.Serialization;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    ///     This class holds data for organization information.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Dto)]
    public class OrganizationDto : BaseDto
    {
        public string EmailAddress;

        public string FaxNumber;

        public string OrganizationIdentification;

        public OrganizationAddressDto RegistrationAddress;

        public OrganizationAddressDto CorrespondenceAddress;

        public string Name;

        public string PhoneNumber;

        public string MobileNumber;

        public string WhatsAppNumber;

        public string FacebookId;

        public string TwitterId;

        public string StatutoryName;

        public string Website;

        public OrganizationTypeOption ObjectType;

        public AdministeredOrganizationDto AdministeredOrganizationDto;

        public OtherForeignOrganizationDto OtherForeignOrganizationDto;

        public string BranchNumber;

        /// <summary>
        /// Both coordinates are int fields and stay zero when unset.
        /// </summary>
        public int LocationLatitude;

        public int LocationLongitude;

        public string RSINumber;

        /// <summary>
        /// The Newtonsoft StringEnumConverter writes this enum to JSON as its member name, not its
        /// number. The initializer presets it to Organization.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Organization;
    }

    public enum OrganizationTypeOption
    {
        None,
        AdministeredOrganization,
        OtherForeignOrganization
    }
}
