/*
 * Converts between the StUF-ZKN client objects (Zaak, Document, Persoon, Organisatie) and the
 * internal case, document and stakeholder DTOs. Cases, persons and organizations are mapped in
 * both directions, and documents are read into DocumentDto and FileDocumentDto. The list overloads
 * call the single-item overloads and drop null results. The case converters call the person and
 * organization converters to fill the stakeholder and petitioner slots. The class has no fields
 * and its methods are static, so calls need no particular order.
 */
using Dorneno.Integrations.StUFZKN.Client.Dtos;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Documents.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using BelanghebbendeClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Belanghebbende;
using IndienerClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Indiener;
using PersoonClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Persoon;
using OrganisatieClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Organisatie;
using ContactpersoonClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Contactpersoon;
using StatusClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Status;
using BehandelaarClient = Dorneno.Integrations.StUFZKN.Client.Dtos.Behandelaar;
using ResultaatGrp = Dorneno.Integrations.StUFZKN.Client.Dtos.ResultaatGrp;
using FileDocumentDto = Dorneno.Kcs.Core.Dtos.FileDocumentDto;

namespace Dorneno.Kcs.SupportClasses.StUFZKN
{
    /// <summary>
    /// The class is static-only and keeps nothing between calls, so converting the same input twice
    /// gives two separate result objects.
    /// </summary>
    public class StUFZKNConverter
    {
        #region Cases

        /// <summary>
        /// Returns an empty list, never null, when zaakList is null or empty. A null entry maps to
        /// null in the single overload and is skipped, so the result can be shorter than the input
        /// while keeping the input order.
        /// </summary>
        public static List<CaseEntityDto> ToCaseDto(List<Zaak> zaakList)
        {
            List<CaseEntityDto> cases = new List<CaseEntityDto>();
            if (zaakList != null && zaakList.Any())
            {
                foreach (Zaak zaak in zaakList)
                {
                    CaseEntityDto caseDto = ToCaseDto(zaak);
                    if (caseDto != null)
                    {
                        cases.Add(caseDto);
                    }
                }
            }
            return cases;
        }

