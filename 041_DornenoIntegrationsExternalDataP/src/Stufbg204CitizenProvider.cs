/*
 * Builds StUF-BG 0204 person questions (berichtsoort Lv01, entity PRS) from a structured search,
 * sends them through one lazily created StufbgWebClient and maps the reply into a
 * PersonQueryResultDto. CreateSearchCriteria writes each filter condition into two PRSvraag
 * objects. Single-value criteria get the same value on both, while the date criteria put a range
 * start on the first and a range end on the second. It then adds a third object whose fields carry
 * noValue Empty to name the data to be returned. Settings and the presence of a BsnNumber
 * condition decide how much person and related data that third object asks for.
 * SearchOnPartnerSurname reruns the query with the surname moved onto the partner relation and
 * then filters the persons by their name-use indication.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204;
using log4net;
using Dorneno.Integrations.ExternalData.Provider;
using Dorneno.Integrations.StUF.BG.v0204;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Supplies the client, query execution and partner-surname search used by
    /// StUFCitizenProviderBase, all built around the StUF-BG 0204 message types.
    /// </summary>
    public class Stufbg204CitizenProvider : StUFCitizenProviderBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg204CitizenProvider));
        /// <summary>
        /// Fixed header values that CreateHeaderForRequestMessage writes into every request's
        /// stuurgegevens.
        /// </summary>
        private const string MESSAGETYPE = "Lv01";
        private const string ENTITYTYPE = "PRS";
        private const string SECTORMODEL = "BG";
        private const string VERSIONSECTORMODEL = "0204";
        private const string STUFVERSION = "0204";

        /// <summary>
        /// Backing field for the lazily created web client; it stays null until the StufbgWebClient
        /// property is first read, and that one instance is then reused for every request from this
        /// provider.
        /// </summary>
        private StufbgWebClient stufbgWebClient;
        private StufbgWebClient StufbgWebClient
        {
            get { return stufbgWebClient ?? (stufbgWebClient = new StufbgWebClient()); }
        }

        /// <summary>
        /// Hands the base class the same client instance that ExecuteQuery sends through, creating
        /// it on first use.
        /// </summary>
        protected override StUFWebClientBase InitializeClient()
        {
            return StufbgWebClient;
        }

        /// <summary>
        /// Builds one vraagBericht, with its body from CreateSearchCriteria and its header from
        /// CreateHeaderForRequestMessage using the DTO's user name. It awaits the client's reply
        /// and maps it with PersonMapper.ToResult.
        /// </summary>
        protected override async Task<PersonQueryResultDto> ExecuteQuery(StructuredSearchDto structuredSearchDto)
        {
            var request = new vraagBericht()
            {
                body = CreateSearchCriteria(structuredSearchDto),
                stuurgegevens = CreateHeaderForRequestMessage(structuredSearchDto.UserName)
            };

            var response = await StufbgWebClient.SendRequest(request);

            // A null response only changes the logging here; it is still handed to the mapper
            // below.
            if (response != null)
                Logger.Debug("Response received successfully");

            var result = PersonMapper.ToResult(response);

            // The null-conditional chain leaves SenderApplication untouched when the reply, its
            // header or its sender is missing; a sender without applicatie yields an empty string
            // rather than null.
            if (response?.stuurgegevens?.zender != null)
                result.SenderApplication = response.stuurgegevens.zender.applicatie ?? string.Empty;

            return result;
        }

        /// <summary>
        /// Repeats the search with the surname placed on the partner (PRSPRSHUW) relation. The
        /// caller's Filter.Conditions list is changed in place: the LastName condition is removed
        /// and a PartnerLastName one is added, so later use of the same DTO sees the partner form.
        /// Without a LastName condition no query is sent and an empty result with an empty Persons
        /// list is returned.
        /// </summary>
        protected override async Task<PersonQueryResultDto> SearchOnPartnerSurname(StructuredSearchDto structuredSearchDto)
        {
            PersonQueryResultDto result = new PersonQueryResultDto
            {
                Persons = new List<PersonDto>()
            };

            // The cast assumes the LastName condition is a StringFilterCondition; another
            // condition type under that name throws InvalidCastException. Only the first matching
            // condition is used.
            var lastNameFlterCondition = (StringFilterCondition)structuredSearchDto.Filter.Conditions.FirstOrDefault(x => x.Name == "LastName");
            if (lastNameFlterCondition != null)
            {
                // Value and Operator are copied unchanged, so the partner search keeps the exact
                // or inexact matching the user asked for (see SetPartnerSurname).
                var partnerLastNameFilterCondition = new StringFilterCondition()
                {
                    Name = "PartnerLastName",
                    Value = lastNameFlterCondition.Value,
                    Operator = lastNameFlterCondition.Operator
                };

                structuredSearchDto.Filter.Conditions.Remove(lastNameFlterCondition);
                structuredSearchDto.Filter.Conditions.Add(partnerLastNameFilterCondition);

                Logger.InfoFormat("Search criteria includes 'surname', so also searching with 'PRSPRSHUW' node.");
                result = await ExecuteQuery(structuredSearchDto);
                Logger.InfoFormat("Partner Search completed.");
                // Keeps only persons whose IndicationNameUse is filled and differs from "E". Null,
                // blank, whitespace-only and "E" entries are dropped, and the number removed goes
                // to the debug log.
                var removedPersonsCount = result.Persons.RemoveAll(x => string.IsNullOrWhiteSpace(x.IndicationNameUse) || x.IndicationNameUse == "E");
                Logger.DebugFormat("Skipped '{0}' person information, as their aanduidingNaamgebruik(IndicationName)=E", removedPersonsCount);
            }
            return result;
        }

        /// <summary>
        /// Returns a body with three PRSvraag items in fixed order. Each recognised condition is
        /// written into the first two through the Set* helpers. The third item, from
        /// CreateThirdPRSObject, marks the fields to return. A condition whose name matches no case
        /// is skipped without error. A repeated name overwrites the earlier value, because every
        /// setter assigns rather than combines.
        /// </summary>
        public vraagBerichtBody CreateSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Set by any address criterion; it decides after the loop whether the address relation
            // stays in the first two objects.
            var requestExtraData = false;

            // soortEntiteit "F" is set on both search objects before any criterion is applied.
            var personSearchObject = new PRSvraag { soortEntiteit = "F" };
            var personSearchObject2 = new PRSvraag { soortEntiteit = "F" };

            // The address containers are created before the loop because the address setters write
            // straight into PRSADRVBL.ADR and would hit a null reference without them.
            personSearchObject.PRSADRVBL = new ADRrelFund { ADR = new ADRfund() };
            personSearchObject2.PRSADRVBL = new ADRrelFund { ADR = new ADRfund() };

            // Value is read through dynamic because the condition types differ; a condition type
            // without a Value member fails here at run time, before any criterion is applied.
            // Example: a LastName condition with Equals and Jansen logs as LastName'Equals'Jansen,
            // and several conditions are joined with a pipe.
            string result = string.Join("|", structuredSearchDto.Filter.Conditions.Select(x => string.Format("{0}'{1}'{2}", x.Name, x.Operator, ((dynamic)x).Value)));

            Logger.InfoFormat("Search conditions: {0}", result);

            // Each case casts to the type it needs, so a condition of the wrong type for its name
            // throws InvalidCastException. Name matching is exact and case-sensitive, so
            // "birthday" would fall through to no case.
            foreach (var filter in structuredSearchDto.Filter.Conditions)
            {
                switch (filter.Name)
                {
                    case "BsnNumber":
                        SetBsn(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        break;
                    case "KeySender":
                        SetKeySender(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        break;
                    case "AdministrativeNumber":
                        SetAnummer(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        break;
                    case "FirstName":
                        SetFirstname(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        break;
                    case "LastName":
                        SetSurname(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        break;
                    case "Initials":
                        SetIntials(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        break;
                    // The address cases all mark requestExtraData so the address relation built
                    // above is kept.
                    case "City":
                        SetCity(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        requestExtraData = true;
                        break;
                    case "HouseLetter":
                        SetHouseLetter(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        requestExtraData = true;
                        break;
                    case "HouseNumber":
                        SetHouseNumber(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        requestExtraData = true;
                        break;
                    case "HouseNumberAddition":
                        SetHouseNumberAddon(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        requestExtraData = true;
                        break;
                    case "PostCode":
                        SetZipcode(personSearchObject, personSearchObject2, ((StringFilterCondition)filter).Value);
                        requestExtraData = true;
                        break;
                    case "StreetName":
                        SetStreetName(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        requestExtraData = true;
                        break;
                    // The date cases pass the base FilterCondition; the setter casts it to
                    // DateFilterCondition and splits it into a from/to pair across the two
                    // objects.
                    case "Birthday":
                        SetDateOfBirth(personSearchObject, personSearchObject2, filter);
                        break;
                    case "DateofDeath":
                        SetDateOfDeath(personSearchObject, personSearchObject2, filter);
                        break;
                    case "PartnerLastName":
                        SetPartnerSurname(personSearchObject, personSearchObject2, (StringFilterCondition)filter);
                        break;
                }
            }

            // With no address criterion the prebuilt empty address relations are removed so that
            // they are not sent in the question.
            if (!requestExtraData)
            {
                personSearchObject.PRSADRVBL = null;
                personSearchObject2.PRSADRVBL = null;
            }

            var body = new vraagBerichtBody();
            // The order matters: the first two items carry the criteria and the third carries the
            // requested fields.
            var bodyList = new List<object> { personSearchObject, personSearchObject2, CreateThirdPRSObject(structuredSearchDto) };
            body.Items = bodyList.ToArray();

            return body;
        }

        /// <summary>
        /// Fills the StUF header with the fixed message type, entity, sector model and versions,
        /// and a fresh reference number. The timestamp is local time as 16 digits in the
        /// yyyyMMddHHmmssff pattern, down to hundredths of a second. Sender and recipient come from
        /// Settings, and the question metadata is added last.
        /// </summary>
        private stuurgegevens CreateHeaderForRequestMessage(string userName)
        {
            var stuurgegevens = new stuurgegevens
            {
                berichtsoort = MESSAGETYPE,
                entiteittype = ENTITYTYPE,
                sectormodel = SECTORMODEL,
                versieStUF = STUFVERSION,
                versieSectormodel = VERSIONSECTORMODEL,
                referentienummer = CreateReferenceNumber(),
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture)
            };

            var sender = new Systeem
            {
                applicatie = Settings.SenderApplication,
                organisatie = Settings.SenderOrganization
            };

            // The user name is sent as gebruiker only when impersonation is enabled; otherwise the
            // sender carries no user at all.
            if (Settings.UseImpersonation)
            {
                sender.gebruiker = userName;
            }

            stuurgegevens.zender = sender;

            var recipient = new Systeem
            {
                applicatie = Settings.RecipientApplication,
                organisatie = Settings.RecipientOrganization
            };

            stuurgegevens.ontvanger = recipient;

            stuurgegevens.Item = CreateQuestionMessageMetaData();

            return stuurgegevens;
        }

        /// <summary>
        /// Builds the scope object, where each field set carries noValue Empty and no value. The
        /// extended person fields and the extra partner fields, children, parents, travel documents
        /// and nationality are asked for only when their setting is on and the search has a
        /// BsnNumber condition. Without BSN the partner relation is still present, but in its basic
        /// form.
        /// </summary>
        private PRSvraag CreateThirdPRSObject(StructuredSearchDto structuredSearchDto)
        {
            var containsBsnSearchCriteria = structuredSearchDto.Filter.Conditions.Any(x => x.Name == "BsnNumber");
            var prsObject = new PRSvraag();
            // CreatePersonObject fills the instance it is given and returns that same instance.
            var personObject3 = CreatePersonObject(Settings.EnableExtendedDataSearch && containsBsnSearchCriteria, prsObject);

            var address = CreateAddres();

            // One relation object goes into the correspondence, registration and residence address
            // slots, so all three share the same instance and the same ADR fields.
            var addressObject = new ADRrelFund { soortEntiteit = "R", ADR = address };
            personObject3.PRSADRCOR = addressObject;
            personObject3.PRSADRINS = addressObject;
            personObject3.PRSADRVBL = addressObject;
            personObject3.PRSPRSHUW = CreatePartnerObject(Settings.EnableRelatedPartnersSearch && containsBsnSearchCriteria);

            if (Settings.EnableRelatedChildrenSearch && containsBsnSearchCriteria)
                personObject3.PRSPRSKND = GetPrsPrsKndObject();

            if (Settings.EnableRelatedParentsSearch && containsBsnSearchCriteria)
                personObject3.PRSPRSOUD = GetPrsPrsOudObject();

            if (Settings.EnableRelatedTravelDocumentsSearch && containsBsnSearchCriteria)
                personObject3.PRSIDB = GetPrsTravelDocObject();

            if (Settings.EnableNationalitySearch && containsBsnSearchCriteria)
                personObject3.PRSNAT = CreateNationalityObject();

            // This is assigned after CreatePersonObject, so the registration municipality code is
            // requested in every search and not only with extended data; it replaces any instance
            // that call set.
            personObject3.codeGemeenteVanInschrijving = new PRSfundCodeGemeenteVanInschrijving
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };

            return personObject3;
        }

        /// <summary>
        /// Marks person fields for return by giving each noValue Empty with noValueSpecified true.
        /// The generic parameter, constrained to PRSfund, lets the same code fill both the
        /// top-level PRSvraag and the PRSkennisgeving used for children and parents. The object
        /// passed in is modified and returned. With SearchExtendedData false, only the basic name,
        /// birth, gender, contact, name-use, death, secrecy and title fields are set.
        /// </summary>
        private T CreatePersonObject<T>(Boolean SearchExtendedData, T personOBject) where T : PRSfund
        {
            personOBject.soortEntiteit = "F";

            var bsnNumber = new Bsnnummere
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.bsnnummer = bsnNumber;

            var firstname = new Voornamene
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.voornamen = firstname;

            var initials = new Voorletterse
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.voorletters = initials;

            var birthPlace = new Geboorteplaatse
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.geboorteplaats = birthPlace;

            var tussenvoegsel = new VoorvoegselGeslachtsnaame
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.voorvoegselGeslachtsnaam = tussenvoegsel;

            var lastname = new Geslachtsnaame
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.geslachtsnaam = lastname;

            var dateOfBirth = new Geboortedatume
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.geboortedatum = dateOfBirth;

            var gender = new Geslachtsaanduidinge
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.geslachtsaanduiding = gender;

            // E-mail and telephone are arrays, so each gets a single-element array holding the one
            // placeholder.
            var email = new PRSfundEmailAdres[1];
            var emailObject = new PRSfundEmailAdres
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            email[0] = emailObject;
            personOBject.emailAdres = email;

            var phone = new PRSfundTelefoonnummer[1];
            var phoneObject = new PRSfundTelefoonnummer
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            phone[0] = phoneObject;
            personOBject.telefoonnummer = phone;


            var indicationName = new PRSfundAanduidingNaamgebruik
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.aanduidingNaamgebruik = indicationName;

            // This placeholder instance is reused further down for datumInschrijvingGemeente,
            // datumVertrekUitNederland and datumVestigingInNederland, so those four fields share
            // one object.
            var deathDate = new DatumMetIndicator
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.datumOverlijden = deathDate;

            var indicationSecrecy = new PRSfundIndicatieGeheim
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.indicatieGeheim = indicationSecrecy;

            var predicaadadellule = new AdellijkeTitelPredikaate
            {
                noValueSpecified = true,
                noValue = NoValue.Empty
            };
            personOBject.adellijkeTitelPredikaat = predicaadadellule;

            // The extended block adds birth country, academic title, registration, migration,
            // guardianship, residence-permit and civil-status fields on top of the basic set.
            if (SearchExtendedData)
            {
                personOBject.codeGeboorteland = new CodeGeboortelande()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.academischeTitel = new PRSfundAcademischeTitel[1];
                var academicDegree = new PRSfundAcademischeTitel
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };
                personOBject.academischeTitel[0] = academicDegree;

                personOBject.codeGemeenteVanInschrijving = new PRSfundCodeGemeenteVanInschrijving()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.datumInschrijvingGemeente = deathDate;

                personOBject.codeLandEmigratie = new PRSfundCodeLandEmigratie()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.codeLandImmigratie = new PRSfundCodeLandImmigratie()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };
                personOBject.datumVertrekUitNederland = deathDate;
                personOBject.datumVestigingInNederland = deathDate;

                personOBject.indicatieGezagMinderjarige = new PRSfundIndicatieGezagMinderjarige()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.indicatieCuratelestelling = new PRSfundIndicatieCuratelestelling()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.verblijfstitel = new PRSfundVerblijfstitel()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.datumVerkrijgingVerblijfstitel = new PRSfundDatumVerkrijgingVerblijfstitel()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.datumVerliesVerblijfstitel = new PRSfundDatumVerliesVerblijfstitel()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.aanduidingBijzonderNederlanderschap = new PRSfundAanduidingBijzonderNederlanderschap()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };

                personOBject.burgerlijkeStaat = new PRSfundBurgerlijkeStaat()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                };
            }

            return personOBject;
        }

        /// <summary>
        /// Returns a complete address with each field as noValue Empty plus two named extra
        /// elements; it serves as the ADR of the third object's address relations. A new instance
        /// is created on each call.
        /// </summary>
        private ADRfund CreateAddres()
        {
            var adress = new ADRfund
            {
                soortEntiteit = "F",
                adresBuitenland1 = new ADRfundAdresBuitenland1()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                adresBuitenland2 = new ADRfundAdresBuitenland2()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                adresBuitenland3 = new ADRfundAdresBuitenland3()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                landcode = new ADRfundLandcode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                postcode = new ADRfundPostcode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                woonplaatsnaam = new ADRfundWoonplaatsnaam()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                postbusnummer = new ADRfundPostbusnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                antwoordnummer = new ADRfundAntwoordnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                straatnaam = new ADRfundStraatnaam()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisnummer = new ADRfundHuisnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisletter = new ADRfundHuisletter()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisnummertoevoeging = new ADRfundHuisnummertoevoeging()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                aanduidingBijHuisnummer = new ADRfundAanduidingBijHuisnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                gemeentecode = new ADRfundGemeentecode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                extraElementen = new ExtraElementen()
                {
                    extraElement = new extraElement[2]
                }
            };
            // Extra elements are identified by naam; the array was sized above to hold exactly
            // these two entries.
            adress.extraElementen.extraElement[0] = new extraElement { naam = "openbareRuimteNaam", noValueSpecified = true, noValue = NoValue.Empty };
            adress.extraElementen.extraElement[1] = new extraElement { naam = "woonplaatsNaamBAG", noValueSpecified = true, noValue = NoValue.Empty };

            return adress;
        }

        /// <summary>
        /// Gives the same placeholder address fields as CreateAddres, but as the ADRkerngegevens
        /// type that the child and parent relations take, and without extra elements.
        /// </summary>
        private ADRkerngegevens CreateAddresADRkerngegevens()
        {
            var adress = new ADRkerngegevens
            {
                soortEntiteit = "F",
                adresBuitenland1 = new ADRkerngegevensAdresBuitenland1()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                adresBuitenland2 = new ADRkerngegevensAdresBuitenland2()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                adresBuitenland3 = new ADRkerngegevensAdresBuitenland3()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                landcode = new ADRkerngegevensLandcode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                postcode = new ADRkerngegevensPostcode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                woonplaatsnaam = new ADRkerngegevensWoonplaatsnaam()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                postbusnummer = new ADRkerngegevensPostbusnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                antwoordnummer = new ADRkerngegevensAntwoordnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                straatnaam = new ADRkerngegevensStraatnaam()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisnummer = new ADRkerngegevensHuisnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisletter = new ADRkerngegevensHuisletter()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                huisnummertoevoeging = new ADRkerngegevensHuisnummertoevoeging()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                aanduidingBijHuisnummer = new ADRkerngegevensAanduidingBijHuisnummer()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
                gemeentecode = new ADRkerngegevensGemeentecode()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                },
            };
            return adress;
        }

        /// <summary>
        /// Requests only the nationality table's omschrijving for each nationality.
        /// </summary>
        private PRSvraagPRSNAT CreateNationalityObject()
        {
            var nationalityObject = new PRSvraagPRSNAT();
            nationalityObject.NAT = new NATtabel
            {
                omschrijving = new NATtabelOmschrijving()
                {
                    noValueSpecified = true,
                    noValue = NoValue.Empty
                }
            };

            return nationalityObject;
        }

        /// <summary>
        /// Always asks for the partner's BSN, names, initials, prefix, surname, gender, death date
        /// and name-use indication, plus the dates the relation started and ended. Place and
        /// country of start and end, the kind of relation and the reason for ending are added only
        /// when searchExtendedData is true.
        /// </summary>
        private PRSvraagPRSPRSHUW CreatePartnerObject(Boolean searchExtendedData)
        {
            var partnerObject = new PRSvraagPRSPRSHUW
            {
                PRS = new PRSkennisgeving { soortEntiteit = "F", bsnnummer = new Bsnnummere { noValueSpecified = true, noValue = NoValue.Empty } },
                datumSluiting = new PRSPRSHUWrelDatumSluiting { noValueSpecified = true, noValue = NoValue.Empty },
                datumOntbinding = new DatumMetIndicator { noValueSpecified = true, noValue = NoValue.Empty }
            };

            partnerObject.PRS.voornamen = new Voornamene { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.voorletters = new Voorletterse { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.geslachtsnaam = new Geslachtsnaame { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.geslachtsaanduiding = new Geslachtsaanduidinge { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.datumOverlijden = new DatumMetIndicator { noValueSpecified = true, noValue = NoValue.Empty };
            partnerObject.PRS.aanduidingNaamgebruik = new PRSfundAanduidingNaamgebruik { noValueSpecified = true, noValue = NoValue.Empty };

            if (searchExtendedData)
            {
                var placeOfShutting = new PRSPRSHUWrelPlaatsSluiting
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                var countryOfShutting = new PRSPRSHUWrelLandSluiting
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                var relationType = new PRSPRSHUWrelSoortVerbintenis
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                var placeOfOntbinding = new PRSPRSHUWrelPlaatsOntbinding
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                var countryOfOntbinding = new PRSPRSHUWrelLandOntbinding
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                var ontbindingReden = new PRSPRSHUWrelRedenOntbinding
                {
                    noValue = NoValue.Empty,
                    noValueSpecified = true
                };

                partnerObject.plaatsSluiting = placeOfShutting;
                partnerObject.landSluiting = countryOfShutting;
                partnerObject.soortVerbintenis = relationType;
                partnerObject.plaatsOntbinding = placeOfOntbinding;
                partnerObject.landOntbinding = countryOfOntbinding;
                partnerObject.redenOntbinding = ontbindingReden;
            }

            return partnerObject;
        }

        /// <summary>
        /// Query metadata for the header: the sort key and historic-address flag come from
        /// Settings, and the result limit is sent as an invariant-culture string (a limit of 50
        /// becomes "50"). The follow-up and subscriber indicators are always false.
        /// </summary>
        private stuurgegevensVraag CreateQuestionMessageMetaData()
        {

            return new stuurgegevensVraag()
            {
                sortering = Settings.SortKey,
                maximumAantal = Settings.MaximumSearchResults.ToString(CultureInfo.InvariantCulture),
                indicatorHistorisch = Settings.EnableHistoricAddressesSearch,
                indicatorVervolgvraag = false,
                indicatorAfnemerIndicatie = false
            };
        }

        /// <summary>
        /// Makes a 12-character reference by formatting a new GUID in N form (32 hex digits without
        /// hyphens), upper-casing it and picking 12 characters from it at random, with repeats
        /// possible. The result therefore holds only 0-9 and A-F. A new Random is created on every
        /// call.
        /// </summary>
        private string CreateReferenceNumber()
        {
            var referenceNumber = Guid.NewGuid().ToString("N").ToUpper();
            Random random = new Random();
            // Enumerable.Repeat yields the same 32-character string 12 times, and each copy
            // contributes one character at a random index from 0 to 31.
            var newReferenceNumber = new string(Enumerable.Repeat(referenceNumber, 12).Select(s => s[random.Next(s.Length)]).ToArray());
            Logger.DebugFormat("Reference Number : {0}", newReferenceNumber);
            return newReferenceNumber;
        }

        /// <summary>
        /// Requests the children relation, with its start and end dates as noValue Empty. The child
        /// person follows CreatePersonObject, whose extended fields depend on
        /// EnableExtendedDataSearch alone, not on a BSN being searched. It also gets three address
        /// relations.
        /// </summary>
        private PRSvraagPRSPRSKND GetPrsPrsKndObject()
        {
            var prsPrsKndObject = new PRSvraagPRSPRSKND();
            prsPrsKndObject.ingangsdatum = new DatumMetIndicator();
            prsPrsKndObject.ingangsdatum.noValue = NoValue.Empty;
            prsPrsKndObject.ingangsdatum.noValueSpecified = true;

            prsPrsKndObject.einddatum = new DatumMetIndicator();
            prsPrsKndObject.einddatum.noValue = NoValue.Empty;
            prsPrsKndObject.einddatum.noValueSpecified = true;

            var personObject = new PRSkennisgeving();
            prsPrsKndObject.PRS = CreatePersonObject(Settings.EnableExtendedDataSearch, personObject);

            // One ADR instance is shared by the child's correspondence, registration and residence
            // address relations.
            var address = CreateAddresADRkerngegevens();
            prsPrsKndObject.PRS.PRSADRCOR = new ADRrelKerngegevens { soortEntiteit = "R", ADR = address };
            prsPrsKndObject.PRS.PRSADRINS = new ADRrelKerngegevens { soortEntiteit = "R", ADR = address };
            prsPrsKndObject.PRS.PRSADRVBL = new PRSADRVBL { soortEntiteit = "R", ADR = address };

            return prsPrsKndObject;
        }

        /// <summary>
        /// Mirrors GetPrsPrsKndObject for the parents relation, with the same date placeholders,
        /// person fields and shared address.
        /// </summary>
        private PRSvraagPRSPRSOUD GetPrsPrsOudObject()
        {
            var prsPRSOUDObject = new PRSvraagPRSPRSOUD();
            prsPRSOUDObject.ingangsdatum = new DatumMetIndicator();
            prsPRSOUDObject.ingangsdatum.noValue = NoValue.Empty;
            prsPRSOUDObject.ingangsdatum.noValueSpecified = true;

            prsPRSOUDObject.einddatum = new DatumMetIndicator();
            prsPRSOUDObject.einddatum.noValue = NoValue.Empty;
            prsPRSOUDObject.einddatum.noValueSpecified = true;

            var personObject = new PRSkennisgeving();
            prsPRSOUDObject.PRS = CreatePersonObject(Settings.EnableExtendedDataSearch, personObject);

            var address = CreateAddresADRkerngegevens();
            prsPRSOUDObject.PRS.PRSADRCOR = new ADRrelKerngegevens { soortEntiteit = "R", ADR = address };
            prsPRSOUDObject.PRS.PRSADRINS = new ADRrelKerngegevens { soortEntiteit = "R", ADR = address };
            prsPRSOUDObject.PRS.PRSADRVBL = new PRSADRVBL { soortEntiteit = "R", ADR = address };

            return prsPRSOUDObject;
        }

        /// <summary>
        /// Asks for the identity document's nummerIdentiteitsbewijs, the extra elements
        /// datumAfgifte, datumEindeGeldigheid and aanduidingGegevensInOnderzoek, and the SIB
        /// table's soort and omschrijving.
        /// </summary>
        private PRSvraagPRSIDB GetPrsTravelDocObject()
        {
            var prsIDBObject = new PRSvraagPRSIDB();
            prsIDBObject.soortEntiteit = "R";
            prsIDBObject.nummerIdentiteitsbewijs = new PRSIDBrelNummerIdentiteitsbewijs { noValue = NoValue.Empty, noValueSpecified = true };
            prsIDBObject.extraElementen = new ExtraElementen { };
            prsIDBObject.extraElementen.extraElement = new extraElement[3];
            prsIDBObject.extraElementen.extraElement[0] = new extraElement { noValue = NoValue.Empty, noValueSpecified = true, naam = "datumAfgifte" };
            prsIDBObject.extraElementen.extraElement[1] = new extraElement { noValue = NoValue.Empty, noValueSpecified = true, naam = "datumEindeGeldigheid" };
            prsIDBObject.extraElementen.extraElement[2] = new extraElement { noValue = NoValue.Empty, noValueSpecified = true, naam = "aanduidingGegevensInOnderzoek" };

            prsIDBObject.SIB = new SIBtabel { soortEntiteit = "T" };
            prsIDBObject.SIB.soort = new SIBtabelSoort { noValue = NoValue.Empty, noValueSpecified = true };
            prsIDBObject.SIB.omschrijving = new SIBtabelOmschrijving { noValue = NoValue.Empty, noValueSpecified = true };

            return prsIDBObject;
        }

        /// <summary>
        /// The value produced by CommonUtility.ConvertToValidBSN, not the raw input, is sent and
        /// logged. It is placed in two separate Bsnnummere instances with the same value.
        /// </summary>
        private void SetBsn(PRSvraag prsObject, PRSvraag prsObject2, string bsnNumber)
        {
            var convertedBsn = CommonUtility.ConvertToValidBSN(bsnNumber);

            prsObject.bsnnummer = new Bsnnummere
            {
                Value = convertedBsn
            };
            prsObject2.bsnnummer = new Bsnnummere
            {
                Value = convertedBsn
            };
            Logger.DebugFormat("Search Criteria BSN={0}", prsObject2.bsnnummer.Value);
        }

        /// <summary>
        /// Unlike SetBsn, one Anummere instance is shared by both objects, and the value is sent as
        /// given without conversion.
        /// </summary>
        private void SetAnummer(PRSvraag prsObject, PRSvraag prsObject2, string aNummerValue)
        {
            var anummerObject = new Anummere
            {
                Value = aNummerValue
            };
            prsObject.anummer = anummerObject;
            prsObject2.anummer = anummerObject;
            Logger.DebugFormat("Search Criteria Anummere={0}", aNummerValue);
        }

        /// <summary>
        /// Equals asks for an exact match on the upper-cased name. Any other operator sets exact to
        /// false, with exactSpecified so that the flag is serialised, and sends the name in lower
        /// case. Example: Jansen with Equals sends JANSEN, and with another operator it sends
        /// jansen with exact false. The single instance is shared by both search objects.
        /// </summary>
        private void SetSurname(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var lastname = new Geslachtsnaame { Value = stringFilterCondition.Value.ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                lastname.exact = false;
                lastname.exactSpecified = true;
                lastname.Value = lastname.Value.ToLowerInvariant();
            }

            prsObject.geslachtsnaam = lastname;
            prsObject2.geslachtsnaam = lastname;
            Logger.DebugFormat("Search Criteria Surname={0}", lastname.Value);
        }

        /// <summary>
        /// Applies the casing and exact rules of SetSurname to voornamen, again with one instance
        /// shared by both objects.
        /// </summary>
        private void SetFirstname(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var firstName = new Voornamene { Value = stringFilterCondition.Value.ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                firstName.exact = false;
                firstName.exactSpecified = true;
                firstName.Value = firstName.Value.ToLowerInvariant();
            }

            prsObject.voornamen = firstName;
            prsObject2.voornamen = firstName;
            Logger.DebugFormat("Search Criteria Firstname={0}", firstName.Value);
        }

        /// <summary>
        /// The key is copied as a plain string to sleutelOntvangend on both objects, with no casing
        /// or conversion.
        /// </summary>
        private void SetKeySender(PRSvraag prsObject, PRSvraag prsObject2, string keySender)
        {
            prsObject.sleutelOntvangend = keySender;
            prsObject2.sleutelOntvangend = keySender;
            Logger.DebugFormat("Search Criteria KeySender={0}", keySender);
        }

        /// <summary>
        /// Applies the casing and exact rules of SetSurname to voorletters.
        /// </summary>
        private void SetIntials(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var initials = new Voorletterse { Value = stringFilterCondition.Value.ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                initials.exact = false;
                initials.exactSpecified = true;
                initials.Value = initials.Value.ToLowerInvariant();
            }

            prsObject.voorletters = initials;
            prsObject2.voorletters = initials;
            Logger.DebugFormat("Search Criteria Intials={0}", initials.Value);
        }

        /// <summary>
        /// Spaces are removed before sending, so "1234 AB" becomes "1234AB". It relies on PRSADRVBL
        /// having been created in CreateSearchCriteria before the loop.
        /// </summary>
        private void SetZipcode(PRSvraag prsObject, PRSvraag prsObject2, string zipcode)
        {
            zipcode = zipcode.Replace(" ", string.Empty);
            prsObject.PRSADRVBL.ADR.postcode = new ADRfundPostcode { Value = zipcode };
            prsObject2.PRSADRVBL.ADR.postcode = new ADRfundPostcode { Value = zipcode };
            Logger.DebugFormat("Search Criteria Zipcode={0}", zipcode);
        }

        /// <summary>
        /// Applies the casing and exact rules of SetSurname to the residence's woonplaatsnaam; a
        /// single instance is shared by both address relations.
        /// </summary>
        private void SetCity(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var city = new ADRfundWoonplaatsnaam { Value = stringFilterCondition.Value.ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                city.exact = false;
                city.exactSpecified = true;
                city.Value = city.Value.ToLowerInvariant();
            }

            prsObject.PRSADRVBL.ADR.woonplaatsnaam = city;
            prsObject2.PRSADRVBL.ADR.woonplaatsnaam = city;
            Logger.DebugFormat("Search Criteria City={0}", city.Value);
        }

        /// <summary>
        /// The value passes through Truncate(24) before upper-casing; after that, the same exact
        /// and lower-case rules as in SetSurname apply.
        /// </summary>
        private void SetStreetName(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var street = new ADRfundStraatnaam { Value = stringFilterCondition.Value.Truncate(24).ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                street.exact = false;
                street.exactSpecified = true;
                street.Value = street.Value.ToLowerInvariant();
            }

            prsObject.PRSADRVBL.ADR.straatnaam = street;
            prsObject2.PRSADRVBL.ADR.straatnaam = street;
            Logger.DebugFormat("Search Criteria StreetName={0}", street.Value);
        }

        /// <summary>
        /// House number, house letter and addition are sent as the raw strings from the filter,
        /// with no casing or trimming.
        /// </summary>
        private void SetHouseNumber(PRSvraag prsObject, PRSvraag prsObject2, string houseNumber)
        {
            var number = new ADRfundHuisnummer { Value = houseNumber };
            prsObject.PRSADRVBL.ADR.huisnummer = number;
            prsObject2.PRSADRVBL.ADR.huisnummer = number;
            Logger.DebugFormat("Search Criteria HouseNumber={0}", number.Value);
        }

        private void SetHouseLetter(PRSvraag prsObject, PRSvraag prsObject2, string houseLetter)
        {
            var letter = new ADRfundHuisletter { Value = houseLetter };
            prsObject.PRSADRVBL.ADR.huisletter = letter;
            prsObject2.PRSADRVBL.ADR.huisletter = letter;
            Logger.DebugFormat("Search Criteria HouseLetter={0}", letter.Value);
        }

        private void SetHouseNumberAddon(PRSvraag prsObject, PRSvraag prsObject2, string houseNumberAddon)
        {
            var numberAddon = new ADRfundHuisnummertoevoeging { Value = houseNumberAddon };
            prsObject.PRSADRVBL.ADR.huisnummertoevoeging = numberAddon;
            prsObject2.PRSADRVBL.ADR.huisnummertoevoeging = numberAddon;
            Logger.DebugFormat("Search Criteria HouseNumberAddon={0}", numberAddon.Value);
        }

        /// <summary>
        /// ConvertToStufDate turns the condition into a range: the start goes into the first
        /// object's geboortedatum and the end into the second's. With Equals both objects get the
        /// same number.
        /// </summary>
        private void SetDateOfBirth(PRSvraag prsObject, PRSvraag prsObject2, FilterCondition dateFilterCondition)
        {
            var dateConditions = (DateFilterCondition)dateFilterCondition;
            prsObject.geboortedatum = new Geboortedatume();
            prsObject2.geboortedatum = new Geboortedatume();
            ConvertToStufDate(dateConditions, out var dateFrom, out var dateTo);
            prsObject.geboortedatum.Value = dateFrom;
            prsObject2.geboortedatum.Value = dateTo;
            Logger.DebugFormat("Search Criteria DateOfBirth From={0} To={1}", dateFrom, dateTo);
        }

        /// <summary>
        /// Sets only the partner's surname, on one PRSPRSHUW relation attached to both objects; the
        /// casing and exact rules match SetSurname. SearchOnPartnerSurname creates the
        /// PartnerLastName condition that leads here.
        /// </summary>
        private void SetPartnerSurname(PRSvraag prsObject, PRSvraag prsObject2, StringFilterCondition stringFilterCondition)
        {
            var relatedPartner = new PRSvraagPRSPRSHUW { PRS = new PRSkennisgeving() };
            var partnerSurname = new Geslachtsnaame { Value = stringFilterCondition.Value.ToUpperInvariant() };

            if (stringFilterCondition.Operator != Operator.Equals)
            {
                partnerSurname.exact = false;
                partnerSurname.exactSpecified = true;
                partnerSurname.Value = partnerSurname.Value.ToLowerInvariant();
            }

            relatedPartner.PRS.geslachtsnaam = partnerSurname;

            prsObject.PRSPRSHUW = relatedPartner;
            prsObject2.PRSPRSHUW = relatedPartner;

            Logger.DebugFormat("Search Criteria PartnerSurname={0}", partnerSurname.Value);
        }

        /// <summary>
        /// Splits the death-date condition the same way as SetDateOfBirth: the range start goes on
        /// the first object and the range end on the second.
        /// </summary>
        private void SetDateOfDeath(PRSvraag prsObject, PRSvraag prsObject2, FilterCondition dateFilterCondition)
        {
            var dateConditions = (DateFilterCondition)dateFilterCondition;
            prsObject.datumOverlijden = new DatumMetIndicator();
            prsObject2.datumOverlijden = new DatumMetIndicator();

            ConvertToStufDate(dateConditions, out var dateFrom, out var dateTo);
            prsObject.datumOverlijden.Value = dateFrom;
            prsObject2.datumOverlijden.Value = dateTo;

            Logger.DebugFormat("Search Criteria DateOfDeath From={0} To={1}", dateFrom, dateTo);
        }

        /// <summary>
        /// Maps the operator to a from/to pair of decimals, using the ToDecimal extension for the
        /// condition's dates. Open-ended ranges are closed with the fixed bounds 18990101 and
        /// 20990101. Example: GreatherThen on a date D gives from = D plus one day and to =
        /// 20990101.
        /// </summary>
        private void ConvertToStufDate(DateFilterCondition dateFilterCondition1, out decimal dateFrom, out decimal dateTo)
        {
            // Out parameters must be assigned on every path, so both start at zero before the
            // switch.
            dateFrom = new decimal();
            dateTo = new decimal();
            var filterCondition = dateFilterCondition1.Operator;

            switch (filterCondition)
            {
                case Operator.Equals:
                    // Equals uses the same day for both ends of the range.
                    dateFrom = dateFilterCondition1.Value.ToDecimal();
                    dateTo = dateFilterCondition1.Value.ToDecimal();
                    break;
                case Operator.NotEqual:
                    dateFrom = dateFilterCondition1.Value.AddDays(1).ToDecimal();
                    dateTo = new decimal(20990101);
                    break;
                case Operator.GreatherThen:
                    // GreatherThen leaves out the given day by starting the range one day later.
                    dateFrom = dateFilterCondition1.Value.AddDays(1).ToDecimal();
                    dateTo = new decimal(20990101);
                    break;
                case Operator.LessThen:
                    // LessThen leaves out the given day by ending the range one day earlier, with
                    // the lower end fixed at 18990101.
                    dateTo = dateFilterCondition1.Value.AddDays(-1).ToDecimal();
                    dateFrom = new decimal(18990101);
                    break;
                case Operator.LessThenOrEqual:
                    // LessThenOrEqual keeps the given day as the upper end.
                    dateTo = dateFilterCondition1.Value.ToDecimal();
                    dateFrom = new decimal(18990101);
                    break;
                case Operator.Between:
                    // Between takes both ends from the condition, Value as the start and To as the
                    // end.
                    dateFrom = dateFilterCondition1.Value.ToDecimal();
                    dateTo = dateFilterCondition1.To.ToDecimal();
                    break;
            }
        }
    }
}
