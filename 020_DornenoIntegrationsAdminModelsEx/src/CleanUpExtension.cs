/*
 * Turns citizen and company records into cleanup rows whose legal id and name are partly masked
 * and whose status is copied as is, and maps REST content items into those citizen and company
 * records. The list overloads call the single-item overloads once per element, and both
 * single-item overloads use the same masking helper, so citizens and companies are masked alike.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.Admin.Models.Extension
{
    public static class CleanUpExtension
    {
        /// <summary>
        /// Rows come out in input order, one per citizen; an empty list gives an empty result.
        /// </summary>
        public static List<CleanUpDto> ToCleanUpDto(this IList<CitizenDto> citizens)
        {
            var cleanUpList = new List<CleanUpDto>();

            foreach (var citizen in citizens)
            {
                cleanUpList.Add(ToCleanUpDto(citizen));
            }

            return cleanUpList;
        }

        public static List<CleanUpDto> ToCleanUpDto(this IList<CompanyDto> companies)
        {
            var cleanUpList = new List<CleanUpDto>();

            foreach (var company in companies)
            {
                cleanUpList.Add(ToCleanUpDto(company));
            }

            return cleanUpList;
        }

        /// <summary>
        /// Only the identifier and name are masked; Status passes through unchanged so rows stay
        /// readable.
        /// </summary>
        public static CleanUpDto ToCleanUpDto(this CitizenDto citizen)
        {
            var cleanUpDto = new CleanUpDto
            {
                LegalId = MaskString(citizen.Identifier),
                Name = MaskString(citizen.FullName),
                Status = citizen.Status,
                ActionProposed = ""
            };
            return cleanUpDto;
        }

        public static CleanUpDto ToCleanUpDto(this CompanyDto company)
        {
            var cleanUpDto = new CleanUpDto
            {
                LegalId = MaskString(company.Identifier),
                Name = MaskString(company.CompanyName),
                Status = company.Status,
                ActionProposed = ""
            };
            return cleanUpDto;
        }

        /// <summary>
        /// Null or empty input is returned as it came, and any exception inside the try is
        /// swallowed so the original value is returned instead.
        /// </summary>
        private static string MaskString(string value)
        {
            var result = value;
            try
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // Values longer than 4 keep their first 4 characters and shorter ones keep 2,
                    // so "12345678" becomes "1234****" and "ABC" becomes "AB*". A 1-character
                    // value is fully masked.
                    var visiblePart = value.Length > 4 ? value.Substring(0, 4) : value.Length > 1 ? value.Substring(0, 2) : "";
                    // The stars fill the remaining length, so the output is as long as the input:
                    // "12345678" keeps 4 characters and adds 4 stars.
                    var maskedPart = new string('*', (value.Length - visiblePart.Length));
                    result = visiblePart + maskedPart;
                }
            }
            catch (Exception) { }
            return result;
        }

        public static CitizenDto MapToCitizenEntity(this CitizenContent citizen)
        {
            var citizenEntity = new CitizenDto();

            // The identifier is read through the BaseItem view of fields, while FullName takes
            // only firstName.
            citizenEntity.Identifier = ((BaseItem)citizen.fields).identifier;
            citizenEntity.FullName = citizen.fields.firstName;
            // The subscribed flag becomes the text status that ToCleanUpDto later copies into each
            // row.
            citizenEntity.Status = citizen.fields.subscribed ? "Subscribed" : "Unsubscribed";
            // The key is kept on the record but is not carried into CleanUpDto.
            citizenEntity.DornenoUniqueId = citizen.key;

            return citizenEntity;
        }

        public static CompanyDto MapToCompanyEntity(this CompanyContent company)
        {
            var companyEntity = new CompanyDto();

            companyEntity.Identifier = ((BaseItem)company.fields).identifier;
            companyEntity.CompanyName = company.fields.companyName;
            companyEntity.Status = company.fields.subscribed ? "Subscribed" : "Unsubscribed";
            companyEntity.DornenoUniqueId = company.key;

            return companyEntity;
        }
    }
}