        /// <summary>
        /// Returns null only when zaak is null. Identifier fills both Id and Identification.
        /// Statuses and CaseStakeholders are created here as lists holding at most one entry each,
        /// because a Zaak carries a single status and a single Belanghebbende. Petitioner is always
        /// non-null, and stays empty when there is no Indiener.
        /// </summary>
        public static CaseEntityDto ToCaseDto(Zaak zaak)
        {
            CaseEntityDto caseDto = null;
            if (zaak != null)
            {
                caseDto = new CaseEntityDto();
                caseDto.Id = zaak.Identifier;
                caseDto.Identification = zaak.Identifier;
                caseDto.Description = zaak.Omschrijving;
                caseDto.AdditionalInfo = zaak.Toelichting;
                caseDto.Statuses = new List<StatusDto>();
                if (zaak.Status != null)
                {
                    // The single current status becomes the only entry of Statuses. ToCase reads
                    // back index 0, so this status survives a round trip.
                    caseDto.Statuses.Add(new StatusDto()
                    {
                        Explanation = zaak.Status.Omschrijving,
                        StatusTypeId = zaak.Status.StatusCode,
                        DateSet = zaak.Status.DatumStatusGezet
                    });
                }
                caseDto.CaseTypeId = zaak.ZaaktypeCode;
                caseDto.CaseTypeName = zaak.ZaaktypeOmschrijving;
                caseDto.StartDate = zaak.Startdatum;
                caseDto.EndDate = zaak.Einddatum;
                caseDto.RegisterDate = zaak.Registratiedatum;
                // EndDatePlanned is assigned only when a planned end date is present, and
                // otherwise keeps the DTO's default.
                if (zaak.EinddatumGepland != null)
                {
                    caseDto.EndDatePlanned = zaak.EinddatumGepland.Value;
                }

                caseDto.CaseStakeholders = new List<CaseStakeholderDto>();
                // If Gerelateerde is neither a person nor an organization, one stakeholder entry
                // is still added. That entry holds an empty StakeholderDto with neither
                // PersonStakeholder nor OrganizationStakeholder set.
                if (zaak.Belanghebbende != null)
                {
                    CaseStakeholderDto caseStakeholderDto = new CaseStakeholderDto();
                    caseStakeholderDto.Stakeholder = new StakeholderDto();
                    PersoonClient person = zaak.Belanghebbende.Gerelateerde as PersoonClient;
                    if (person != null)
                    {
                        caseStakeholderDto.Stakeholder = StUFZKNConverter.ToPersonStakeHolderDto(person);
                    }
                    else
                    {
                        OrganisatieClient organization = zaak.Belanghebbende.Gerelateerde as OrganisatieClient;
                        if (organization != null)
                        {
                            caseStakeholderDto.Stakeholder = StUFZKNConverter.ToOrganizationStakeHolderDto(organization);
                        }
                    }
                    caseDto.CaseStakeholders.Add(caseStakeholderDto);
                }
                caseDto.Petitioner = new StakeholderDto();
                // The Indiener is tested as a person first and then as an organization.
                // PrimarySubjectName joins the petitioner's name fields with one space; for
                // example, FirstName "Jan" and Surname "Jansen" give "Jan Jansen".
                if (zaak.Indiener != null)
                {
                    PersoonClient person = zaak.Indiener.Gerelateerde as PersoonClient;
                    if (person != null)
                    {
                        caseDto.Petitioner = StUFZKNConverter.ToPersonStakeHolderDto(person);
                        if (caseDto.Petitioner != null && caseDto.Petitioner.PersonStakeholder != null)
                        {
                            caseDto.PrimarySubjectName = caseDto.Petitioner.PersonStakeholder.FirstName + " " + caseDto.Petitioner.PersonStakeholder.Surname;
                        }
                    }
                    else
                    {
                        OrganisatieClient organization = zaak.Indiener.Gerelateerde as OrganisatieClient;
                        if (organization != null)
                        {
                            caseDto.Petitioner = StUFZKNConverter.ToOrganizationStakeHolderDto(organization);
                            if (caseDto.Petitioner != null && caseDto.Petitioner.OrganizationStakeholder != null)
                            {
                                // ToOrganizationStakeHolderDto puts the organization name in
                                // FirstName and assigns no Surname, so the name part of this
                                // string comes from FirstName.
                                caseDto.PrimarySubjectName = caseDto.Petitioner.OrganizationStakeholder.FirstName + " " + caseDto.Petitioner.OrganizationStakeholder.Surname;
                            }
                        }
                    }
                }

                if (zaak.Behandelaar != null)
                {
                    // The handler name joins initials and surname with one space; for example,
                    // "J." and "Bakker" give "J. Bakker". ToCase writes this whole string back
                    // into Achternaam only.
                    caseDto.HandlerName = zaak.Behandelaar.Voorletters + " " + zaak.Behandelaar.Achternaam;
                }

                if (zaak.Resultaat != null)
                {
                    caseDto.ResultDescription = zaak.Resultaat.Omschrijving;
                    caseDto.ResultExplanation = zaak.Resultaat.Toelichting;
                }
                // ObjectSource tags the DTO with the source it was converted from. Document and
                // file DTOs get their own tag below.
                caseDto.ObjectSource = "Dorneno.Kcs.Cases.StUF";
            }

            return caseDto;
        }

