/*
 * Builds a REST API item of type "CompanyNHR" for a non-natural person. The method first copies
 * the Chamber of Commerce number and the names when they are non-empty. It then passes the same
 * Fields dictionary to the shared address mapper, which writes the address keys straight into it.
 * A branch (Vestiging) takes precedence over the company's own post address. The visiting address
 * is written afterwards, and a domestic one takes precedence over a foreign one.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.DSO.RequestProcessor.RestApiClient;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class CompanyMapper : ICompanyMapper
    {
        private readonly ILog<CompanyMapper> _logger;
        /// <summary>
        /// The address mapper is injected and writes into the dictionary it is given. Everything it
        /// adds ends up in the returned item.
        /// </summary>
        private IAddressMapper _addressMapper;

        public CompanyMapper(ILog<CompanyMapper> logger, IAddressMapper addressMapper)
        {
            _logger = logger;
            _addressMapper = addressMapper;
        }

        public RestApiItem MapToRestApiItem(NietNatuurlijkPersoon nietNatuurlijkPersoon, string parentItemKey)
        {
            _logger.Debug("MapTo(CompanyNHR): Starts");

            RestApiItem companyNHRCreated = new RestApiItem()
            {
                Fields = new Dictionary<string, dynamic>()
            };
            companyNHRCreated.Fields.Add(CompanyNHR.ParentKey, parentItemKey);
            companyNHRCreated.Fields.Add(CompanyNHR.ItemtypeKey, "CompanyNHR");
            if (!string.IsNullOrEmpty(nietNatuurlijkPersoon.kvkNummer))
            {
                companyNHRCreated.Fields.Add(CompanyNHR.ChamberOfCommerceNumber, nietNatuurlijkPersoon.kvkNummer);
                _logger.Debug($"kvkNummer/ChamberOfCommerceNumber:'{nietNatuurlijkPersoon.kvkNummer}'");
            }

            if (!string.IsNullOrEmpty(nietNatuurlijkPersoon.statutaireNaam))
            {
                companyNHRCreated.Fields.Add(CompanyNHR.StatutoryName, nietNatuurlijkPersoon.statutaireNaam);
                _logger.Debug($"StatutoryName:'{nietNatuurlijkPersoon.statutaireNaam}'");
            }

            // Accoring to client we need to map the Handelsnaam to TradeName and VerkorteHandelsNaam to CompanyName
            // Handelsnaam is an optional field.
            if (!string.IsNullOrEmpty(nietNatuurlijkPersoon.handelsnaam))
            {
                companyNHRCreated.Fields.Add(CompanyNHR.TradeName, nietNatuurlijkPersoon.handelsnaam);
                _logger.Debug($"TradeName:'{nietNatuurlijkPersoon.handelsnaam}'");
            }
            
            if (!string.IsNullOrEmpty(nietNatuurlijkPersoon.verkorteHandelsnaam))
            {
                companyNHRCreated.Fields.Add(CompanyNHR.CompanyName, nietNatuurlijkPersoon.verkorteHandelsnaam);
                _logger.Debug($"CompanyName:'{nietNatuurlijkPersoon.verkorteHandelsnaam}'");
            }

            // When Vestiging is present, the company's own PostAdres is ignored, even if the
            // branch has no post address. The branch call adds the "Mailing" keys and can also add
            // ChamberOfCommerceSubNumber.
            if (nietNatuurlijkPersoon.Vestiging != null)
            {
                _addressMapper.MapVestiging(companyNHRCreated.Fields, nietNatuurlijkPersoon.Vestiging);
            }
            else if (nietNatuurlijkPersoon.PostAdres != null)
            {
                // true selects the "Mailing" key prefix, matching the keys the branch path writes.
                _addressMapper.MapCorrespondentieAdres(companyNHRCreated.Fields, nietNatuurlijkPersoon.PostAdres, true);
            }

            // The foreign visiting address writes ForeignAddress. This is the key a foreign post
            // address or foreign branch location also writes, so only one of them may be present
            // for a given company.
            if (nietNatuurlijkPersoon.BezoekAdres != null)
            {
                _addressMapper.MapVerblijfsAdres(companyNHRCreated.Fields, nietNatuurlijkPersoon.BezoekAdres);
            }
            else if (nietNatuurlijkPersoon.BezoekAdresBuitenland != null)
            {
                _addressMapper.MapVerblijfsAdresBuitenland(companyNHRCreated.Fields, nietNatuurlijkPersoon.BezoekAdresBuitenland);
            }

            _logger.Debug("MapTo(CompanyNHR): Ends");
            return companyNHRCreated;
        }
    }
}
