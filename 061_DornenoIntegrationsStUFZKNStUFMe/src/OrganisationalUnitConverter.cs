/*
 * Translates organisational units between the StUF-ZKN OEHbasis element and OrganisationalUnitDto,
 * in both directions. ConvertFrom reads an element into a new DTO and copies only the identifier
 * unless fillAllInformation is true. ConvertToOEH builds a new element: it always writes the
 * identifier, name and ItemKey, and it adds the remaining fields only when the flag is true. Each
 * step is logged at debug level, and extra elements pass through the inherited BaseConverter
 * helpers.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public class OrganisationalUnitConverter : BaseConverter, IOrganisationalUnitConverter
    {
        private readonly ILog Logger;

        public OrganisationalUnitConverter(ILog logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// Never returns null: a null element gives an empty DTO, and the flag decides whether
        /// anything past the identifier is read.
        /// </summary>
        public OrganisationalUnitDto ConvertFrom(OEHbasis oehBasis, bool fillAllInformation)
        {            
            var orgUnit = new OrganisationalUnitDto();
            Logger.DebugFormat("Retrieving OrganisationalUnit entity...");
            if (oehBasis is null)
            {
                Logger.DebugFormat("Received empty 'organisatorischeEenheid[OEHBasis]' node.");
                return orgUnit;
            }
            orgUnit.Identifier = oehBasis.identificatie.GetValue(string.Empty); 
            Logger.DebugFormat("Identifier: '{0}'", orgUnit.Identifier);
            if (fillAllInformation)
            {
                orgUnit.CompanyName = oehBasis.naam.GetValue(string.Empty);
                Logger.DebugFormat("CompanyName: '{0}'", orgUnit.CompanyName);
                orgUnit.NameAbbreviated = oehBasis.naamVerkort.GetValue(string.Empty);
                Logger.DebugFormat("NameAbbreviated: '{0}'", orgUnit.NameAbbreviated);
                orgUnit.Description = oehBasis.omschrijving.GetValue(string.Empty);
                Logger.DebugFormat("Description: '{0}'", orgUnit.Description);
                orgUnit.PhoneNumber = oehBasis.telefoonnummer.GetValue(string.Empty);
                Logger.DebugFormat("PhoneNumber: '{0}'", orgUnit.PhoneNumber);
                orgUnit.EmailAddress = oehBasis.emailadres.GetValue(string.Empty);
                Logger.DebugFormat("EmailAddress: '{0}'", orgUnit.EmailAddress);
                orgUnit.FaxNumber = oehBasis.faxnummer.GetValue(string.Empty);
                Logger.DebugFormat("FaxNumber: '{0}'", orgUnit.FaxNumber);
                // sleutelVerzendend is copied as is, without a default, so ExternalId may be null.
                // Outgoing units carry ItemKey in sleutelOntvangend instead.
                orgUnit.ExternalId = oehBasis.sleutelVerzendend;
                Logger.DebugFormat("ExternalId: '{0}'", orgUnit.ExternalId);
                orgUnit.Explanation = oehBasis.toelichting.GetValue(string.Empty);
                Logger.DebugFormat("Explanation: '{0}'", orgUnit.Explanation);
                Logger.Debug("Adding Extra Elements...");
                // Extra elements are converted only when the list exists and has items, leaving
                // ExtendedProperties at the DTO's initial value otherwise.
                if (oehBasis.extraElementen is not null && oehBasis.extraElementen.Any())
                {
                    orgUnit.ExtendedProperties = GetDynamicExtendedProperties(oehBasis.extraElementen);
                }
            }
            return orgUnit;
        }

         /// <summary>
         /// orgUnit must not be null, since its properties are read without a check. Each optional
         /// string is written only when it is non-empty, so an empty value omits the element rather
         /// than sending a blank one.
         /// </summary>
         public OEHbasis ConvertToOEH(OrganisationalUnitDto orgUnit, Verwerkingssoort? verwerkingssoort, bool fillAllInformation)
        {
            
            Logger.Debug("ConvertToOEH : Starts");

            var organisationalUnit = new OEHbasis();
            // The Specified flag tells XmlSerializer to emit the verwerkingssoort value; without
            // it the value-type member is skipped.
            if (verwerkingssoort is not null)
            {
                organisationalUnit.verwerkingssoort = verwerkingssoort.Value;
                organisationalUnit.verwerkingssoortSpecified = true;
            }
            if (!string.IsNullOrEmpty(orgUnit.Identifier))
            {
                organisationalUnit.identificatie = new Identificatiee { Value = orgUnit.Identifier };
                Logger.DebugFormat("identificatie:'{0}'", organisationalUnit.identificatie.Value);
            }
            if (!string.IsNullOrEmpty(orgUnit.CompanyName))
            {
                organisationalUnit.naam = new NaamOEHe { Value = orgUnit.CompanyName };
                Logger.DebugFormat("naam:'{0}'", organisationalUnit.naam.Value);
            }            
            if (!string.IsNullOrEmpty(orgUnit.ItemKey))
            {
                organisationalUnit.sleutelOntvangend = orgUnit.ItemKey;
                Logger.DebugFormat("sleutelOntvangend:'{0}'", organisationalUnit.sleutelOntvangend);
            }
            if (fillAllInformation)
            {
                if (!string.IsNullOrEmpty(orgUnit.NameAbbreviated))
                {
                    organisationalUnit.naamVerkort = new NaamVerkortOEHe { Value = orgUnit.NameAbbreviated };
                    Logger.DebugFormat("naamVerkort:'{0}'", organisationalUnit.naamVerkort.Value);
                }
                if (!string.IsNullOrEmpty(orgUnit.PhoneNumber))
                {
                    organisationalUnit.telefoonnummer = new Telefoonnummere { Value = orgUnit.PhoneNumber };
                    Logger.DebugFormat("telefoonnummer:'{0}'", organisationalUnit.telefoonnummer.Value);
                }
                if (!string.IsNullOrEmpty(orgUnit.EmailAddress))
                {
                    organisationalUnit.emailadres = new Emailadrese { Value = orgUnit.EmailAddress };
                    Logger.DebugFormat("emailadres:'{0}'", organisationalUnit.emailadres.Value);
                }
                // The fax number uses the same Telefoonnummere wrapper type as the phone number;
                // only the target member differs.
                if (!string.IsNullOrEmpty(orgUnit.FaxNumber))
                {
                    organisationalUnit.faxnummer = new Telefoonnummere { Value = orgUnit.FaxNumber };
                    Logger.DebugFormat("faxnummer:'{0}'", organisationalUnit.faxnummer.Value);
                }
                if (!string.IsNullOrEmpty(orgUnit.Description))
                {
                    organisationalUnit.omschrijving = new Omschrijvinge { Value = orgUnit.Description };
                    Logger.DebugFormat("omschrijving:'{0}'", organisationalUnit.omschrijving.Value);
                }
                // Covers null and empty in one test: the comparison is true only for a collection
                // with at least one entry.
                if (orgUnit.ExtendedProperties?.Any() == true)
                {
                    organisationalUnit.extraElementen = GetExtraElements(orgUnit.ExtendedProperties);
                }
            }
            Logger.Debug("ConvertToOEH : Ends");
            return organisationalUnit;
        }
    }
}
