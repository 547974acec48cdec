/*
 * Converts an external CompanyDto into a KCS OrganizationDto through the ToKcsDto extension
 * method. ToKcsDto first runs SetDetails, which copies the plain fields and sets the Id from
 * UniqueId. Only when that Id is non-blank does it go on to SetAdministeredOrganization and
 * SetAddress; otherwise it logs a warning and returns null. Both addresses go through
 * GetOrganizationAddressDto, which wraps the AddressDto ToKcsDto extension from the Dtos.Extension
 * namespace. Nothing is kept between calls except the static logger.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using KcsOrganizationDto = Dorneno.Kcs.Organizations.Dtos.OrganizationDto;
using KcsOrganizationAddressDto = Dorneno.Kcs.Organizations.Dtos.OrganizationAddressDto;
using KcsAdministeredOrganizationDto = Dorneno.Kcs.Organizations.Dtos.AdministeredOrganizationDto;
using Dorneno.Integrations.ExternalData.Dtos.Extension;


namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class CompanyDtoExtention
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyDtoExtention));
        /// <summary>
        /// Callers must handle a null return. An input whose UniqueId is null, empty or whitespace
        /// yields no organization, and neither its administered-organization data nor its addresses
        /// are mapped.
        /// </summary>
        public static KcsOrganizationDto ToKcsDto(this CompanyDto edpCompanyDto)
        {
            Logger.DebugFormat("Mapping Company details to KCS dtos ...");

            KcsOrganizationDto kcsOrganizationDto = new KcsOrganizationDto();

            SetDetails(kcsOrganizationDto, edpCompanyDto);
            // This check must come after SetDetails, because that is where Id is assigned from
            // UniqueId; moving it earlier would always see a blank Id and return null.
            if (!string.IsNullOrWhiteSpace(kcsOrganizationDto.Id))
            {
                SetAdministeredOrganization(kcsOrganizationDto, edpCompanyDto);
                SetAddress(kcsOrganizationDto, edpCompanyDto);
                Logger.DebugFormat("Successfully mapped Company details.");
            }
            else
            {
                Logger.WarnFormat("Comapny is not valid. It doesn't contain Keysender or Sofinumber");
                kcsOrganizationDto = null;
            }
            return kcsOrganizationDto;
        }

        /// <summary>
        /// A missing source address leaves the target property as the new dto already holds it
        /// instead of assigning null. AdrCor feeds CorrespondenceAddress and AdrVbl feeds
        /// RegistrationAddress.
        /// </summary>
        private static void SetAddress(KcsOrganizationDto kcsOrganizationDto, CompanyDto edpCompanyDto)
        {
            Logger.DebugFormat("Mapping  AdrCor address...");
            KcsOrganizationAddressDto addressDto = GetOrganizationAddressDto(edpCompanyDto.AdrCor);
            if (addressDto != null)
            {
                kcsOrganizationDto.CorrespondenceAddress = addressDto;
            }

            Logger.DebugFormat("Mapping  AdrVbl address...");
            addressDto = GetOrganizationAddressDto(edpCompanyDto.AdrVbl);
            if (addressDto != null)
            {
                kcsOrganizationDto.RegistrationAddress = addressDto;
            }
        }

        /// <summary>
        /// Returns null for a null input so SetAddress can skip the assignment. Otherwise the new
        /// wrapper carries only the converted Address and no other fields.
        /// </summary>
        private static KcsOrganizationAddressDto GetOrganizationAddressDto(AddressDto edpAddressDto)
        {
            KcsOrganizationAddressDto result = null;
            if (edpAddressDto != null)
            {
                Logger.DebugFormat("Mapping address...");
                result = new KcsOrganizationAddressDto();
                edpAddressDto.ToKcsDto();
                result.Address = edpAddressDto.ToKcsDto();
                Logger.DebugFormat("Mapped address.");
            }
            return result;
        }

        /// <summary>
        /// Always creates a fresh administered-organization dto and fills only its Identification,
        /// taken from TradeRegistrationNumber converted to decimal.
        /// </summary>
        private static void SetAdministeredOrganization(KcsOrganizationDto kcsOrganizationDto, CompanyDto edpCompanyDto)
        {
            kcsOrganizationDto.AdministeredOrganizationDto = new KcsAdministeredOrganizationDto();
            kcsOrganizationDto.AdministeredOrganizationDto.Identification =
            (decimal)edpCompanyDto.TradeRegistrationNumber;
            Logger.DebugFormat("kcsOrganizationDto.AdministeredOrganizationDto.Identification={0}", kcsOrganizationDto.AdministeredOrganizationDto.Identification);
        }

        private static void SetDetails(KcsOrganizationDto kcsOrganizationDto, CompanyDto edpCompanyDto)
        {
            Logger.DebugFormat("Mapping Details ...");
            kcsOrganizationDto.Id = edpCompanyDto.UniqueId;
            Logger.DebugFormat("kcsOrganizationDto.Id={0}", kcsOrganizationDto.Id);
            kcsOrganizationDto.BranchNumber = edpCompanyDto.VestigingsNummer;
            Logger.DebugFormat("kcsOrganizationDto.BranchNumber={0}", kcsOrganizationDto.BranchNumber);
            kcsOrganizationDto.Name = edpCompanyDto.TradeName;
            Logger.DebugFormat("kcsOrganizationDto.Name={0}", kcsOrganizationDto.Name);
            kcsOrganizationDto.StatutoryName = edpCompanyDto.StatutoryName;
            Logger.DebugFormat("kcsOrganizationDto.StatutoryName={0}", kcsOrganizationDto.StatutoryName);
            kcsOrganizationDto.FaxNumber = edpCompanyDto.FaxNumber;
            Logger.DebugFormat("kcsOrganizationDto.FaxNumber={0}", kcsOrganizationDto.FaxNumber);
            kcsOrganizationDto.PhoneNumber = edpCompanyDto.PhoneNumber;
            Logger.DebugFormat("kcsOrganizationDto.PhoneNumber={0}", kcsOrganizationDto.PhoneNumber);
            kcsOrganizationDto.EmailAddress = edpCompanyDto.EmailAddress;
            Logger.DebugFormat("kcsOrganizationDto.EmailAddress={0}", kcsOrganizationDto.EmailAddress);
            kcsOrganizationDto.Website = edpCompanyDto.Website;
            Logger.DebugFormat("kcsOrganizationDto.Website={0}", kcsOrganizationDto.Website);

            // Keys are compared with RSIN ignoring case, so "rsin" or "Rsin" also match. If
            // several entries match, the last one's value is what remains in RSINumber. With no
            // match, or with a null or empty array, RSINumber is left as the new dto holds it.
            if (edpCompanyDto.ExtraElements != null && edpCompanyDto.ExtraElements.Length > 0)
            {
                foreach (var item in edpCompanyDto.ExtraElements)
                {
                    if (string.Compare(item.Key, "RSIN", true) == 0)
                    {
                        kcsOrganizationDto.RSINumber = item.Value;
                        Logger.DebugFormat("kcsOrganizationDto.RSINumber={0}", item.Value);
                    }
                }
            }
            Logger.DebugFormat("Mapped Details.");
        }
    }
}
