/*
 * Maps StUF ZKN company entities to CompanyDto and back. Two ConvertFrom overloads read an NNP or
 * a VES entity together with its ZAKBTR relation, and ConvertToCompanyNnp and ConvertToCompanyVes
 * build those entities from a DTO. Address groups go through the injected address converter in
 * both directions. The trade registration number is set only by SetExtraInformation, from the
 * relation's extra elements, never from the entity itself. Addresses, and the VES trade name, are
 * read only when fillAllInformation is true, while ExternalId is copied from sleutelVerzendend in
 * every case.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUF.Extention;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    /// <summary>
    /// Converts the StUF company messages (NNP and VES) to company DTOs and vice versa
    /// </summary>
    public class CompanyConverter : BaseConverter, ICompanyConverter
    {
        private readonly ILog logger;

        /// <summary>
        /// Handles every address group in both directions; each call here is made only when the
        /// source address is non-null.
        /// </summary>
        private readonly IAddressConverter addressConverter;

        

        /// <summary>
        /// Instantiates a new instance of the Converter class.
        /// </summary>
        /// <param name="logger">The <see cref="ILog"/> instance to log to.</param>
        public CompanyConverter(ILog logger, IAddressConverter addressConverter)
        {
            this.logger = logger;
            this.addressConverter = addressConverter;
            
        }

        /// <summary>
        /// Convert from NNPINNbasis to CompanyDto
        /// </summary>
        /// <param name="nnpinnBasis"></param>
        /// <param name="zakbatbasis"></param>
        /// <param name="fillAllInformation">If set to true, return full corrdinate and VBL address.</param>
        /// <returns></returns>
        public CompanyDto ConvertFrom(NNPINNbasis nnpinnBasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation)
        {
            logger.Debug("Retriving Company(NNP) details...");

            var companyDto = new CompanyDto();

            if (nnpinnBasis.Items != null && nnpinnBasis.Items.Any())
            {
                // Items can hold several kinds of element, and only the first BSNe among them is
                // used.
                var bsNe = nnpinnBasis.Items.OfType<BSNe>().FirstOrDefault();

                if (bsNe != null)
                {
                    int sofiNumber;
                    // A value that fails to parse, such as an empty string or one beyond int
                    // range, leaves SofiNumber unset instead of failing the conversion; a value
                    // such as "012345678" parses to 12345678, and ConvertToCompanyNnp pads it back
                    // with D9.
                    if (int.TryParse(bsNe.Value, out sofiNumber))
                    {
                        companyDto.SofiNumber = sofiNumber;
                        logger.DebugFormat("SofiNumber found in request {0}", companyDto.SofiNumber);
                    }
                }
            }

            var statutaireNaam = nnpinnBasis.statutaireNaam;
            if (statutaireNaam != null)
            {
                // The statutory name fills both CompanyName and StatutoryName; when statutaireNaam
                // is absent both stay unset.
                companyDto.CompanyName = companyDto.StatutoryName = statutaireNaam.Value;
                logger.DebugFormat("CompanyName={0}", companyDto.CompanyName);
            }

            // An NNP entity is recorded with CompanyType.Empty, in contrast to the VES overload
            // which uses CompanyBranch.
            companyDto.CompanyType = CompanyType.Empty;

            // Runs outside the fillAllInformation block, so the KvK number is read in both the
            // short and the full form.
            SetExtraInformation(companyDto, zakbatbasis);

            if (fillAllInformation)
            {
                if (nnpinnBasis.Items1 != null && nnpinnBasis.Items1.Any())
                {
                    // Only the first VerblijfsadresGrpbasis in Items1 becomes the residence
                    // address; other element types there are ignored.
                    var verblijfsadresGrpBasis = nnpinnBasis.Items1.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();

                    if (verblijfsadresGrpBasis != null)
                            companyDto.AdrVbl = addressConverter.ConvertFrom(verblijfsadresGrpBasis);
                }

                if (nnpinnBasis.subcorrespondentieAdres != null)
                    companyDto.AdrCor = addressConverter.ConvertFrom(nnpinnBasis.subcorrespondentieAdres);
            }

            // Copied whether or not fillAllInformation is set, so the entity's key is present even
            // in the short form.
            companyDto.ExternalId = nnpinnBasis.sleutelVerzendend;
            logger.DebugFormat("Company ExternalId is {0}", companyDto.ExternalId);

            return companyDto;
        }

        /// <summary>
        /// Same flow as the NNP overload but for a branch: no BSN or statutory name is read, the
        /// branch number goes to ChamberOfCommerceSubNumber, and the trade name and addresses are
        /// read only when fillAllInformation is true.
        /// </summary>
        public CompanyDto ConvertFrom(VESbasis veSbasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation)
        {
            logger.Debug("Retriving Company(VES) details...");

            var companyDto = new CompanyDto();


            companyDto.CompanyType = CompanyType.CompanyBranch;

            // The branch number is kept as a string, not parsed like the BSN and KvK number;
            // ConvertToCompanyVes later parses it and pads it to twelve digits.
            var vestigingsNummer = veSbasis.vestigingsNummer.GetValue(string.Empty);
            // `vestigingsNummer` is being used as ChamberOfCommerceSubNumber.
            companyDto.ChamberOfCommerceSubNumber = vestigingsNummer;
            logger.DebugFormat("vestigingsNummer={0}", vestigingsNummer);
            
            SetExtraInformation(companyDto, zakbatbasis);

            if (fillAllInformation)
            {
                // Only the first non-null trade name is taken, and only when at least one entry is
                // non-null.
                if (veSbasis.handelsnaam != null && veSbasis.handelsnaam.Any(x => x != null))
                {
                    companyDto.TradeName = veSbasis.handelsnaam.First(x => x != null).Value;
                    logger.DebugFormat("TradeName={0}", companyDto.TradeName);
                }

                if (veSbasis.Items != null && veSbasis.Items.Any())
                {
                    // On the VES entity the residence address sits in Items, not in Items1 as on
                    // the NNP entity.
                    var verblijfsadresGrpBasis = veSbasis.Items.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();

                    if (verblijfsadresGrpBasis != null)
                        companyDto.AdrVbl = addressConverter.ConvertFrom(verblijfsadresGrpBasis);
                }

                if (veSbasis.subcorrespondentieAdres != null)
                    companyDto.AdrCor = addressConverter.ConvertFrom(veSbasis.subcorrespondentieAdres);
            }

            companyDto.ExternalId = veSbasis.sleutelVerzendend;
            logger.DebugFormat("Company ExternalId is {0}", companyDto.ExternalId);

            return companyDto;
        }

        /// <summary>
        /// Sets the extra information associated with a company.
        /// </summary>
        /// <param name="customer">The company that should get the extra information.</param>
        /// <param name="zakbatbasis">The part of an instance document from which the extra information can be retrieved.</param>
        private void SetExtraInformation(CompanyDto customer, ZAKBTRbasis zakbatbasis)
        {
            // Missing or empty extraElementen leaves TradeRegistrationNumber unset.
            if (zakbatbasis.extraElementen == null || !zakbatbasis.extraElementen.Any())
                return;

            // Only the first non-null element named exactly kvkNummer, compared case-sensitively,
            // is used; if its value does not parse as an int, a later element with the same name
            // is not tried.
            var extraElement = zakbatbasis.extraElementen.FirstOrDefault(x => x != null && x.naam == "kvkNummer");
            int tradeRegistrationNumber;
            if (extraElement != null && int.TryParse(extraElement.Value, out tradeRegistrationNumber))
            {
                customer.TradeRegistrationNumber = tradeRegistrationNumber;
                logger.DebugFormat("KVKNUMMER found in request {0}", customer.TradeRegistrationNumber);
            }
        }



        /// <summary>
        /// Convert from customer `companyDto` to NNP-message
        /// </summary>
        /// <param name="companyDto"></param>
        /// <param name="verwerkingssoort"></param>
        /// <returns></returns>
        public NNPINNbasis ConvertToCompanyNnp(CompanyDto companyDto, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateCompanyNnp:Start");

            var nnpinnBasis = new NNPINNbasis();

            if (verwerkingssoort.HasValue)
            {
                nnpinnBasis.verwerkingssoort = verwerkingssoort.Value;
                // The Specified flag has to be set together with the value, because the XML
                // serializer leaves verwerkingssoort out while verwerkingssoortSpecified is false.
                nnpinnBasis.verwerkingssoortSpecified = true;
            }

            // statutaireNaam is emitted in every case, even when StatutoryName is null.
            nnpinnBasis.statutaireNaam = new StatutaireNaame();
            logger.DebugFormat("companyDto.StatutoryName{0}", companyDto.StatutoryName);
            nnpinnBasis.statutaireNaam.Value = companyDto.StatutoryName;

            nnpinnBasis.entiteittype = "NNP";

            var list = new List<object>();

            //SofiNr
            var bsNe = new BSNe { noValueSpecified = true, noValue = NoValue.geenWaardeOnbekend };
            // The default BSNe carries noValue geenWaardeOnbekend and is replaced only for a
            // non-zero SofiNumber, so both null and 0 go out as an unknown value.
            if(companyDto.SofiNumber != null)
            {
                logger.Debug("SofiNumber has value");
                if (companyDto.SofiNumber != 0)
                {
                    // D9 left-pads to nine digits, for example 12345678 is sent as "012345678".
                    bsNe = new BSNe { Value = "" + companyDto.SofiNumber.Value.ToString("D9") };
                    bsNe.noValueSpecified = false;
                    logger.DebugFormat("companyDto.SofiNumber = {0}", bsNe.Value);
                }
            }
            list.Add(bsNe);

            //Authenticatie
            var authentiek = new Authentiek
            {
                metagegeven = true,
                metagegevenSpecified = true,
                Value = companyDto.IsAuthentic ? Indicatie.W : Indicatie.N,
                ValueSpecified = true
            };
            list.Add(authentiek);

            // Items ends up holding the BSNe first and the Authentiek element second.
            nnpinnBasis.Items = list.ToArray();

            // Both address groups receive the same IsAuthentic flag as the entity's Authentiek
            // element.
            if (companyDto.AdrCor != null)
                nnpinnBasis.subcorrespondentieAdres = addressConverter.ConvertToCorrespondentieAdresGrpbasis(
                    companyDto.AdrCor, companyDto.IsAuthentic);

            if (companyDto.AdrVbl != null)
            {
                // Items1 holds only the residence address, which is where ConvertFrom looks for
                // it.
                nnpinnBasis.Items1 = new object[1];

                nnpinnBasis.Items1[0] = addressConverter.ConvertToVerblijfsadresGrpbasis(
                    companyDto.AdrVbl, companyDto.IsAuthentic);
            }

            logger.Debug("CreateCompanyNnp:End");
            return nnpinnBasis;
        }


        /// <summary>
        /// Convert from customer `companyDto` to VES-message
        /// </summary>
        /// <param name="companyDto"></param>
        /// <returns></returns>
        public VESbasis ConvertToCompanyVes(CompanyDto companyDto, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateCompanyVes:Start");
            var vesBasis = new VESbasis();

            if (verwerkingssoort.HasValue)
            {
                vesBasis.verwerkingssoort = verwerkingssoort.Value;
                vesBasis.verwerkingssoortSpecified = true;
            }
            vesBasis.entiteittype = "VES";

            // An empty VestigingsNummere is assigned first, so the element is still present when
            // ChamberOfCommerceSubNumber is empty, non-numeric or zero.
            vesBasis.vestigingsNummer = new VestigingsNummere();
            if (!string.IsNullOrEmpty(companyDto.ChamberOfCommerceSubNumber))
            {
                //Passed `chamberOfCommerceSubNumber` in the DTO will contain the vestigingsNummer
                long vestigingNummer = 0;
                // A long is used because a twelve-digit branch number can exceed int range.
                if (long.TryParse(companyDto.ChamberOfCommerceSubNumber, out vestigingNummer))
                {
                    if (vestigingNummer != 0)
                    {
                        // D12 left-pads to twelve digits, for example "1234" parses to 1234 and is
                        // sent as "000000001234".
                        vesBasis.vestigingsNummer = new VestigingsNummere { Value = "" + vestigingNummer.ToString("D12") };
                        logger.DebugFormat("vestigingsNummer={0}", vesBasis.vestigingsNummer.Value);
                    }
                }
            }

           

            // The trade name is sent as a single-entry array even when TradeName is null.
            vesBasis.handelsnaam = new Handelsnaame[1];
            vesBasis.handelsnaam[0] = new Handelsnaame { Value = companyDto.TradeName };

            logger.DebugFormat("handelsnaam/TradeName={0}", vesBasis.handelsnaam[0].Value);

            if(companyDto.AdrCor != null)
                vesBasis.subcorrespondentieAdres = addressConverter.ConvertToCorrespondentieAdresGrpbasis(companyDto.AdrCor, companyDto.IsAuthentic);

            if(companyDto.AdrVbl != null)
            {
                // Unlike the NNP entity, the VES residence address goes into Items.
                vesBasis.Items = new object[1];
                vesBasis.Items[0] = addressConverter.ConvertToVerblijfsadresGrpbasis(companyDto.AdrVbl, companyDto.IsAuthentic);
            }
            
            // The VES entity carries Authentiek as its own authentiek property and not inside
            // Items as on the NNP entity.
            vesBasis.authentiek = new Authentiek
            {
                metagegeven = true,
                metagegevenSpecified = true,
                Value = companyDto.IsAuthentic ? Indicatie.W : Indicatie.N,
                ValueSpecified = true
            };

            logger.Debug("CreateCompanyVes:End");

            return vesBasis;
        }
    }
}