        /// <summary>
        /// Maps a CaseEntityDto back to a Zaak and returns null only for null input. Only the first
        /// status and the first case stakeholder are used; further entries are ignored.
        /// Identification, EndDatePlanned and PrimarySubjectName are not copied back.
        /// </summary>
        public static Zaak ToCase(CaseEntityDto caseEntityDto)
        {

            Zaak zaak = null;
            if (caseEntityDto != null)
            {
                zaak = new Zaak();
                zaak.Identifier = caseEntityDto.Id;
                zaak.Omschrijving = caseEntityDto.Description;
                zaak.Toelichting = caseEntityDto.AdditionalInfo;

                // Only Statuses[0] is written. With several statuses, the first in list order
                // wins, which is not necessarily the most recent by DateSet.
                if (caseEntityDto.Statuses != null && caseEntityDto.Statuses.Any())
                {
                    zaak.Status = new StatusClient()
                    {
                        Omschrijving = caseEntityDto.Statuses[0].Explanation,
                        StatusCode = caseEntityDto.Statuses[0].StatusTypeId,
                        DatumStatusGezet = caseEntityDto.Statuses[0].DateSet
                    };
                }

                zaak.ZaaktypeCode = caseEntityDto.CaseTypeId;
                zaak.ZaaktypeOmschrijving = caseEntityDto.CaseTypeName;

                zaak.Startdatum = caseEntityDto.StartDate;
                zaak.Einddatum = caseEntityDto.EndDate;
                zaak.Registratiedatum = caseEntityDto.RegisterDate;

                if (caseEntityDto.CaseStakeholders != null && caseEntityDto.CaseStakeholders.Any())
                {
                    // A person part takes precedence over an organization part. When the
                    // stakeholder has neither, or the Stakeholder is null, Belanghebbende stays
                    // unassigned.
                    if (caseEntityDto.CaseStakeholders[0].Stakeholder != null)
                    {
                        if (caseEntityDto.CaseStakeholders[0].Stakeholder.PersonStakeholder != null)
                        {
                            zaak.Belanghebbende = new BelanghebbendeClient()
                            {
                                Gerelateerde = ToPersonStakeHolder(caseEntityDto.CaseStakeholders[0].Stakeholder.PersonStakeholder)
                            };
                        }
                        else if (caseEntityDto.CaseStakeholders[0].Stakeholder.OrganizationStakeholder != null)
                        {
                            zaak.Belanghebbende = new BelanghebbendeClient()
                            {
                                Gerelateerde = ToOrganizationStakeHolder(caseEntityDto.CaseStakeholders[0].Stakeholder.OrganizationStakeholder)
                            };
                        }
                    }

                }

                // The petitioner follows the same rule: person before organization. With neither
                // set, Indiener is left unassigned.
                if (caseEntityDto.Petitioner != null)
                {
                    if (caseEntityDto.Petitioner.PersonStakeholder != null)
                    {
                        zaak.Indiener = new IndienerClient()
                        {
                            Gerelateerde = ToPersonStakeHolder(caseEntityDto.Petitioner.PersonStakeholder)
                        };
                    }
                    else
                    {
                        if (caseEntityDto.Petitioner.OrganizationStakeholder != null)
                        {
                            // An organization petitioner also gets a contact person, built from
                            // the contact fields of the organization DTO.
                            zaak.Indiener = new IndienerClient()
                            {
                                Gerelateerde = ToOrganizationStakeHolder(caseEntityDto.Petitioner.OrganizationStakeholder),
                                ContactPersoon = new ContactpersoonClient()
                                {
                                    Naam = caseEntityDto.Petitioner.OrganizationStakeholder.ContactPersonName,
                                    Emailadres = caseEntityDto.Petitioner.OrganizationStakeholder.ContactPersonEmail,
                                    Telefoonnummer = caseEntityDto.Petitioner.OrganizationStakeholder.ContactPersonPhone,
                                    Mobiel = caseEntityDto.Petitioner.OrganizationStakeholder.ContactPersonPhone
                                }
                            };
                        }
                    }
                }

                // Behandelaar and Resultaat are created even when the DTO fields are null, so a
                // returned Zaak has both objects, possibly with null contents.
                zaak.Behandelaar = new BehandelaarClient()
                {
                    Achternaam = caseEntityDto.HandlerName
                };

                zaak.Resultaat = new ResultaatGrp()
                {
                    Omschrijving = caseEntityDto.ResultDescription,
                    Toelichting = caseEntityDto.ResultExplanation
                };
            }
            return zaak;
        }

        #endregion

        #region Documents

        /// <summary>
        /// Uses the same pattern as the case list overload: an empty list for null or empty input,
        /// with null items skipped.
        /// </summary>
        public static List<DocumentDto> ToDocumentDto(List<Document> documentList)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            if (documentList != null && documentList.Any())
            {
                foreach (Document document in documentList)
                {
                    DocumentDto documentDto = ToDocumentDto(document);
                    if (documentDto != null)
                    {
                        documents.Add(documentDto);
                    }
                }
            }
            return documents;
        }

        /// <summary>
        /// Returns null only for a null document. Description joins title and description with " -
        /// " only when Beschrijving has text. For example, "Decision" and "signed" give "Decision -
        /// signed", while an empty description leaves just "Decision". Subject keeps the bare
        /// title.
        /// </summary>
        public static DocumentDto ToDocumentDto(Document document)
        {
            DocumentDto documentDto = null;
            if (document != null)
            {
                documentDto = new DocumentDto();
                documentDto.Id = document.Identificatie;
                documentDto.Identification = document.Identificatie;
                documentDto.Description = document.Titel + (string.IsNullOrEmpty(document.Beschrijving) ? string.Empty : " - " + document.Beschrijving);
                documentDto.ContentType = document.Soort;

                documentDto.Subject = document.Titel;
                documentDto.CaseId = document.ZaakIdentificatie;

                // Creation and received dates are copied only when present; otherwise the DTO
                // defaults stay.
                if (document.CreatieDatum != null)
                {
                    documentDto.CreationDate = document.CreatieDatum.Value;
                }
                if (document.OntvangstDatum != null)
                {
                    documentDto.ReceivedDate = document.OntvangstDatum.Value;
                }

                documentDto.ObjectSource = "Dorneno.Kcs.Documents.StUF";
            }

            return documentDto;
        }

