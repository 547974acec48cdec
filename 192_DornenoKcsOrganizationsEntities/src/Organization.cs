/*
 * Maps organizations between the stored entity and the OrganizationDto sent to callers, with
 * field-level privacy masking in both directions. ToDto builds the DTO, turning the string
 * KvkNumber into a decimal Identification, then ToPrivateDto blanks every field whose token
 * appears in a pipe-delimited privateFields string and records that string on the DTO. FromDto
 * goes the other way, normalizing only PhoneNumber through PhoneNumberParser, then
 * FromPrivateEntity uses the PrivateFields the DTO carries back to restore masked fields from a
 * saved entity. Without that restore, the blanks written by ToPrivateDto would overwrite the
 * stored values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.SupportClasses.Phone;

namespace Dorneno.Kcs.Organizations.Entities
{
    /// <summary>
    /// Every property is a plain virtual get/set over a private field with no validation, so any
    /// normalization or masking happens only in the static mapping methods below.
    /// </summary>
    [Schema(Dorneno.Kcs.Core.Global.ClassType.Entity)]
    public class Organization : BaseEntity
    {

        #region Private Properties
        private string name;
        private string kvkNumber;
        private string phoneNumber;
        private string faxNumber;
        private string emailAddress;
        private string website;
        private string whatsAppNumber;
        private string facebookId;
        private string twitterId;
        private bool isMerged;
                
        #endregion

        #region Public Properties

        private string statutoryName;
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string KvkNumber
        {
            get { return kvkNumber; }
            set { kvkNumber = value; }
        }
        
        public virtual string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        public virtual string FaxNumber
        {
            get { return faxNumber; }
            set { faxNumber = value; }
        }
        public virtual string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public virtual string Website
        {
            get { return website; }
            set { website = value; }
        }

        public virtual string WhatsAppNumber
        {
            get { return whatsAppNumber; }
            set { whatsAppNumber = value; }
        }

        public virtual string FacebookId
        {
            get { return facebookId; }
            set { facebookId = value; }
        }

        public virtual string TwitterId
        {
            get { return twitterId; }
            set { twitterId = value; }
        }

        
        #endregion

        /// <summary>
        /// May be null, because AddressListFromDto returns null when the DTO has no registration
        /// address; ToDto reads this field directly and turns only one element into
        /// RegistrationAddress.
        /// </summary>
        private ISet<OrganizationAddress> organizationAddresses;
        public virtual ISet<OrganizationAddress> OrganizationAddresses 
        {
            get { return organizationAddresses; }
            set { organizationAddresses = value; }
        }

        public virtual bool IsMerged
        {
             get{ return isMerged; }
             set{ isMerged = value; }
        }

        public virtual string StatutoryName
        {
            get{ return statutoryName; }
            set{ statutoryName = value; }
        }

        private string rsiNumber;
        public virtual string RSINumber
        {
            get { return rsiNumber; }
            set { rsiNumber = value; }
        }

        /// <summary>
        /// A null privateFields masks nothing, so the DTO comes back complete and its PrivateFields
        /// is left unset.
        /// </summary>
        public static OrganizationDto ToDto(Organization organization)
        {
            return ToDto(organization, null); 
        }

        public static OrganizationDto ToDto(Organization organization, string privateFields)
        {
            // Empty makes ToPrivateDto a no-op, so null and empty behave the same.
            if (privateFields == null)
                privateFields = string.Empty;

            OrganizationDto organizationDto = null;
            // A null organization gives a null DTO rather than an empty one.
            if (organization != null)
            {
                //The KvkNumber field is used for storing the OIN number which is a string in CMS
                //Functions There is some datamodel confusion as the RSI and OIN numbers are of type string and the KvkNumber is stored in a Decimal field in the DB
                decimal convertedInt;
                // A null, empty or non-numeric KvkNumber sends Identification null. A value such as
                // "12345678" becomes 12345678.
                bool kvkParsed = decimal.TryParse(organization.KvkNumber, out convertedInt);                            
                // AdministeredOrganizationDto is always created here, even when Identification is
                // null, and IsMerged is not part of the DTO.
                organizationDto = new OrganizationDto 
                { 
                    Id = organization.Id,
                    Name = organization.Name,
                    AdministeredOrganizationDto = new AdministeredOrganizationDto { Identification = kvkParsed ? convertedInt : (decimal?)null },
                    PhoneNumber = organization.PhoneNumber,
                    FaxNumber = organization.FaxNumber,
                    EmailAddress = organization.EmailAddress,
                    Website = organization.Website,
                    WhatsAppNumber = organization.WhatsAppNumber,
                    FacebookId = organization.FacebookId,
                    TwitterId = organization.TwitterId,
                    RegistrationAddress = OrganizationAddress.ToDto(organization.organizationAddresses),
                    StatutoryName = organization.StatutoryName,
                    RSINumber = organization.RSINumber
                };
                // Masking runs on the finished DTO, so single and list conversions share one
                // masking path.
                organizationDto = ToPrivateDto(organizationDto, privateFields);
            }
            return organizationDto;
        }

        /// <summary>
        /// Returns the same list instance when there is nothing to mask; otherwise a new list
        /// holding the same DTO objects, each already changed in place by the single-item overload.
        /// </summary>
        public static List<OrganizationDto> ToPrivateDto(List<OrganizationDto> organizationDtoList, string privateFields) 
        {
            if (!string.IsNullOrEmpty(privateFields) && organizationDtoList != null && organizationDtoList.Any()) 
            {
                List<OrganizationDto> privateOrganizationDtoList = new List<OrganizationDto>();
                foreach (OrganizationDto organizationDto in organizationDtoList) 
                {
                    privateOrganizationDtoList.Add(ToPrivateDto(organizationDto, privateFields));
                }
                organizationDtoList = privateOrganizationDtoList;
            }
            return organizationDtoList;
        }

        /// <summary>
        /// Tokens are matched by case-sensitive substring including the pipes, so
        /// "|PHONENUMBER|EMAILADDRESS|" blanks PhoneNumber and EmailAddress while "PHONENUMBER"
        /// alone matches nothing. Masked strings become "" and Identification becomes null. Id,
        /// Name, StatutoryName and RegistrationAddress are never masked. The DTO is mutated and the
        /// same reference is returned.
        /// </summary>
        public static OrganizationDto ToPrivateDto(OrganizationDto organizationDto, string privateFields) 
        {
            if (!string.IsNullOrEmpty(privateFields) && organizationDto != null) 
            {
                    organizationDto.PhoneNumber = privateFields.Contains("|PHONENUMBER|") ? "" : organizationDto.PhoneNumber;
                    organizationDto.FaxNumber = privateFields.Contains("|FAXNUMBER|") ? "" : organizationDto.FaxNumber;
                    organizationDto.EmailAddress = privateFields.Contains("|EMAILADDRESS|") ? "" : organizationDto.EmailAddress;
                    organizationDto.Website = privateFields.Contains("|WEBSITE|") ? "" : organizationDto.Website;
                    // The tokens for these three fields are shorter than the property names:
                    // WHATSAPP, FACEBOOK and TWITTER.
                    organizationDto.WhatsAppNumber = privateFields.Contains("|WHATSAPP|") ? "" : organizationDto.WhatsAppNumber;
                    organizationDto.FacebookId = privateFields.Contains("|FACEBOOK|") ? "" : organizationDto.FacebookId;
                    organizationDto.TwitterId = privateFields.Contains("|TWITTER|") ? "" : organizationDto.TwitterId;
                    organizationDto.RSINumber = privateFields.Contains("|RSINUMBER|") ? "" : organizationDto.RSINumber;
                    // Only DTOs built outside ToDto can lack this object.
                    if (organizationDto.AdministeredOrganizationDto != null) 
                    {
                        organizationDto.AdministeredOrganizationDto.Identification = privateFields.Contains("|IDENTIFICATION|") ? null : organizationDto.AdministeredOrganizationDto.Identification;
                    }
                    // Stored so that FromDto can tell which blank fields were masked rather than
                    // cleared by the caller.
                    organizationDto.PrivateFields = privateFields;
                }
            return organizationDto;
        }


        /// <summary>
        /// With no saved entity FromPrivateEntity does nothing, so masked fields stay "" or null in
        /// the result.
        /// </summary>
        public static Organization FromDto(OrganizationDto organizationDto)
        {
            return FromDto(organizationDto, null);
        }

        public static Organization FromDto(OrganizationDto organizationDto, Organization savedEntity)
        {
            Organization organization = null;

            if (organizationDto != null)
            {
                // Identification is formatted with the invariant culture, so 12345678 becomes
                // "12345678" whatever the server culture. OrganizationAddresses is null when the
                // DTO has no RegistrationAddress, and IsMerged keeps its default false.
                organization = new Organization
                {
                    Id = organizationDto.Id,
                    Name = organizationDto.Name,
                    KvkNumber = organizationDto.AdministeredOrganizationDto != null && organizationDto.AdministeredOrganizationDto.Identification != null ? Convert.ToString(organizationDto.AdministeredOrganizationDto.Identification, CultureInfo.InvariantCulture) : null,
                    PhoneNumber = PhoneNumberParser.ParseNumber(organizationDto.PhoneNumber),
                    FaxNumber = organizationDto.FaxNumber,
                    EmailAddress = organizationDto.EmailAddress,
                    Website = organizationDto.Website,
                    WhatsAppNumber = organizationDto.WhatsAppNumber,
                    FacebookId = organizationDto.FacebookId,
                    TwitterId = organizationDto.TwitterId,
                    OrganizationAddresses =  OrganizationAddress.AddressListFromDto(organizationDto),
                    StatutoryName = organizationDto.StatutoryName,
                    RSINumber = organizationDto.RSINumber
                };

                // Uses the PrivateFields string that ToPrivateDto put on the DTO.
                organization = FromPrivateEntity(organization, savedEntity, organizationDto.PrivateFields);
            }

            return organization;
        }

        /// <summary>
        /// For each token present, the saved value replaces the incoming one. For example, with
        /// "|EMAILADDRESS|", an incoming "" and a saved email, the saved email is kept. A restored
        /// PhoneNumber comes straight from savedEntity and is not run through the parser again.
        /// Name, StatutoryName and addresses are never restored. The organization is changed in
        /// place and returned.
        /// </summary>
        public static Organization FromPrivateEntity(Organization organization, Organization savedEntity, string privateFields) 
        {
            if (!string.IsNullOrEmpty(privateFields) && savedEntity != null) 
            {
                // IDENTIFICATION controls KvkNumber, matching the Identification field it was
                // turned into by ToDto.
                organization.KvkNumber = privateFields.Contains("|IDENTIFICATION|") ? savedEntity.KvkNumber : organization.KvkNumber;
                organization.PhoneNumber = privateFields.Contains("|PHONENUMBER|") ? savedEntity.PhoneNumber : organization.PhoneNumber;
                organization.FaxNumber = privateFields.Contains("|FAXNUMBER|") ? savedEntity.FaxNumber : organization.FaxNumber;
                organization.EmailAddress = privateFields.Contains("|EMAILADDRESS|") ? savedEntity.EmailAddress : organization.EmailAddress;
                organization.Website = privateFields.Contains("|WEBSITE|") ? savedEntity.Website : organization.Website;
                organization.WhatsAppNumber = privateFields.Contains("|WHATSAPP|") ? savedEntity.WhatsAppNumber : organization.WhatsAppNumber;
                organization.FacebookId = privateFields.Contains("|FACEBOOK|") ? savedEntity.FacebookId : organization.FacebookId;
                organization.TwitterId = privateFields.Contains("|TWITTER|") ? savedEntity.TwitterId : organization.TwitterId;
                organization.RSINumber = privateFields.Contains("|RSINUMBER|") ? savedEntity.RSINumber : organization.RSINumber;
            }
            return organization;
        }
    }
}
