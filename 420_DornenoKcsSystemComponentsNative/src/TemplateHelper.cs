/*
 * Renders DotLiquid templates for persons and organizations by filling a variable hash from a DTO
 * and putting a style block before the output. The static constructor runs before any member is
 * used; it registers both DTO types with their public readable property names and switches
 * DotLiquid to C# naming, so variables keep the names given here. Each Generate overload builds
 * the hash, adding address variables only when that address exists, and passes it to Render, which
 * parses the template on every call.
 */
using DotLiquid;
using DotLiquid.NamingConventions;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using System;
using System.Linq;

namespace Dorneno.Kcs.SystemComponents.Native
{
    /// <summary>
    /// Contains helper methods for rendering templates
    /// </summary>
    public static class TemplateHelper
    {
        static TemplateHelper()
        {
            RegisterTemplateType<PersonDto>();
            RegisterTemplateType<OrganizationDto>();
            Template.NamingConvention = new CSharpNamingConvention();
        }

        public static void RegisterTemplateType<T>()
        {
            // Templates can see only the members listed here on objects of type T; members that
            // GetMemberNames leaves out stay hidden.
            Template.RegisterSafeType(typeof(T), GetMemberNames<T>());
        }

        public static string[] GetMemberNames<T>()
        {
            // GetProperties returns public properties. The filter also drops any whose getter is
            // not public, such as a public property with a private get accessor.
            return typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetMethod.IsPublic)
                .Select(p => p.Name)
                .ToArray();
        }

        public static string Render(this string rawTemplate, Hash variables)
        {
            // Nothing is cached, so the template is parsed again on each call. Variables missing
            // from the hash render as empty text.
            return Template.Parse(rawTemplate).Render(variables);
        }

        public static string Generate(string template, PersonDto personDto)
        {
            var variables = new Hash();

            // Name fields are added only when Details and FormalName exist. Otherwise those keys
            // are absent from the hash and render as empty.
            if (personDto.Details != null)
            {
                if (personDto.Details.FormalName != null)
                {
                    variables.Add("Surname", personDto.Details.FormalName.Surname);
                    // FirstName is null when FirstNames is empty, and only the first name is
                    // offered to templates.
                    variables.Add("FirstName", personDto.Details.FormalName.FirstNames.FirstOrDefault());
                    variables.Add("Prefix", personDto.Details.FormalName.Prefix);
                    variables.Add("Gender", personDto.Details.FormalName.GenderText);
                }
                if (personDto.Details.AddressName != null)
                {
                    variables.Add("Initials", personDto.Details.AddressName.Initials);
                }
            }
            variables.Add("PhoneNumber", personDto.PhoneNumber);
            variables.Add("MobileNumber", personDto.MobileNumber);
            variables.Add("EmailAddress", personDto.EmailAddress);
            // The date uses the Dutch culture, so it shows a two-digit day, the full Dutch month
            // name and a four-digit year, taken from local time at render time.
            variables.Add("Current_Date", DateTime.Now.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("nl-NL")));
            // Each address block is added only when both the wrapper and its Address are present.
            // The CountryId keys hold the country's Name.
            if (personDto.RegistrationAddress != null && personDto.RegistrationAddress.Address != null)
            {
                variables.Add("Registration_City", personDto.RegistrationAddress.Address.City);
                variables.Add("Registration_ZipCode", personDto.RegistrationAddress.Address.ZipCode);
                variables.Add("Registration_HouseNumber", personDto.RegistrationAddress.Address.HouseNumber);
                variables.Add("Registration_StreetName", personDto.RegistrationAddress.Address.StreetName);
                variables.Add("Registration_State", personDto.RegistrationAddress.Address.State);
                variables.Add("Registration_HouseNumberAddition", personDto.RegistrationAddress.Address.HouseNumberAddition);
                variables.Add("Registration_CountryId", personDto.RegistrationAddress.Address.Country.Name);
                variables.Add("Registration_POBoxNumber", personDto.RegistrationAddress.Address.POBoxNumber);
            }
            if (personDto.ResidentialAddress != null && personDto.ResidentialAddress.Address != null)
            {
                variables.Add("Residential_City", personDto.ResidentialAddress.Address.City);
                variables.Add("Residential_ZipCode", personDto.ResidentialAddress.Address.ZipCode);
                variables.Add("Residential_HouseNumber", personDto.ResidentialAddress.Address.HouseNumber);
                variables.Add("Residential_StreetName", personDto.ResidentialAddress.Address.StreetName);
                variables.Add("Residential_State", personDto.ResidentialAddress.Address.State);
                variables.Add("Residential_HouseNumberAddition", personDto.ResidentialAddress.Address.HouseNumberAddition);
                variables.Add("Residential_CountryId", personDto.ResidentialAddress.Address.Country.Name);
                variables.Add("Residential_POBoxNumber", personDto.ResidentialAddress.Address.POBoxNumber);
            }
            if (personDto.CorrespondenceAddress != null && personDto.CorrespondenceAddress.Address != null)
            {
                variables.Add("Correspondence_City", personDto.CorrespondenceAddress.Address.City);
                variables.Add("Correspondence_ZipCode", personDto.CorrespondenceAddress.Address.ZipCode);
                variables.Add("Correspondence_HouseNumber", personDto.CorrespondenceAddress.Address.HouseNumber);
                variables.Add("Correspondence_StreetName", personDto.CorrespondenceAddress.Address.StreetName);
                variables.Add("Correspondence_State", personDto.CorrespondenceAddress.Address.State);
                variables.Add("Correspondence_HouseNumberAddition", personDto.CorrespondenceAddress.Address.HouseNumberAddition);
                variables.Add("Correspondence_CountryId", personDto.CorrespondenceAddress.Address.Country.Name);
                variables.Add("Correspondence_POBoxNumber", personDto.CorrespondenceAddress.Address.POBoxNumber);
            }

