/*
 * Turns records from the Eduarte web services (enrolments, internship placements, relations and
 * attendance) into generic DomainDto objects, and turns an absence DomainDto back into an
 * attendance observation that is sent to the service. The commitment, internship, intake and
 * relative lookups follow one path: split the pipe-separated composite id where there is one, call
 * the service client with HandlerSettings.ApiKey and the numeric student id, filter the returned
 * array, then pass it to a matching ToXDto mapper. Mappers get their field layout from
 * GetConfiguration, which reads HandlerSettings.DomainConfigurationDto; search results use only
 * the first field group of the Search screen and are flagged Partial, while detail fetches merge
 * every group of the Detail screen. Each field value is built by GetFieldDataDto, with the source
 * property chosen by the field's upper-cased title. HandlerSettings must be filled before any
 * search or fetch is called.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie;
using verwerkingsstatus = Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.verwerkingsstatus;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Dorneno.Kcs.Domains.Eduarte
{
    /// <summary>
    /// Helper class.
    /// </summary>
    internal class EduarteHelper
    {
        #region Commitment

        /// <summary>
        /// Search commitments.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="commitmentId">Search argument</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchCommitment(VerbintenisConnection serviceConnection, string commitmentId)
        {
            // Starts as an empty list, so a missing client, an empty id or an empty service result
            // gives an empty list rather than null.
            var commitmentDtoList = new List<DomainDto>();
            // A null ConnectClient means no request is made. The serviceConnection itself is
            // dereferenced without a check, so passing null throws NullReferenceException.
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(commitmentId))
            {
                //eduard commitment id could be  studentId|opleidingCode|bladNummer|volgNummer
                string[] ids = commitmentId.Split('|');
                // The id needs at least three pipe-separated parts; with fewer, ids[1] or ids[2]
                // throws IndexOutOfRangeException. For example "12345|ABC|2" gives student 12345,
                // code ABC, sheet 2 and no sequence number.
                string studentId = ids[0];
                string opleidingCode = ids[1];
                string bladNummer = ids[2];
                // The fourth part is optional. When it is missing, volgnummer stays null and the
                // filter below matches on code and sheet only.
                string volgnummer = ids.Length > 3 ? ids[3] : null;
                // Convert.ToInt32 throws FormatException for a non-numeric student part and
                // OverflowException above Int32 range. Neither is caught here, so it reaches the
                // caller.
                var commitments = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                if (commitments != null && commitments.Length > 0)
                {
                    // The number of id parts, not the value of volgnummer, decides which filter
                    // runs.
                    if (ids.Length > 3)
                    {
                        // The && short-circuits, so bladNummer and volgnummer are converted only
                        // for enrolments whose code already matches. A non-numeric sheet or
                        // sequence part therefore throws only when at least one enrolment has the
                        // requested code.
                        commitments = commitments.Where(c => c.opleidingCode == opleidingCode && c.bladnummer == Convert.ToInt32(bladNummer)
                                                                                                         && c.volgnummer == Convert.ToInt64(volgnummer)).ToArray();
                    }
                    else
                    {
                        // A three-part id can match several enrolments that differ only in
                        // sequence number, and all of them are returned.
                        commitments = commitments.Where(c => c.opleidingCode == opleidingCode && c.bladnummer == Convert.ToInt32(bladNummer)).ToArray();
                    }

                    //produce the commitmentDtos
                    commitmentDtoList = ToCommitmentDto(commitments, studentId);
                }
            }
            // Holds the mapped, Intake-free and date-sorted list from ToCommitmentDto, or the
            // initial empty list.
            return commitmentDtoList;
        }

        /// <summary>
        /// Search Related commitments.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelatedCommitment(VerbintenisConnection serviceConnection, string studentId)
        {
            // Empty unless the client exists and a student id is given.
            var commitmentDtoList = new List<DomainDto>();

            // Only the student id is needed here, so there is no pipe splitting and no filter on
            // code or sheet.
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(studentId))
            {
                // Returns every enrolment of the student. The Intake-status enrolments among them
                // are dropped later by the array mapper, not here.
                var commitments = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));
                // The array mapper accepts a null service result and returns an empty list for it.
                commitmentDtoList = ToCommitmentDto(commitments, studentId);
            }
            return commitmentDtoList;
        }

        /// <summary>
        /// Fetch a commitment by Id. 
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="commitmentId">Commitment Id</param>
        /// <returns>Domain dto</returns>
        internal static DomainDto FetchCommitment(VerbintenisConnection serviceConnection, string commitmentId)
        {
            // Stays null when the client is missing, the id is empty, nothing matches, or the
            // Detail screen has no fields configured.
            DomainDto commitmentDto = null;

            if (serviceConnection.ConnectClient != null
                && !string.IsNullOrEmpty(commitmentId))
            {
                //eduard commitment id could be  studentId|opleidingCode|bladNummer|volgNummer
                string[] ids = commitmentId.Split('|');
                // Same id layout and the same IndexOutOfRangeException on fewer than three parts
                // as in SearchCommitment.
                string studentId = ids[0];
                string opleidingCode = ids[1];
                string bladNummer = ids[2];
                // With a three-part id the sequence number is left null and is not used in the
                // match.
                string volgnummer = ids.Length > 3 ? ids[3] : null;

                // The whole enrolment list of the student is fetched and the single match is
                // picked locally.
                var commitments = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                // An empty or null service result leaves commitmentDto null.
                if (commitments != null && commitments.Length > 0)
                {
                    // Declared with the full type name because the Verbintenissen namespace is not
                    // imported at the top.
                    Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenis fetchedCommitment = null;
                    // Four parts match on code, sheet and sequence number; three parts match on
                    // code and sheet.
                    if (ids.Length > 3)
                    {
                        // FirstOrDefault keeps the first match only, so when several enrolments
                        // match, the order in which the service returns them decides which one is
                        // shown.
                        fetchedCommitment = commitments.FirstOrDefault(c => c.opleidingCode == opleidingCode && c.bladnummer == Convert.ToInt32(bladNummer)
                                                                                                       && c.volgnummer == Convert.ToInt64(volgnummer));
                    }
                    else
                    {
                        // With a three-part id the first enrolment with that code and sheet number
                        // is picked, whatever its sequence number.
                        fetchedCommitment = commitments.FirstOrDefault(c => c.opleidingCode == opleidingCode && c.bladnummer == Convert.ToInt32(bladNummer));
                    }

                    // A match of any status, including Intake, passes here; only the array mapper
                    // filters on status.
                    if (fetchedCommitment != null)
                    {
                        // Detail views use the Detail screen of the "Verbintenis" domain, while
                        // search results use its Search screen.
                        var screenDto = GetConfiguration("Verbintenis", ScreenType.Detail);

                        // Without a configured screen or field groups the method returns null,
                        // even though the enrolment was found.
                        if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                        {
                            // get the fields and remove duplicates
                            var fields = screenDto.FieldGroups.SelectMany(f => f.Fields).Distinct().ToList();

                            // ToList never returns null, so only the Any check has an effect: a
                            // screen whose groups hold no fields gives a null result.
                            if (fields != null && fields.Any())
                            {
                                // The single-item mapper leaves Partial and LastChangedDate unset,
                                // unlike the search path.
                                commitmentDto = ToCommitmentDto(fetchedCommitment, fields, studentId);
                            }
                        }
                    }
                }
            }
            return commitmentDto;
        }

        /// <summary>
        /// Map a commitment to commitment dto.
        /// </summary>
        /// <param name="commitment">Commitment</param>
        /// <param name="fields">field collection</param>
        /// <returns>Commitment dto</returns>
        private static DomainDto ToCommitmentDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenis commitment, List<FieldDto> fields, string studentId)
        {
            // The Id is always rebuilt in the four-part form, so FetchCommitment can find the
            // exact enrolment from it. For example student 12345, code ABC, sheet 2 and sequence 7
            // give "12345|ABC|2|7".
            var commitmentDto = new DomainDto
            {
                Id = studentId + "|" + commitment.opleidingCode + "|" + commitment.bladnummer + "|" + commitment.volgnummer,
                StringRepresentation = commitment.opleidingNaam,
                ObjectSource = "Dorneno.Kcs.Domains.Verbintenis",
                Type = "Verbintenis",
                FieldDataList = new List<DomainFieldDataDto>()
            };

            //Sort the fields per order then
            fields = fields.OrderBy(f => f.Order).ToList();

            // populate the field data on the commitmentDto based on the fields
            foreach (var field in fields)
            {
                // Stays null when the title matches none of the cases below.
                DomainFieldDataDto fieldData = null;
                // Titles are compared after ToUpperInvariant, so "Status" and "STATUS" select the
                // same case. A null Title throws NullReferenceException.
                switch (field.Title.ToUpperInvariant())
                {
                    // status is an enum value, so ToString gives the member name, for example
                    // "Intake".
                    case "STATUS":
                        {
                            // Each case passes the field config and one string to GetFieldDataDto,
                            // which copies the field metadata and stores the string as Data.
                            fieldData = GetFieldDataDto(field, commitment.status.ToString());
                            break;
                        }
                    case "NIVEAU":
                        {
                            // opleidingNiveau is passed as is; a null value becomes null Data.
                            fieldData = GetFieldDataDto(field, commitment.opleidingNiveau);
                            break;
                        }
                    case "OPLEIDING":
                        {
                            // The code and name are joined with " - ", for example code ABC and
                            // name Logistics give "ABC - Logistics".
                            fieldData = GetFieldDataDto(field, commitment.opleidingCode + " - " + commitment.opleidingNaam);
                            break;
                        }
                    case "NAAM":
                        {
                            fieldData = GetFieldDataDto(field, commitment.opleidingNaam);
                            break;
                        }
                    case "CODE":
                        {
                            fieldData = GetFieldDataDto(field, commitment.opleidingCode);
                            break;
                        }
                    case "LEERWEG":
                        {
                            // LEERWEG always gets an empty string in this mapper.
                            fieldData = GetFieldDataDto(field, "");
                            break;
                        }
                    case "INTENSITEIT":
                        {
                            fieldData = GetFieldDataDto(field, commitment.intensiteit);
                            break;
                        }
                    case "ORGANISATIE-EENHEID":
                        {
                            // The null-conditional operator gives null Data instead of throwing
                            // when the enrolment has no organisatieEenheid.
                            fieldData = GetFieldDataDto(field, commitment.organisatieEenheid?.naam);
                            break;
                        }
                    case "LOCATIE":
                        {
                            // Same null handling for a missing locatie.
                            fieldData = GetFieldDataDto(field, commitment.locatie?.naam);
                            break;
                        }
                    case "BEGINDATUM":
                        {
                            // The begin date is kept as the service string. The array mapper also
                            // parses it with GetDate for LastChangedDate.
                            fieldData = GetFieldDataDto(field, commitment.begindatum);
                            break;
                        }
                    case "EINDDATUM":
                        {
                            // The end date is passed unchanged as a string.
                            fieldData = GetFieldDataDto(field, commitment.einddatum);
                            break;
                        }
                    case "COHORT":
                        {
                            // cohort is passed unchanged as a string.
                            fieldData = GetFieldDataDto(field, commitment.cohort);
                            break;
                        }
                }
                // This switch has no default case, so a configured title that is not listed leaves
                // fieldData null and the field is left out of the result. The internship, intake
                // and relative mappers add an empty entry instead.
                if (fieldData != null)
                {
                    // Entries are added in the Order sort of the fields, so FieldDataList follows
                    // the screen order.
                    commitmentDto.FieldDataList.Add(fieldData);
                }
            }
            // Partial and LastChangedDate are set by the caller where needed.
            return commitmentDto;
        }

        /// <summary>
        /// Map an array of commitments to list of dto.
        /// </summary>
        /// <param name="commitments">Array of commitments</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of commitment dtos</returns>
        private static List<DomainDto> ToCommitmentDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenis[] commitments, string studentId)
        {
            // Empty unless there are enrolments and a Search screen with fields.
            var commitmentList = new List<DomainDto>();
            // Handles the null array that SearchRelatedCommitment may pass on from the service.
            if (commitments != null && commitments.Length > 0)
            {
                // The Search screen is looked up once for the whole array, not per enrolment.
                var screenDto = GetConfiguration("Verbintenis", ScreenType.Search);

                if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                {
                    // Only the first field group is used for search results and no Distinct is
                    // applied, unlike the detail fetch which merges all groups.
                    var fields = screenDto.FieldGroups[0].Fields;
                    // With no fields in the first group the result is empty, even when enrolments
                    // exist.
                    if (fields != null && fields.Any())
                    {
                        foreach (var commitment in commitments)
                        {
                            // Enrolments in Intake status are excluded here. ToIntakeDto keeps
                            // only those, so the two lists never share an enrolment.
                            if (commitment.status != Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenisStatus.Intake)
                            {
                                // The same field list instance is passed for every enrolment; the
                                // single-item mapper sorts a copy and does not change it.
                                var commitmentDto = ToCommitmentDto(commitment, fields, studentId);
                                // Partial is set because only the search screen's fields were
                                // filled, unlike FetchCommitment which uses the Detail screen.
                                commitmentDto.Partial = true;
                                // LastChangedDate is derived from begindatum through GetDate and
                                // is null when that string is not in dd-MM-yyyy form.
                                commitmentDto.LastChangedDate = GetDate(commitment.begindatum);
                                commitmentList.Add(commitmentDto);
                            }
                        }
                    }
                }
            }
            // Sorts by begin date, newest first. Nullable DateTime compares null as smaller than
            // any date, so enrolments with unparseable dates end up last; ties keep the service
            // order because OrderByDescending is stable.
            return commitmentList.OrderByDescending(d => d.LastChangedDate).ToList();
        }

        #endregion Commitment

        #region Internship

        /// <summary>
        /// Search inernships.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="internshipId">Search argument</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchInternship(VerbintenisConnection serviceConnection, string internshipId)
        {
            // Empty unless the client exists, an id is given and the service returns placements.
            var internshipDtoList = new List<DomainDto>();
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(internshipId))
            {
                //eduard internship id could be  studentId|bpvVolgnummer
                string studentId = internshipId.Split('|')[0];
                // The id must contain a pipe; without one, index [1] throws
                // IndexOutOfRangeException. For example "12345|3" gives student 12345 and
                // placement sequence 3.
                string bpvVolgnummer = internshipId.Split('|')[1];
                // The service call takes two fixed arguments after the student id, a string
                // literal and the value 1. The fetch and the related search pass the same values,
                // so all three work on the same set of placements.
                var internships = serviceConnection.ConnectClient.getBPVsVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId), "14-02-2007", 1);

                if (internships != null && internships.Length > 0)
                {
                    // Matches on bpvVolgnummer only. The sequence part is converted once per
                    // placement, and a non-numeric value throws FormatException as soon as one
                    // placement is checked.
                    internships = internships.Where(i => i.bpvVolgnummer == Convert.ToInt64(bpvVolgnummer)).ToArray();

                    //produce the internshipDtos
                    internshipDtoList = ToInternshipDto(internships, studentId);
                }
            }
            // Holds the mapped placements in service order, or the initial empty list.
            return internshipDtoList;
        }

        /// <summary>
        /// Search Related internships.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelatedInternship(VerbintenisConnection serviceConnection, string studentId)
        {
            // Empty unless a client and a student id are present.
            var internshipDtoList = new List<DomainDto>();

            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(studentId))
            {
                // Same arguments as SearchInternship, with no filter on the sequence number.
                var internships = serviceConnection.ConnectClient.getBPVsVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId), "14-02-2007", 1);
                // A null service result is handled by the array mapper and gives an empty list.
                internshipDtoList = ToInternshipDto(internships, studentId);
            }
            return internshipDtoList;
        }

        /// <summary>
        /// Fetch an internship by Id. 
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="internshipId">Internship Id</param>
        /// <returns>Domain dto</returns>
        internal static DomainDto FetchInternship(VerbintenisConnection serviceConnection, string internshipId)
        {
            // Stays null when nothing matches or the "Stage" Detail screen has no fields.
            DomainDto internshipDto = null;

            if (serviceConnection.ConnectClient != null
                && !string.IsNullOrEmpty(internshipId))
            {
                //Eduard opleiding id could be  studentId|bpvVolgnummer
                string studentId = internshipId.Split('|')[0];
                // The second id part is compared with bpvVolgnummer below.
                string opleidingId = internshipId.Split('|')[1];

                // All placements of the student are fetched and the single match is picked
                // locally.
                var internships = serviceConnection.ConnectClient.getBPVsVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId), "14-02-2007", 1);

                if (internships != null && internships.Length > 0)
                {
                    // FirstOrDefault keeps the first placement with this sequence number.
                    var fetchedInternship = internships.FirstOrDefault(c => c.bpvVolgnummer == Convert.ToInt64(opleidingId));

                    if (fetchedInternship != null)
                    {
                        // Placements use the "Stage" domain configuration for both search and
                        // detail.
                        var screenDto = GetConfiguration("Stage", ScreenType.Detail);

                        if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                        {
                            // get the fields and remove duplicates
                            var fields = screenDto.FieldGroups.SelectMany(f => f.Fields).Distinct().ToList();

                            if (fields != null && fields.Any())
                            {
                                // The placement is mapped with every field of the Detail screen
                                // and Partial is left unset.
                                internshipDto = ToInternshipDto(fetchedInternship, fields, studentId);
                            }
                        }
                    }
                }
            }
            return internshipDto;
        }

        /// <summary>
        /// Map an internship to internship dto.
        /// </summary>
        /// <param name="internship">Inernship</param>
        /// <param name="fields">field collection</param>
        /// <returns>Internship dto</returns>
        private static DomainDto ToInternshipDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.bpv internship, List<FieldDto> fields, string studentId)
        {
            // The Id has the two-part form studentId|bpvVolgnummer that SearchInternship and
            // FetchInternship parse. StringRepresentation holds praktijkopleider.
            var commitmentDto = new DomainDto
            {
                Id = studentId + "|" + internship.bpvVolgnummer,
                StringRepresentation = internship.praktijkopleider,
                ObjectSource = "Dorneno.Kcs.Domains.Stage",
                Type = "Stage",
                FieldDataList = new List<DomainFieldDataDto>()
            };

            //Sort the fields per order then
            fields = fields.OrderBy(f => f.Order).ToList();

            // populate the field data on the internshipDto based on the fields
            foreach (var field in fields)
            {
                // Every branch below assigns a value, including the default.
                DomainFieldDataDto fieldData = null;
                // Titles are matched case-insensitively through ToUpperInvariant; a null Title
                // throws.
                switch (field.Title.ToUpperInvariant())
                {
                    case "EINDDATUM":
                        {
                            // The placement dates are converted with ToString, while the enrolment
                            // mappers pass their dates on as strings.
                            fieldData = GetFieldDataDto(field, internship.einddatumOpdracht.ToString());
                            break;
                        }
                    case "OPLEIDING":
                        {
                            fieldData = GetFieldDataDto(field, internship.praktijkopleider);
                            break;
                        }
                    case "BEGINDATUM":
                        {
                            fieldData = GetFieldDataDto(field, internship.begindatumOpdracht.ToString());
                            break;
                        }
                    case "STATUS":
                        {
                            // status is passed directly as a string here, not through an enum
                            // ToString.
                            fieldData = GetFieldDataDto(field, internship.status);
                            break;
                        }
                    case "PRAKTIJKBEGELEIDER":
                        {
                            fieldData = GetFieldDataDto(field, internship.praktijkopleider);
                            break;
                        }
                    case "ONDERWIJSBEGELEIDER":
                        {
                            // ONDERWIJSBEGELEIDER is filled from contactDocent.
                            fieldData = GetFieldDataDto(field, internship.contactDocent);
                            break;
                        }
                    case "TOTALE OMVANG":
                        {
                            fieldData = GetFieldDataDto(field, internship.bladnummer.ToString());
                            break;
                        }
                    case "BPV-BEDRIJF":
                        {
                            // BPV-BEDRIJF is filled from bpvCoordinator.
                            fieldData = GetFieldDataDto(field, internship.bpvCoordinator);
                            break;
                        }
                    // Unknown titles get an empty entry, so every configured field is present in
                    // FieldDataList even when no value maps to it.
                    default:
                        {
                            // none of the fields hit so far, mark this data empty
                            fieldData = GetFieldDataDto(field, "");
                            break;
                        }
                }
                // Every branch assigns fieldData, so this check always passes here.
                if (fieldData != null)
                {
                    commitmentDto.FieldDataList.Add(fieldData);
                }
            }
            // The returned object is the placement dto, even though the local variable is named
            // for commitments.
            return commitmentDto;
        }

        /// <summary>
        /// Map an array of internships to list of dto.
        /// </summary>
        /// <param name="internships">Array of internships</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of intenship dtos</returns>
        private static List<DomainDto> ToInternshipDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.bpv[] internships, string studentId)
        {
            // Empty unless there are placements and a "Stage" Search screen with fields.
            var internshipList = new List<DomainDto>();
            if (internships != null && internships.Length > 0)
            {
                // The Search screen is read once for the whole array.
                var screenDto = GetConfiguration("Stage", ScreenType.Search);

                if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                {
                    // Only the first field group is used for search results.
                    var fields = screenDto.FieldGroups[0].Fields;
                    if (fields != null && fields.Any())
                    {
                        // No status filter applies to placements, and LastChangedDate is not set,
                        // so the list keeps the order the service returned.
                        foreach (var internship in internships)
                        {
                            var internshipDto = ToInternshipDto(internship, fields, studentId);
                            // Partial is set because only the search screen's fields were filled.
                            internshipDto.Partial = true;
                            internshipList.Add(internshipDto);
                        }
                    }
                }
            }
            // Returned unsorted, unlike the commitment search.
            return internshipList;
        }

        #endregion Internship

        #region Intake

        /// <summary>
        /// Search intakes.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="intakeId">Search argument</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchIntake(VerbintenisConnection serviceConnection, string intakeId)
        {
            // Empty unless the client exists, an id is given and enrolments are returned.
            var intakeDtoList = new List<DomainDto>();
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(intakeId))
            {
                //eduard intake id could be  studentId|opleidingId
                string studentId = intakeId.Split('|')[0];
                // The second part is matched against the numeric opleidingId, not the code and
                // sheet pair that commitment ids use. For example "12345|987" means student 12345,
                // opleidingId 987.
                string nativeId = intakeId.Split('|')[1];
                // Intakes come from the same enrolment call as commitments; what separates them is
                // the status filter in ToIntakeDto.
                var intakes = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                if (intakes != null && intakes.Length > 0)
                {
                    // Convert.ToInt64 runs once per enrolment and throws FormatException for a
                    // non-numeric second part when any enrolment is checked.
                    intakes = intakes.Where(c => c.opleidingId == Convert.ToInt64(nativeId)).ToArray();

                    //produce the intakeDtos
                    intakeDtoList = ToIntakeDto(intakes, studentId);
                }
            }
            return intakeDtoList;
        }

        /// <summary>
        /// Search Related intakes.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelatedIntake(VerbintenisConnection serviceConnection, string studentId)
        {
            // Empty unless a client and a student id are present.
            var intakeDtoList = new List<DomainDto>();

            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(studentId))
            {
                // All enrolments of the student are fetched; the array mapper keeps only the
                // Intake ones.
                var commitments = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));
                // A null service result gives an empty list from the mapper.
                intakeDtoList = ToIntakeDto(commitments, studentId);
            }
            return intakeDtoList;
        }

        /// <summary>
        /// Fetch an intake by Id. 
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="intakeId">Intake Id</param>
        /// <returns>Domain dto</returns>
        internal static DomainDto FetchIntake(VerbintenisConnection serviceConnection, string intakeId)
        {
            // Stays null when nothing matches or the "Intake" Detail screen has no fields.
            DomainDto intakeDto = null;

            if (serviceConnection.ConnectClient != null
                && !string.IsNullOrEmpty(intakeId))
            {
                //eduard intake id could be  studentId|opleidingId
                string studentId = intakeId.Split('|')[0];
                // A missing pipe makes index [1] throw IndexOutOfRangeException.
                string nativeId = intakeId.Split('|')[1];

                var intakes = serviceConnection.ConnectClient.getInschrijvingenVanDeelnemer(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                if (intakes != null && intakes.Length > 0)
                {
                    // No status check happens here, so any enrolment with this opleidingId is
                    // mapped, whatever its status.
                    var fetchedIntake = intakes.FirstOrDefault(c => c.opleidingId == Convert.ToInt64(nativeId));

                    if (fetchedIntake != null)
                    {
                        // Intakes use their own "Intake" domain configuration, separate from
                        // "Verbintenis".
                        var screenDto = GetConfiguration("Intake", ScreenType.Detail);

                        if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                        {
                            // get the fields and remove duplicates
                            var fields = screenDto.FieldGroups.SelectMany(f => f.Fields).Distinct().ToList();

                            // Only the Any check matters, since ToList never returns null.
                            if (fields != null && fields.Any())
                            {
                                // The detail dto is not flagged Partial.
                                intakeDto = ToIntakeDto(fetchedIntake, fields, studentId);
                            }
                        }
                    }
                }
            }
            return intakeDto;
        }

        /// <summary>
        /// Map a intake to a intake dto.
        /// </summary>
        /// <param name="intake">Intake</param>
        /// <param name="fields">Field collection</param>
        /// <returns>Intake dto</returns>
        private static DomainDto ToIntakeDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenis intake, List<FieldDto> fields, string studentId)
        {
            // The Id has the two-part form studentId|opleidingId, for example "12345|987", which
            // SearchIntake and FetchIntake parse.
            var intakeDto = new DomainDto
            {
                Id = studentId + "|" + intake.opleidingId,
                StringRepresentation = intake.opleidingNaam,
                ObjectSource = "Dorneno.Kcs.Domains.Intake",
                Type = "Intake",
                FieldDataList = new List<DomainFieldDataDto>()
            };

            //Sort the fields per order then
            fields = fields.OrderBy(f => f.Order).ToList();

            // populate the field data on the intakeDto based on the fields
            foreach (var field in fields)
            {
                // Every branch below assigns a value, including the default.
                DomainFieldDataDto fieldData = null;
                // Titles are compared upper-cased, so configuration casing does not matter; a null
                // Title throws.
                switch (field.Title.ToUpperInvariant())
                {
                    case "STATUS":
                        {
                            // The enum member name of status is stored as text.
                            fieldData = GetFieldDataDto(field, intake.status.ToString());
                            break;
                        }
                    case "OPLEIDING":
                        {
                            // OPLEIDING is filled from opleidingCrebo here, while the commitment
                            // mapper joins code and name.
                            fieldData = GetFieldDataDto(field, intake.opleidingCrebo);
                            break;
                        }
                    case "NAAM":
                        {
                            fieldData = GetFieldDataDto(field, intake.opleidingNaam);
                            break;
                        }
                    case "CODE":
                        {
                            fieldData = GetFieldDataDto(field, intake.opleidingCode);
                            break;
                        }
                    case "LEERWEG":
                        {
                            fieldData = GetFieldDataDto(field, intake.opleidingCode);
                            break;
                        }
                    case "NIVEAU":
                        {
                            fieldData = GetFieldDataDto(field, intake.opleidingNiveau);
                            break;
                        }
                    case "INTENSITEIT":
                        {
                            fieldData = GetFieldDataDto(field, intake.intensiteit);
                            break;
                        }
                    case "ORGANISATIE-EENHEID":
                        {
                            // The null-conditional operator gives null Data when there is no
                            // organisatieEenheid.
                            fieldData = GetFieldDataDto(field, intake.organisatieEenheid?.naam);
                            break;
                        }
                    case "LOCATIE":
                        {
                            fieldData = GetFieldDataDto(field, intake.locatie?.naam);
                            break;
                        }
                    case "BEGINDATUM":
                        {
                            // The begin date is passed unchanged as a string and is not parsed for
                            // intakes.
                            fieldData = GetFieldDataDto(field, intake.begindatum);
                            break;
                        }
                    case "EINDDATUM":
                        {
                            fieldData = GetFieldDataDto(field, intake.einddatum);
                            break;
                        }
                    case "COHORT":
                        {
                            fieldData = GetFieldDataDto(field, intake.cohort);
                            break;
                        }
                    // Unknown titles give an empty entry, so every configured field shows up.
                    default:
                        {
                            // none of the fields hit so far, mark this data empty
                            fieldData = GetFieldDataDto(field, "");
                            break;
                        }
                }
                // Always true here, since every branch assigns fieldData.
                if (fieldData != null)
                {
                    intakeDto.FieldDataList.Add(fieldData);
                }
            }
            return intakeDto;
        }

        /// <summary>
        /// Map a array of intakes to a intake dto.
        /// </summary>
        /// <param name="intakes">Intakes</param>
        /// <param name="studentId">Stuendt Id</param>
        /// <returns>Collection of Intake dtos</returns>
        private static List<DomainDto> ToIntakeDto(Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenis[] intakes, string studentId)
        {
            // Empty unless there are enrolments and an "Intake" Search screen with fields.
            var intakeList = new List<DomainDto>();
            if (intakes != null && intakes.Length > 0)
            {
                var screenDto = GetConfiguration("Intake", ScreenType.Search);

                if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                {
                    // Only the first field group is used for search results.
                    var fields = screenDto.FieldGroups[0].Fields;
                    if (fields != null && fields.Any())
                    {
                        foreach (var intake in intakes)
                        {
                            // Keeps only enrolments in Intake status, the complement of the filter
                            // in the commitment array mapper.
                            if (intake.status == Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen.verbintenisStatus.Intake)
                            {
                                var intakeDto = ToIntakeDto(intake, fields, studentId);
                                // Partial is set because only the search screen's fields were
                                // filled.
                                intakeDto.Partial = true;
                                intakeList.Add(intakeDto);
                            }
                        }
                    }
                }
            }
            // Returned in service order; LastChangedDate is not set for intakes.
            return intakeList;
        }

        #endregion Intake

        #region Relatives

        /// <summary>
        /// Search Relative.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="relativeId">Search argument</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelative(DeelnemerConnection serviceConnection, string relativeId)
        {
            // Empty unless the client exists, an id is given and the service returns relations.
            var relativeDtoList = new List<DomainDto>();
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(relativeId))
            {
                //eduard relative id could be studentId|relativeId
                string studentId = relativeId.Split('|')[0];
                // The id needs the form studentId|relationId, and a missing pipe throws
                // IndexOutOfRangeException. The string is split twice.
                string nativeId = relativeId.Split('|')[1];
                // Relations come from the participant (Deelnemer) connection, not the enrolment
                // connection used above.
                var relatives = serviceConnection.ConnectClient.getRelaties(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                if (relatives != null && relatives.Length > 0)
                {
                    // Matches the person id against the second id part, which is converted once
                    // per relation.
                    relatives = relatives.Where(c => c.id == Convert.ToInt64(nativeId)).ToArray();

                    //produce the relativeDtos
                    relativeDtoList = ToRelativeDto(relatives, studentId);
                }
            }
            return relativeDtoList;
        }

        /// <summary>
        /// Search Related relative.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelatedRelative(DeelnemerConnection serviceConnection, string studentId)
        {
            // Empty unless a client and a student id are present.
            var relativeDtoList = new List<DomainDto>();

            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(studentId))
            {
                // Every relation of the student is fetched without filtering.
                var relatives = serviceConnection.ConnectClient.getRelaties(HandlerSettings.ApiKey, Convert.ToInt32(studentId));
                // A null service result gives an empty list from the mapper.
                relativeDtoList = ToRelativeDto(relatives, studentId);
            }
            return relativeDtoList;
        }

        /// <summary>
        /// Fetch a relative by Id. 
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="relativeId">Relative Id</param>
        /// <returns>Domain dto</returns>
        internal static DomainDto FetchRelative(DeelnemerConnection serviceConnection, string relativeId)
        {
            // Stays null when nothing matches or the "Relatie" Detail screen has no fields.
            DomainDto relativeDto = null;

            if (serviceConnection.ConnectClient != null
                && !string.IsNullOrEmpty(relativeId))
            {
                //eduard relative id could be studentId|relativeId
                string studentId = relativeId.Split('|')[0];
                // Same two-part id layout as SearchRelative.
                string nativeId = relativeId.Split('|')[1];

                var relatives = serviceConnection.ConnectClient.getRelaties(HandlerSettings.ApiKey, Convert.ToInt32(studentId));

                if (relatives != null && relatives.Length > 0)
                {
                    // FirstOrDefault keeps the first relation with this person id.
                    var fetchedRelative = relatives.FirstOrDefault(c => c.id == Convert.ToInt64(nativeId));

                    if (fetchedRelative != null)
                    {
                        // Relations use the "Relatie" domain configuration.
                        var screenDto = GetConfiguration("Relatie", ScreenType.Detail);

                        if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                        {
                            // get the fields and remove duplicates
                            var fields = screenDto.FieldGroups.SelectMany(f => f.Fields).Distinct().ToList();

                            if (fields != null && fields.Any())
                            {
                                // The relation is mapped with every field of the Detail screen and
                                // Partial is left unset.
                                relativeDto = ToRelativeDto(fetchedRelative, fields, studentId);
                            }
                        }
                    }
                }
            }
            return relativeDto;
        }

        /// <summary>
        /// Map a relative to a relative dto.
        /// </summary>
        /// <param name="relative">Relative</param>
        /// <param name="fields">Field collection</param>
        /// <returns>Relative dto</returns>
        private static DomainDto ToRelativeDto(Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers.Persoon relative, List<FieldDto> fields, string studentId)
        {
            // The Id has the form studentId|personId, which SearchRelative and FetchRelative
            // parse. StringRepresentation is the surname.
            var relativeDto = new DomainDto
            {
                Id = studentId + "|" + relative.id,
                StringRepresentation = relative.achternaam,
                ObjectSource = "Dorneno.Kcs.Domains.Relatie",
                Type = "Relatie",
                FieldDataList = new List<DomainFieldDataDto>()
            };

            //Sort the fields per order then
            fields = fields.OrderBy(f => f.Order).ToList();

            // populate the field data on the relativeDto based on the fields
            foreach (var field in fields)
            {
                DomainFieldDataDto fieldData = null;
                // Titles are compared upper-cased; a null Title throws.
                switch (field.Title.ToUpperInvariant())
                {
                    case "ACHTERNAAM":
                        {
                            fieldData = GetFieldDataDto(field, relative.achternaam);
                            break;
                        }
                    case "VOORLETTER":
                        {
                            // VOORLETTER is filled with the full voornamen value, unchanged.
                            fieldData = GetFieldDataDto(field, relative.voornamen);
                            break;
                        }
                    case "GESLACHT":
                        {
                            fieldData = GetFieldDataDto(field, relative.geslacht);
                            break;
                        }
                    // Unknown titles give an empty entry, so every configured field appears.
                    default:
                        {
                            // none of the fields hit so far, mark this data empty
                            fieldData = GetFieldDataDto(field, "");
                            break;
                        }
                }
                // Always true here, since every branch assigns fieldData.
                if (fieldData != null)
                {
                    relativeDto.FieldDataList.Add(fieldData);
                }
            }
            return relativeDto;
        }

        /// <summary>
        /// Map a array of relatives to a relative dtos.
        /// </summary>
        /// <param name="relatives">Relatives</param>
        /// <param name="studentId">Stuendt Id</param>
        /// <returns>Collection of Relative dtos</returns>
        private static List<DomainDto> ToRelativeDto(Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers.Persoon[] relatives, string studentId)
        {
            // Empty unless there are relations and a "Relatie" Search screen with fields.
            var relativeList = new List<DomainDto>();
            if (relatives != null && relatives.Length > 0)
            {
                var screenDto = GetConfiguration("Relatie", ScreenType.Search);

                if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                {
                    // Only the first field group is used for search results.
                    var fields = screenDto.FieldGroups[0].Fields;
                    if (fields != null && fields.Any())
                    {
                        foreach (var relative in relatives)
                        {
                            var relativeDto = ToRelativeDto(relative, fields, studentId);
                            // Partial is set because only the search screen's fields were filled.
                            relativeDto.Partial = true;
                            relativeList.Add(relativeDto);
                        }
                    }
                }
            }
            // Returned in the order the service listed the relations.
            return relativeList;
        }

        #endregion Relatives

        #region Absences

        /// <summary>
        /// Search Absences.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="absenceId">Search argument</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchAbsence(PresentieConnection serviceConnection, string absenceId)
        {
            var absenceDtoList = new List<DomainDto>();
            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(absenceId))
            {
                //eduard absence id could be studentId|absenceId
                string studentId = absenceId.Split('|')[0];
                string nativeId = absenceId.Split('|')[1];
                var absences = serviceConnection.ConnectClient.getPresentieGegevens(HandlerSettings.ApiKey, Convert.ToInt32(studentId),
                                                                                   DateTime.Now, DateTime.Now);
            }
            return absenceDtoList;
        }

        /// <summary>
        /// Search Related absence.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="studentId">Student Id</param>
        /// <returns>Collection of domain dtos</returns>
        internal static List<DomainDto> SearchRelatedAbsence(PresentieConnection serviceConnection, string studentId)
        {
            var absenceDtoList = new List<DomainDto>();

            if (serviceConnection.ConnectClient != null && !string.IsNullOrEmpty(studentId))
            {
                var absences = serviceConnection.ConnectClient.getPresentieGegevens(HandlerSettings.ApiKey, Convert.ToInt32(studentId),
                                                                                    DateTime.Now.AddYears(-1), DateTime.Now);
            }
            return absenceDtoList;
        }

        /// <summary>
        /// Fetch a absence by Id. 
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="relativeId">Absence Id</param>
        /// <returns>Domain dto</returns>
        internal static DomainDto FetchAbsence(DeelnemerConnection serviceConnection, string relativeId)
        {
            DomainDto absenceDto = null;

            if (serviceConnection.ConnectClient != null
                && !string.IsNullOrEmpty(relativeId))
            {
                //eduard absence id could be studentId|absenceId
                string studentId = relativeId.Split('|')[0];
                string nativeId = relativeId.Split('|')[1];

                Persoon[] absences = default(Persoon[]);

                if (absences != null && absences.Length > 0)
                {
                    var fetchedAbsence = absences.FirstOrDefault(c => c.id == Convert.ToInt64(nativeId));

                    if (fetchedAbsence != null)
                    {
                        var screenDto = GetConfiguration("Verzuim", ScreenType.Detail);

                        if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                        {
                            // get the fields and remove duplicates
                            var fields = screenDto.FieldGroups.SelectMany(f => f.Fields).Distinct().ToList();

                            if (fields != null && fields.Any())
                            {
                                absenceDto = ToAbsenceDto(fetchedAbsence, fields, studentId);
                            }
                        }
                    }
                }
            }
            return absenceDto;
        }

        /// <summary>
        /// Map a absence to a absence dto.
        /// </summary>
        /// <param name="absence">Absence</param>
        /// <param name="fields">Field collection</param>
        /// <returns>Absence dto</returns>
        private static DomainDto ToAbsenceDto(Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers.Persoon absence, List<FieldDto> fields, string studentId)
        {
            var absenceDto = new DomainDto
            {
                Id = studentId + "|" + absence.id,
                StringRepresentation = absence.achternaam,
                ObjectSource = "Dorneno.Kcs.Domains.Verzuim",
                Type = "Verzuim",
                FieldDataList = new List<DomainFieldDataDto>()
            };

            //Sort the fields per order then
            fields = fields.OrderBy(f => f.Order).ToList();

            // populate the field data on the absenceDto based on the fields
            foreach (var field in fields)
            {
                DomainFieldDataDto fieldData = null;
                switch (field.Title.ToUpperInvariant())
                {
                    case "ACHTERNAAM":
                        {
                            fieldData = GetFieldDataDto(field, absence.achternaam);
                            break;
                        }
                    case "VOORLETTER":
                        {
                            fieldData = GetFieldDataDto(field, absence.voornamen);
                            break;
                        }
                    case "GESLACHT":
                        {
                            fieldData = GetFieldDataDto(field, absence.geslacht);
                            break;
                        }
                    // Unknown titles give an empty entry, so every configured field appears.
                    default:
                        {
                            // none of the fields hit so far, mark this data empty
                            fieldData = GetFieldDataDto(field, "");
                            break;
                        }
                }
                if (fieldData != null)
                {
                    absenceDto.FieldDataList.Add(fieldData);
                }
            }
            return absenceDto;
        }

        /// <summary>
        /// Map a array of absences to a absence dtos.
        /// </summary>
        /// <param name="absences">Absences</param>
        /// <param name="studentId">Stuendt Id</param>
        /// <returns>Collection of Absence dtos</returns>
        private static List<DomainDto> ToAbsenceDto(Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers.Persoon[] absences, string studentId)
        {
            var absenceList = new List<DomainDto>();
            if (absences != null && absences.Length > 0)
            {
                // Absences use the "Verzuim" domain configuration.
                var screenDto = GetConfiguration("Verzuim", ScreenType.Search);

                if (screenDto != null && screenDto.FieldGroups != null && screenDto.FieldGroups.Any())
                {
                    // Only the first field group is used for search results.
                    var fields = screenDto.FieldGroups[0].Fields;
                    if (fields != null && fields.Any())
                    {
                        foreach (var absence in absences)
                        {
                            var absenceDto = ToAbsenceDto(absence, fields, studentId);
                            absenceDto.Partial = true;
                            absenceList.Add(absenceDto);
                        }
                    }
                }
            }
            return absenceList;
        }

        #endregion Absences

        #region AddOrUpdate Absence

        /// <summary>
        /// Add or Update a absence.
        /// </summary>
        /// <param name="serviceConnection">Service connection</param>
        /// <param name="domainDto">Absence domain dto</param>
        /// <returns>Success or Error</returns>
        internal static bool AddOrUpdateAbsence(SetPresentieConnection serviceConnection, DomainDto domainDto)
        {
            // Stays false unless the service reports the observation as processed ok.
            bool retValue = false;
            // The connection itself is null-checked here, unlike the read methods above.
            if (serviceConnection != null && serviceConnection.ConnectClient != null)
            {
                //get studentId
                var relatedEntityDto = domainDto.RelatedEntityList.FirstOrDefault(r => r.EntityType == EntityFqdn.Person
                                                                                    && r.ObjectSource.Contains("Dorneno.Kcs.Persons.Eduarte"));
                // The student number comes from the first related entity that is a person with an
                // Eduarte persons ObjectSource. Without one nothing is sent and false is returned.
                // domainDto and its RelatedEntityList are dereferenced without checks, so null
                // throws.
                if (relatedEntityDto != null)
                {
                    // EntityId is used as the participant number and converted with
                    // Convert.ToInt64 inside ToWaarneming, which throws FormatException for a
                    // non-numeric value.
                    var waarneming = ToWaarneming(domainDto, relatedEntityDto.EntityId);
                    // Any exception from the service call is not caught here and reaches the
                    // caller.
                    var resultWaarneming = serviceConnection.ConnectClient.registreerOfUpdateWaarneming(HandlerSettings.ApiKey, waarneming);
                    // Only verwerkingsstatus.ok counts as success; any other status or a null
                    // result gives false.
                    if (resultWaarneming != null && resultWaarneming.status == verwerkingsstatus.ok)
                    {
                        retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Map from domain dto to waarneming.
        /// </summary>
        /// <param name="domainDto">Domain dto</param>
        /// <param name="studentId">Student id</param>
        /// <returns>Waarneming</returns>
        private static Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.waarneming ToWaarneming(DomainDto domainDto, string studentId)
        {
            // Stays null when the dto is null or carries no field data.
            Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.waarneming retValue = null;

            // A dto without field entries produces no observation at all, not an empty one.
            if (domainDto != null && domainDto.FieldDataList != null && domainDto.FieldDataList.Any())
            {
                retValue = new Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.waarneming();
                // Convert.ToInt64 throws FormatException for a non-numeric id and
                // OverflowException beyond Int64 range.
                retValue.deelnemerNummer = Convert.ToInt64(studentId);
                // An empty Id gets a fresh GUID in "N" format (32 hex digits without hyphens) as
                // afspraakId. Otherwise the dto's own Id is reused, which is the only thing that
                // tells an add from an update in the request.
                retValue.afspraakId = string.IsNullOrEmpty(domainDto.Id) ? System.Guid.NewGuid().ToString("N") : domainDto.Id;
                // Fields are applied in list order, so when a title occurs twice the later value
                // overwrites the earlier one.
                foreach (var fieldData in domainDto.FieldDataList)
                {
                    // Matching is case-insensitive through ToUpperInvariant. Titles not listed are
                    // ignored, and a null Title throws NullReferenceException.
                    switch (fieldData.Title.ToUpperInvariant())
                    {
                        case "BEGINDATUM":
                            {
                                // Data strings are copied verbatim, with no parsing or format
                                // check.
                                retValue.beginDatum = fieldData.Data;
                                break;
                            }
                        case "EINDDATUM":
                            {
                                retValue.eindDatum = fieldData.Data;
                                break;
                            }
                        case "BEGINTIJD LESUUR":
                            {
                                // The lesson start and end times go to beginTijd and eindTijd,
                                // separate from the dates.
                                retValue.beginTijd = fieldData.Data;
                                break;
                            }
                        case "EINDTIJD LESUUR":
                            {
                                retValue.eindTijd = fieldData.Data;
                                break;
                            }
                        case "AFGEHANDELD":
                            {
                                // afgehandeld takes the raw Data string as well.
                                retValue.afgehandeld = fieldData.Data;
                                break;
                            }
                    }
                }
            }

            // Properties whose titles were absent keep their defaults on the new observation.
            return retValue;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Retrieve the configuration dto based on name and screen type.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="screen">Screen type</param>
        /// <returns>Screen configuration dto</returns>
        private static ScreenDto GetConfiguration(string name, ScreenType screen)
        {
            // Stays null when the configuration, the domain or the screen is missing. Callers then
            // return an empty list or null instead of throwing.
            ScreenDto screenDto = null;
            // Each level of the configuration is checked for null or emptiness before it is
            // searched.
            if (HandlerSettings.DomainConfigurationDto != null && HandlerSettings.DomainConfigurationDto.Domains != null && HandlerSettings.DomainConfigurationDto.Domains.Any())
            {
                // The domain name is matched ordinal and case-insensitively, so "verbintenis"
                // finds "Verbintenis". When two domains share a name, the first one wins.
                var domain = HandlerSettings.DomainConfigurationDto.Domains.FirstOrDefault(d => string.Compare(d.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
                if (domain != null && domain.Screens != null && domain.Screens.Any())
                {
                    // Picks the first screen of the requested type, either Search or Detail.
                    screenDto = domain.Screens.FirstOrDefault(s => s.Type == screen);
                }
            }
            return screenDto;
        }

        /// <summary>
        /// Construct field data dto.
        /// </summary>
        /// <param name="field">Field name</param>
        /// <param name="data">Data</param>
        /// <returns>Domain field data dto</returns>
        private static DomainFieldDataDto GetFieldDataDto(FieldDto field, string data)
        {
            // Copies the identifying and type metadata of the configured field so the value can be
            // tied back to it. Note the name shift: FieldListId goes to SubFieldId, DataType to
            // FieldType and DataTypeRule to DataType. data may be null, for example from a missing
            // organisatieEenheid.
            var retValue = new DomainFieldDataDto
            {
                FieldId = field.Id,
                SubFieldId = field.FieldListId,
                FieldType = field.DataType,
                DataType = field.DataTypeRule,
                Title = field.Title,
                Data = data
            };
            // A new object is returned on every call, so entries never share state.
            return retValue;
        }

        /// <summary>
        /// Get the date in which the lastchandgeddate can be used.
        /// </summary>
        /// <param name="begindatum">Begindatum in 'dd-mm-yyyy' format</param>
        /// <returns>the DateTime</returns>
        private static DateTime? GetDate(string begindatum)
        {
            // Only read after a successful parse.
            DateTime retValue;

            // The format is exact: a two-digit day, a two-digit month and a four-digit year
            // separated by hyphens, read with the invariant culture. Slash separators,
            // single-digit days or a trailing time fail. A null string returns false instead of
            // throwing.
            if (DateTime.TryParseExact(begindatum, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out retValue))
            {
                return retValue;
            }
            // A null result sorts last in the commitment search, which orders by descending
            // LastChangedDate.
            return null;
        }

        #endregion
    }
}