        public static Document ToDocument(DocumentDto documentDto)
        {

            Document document = null;
            return document;
        }

        /// <summary>
        /// Builds the file metadata for a document, with ParentId linking it to its case by the
        /// case identification. Tijdvakgeldigheid is set first as the creation date and is replaced
        /// by CreatieDatum when that has a value. The order of these two assignments therefore
        /// decides which date wins.
        /// </summary>
        public static FileDocumentDto ToFileDocumentDto(Document document)
        {
            FileDocumentDto fileDocument = null;
            if (document != null)
            {
                fileDocument = new FileDocumentDto();
                fileDocument.Id = document.Identificatie;
                fileDocument.ParentId = document.ZaakIdentificatie;
                fileDocument.FileName = document.BestandsNaam;
                fileDocument.Description = document.Beschrijving;
                fileDocument.CreationDate = document.Tijdvakgeldigheid;
                // The extension is taken from the file name, not from Soort.
                fileDocument.Extension = GetExtension(document.BestandsNaam);

                if (document.CreatieDatum != null)
                {
                    fileDocument.CreationDate = document.CreatieDatum.Value;
                }

                fileDocument.ObjectSource = "Dorneno.Kcs.Documents.StUF";
            }
            return fileDocument;
        }

        /// <summary>
        /// Returns the text after the last dot; for example, "report.v2.pdf" gives "pdf". A name
        /// without a dot returns the whole name, and a trailing dot gives an empty string. Null or
        /// empty input gives string.Empty.
        /// </summary>
        private static string GetExtension(string fileName)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(fileName))
            {
                string[] fileNameParameters = fileName.Split('.');
                result = fileNameParameters[fileNameParameters.Length - 1];
            }
            return result;
        }

        #endregion

        #region Persons

        /// <summary>
        /// Never returns null. A null person yields an empty StakeholderDto with PersonStakeholder
        /// unset, and ToCaseDto checks for that before building PrimarySubjectName.
        /// </summary>
        public static StakeholderDto ToPersonStakeHolderDto(PersoonClient person)
        {
            StakeholderDto stakeholderDto = new StakeholderDto();
            if (person != null)
            {
                StakeholderPersonDto personStakeholderDto = new StakeholderPersonDto();
                personStakeholderDto.PersonId = person.BSN;
                personStakeholderDto.Address = new Core.Dtos.AddressDto();
                personStakeholderDto.Address.StreetName = person.Straat;
                int houseNumber;
                // A house number that is not a whole number leaves houseNumber at 0; for example,
                // "12a" or an empty string gives 0. A letter suffix has to travel in
                // Huisnummertoevoeging instead.
                int.TryParse(person.Huisnummer, out houseNumber);
                personStakeholderDto.Address.HouseNumber = houseNumber;
                personStakeholderDto.Address.HouseNumberAddition = person.Huisnummertoevoeging;
                personStakeholderDto.Address.City = person.Plaats;
                personStakeholderDto.Address.ZipCode = person.Postcode;
                personStakeholderDto.FirstName = person.Voornamen;
                personStakeholderDto.Initials = person.Voorletters;
                personStakeholderDto.Prefix = person.Tussenvoegsel;
                personStakeholderDto.Surname = person.Achternaam;
                personStakeholderDto.Gender = person.Geslacht;
                personStakeholderDto.Telephone = person.Telefoon;
                personStakeholderDto.Email = person.Email;
                stakeholderDto.PersonStakeholder = personStakeholderDto;

                stakeholderDto.PersonStakeholder.ObjectSource = "Dorneno.Kcs.Persons.StUF0204";
            }
            return stakeholderDto;
        }

        /// <summary>
        /// This reverses ToPersonStakeHolderDto and also never returns null: a null DTO gives an
        /// empty PersoonClient. Address fields are copied only when Address exists. The numeric
        /// house number is turned back into text, so a 0 produced by a failed parse comes back as
        /// "0".
        /// </summary>
        public static PersoonClient ToPersonStakeHolder(StakeholderPersonDto personStakeholderDto)
        {
            PersoonClient person = new PersoonClient();
            if (personStakeholderDto != null)
            {
                person.BSN = personStakeholderDto.PersonId;

                if (personStakeholderDto.Address != null)
                {
                    person.Straat = personStakeholderDto.Address.StreetName;
                    if (personStakeholderDto.Address.HouseNumber != null)
                    {
                        person.Huisnummer = personStakeholderDto.Address.HouseNumber.ToString();
                    }
                    person.Huisnummertoevoeging = personStakeholderDto.Address.HouseNumberAddition;
                    person.Plaats = personStakeholderDto.Address.City;
                    person.Postcode = personStakeholderDto.Address.ZipCode;
                }

                person.Achternaam = personStakeholderDto.Surname;
                person.Voorletters = personStakeholderDto.Initials;
                person.Tussenvoegsel = personStakeholderDto.Prefix;
                person.Voornamen = personStakeholderDto.FirstName;
                person.Geslacht = personStakeholderDto.Gender;
                person.Telefoon = personStakeholderDto.Telephone;
                person.Email = personStakeholderDto.Email;
            }
            return person;
        }

        #endregion

        #region Organizations

        /// <summary>
        /// This is the organization counterpart of ToPersonStakeHolderDto and never returns null.
        /// Handelsregisternummer becomes OrganizationId. The organization name goes into FirstName,
        /// which ToCaseDto uses for PrimarySubjectName.
        /// </summary>
        public static StakeholderDto ToOrganizationStakeHolderDto(OrganisatieClient organization)
        {
            StakeholderDto stakeholderDto = new StakeholderDto();
            if (organization != null)
            {
                StakeholderOrganizationDto organizationStakeholderDto = new StakeholderOrganizationDto();
                organizationStakeholderDto.OrganizationId = organization.Handelsregisternummer;
                organizationStakeholderDto.Address = new Core.Dtos.AddressDto();
                organizationStakeholderDto.Address.StreetName = organization.Straat;
                int houseNumber;
                // The parse rule is the same as for persons: text that is not a whole number gives
                // 0.
                int.TryParse(organization.Huisnummer, out houseNumber);
                organizationStakeholderDto.Address.HouseNumber = houseNumber;
                organizationStakeholderDto.Address.HouseNumberAddition = organization.Huisnummertoevoeging;
                organizationStakeholderDto.Address.City = organization.Plaats;
                organizationStakeholderDto.Address.ZipCode = organization.Postcode;
                organizationStakeholderDto.FirstName = organization.Naam;
                organizationStakeholderDto.Telephone = organization.Telefoon;
                organizationStakeholderDto.Email = organization.Email;
                stakeholderDto.OrganizationStakeholder = organizationStakeholderDto;

                stakeholderDto.OrganizationStakeholder.ObjectSource = "Dorneno.Kcs.Organizations.StUF0204";
            }
            return stakeholderDto;
        }

        /// <summary>
        /// This reverses ToOrganizationStakeHolderDto and returns an empty OrganisatieClient for a
        /// null DTO. FirstName is written back as Naam, so the organization name round-trips
        /// through FirstName.
        /// </summary>
        public static OrganisatieClient ToOrganizationStakeHolder(StakeholderOrganizationDto organizationStakeholderDto)
        {
            OrganisatieClient organization = new OrganisatieClient();
            if (organizationStakeholderDto != null)
            {
                organization.Handelsregisternummer = organizationStakeholderDto.OrganizationId;

                if (organizationStakeholderDto.Address != null)
                {
                    organization.Straat = organizationStakeholderDto.Address.StreetName;
                    if (organizationStakeholderDto.Address.HouseNumber != null)
                    {
                        organization.Huisnummer = organizationStakeholderDto.Address.HouseNumber.ToString();
                    }
                    organization.Huisnummertoevoeging = organizationStakeholderDto.Address.HouseNumberAddition;
                    organization.Plaats = organizationStakeholderDto.Address.City;
                    organization.Postcode = organizationStakeholderDto.Address.ZipCode;
                }

                organization.Naam = organizationStakeholderDto.FirstName;
                organization.Telefoon = organizationStakeholderDto.Telephone;
                organization.Email = organizationStakeholderDto.Email;
            }
            return organization;
        }

        #endregion
    }
}
