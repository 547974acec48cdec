/*
 * Builds a REST API item of type "Citizen" for a natural person. The method copies the citizen
 * service number and the name parts when they are non-empty. It then passes the same Fields
 * dictionary to the shared address mapper for the correspondence address, the domestic residence
 * and the foreign residence, each when present. Because persons are mapped without the company
 * flag, correspondence keys have no prefix, such as "StreetName", while residence keys use the
 * "Visit" names.
 */
using System.Collections.Generic;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class PersonMapper : IPersonMapper
    {
        private readonly ILog<PersonMapper> _logger;
        /// <summary>
        /// The injected address mapper writes its keys straight into the item's Fields dictionary.
        /// </summary>
        private IAddressMapper _addressMapper;

        public PersonMapper(ILog<PersonMapper> logger, IAddressMapper addressMapper)
        {
            _logger = logger;
            _addressMapper = addressMapper;
        }

        public RestApiItem MapToRestApiItem(NatuurlijkPersoon natuurlijkPersoon, string parentItemKey)
        {
            _logger.Debug("MapTo(Person): Starts");
            
            RestApiItem newPersonCreated = new RestApiItem()
            {
                Fields = new Dictionary<string, dynamic>()
            };
            newPersonCreated.Fields.Add(Person.ParentKey, parentItemKey);
            newPersonCreated.Fields.Add(Person.ItemtypeKey, "Citizen");
            // The same number is stored twice, under Identifier and under CitizenServiceNumber.
            // Both keys are added together or neither is.
            if (!string.IsNullOrEmpty(natuurlijkPersoon.BurgerServiceNummer))
            {
                newPersonCreated.Fields.Add(Person.Identifier, natuurlijkPersoon.BurgerServiceNummer);
                _logger.Debug($"Identifier:'{natuurlijkPersoon.BurgerServiceNummer}'");

                newPersonCreated.Fields.Add(Person.CitizenServiceNumber, natuurlijkPersoon.BurgerServiceNummer);
                _logger.Debug($"CitizenServiceNumber:'{natuurlijkPersoon.BurgerServiceNummer}'");
            }
            
            if (!string.IsNullOrEmpty(natuurlijkPersoon.GeslachtsnaamNaamgebruik))
            {
                newPersonCreated.Fields.Add(Person.LastName, natuurlijkPersoon.GeslachtsnaamNaamgebruik);
                _logger.Debug($"LastName:'{natuurlijkPersoon.GeslachtsnaamNaamgebruik}'");
            }

            if (!string.IsNullOrEmpty(natuurlijkPersoon.VoorlettersNaamgebruik))
            {
                newPersonCreated.Fields.Add(Person.Initials, natuurlijkPersoon.VoorlettersNaamgebruik);
                _logger.Debug($"Initials:'{natuurlijkPersoon.VoorlettersNaamgebruik}'");
            }

            if (!string.IsNullOrEmpty(natuurlijkPersoon.VoorvoegselNaamgebruik))
            {
                newPersonCreated.Fields.Add(Person.Prefix, natuurlijkPersoon.VoorvoegselNaamgebruik);
                _logger.Debug($"Prefix:'{natuurlijkPersoon.VoorvoegselNaamgebruik}'");
            }

            if (natuurlijkPersoon.CorrespondentieAdres != null)
            {
                // The company flag keeps its default of false here. A domestic correspondence
                // address therefore gives keys such as "Zipcode" and "City", plus MailAddress.
                _addressMapper.MapCorrespondentieAdres(newPersonCreated.Fields, natuurlijkPersoon.CorrespondentieAdres);
            }

            if (natuurlijkPersoon.Verblijfsadres != null)
            {
                _addressMapper.MapVerblijfsAdres(newPersonCreated.Fields, natuurlijkPersoon.Verblijfsadres);
            }

            // This check is independent of the domestic residence, unlike the else-if in
            // CompanyMapper, so both residences can be mapped. The foreign one writes
            // ForeignAddress, as a foreign correspondence address does, so a person may have only
            // one of those two.
            if (natuurlijkPersoon.VerblijfsadresBuitenland != null)
            {
                _addressMapper.MapVerblijfsAdresBuitenland(newPersonCreated.Fields, natuurlijkPersoon.VerblijfsadresBuitenland);
            }

            _logger.Debug("MapTo(Person): Ends");
            return newPersonCreated;
        }
    }
}
