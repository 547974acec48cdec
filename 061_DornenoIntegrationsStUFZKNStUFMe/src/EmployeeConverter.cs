/*
 * Translates employee records between the StUF-ZKN MDWbasis message element and the EmployeeDto
 * used by the rest of the integration, in both directions. ConvertFrom reads an incoming element
 * into a new DTO, and ConvertToMDW builds a new element from a DTO; neither changes its input.
 * Both methods take a fillAllInformation flag, and when it is false they copy only key fields.
 * Most values moved are written to the injected log at debug level, and extra elements are handed
 * to the inherited BaseConverter helpers.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public class EmployeeConverter : BaseConverter, IEmployeeConverter
    {
        /// <summary>
        /// Injected logger that echoes most mapped fields at debug level, so a message can be
        /// traced field by field.
        /// </summary>
        private readonly ILog Logger;

        public EmployeeConverter(ILog logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// Always returns a new EmployeeDto and never null. When fillAllInformation is false only
        /// the identifier is copied; when it is true the remaining supported fields and any extra
        /// elements are copied as well.
        /// </summary>
        public EmployeeDto ConvertFrom(MDWbasis mdwBasis, bool fillAllInformation)
        {
            var mdwData = new EmployeeDto();
            Logger.DebugFormat("Retrieving Employee entity...");
            // A missing node gives an empty DTO rather than an exception, so a blank Identifier is
            // what a caller sees for an absent employee.
            if (mdwBasis is null)
            {
                Logger.DebugFormat("Received empty 'medewerker[MDWBasis]' node.");
                return mdwData;
            }            
            mdwData.Identifier = mdwBasis.identificatie.GetValue(string.Empty);
            Logger.DebugFormat("Employee Identifier: '{0}'", mdwData.Identifier);
            
            if (fillAllInformation)
            {
                mdwData.LastName = mdwBasis.achternaam.GetValue(string.Empty);
                Logger.DebugFormat("Employee LastName: '{0}'", mdwData.LastName);
                mdwData.Initials = mdwBasis.voorletters.GetValue(string.Empty);
                Logger.DebugFormat("Employee Initials: '{0}'", mdwData.Initials);
                mdwData.Prefix = mdwBasis.voorvoegselAchternaam.GetValue(string.Empty);
                Logger.DebugFormat("Employee Prefix: '{0}'", mdwData.Prefix);
                mdwData.PhoneNumber = mdwBasis.telefoonnummer.GetValue(string.Empty);
                Logger.DebugFormat("Employee PhoneNumber: '{0}'", mdwData.PhoneNumber);
                mdwData.EmailAddress = mdwBasis.emailadres.GetValue(string.Empty);
                Logger.DebugFormat("Employee EmailAddress: '{0}'", mdwData.EmailAddress);
                // ExternalId takes sleutelVerzendend as a plain string with no GetValue default,
                // so it may be null. The reverse mapping writes ItemKey into sleutelOntvangend,
                // not into sleutelVerzendend.
                mdwData.ExternalId = mdwBasis.sleutelVerzendend;
                Logger.DebugFormat("Employee ExternalId: '{0}'", mdwData.ExternalId);                
                mdwData.CallName = mdwBasis.roepnaam.GetValue(string.Empty);
                Logger.DebugFormat("Employee CallName: '{0}'", mdwData.CallName);                
                mdwData.Position = mdwBasis.functie.GetValue(string.Empty);
                Logger.DebugFormat("Employee Position: '{0}'", mdwData.Position);
                mdwData.DateOutofService = mdwBasis.datumUitDienst.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("Employee DateOutofService: '{0}'", mdwData.DateOutofService);
                mdwData.Explanation = mdwBasis.toelichting.GetValue(string.Empty);
                Logger.DebugFormat("Employee Explanation: '{0}'", mdwData.Explanation);
                // Sex is set only when the element holds a Geslachtsaanduiding, and otherwise it
                // keeps the DTO's initial value. The enum name produced by ToString is the text
                // that ConvertToMDW parses back.
                if (mdwBasis.geslachtsaanduiding.TryGetValue(out Geslachtsaanduiding gender))
                {
                    mdwData.Sex = gender.ToString();
                }
                Logger.DebugFormat("Employee Sex: '{0}'", mdwData.Sex);
                Logger.Debug("Adding Extra Elements...");
                // ExtendedProperties is assigned only for a non-empty extraElementen list, so a
                // message without extras leaves the DTO's initial value untouched.
                if (mdwBasis.extraElementen is not null && mdwBasis.extraElementen.Any())
                {
                    mdwData.ExtendedProperties = GetDynamicExtendedProperties(mdwBasis.extraElementen);
                }

            }
            return mdwData;
        }

        /// <summary>
        /// Builds a new MDWbasis from the DTO; employee must not be null because its properties are
        /// read without a check. Identifier, initials, last name, prefix and ItemKey are written
        /// whatever the flag says, while the remaining fields need fillAllInformation to be true. A
        /// null or empty string leaves its element unset, so no element is built for it.
        /// </summary>
        public MDWbasis ConvertToMDW(EmployeeDto employee, Verwerkingssoort? verwerkingssoort, bool fillAllInformation)
        {
            var medewerkerBasis = new MDWbasis();                        
            // XmlSerializer writes a value-type member only when its matching Specified flag is
            // true, so both are set together. A null verwerkingssoort leaves the element out.
            if (verwerkingssoort is not null)
            {
                medewerkerBasis.verwerkingssoort = verwerkingssoort.Value;
                medewerkerBasis.verwerkingssoortSpecified = true;
            }
            if (!string.IsNullOrEmpty(employee.Identifier))
            {
                medewerkerBasis.identificatie = new Identificatiee { Value = employee.Identifier };
                Logger.DebugFormat("identificatie:'{0}'", medewerkerBasis.identificatie.Value);
            }
            if (!string.IsNullOrEmpty(employee.Initials))
            {
                medewerkerBasis.voorletters = new Voorletterse { Value = employee.Initials };
                Logger.DebugFormat("voorletters:'{0}'", medewerkerBasis.voorletters.Value);
            }
            if (!string.IsNullOrEmpty(employee.LastName))
            {
                medewerkerBasis.achternaam = new Geslachtsnaame { Value = employee.LastName };
                Logger.DebugFormat("achternaam:'{0}'", medewerkerBasis.achternaam.Value);
            }
            if (!string.IsNullOrEmpty(employee.Prefix))
            {
                medewerkerBasis.voorvoegselAchternaam = new VoorvoegselGeslachtsnaame { Value = employee.Prefix };
                Logger.DebugFormat("voorvoegselAchternaam:'{0}'", medewerkerBasis.voorvoegselAchternaam.Value);
            }
            if (!string.IsNullOrEmpty(employee.ItemKey))
            {
                medewerkerBasis.sleutelOntvangend = employee.ItemKey;
                Logger.DebugFormat("sleutelOntvangend:'{0}'", medewerkerBasis.sleutelOntvangend);
            }
            if (fillAllInformation)
            {
                // Enum.TryParse without ignoreCase is case-sensitive and also accepts numeric
                // text. IsDefined is the check that drops a number such as 99, which parses but
                // matches no member.
                if (!string.IsNullOrEmpty(employee.Sex) && Enum.TryParse(employee.Sex, out Geslachtsaanduiding sex) && Enum.IsDefined(typeof(Geslachtsaanduiding), sex))
                {
                    // The text is parsed back to its Geslachtsaanduiding value; text that names no
                    // value is left out of the message.
                    medewerkerBasis.geslachtsaanduiding = new Geslachtsaanduidinge { Value = sex };
                    Logger.DebugFormat("geslachtsaanduiding:'{0}'", medewerkerBasis.geslachtsaanduiding.Value);
                }
                if (!string.IsNullOrEmpty(employee.PhoneNumber))
                {
                    medewerkerBasis.telefoonnummer = new Telefoonnummere { Value = employee.PhoneNumber };
                    Logger.DebugFormat("telefoonnummer:'{0}'", medewerkerBasis.telefoonnummer.Value);
                }
                if (!string.IsNullOrEmpty(employee.EmailAddress))
                {
                    medewerkerBasis.emailadres = new Emailadrese { Value = employee.EmailAddress };
                    Logger.DebugFormat("emailadres:'{0}'", medewerkerBasis.emailadres.Value);
                }                
                if (!string.IsNullOrEmpty(employee.CallName))
                {
                    medewerkerBasis.roepnaam = new RoepnaamMDWe { Value = employee.CallName };
                    Logger.DebugFormat("roepnaam:'{0}'", medewerkerBasis.roepnaam.Value);
                }
                if (!string.IsNullOrEmpty(employee.Explanation))
                {
                    medewerkerBasis.toelichting = new Toelichtinge { Value = employee.Explanation };
                    Logger.DebugFormat("toelichting:'{0}'", medewerkerBasis.toelichting.Value);
                }
                if(employee.DateOutofService is not null)
                {
                    medewerkerBasis.datumUitDienst = new Datume { Value = employee.DateOutofService.ToDecimal() };
                    Logger.DebugFormat("datumUitDienst:'{0}'", medewerkerBasis.datumUitDienst.Value);
                }
                if(!string.IsNullOrEmpty(employee.Position))
                {
                    medewerkerBasis.functie = new FunctieMDWe { Value = employee.Position };
                    Logger.DebugFormat("functie:'{0}'", medewerkerBasis.functie.Value);
                }                
                // The null-conditional comparison to true covers both a null and an empty
                // collection.
                if(employee.ExtendedProperties?.Any() == true)
                {
                    medewerkerBasis.extraElementen = GetExtraElements(employee.ExtendedProperties);
                }
            }     
            return medewerkerBasis;
        }
    }
}