            var content = Render(template, variables);
            // The head block removes paragraph margins and padding in the returned HTML.
            return "<head><style>p{margin:0;padding:0}</style></head>" + content;
        }

        public static string Generate(string template, OrganizationDto organizationDto)
        {
            var variables = new Hash();

            // Organizations expose Name and Identification instead of person names and have no
            // residential address block.
            variables.Add("Name", organizationDto.Name);
            variables.Add("Identification", organizationDto.OrganizationIdentification);
            variables.Add("PhoneNumber", organizationDto.PhoneNumber);
            variables.Add("MobileNumber", organizationDto.MobileNumber);
            variables.Add("EmailAddress", organizationDto.EmailAddress);
            // Uses the same Dutch-formatted local date as the person overload.
            variables.Add("Current_Date", DateTime.Now.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("nl-NL")));
            if (organizationDto.RegistrationAddress != null && organizationDto.RegistrationAddress.Address != null)
            {
                variables.Add("Registration_City", organizationDto.RegistrationAddress.Address.City);
                variables.Add("Registration_ZipCode", organizationDto.RegistrationAddress.Address.ZipCode);
                variables.Add("Registration_HouseNumber", organizationDto.RegistrationAddress.Address.HouseNumber);
                variables.Add("Registration_StreetName", organizationDto.RegistrationAddress.Address.StreetName);
                variables.Add("Registration_State", organizationDto.RegistrationAddress.Address.State);
                variables.Add("Registration_HouseNumberAddition", organizationDto.RegistrationAddress.Address.HouseNumberAddition);
                variables.Add("Registration_CountryId", organizationDto.RegistrationAddress.Address.Country.Name);
                variables.Add("Registration_POBoxNumber", organizationDto.RegistrationAddress.Address.POBoxNumber);
            }
            if (organizationDto.CorrespondenceAddress != null && organizationDto.CorrespondenceAddress.Address != null)
            {
                variables.Add("Correspondence_City", organizationDto.CorrespondenceAddress.Address.City);
                variables.Add("Correspondence_ZipCode", organizationDto.CorrespondenceAddress.Address.ZipCode);
                variables.Add("Correspondence_HouseNumber", organizationDto.CorrespondenceAddress.Address.HouseNumber);
                variables.Add("Correspondence_StreetName", organizationDto.CorrespondenceAddress.Address.StreetName);
                variables.Add("Correspondence_State", organizationDto.CorrespondenceAddress.Address.State);
                variables.Add("Correspondence_HouseNumberAddition", organizationDto.CorrespondenceAddress.Address.HouseNumberAddition);
                variables.Add("Correspondence_CountryId", organizationDto.CorrespondenceAddress.Address.Country.Name);
                variables.Add("Correspondence_POBoxNumber", organizationDto.CorrespondenceAddress.Address.POBoxNumber);
            }

            var content = Render(template, variables);
            return "<head><style>p{margin:0;padding:0}</style></head>" + content;
        }
    }
}
