/*
 * Turns StUF-BG 0310 person data into PersonDto objects, either from a search answer (npsLa01)
 * that carries many persons or from a single NPSkennisgeving. Each person goes through MapCitizen.
 * MapCitizen hands addresses, personal details, partner, children and parents to the other
 * mappers, and fills travel documents and nationality itself. A search result always has a
 * non-null Persons list, and its continuation flag is copied into HasMoreRecords. The class keeps
 * no state apart from the shared logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    public static class PersonMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonMapper));

        /// <summary>
        /// A null response, a null antwoord or an empty antwoord gives an empty Persons list.
        /// Otherwise each antwoord entry yields one PersonDto in the same order, so three answers
        /// give three persons.
        /// </summary>
        public static PersonQueryResultDto ToResult(this npsLa01 stufResponse)
        {
            var result = new PersonQueryResultDto
            {
                Persons = new List<PersonDto>()
            };

            if (stufResponse != null
                && stufResponse.antwoord != null
                && stufResponse.antwoord.Any())
            {
                Logger.Debug("Response antwoord  body items found are :" + stufResponse.antwoord.Length);

                foreach (var person in stufResponse.antwoord)
                {
                    var resultPerson = MapCitizen(person);

                    result.Persons.Add(resultPerson);
                }

                // The continuation flag is only read when at least one person came back, so an
                // empty answer never sets HasMoreRecords.
                if (stufResponse.parameters != null && stufResponse.parameters.indicatorVervolgvraag)
                {
                    result.HasMoreRecords = true;

                    Logger.Debug("This search has more records.");
                }
            }

            return result;
        }

        /// <summary>
        /// The parameters argument is not used, so this call maps the notification exactly as
        /// MapCitizen maps a search answer entry.
        /// </summary>
        public static PersonDto ToPerson(this NPSkennisgeving npsPerson, Dictionary<string, string> parameters = null)
        {
            return MapCitizen(npsPerson);
        }

        /// <summary>
        /// npsPerson must not be null, because its members are read without checks. PartnerMapper
        /// gets person by ref, so it can replace the instance, and the later steps write to
        /// whatever person holds after that call.
        /// </summary>
        private static PersonDto MapCitizen(NPSNININGbasis npsPerson)
        {
            Logger.Debug("MapCitizen: Starts");

            //create the Person Dto
            var person = new PersonDto();

            //perform the mapping
            person.AdrVbl = AddressMapper.GetVisitingAddress(npsPerson);
            person.AdrCor = AddressMapper.GetCorrespondenceAddress(npsPerson);

            PersonalInformationMapper.MapDetails(person, npsPerson);

            PartnerMapper.MapPartnerDetails(ref person, npsPerson);

            person.TravelDocuments = GetTravelDocuments(npsPerson);

            MapPersonNationality(person, npsPerson);

            // Children and parents stay unset rather than empty when the source collection is
            // null.
            if (npsPerson.inpheeftAlsKinderen != null)
            {
                person.Childrens = ChildMapper.GetChildren(npsPerson.inpheeftAlsKinderen.ToList());
                Logger.DebugFormat("Mapped Children Count {0}", person.Childrens.Count);
            }

            if (npsPerson.inpheeftAlsOuders != null)
            {
                person.Parents = ParentMapper.GetParents(npsPerson.inpheeftAlsOuders.ToList());
                Logger.DebugFormat("Mapped parents Count {0}", person.Parents.Count);
            }

            Logger.Debug("MapCitizen: Ends");

            return person;
        }

        /// <summary>
        /// Maps the Travel Documents for the Person passed in.
        /// </summary>
        private static List<TravelDocumentDto> GetTravelDocuments(NPSNININGbasis npsPerson)
        {
            Logger.DebugFormat("Getting Travel documents : Starts");
            var travelDocumentList = new List<TravelDocumentDto>();

            // An absent collection gives an empty list, never null. Null entries, and entries
            // without gerelateerde, are skipped, so the result can be shorter than ingisHouderVan.
            if (npsPerson.ingisHouderVan != null && npsPerson.ingisHouderVan.Any())
            {
                foreach (var item in npsPerson.ingisHouderVan)
                {
                    if (item != null && item.gerelateerde != null)
                    {
                        var travelDocument = new TravelDocumentDto();

                        if (item.gerelateerde.rdscode != null
                            && item.gerelateerde.rdscode.Value != null)
                        {
                            // The rdscode value is used as a resource key.
                            // ResourceManager.GetString returns null for an unknown key, which
                            // leaves Description null.
                            travelDocument.Description = (RDSCodeResource.ResourceManager
                                .GetString(item.gerelateerde.rdscode.Value));

                            Logger.DebugFormat("Travel document Description = {0}", travelDocument.Description);
                        }

                        if (item.gerelateerde.nummer != null
                            && item.gerelateerde.nummer.Value != null)
                        {
                            travelDocument.Id = item.gerelateerde.nummer.Value;

                            Logger.DebugFormat("Travel document Number = {0}", travelDocument.Id);
                        }

                        // Unlike the code and number, the date elements go to DateMapper.Getdate
                        // unchecked, so how a missing date is handled depends on that method.
                        travelDocument.ReleaseDate =
                            DateMapper.Getdate(item.gerelateerde.datumUitgifte);

                        Logger.DebugFormat("Travel document Release Date = {0}",
                            travelDocument.ReleaseDate);

                        travelDocument.ValidityEndDate =
                            DateMapper.Getdate(item.gerelateerde.einddatumGeldigheid);

                        Logger.DebugFormat("Travel document Validity End Date = {0}",
                            travelDocument.ValidityEndDate);

                        travelDocumentList.Add(travelDocument);
                    }
                }
            }

            return travelDocumentList;
        }
        
        private static void MapPersonNationality(PersonDto person, NPSNININGbasis npsPerson) {
            // Only the first nationality entry is used. Nationality stays unset when the list is
            // null or empty, when the first entry or its gerelateerde is null, or when the
            // description is blank.
            var nationality =
                npsPerson.inpheeftAlsNationaliteit?.FirstOrDefault()?.gerelateerde;
            if (!string.IsNullOrWhiteSpace(nationality?.omschrijving?.Value)) {
                person.Nationality = new NationalityDto();
                // The description text itself is stored as CountryId.
                person.Nationality.CountryId = nationality.omschrijving.Value;
                Logger.Debug("Nationality.CountryId:'" + person.Nationality.CountryId + "'");
            }
        }
    }
}
