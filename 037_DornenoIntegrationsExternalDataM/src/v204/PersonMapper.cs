/*
 * Turns a StUF-BG 0204 synchronous answer message into a PersonQueryResultDto with one PersonDto
 * per usable person answer. ToResult walks the body items, hands each PRSantwoord to MapCitizen,
 * and reads the answer control data to decide whether more records exist. MapCitizen starts
 * serialising the raw answer on a separate task, fills addresses, personal details, nationality,
 * partner, travel documents, children and parents through the other mappers, then waits for the
 * XML and stores it on the dto. The class keeps no state beyond its logger and the extra-element
 * name constants.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    public static class PersonMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonMapper));
        /// <summary>
        /// These names are the keys GetTravelDocuments looks up in each identity document's
        /// extraElementen.
        /// </summary>
        public const string EXTRAELEMENT_DESIGNATIONDATARESEARCH = "aanduidingGegevensInOnderzoek";
        public const string EXTRAELEMENT_RELEASEDATE = "datumAfgifte";
        public const string EXTRAELEMENT_VALIDITYENDDATE = "datumEindeGeldigheid";

        /// <summary>
        /// A null response, a missing body or an empty item array yields an empty Persons list with
        /// HasMoreRecords left false.
        /// </summary>
        public static PersonQueryResultDto ToResult(this synchroonAntwoordBericht stufResponse, Dictionary<string, string> parameters = null)
        {
            var personQueryResultDto = new PersonQueryResultDto
            {
                Persons = new List<PersonDto>(),
            };
            Logger.Debug("CreatePersonListUsingStUFMapping : Starts");
            // The checks short-circuit left to right, so each member is read only after its parent
            // is known to be non-null.
            if (stufResponse != null && stufResponse.body != null && stufResponse.body.Items != null && stufResponse.body.Items.Any())
            {
                Logger.Debug("Response synchroonAntwoordBericht received");
                foreach (var item in stufResponse.body.Items)
                {
                    Logger.Debug("Response synchroonAntwoordBericht  body items found are :" + stufResponse.body.Items.Length);
                    // Items of another type, and answers whose noValueSpecified flag is set, are
                    // only logged; for example a body of three answers where one has the flag set
                    // gives two persons.
                    if (item is PRSantwoord prsAnswer && !prsAnswer.noValueSpecified)
                    {
                        var personResult = MapCitizen(prsAnswer);
                        personQueryResultDto.Persons.Add(personResult);
                    }
                    else
                    {
                        Logger.Debug("PRSantwoord is null/empty.");
                    }
                }
                // This sits inside the items check, so a response without items never reports more
                // records, and the flag is only set when the control item is a
                // stuurgegevensAntwoord with indicatorVervolgvraag true.
                if (stufResponse.stuurgegevens != null && stufResponse.stuurgegevens.Item != null)
                {
                    if (stufResponse.stuurgegevens.Item is stuurgegevensAntwoord stuurgegevensAntwoord && stuurgegevensAntwoord.indicatorVervolgvraag)
                    {
                        personQueryResultDto.HasMoreRecords = true;
                        Logger.Debug("This search has more records.");
                    }
                }
            }
            Logger.Debug("CreatePersonListUsingStUFMapping : Ends");
            return personQueryResultDto;
        }

        internal static PersonDto MapCitizen(PRSantwoord prsObject)
        {
            var citizenDto = new PersonDto();
            // The task is started at once so serialisation of prsObject runs alongside the mapping
            // steps below, which read the same object.
            var serialisingTask = new Task<string>(() => Serializer.Serialize(prsObject));
            serialisingTask.Start();

            // Addresses are collected once and then split into the current one and the historic
            // ones.
            var allAddresses = AddressMapper.GetAllAddresses(prsObject.PRSADRVBL);
            citizenDto.AdrVbl = AddressMapper.GetCurrentAddress(allAddresses);
            citizenDto.HistoricVbls = AddressMapper.GetHistoricAddresses(allAddresses);
            citizenDto.AdrCor = AddressMapper.GetFirstOrDefaultAddress(prsObject.PRSADRCOR);

            // personalInformation
            PersonalInformationMapper.MapDetails(citizenDto, prsObject);

            // nationality
            MapPersonNationality(citizenDto, prsObject);

            // citizenDto is passed by reference, so the partner mapper can replace the instance
            // this method goes on to fill and return.
            PartnerMapper.MapPartnerDetails(ref citizenDto, prsObject);

            citizenDto.TravelDocuments = GetTravelDocuments(prsObject);

            // When PRSPRSKND or PRSPRSOUD is null, Childrens or Parents stays at whatever
            // PersonDto sets by default.
            if (prsObject.PRSPRSKND != null)
            {
                citizenDto.Childrens = ChildrenMapper.GetChildrens(prsObject.PRSPRSKND.ToList());
                Logger.DebugFormat("Mapped Children Count {0}", citizenDto.Childrens.Count);
            }

            if (prsObject.PRSPRSOUD != null)
            {
                citizenDto.Parents = ParentMapper.GetParents(prsObject.PRSPRSOUD.ToList());
                Logger.DebugFormat("Mapped parents Count {0}", citizenDto.Parents.Count);
            }

            // Wait blocks until the XML is ready; an exception thrown by the serialiser surfaces
            // here as an AggregateException and aborts the mapping of this person and the whole
            // ToResult call.
            serialisingTask.Wait();
            citizenDto.StUFXml = serialisingTask.Result;

            return citizenDto;
        }

        private static void MapPersonNationality(PersonDto person, PRSantwoord prsObject)
        {
            // Only the first nationality entry is used, so a person with two PRSNAT entries gets
            // the country of PRSNAT[0]; if any link is null, Nationality is not set.
            if (prsObject.PRSNAT != null && prsObject.PRSNAT.Any() && prsObject.PRSNAT[0].NAT != null && prsObject.PRSNAT[0].NAT.omschrijving != null)
            {
                person.Nationality = new NationalityDto();
                person.Nationality.CountryId = prsObject.PRSNAT[0].NAT.omschrijving.Value;
                Logger.DebugFormat("Nationality.CountryId={0}", person.Nationality.CountryId);
            }
        }

        /// <summary>
        /// Returns an empty list rather than null when PRSIDB is null or empty, and skips null
        /// entries, so the result has one document per non-null entry.
        /// </summary>
        private static List<TravelDocumentDto> GetTravelDocuments(PRSantwoord prsObject)
        {
            Logger.DebugFormat("Getting Travel documents : Starts");
            var travelDocuments = new List<TravelDocumentDto>();
            if (prsObject.PRSIDB != null && prsObject.PRSIDB.Any())
            {
                foreach (var tDocuments in prsObject.PRSIDB)
                {
                    if (tDocuments != null)
                    {
                        var travelDocument = new TravelDocumentDto();

                        // The id is copied only when both the wrapper and its value are present.
                        if (tDocuments.nummerIdentiteitsbewijs != null && tDocuments.nummerIdentiteitsbewijs.Value != null)
                        {
                            travelDocument.Id = tDocuments.nummerIdentiteitsbewijs.Value;
                            Logger.DebugFormat("Travel Document ID={0}", travelDocument.Id);
                        }

                        // Start and end dates both come from tijdvakRelatie; without it both stay
                        // at their defaults.
                        if (tDocuments.tijdvakRelatie != null)
                        {
                            travelDocument.StartDate = DateMapper.Getdate(tDocuments.tijdvakRelatie.begindatumRelatie);
                            Logger.DebugFormat("Travel Document StartDate={0}", travelDocument.StartDate);

                            travelDocument.EndDate = DateMapper.Getdate(tDocuments.tijdvakRelatie.einddatumRelatie);
                            Logger.DebugFormat("Travel Document EndDate={0}", travelDocument.EndDate);
                        }

                        // The research designation keeps the raw extra-element string, while the
                        // release and validity dates below pass through ToDate.
                        travelDocument.DesignationDataResearch =
                            Extension0204.GetExtraElementValue(tDocuments.extraElementen,
                                EXTRAELEMENT_DESIGNATIONDATARESEARCH);

                        Logger.DebugFormat("Travel Document DesignationDataResearch={0}", travelDocument.DesignationDataResearch);

                        travelDocument.ReleaseDate =
                            Extension0204.GetExtraElementValue(tDocuments.extraElementen, EXTRAELEMENT_RELEASEDATE)
                                .ToDate();

                        Logger.DebugFormat("Travel Document ReleaseDate={0}", travelDocument.ReleaseDate);

                        travelDocument.ValidityEndDate =
                            Extension0204.GetExtraElementValue(tDocuments.extraElementen, EXTRAELEMENT_VALIDITYENDDATE)
                                .ToDate();

                        Logger.DebugFormat("Travel Document ValidityEndDate={0}", travelDocument.ValidityEndDate);

                        // Type and description are copied independently, so a SIB with only a
                        // description still yields that description.
                        if (tDocuments.SIB != null)
                        {
                            if (tDocuments.SIB.soort != null && tDocuments.SIB.soort.Value != null)
                            {
                                travelDocument.Type = tDocuments.SIB.soort.Value;
                                Logger.DebugFormat("Travel Document Type={0}", travelDocument.Type);
                            }

                            if (tDocuments.SIB.omschrijving != null && tDocuments.SIB.omschrijving.Value != null)
                            {
                                travelDocument.Description = tDocuments.SIB.omschrijving.Value;
                                Logger.DebugFormat("Travel Document Description={0}", travelDocument.Description);
                            }
                        }
                        travelDocuments.Add(travelDocument);
                    }
                }
            }

            Logger.DebugFormat("Getting Travel documents : Ends");
            return travelDocuments;
        }
    }
}
