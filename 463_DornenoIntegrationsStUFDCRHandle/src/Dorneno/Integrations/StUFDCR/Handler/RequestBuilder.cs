/*
 * Builds StUF DCR request objects that start or resume document creation, using a merge-XML
 * message and entity lookups. CreateDocumentCreationRequest first parses the merge XML with
 * GetMergeData into a template id, document id, user name, addressee ids and a tree of
 * free-content groups. It then loads the document through ConnectEntityService and, when one is
 * found, has CreateDocument map it together with its file, related case, addressees and contact
 * person. The case, person, company and address mappers each turn a DTO into the matching StUF
 * element, leaving optional elements unset when source values are blank or dates fall outside the
 * valid range. Every member is static, and header and case values come from the shared static
 * Settings, which must be assigned before a request is built.
 */
using VelviVia.Entities;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ExternalData.Dtos;
using PersonDto = Dorneno.Integrations.ExternalData.Dtos.PersonDto;
using CompanyDto = Dorneno.Integrations.ExternalData.Dtos.CompanyDto;
using AddressDto = Dorneno.Integrations.ExternalData.Dtos.AddressDto;
using Dorneno.Integrations.StUFDCR.Common;
using Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon;
using Dorneno.Integrations.StUFDCR.Messages;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using log4net;
using Dorneno.Integrations.Common.Extensions;

namespace Dorneno.Integrations.StUFDCR.Handler
{
    /// <summary>
    /// Holds no instance state; apart from the static Settings and logger, each call builds new
    /// objects, so a caller can change a returned message without affecting later calls.
    /// </summary>
    public class RequestBuilder
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Must be assigned before building. Both request builders and CreateCase dereference it
        /// unconditionally, and GetMergeData does so when a USRINFO block is present; with a null
        /// value they throw NullReferenceException. As a static property, one assignment is shared
        /// by every caller in the process.
        /// </summary>
        public static Settings Settings { get; set; }
        /// <summary>
        /// These are the TYPE attribute values of ITEMS elements in the merge XML, and they are
        /// reused as the type labels of the free-content groups built from them; DOCUMENT only
        /// labels the top group built from MERGEDATA.
        /// </summary>
        private const string CONTACT = "CONTACT";
        private const string ADDRESS = "ADDRESS";
        private const string DOCUMENT = "DOCUMENT";
        private const string FOLDER = "FOLDER";

        #region Create document creation request
        /// <summary>
        /// Parses message.XmlData first, because the document id, template id, user name, addressee
        /// ids and free-content group all come from it; the document is then loaded by that id.
        /// When the lookup returns null the request is still returned, with header and parameters
        /// but without documentspecificatie. The file argument is used only inside CreateDocument,
        /// for the file identity and link.
        /// </summary>
        public static verzoekStartenDocumentcreatieDi02 CreateDocumentCreationRequest(DocumentCreationMessage message, File file)
        {
            var mergeData = GetMergeData(message.XmlData);
            Document caseDocument = ConnectEntityService.GetDocument(mergeData.DocumentId);

            var messageToSend = new verzoekStartenDocumentcreatieDi02();

            messageToSend.stuurgegevens = new StuurgegevensverzoekStartenDocumentcreatieDi02();
            messageToSend.stuurgegevens.berichtcode = Berichtcode.Di02;
            messageToSend.stuurgegevens.zender = new Systeem();
            messageToSend.stuurgegevens.zender.applicatie = RequestBuilder.Settings.SenderApplication;
            messageToSend.stuurgegevens.zender.organisatie = RequestBuilder.Settings.SenderOrganization;
            // The sender user is the name GetMergeData picked from the USRINFO block; it stays
            // null when that block or field is missing.
            messageToSend.stuurgegevens.zender.gebruiker = mergeData.UserName;
            messageToSend.stuurgegevens.ontvanger = new Systeem();
            messageToSend.stuurgegevens.ontvanger.applicatie = RequestBuilder.Settings.RecipientApplication;
            messageToSend.stuurgegevens.ontvanger.organisatie = RequestBuilder.Settings.RecipientOrganization;
            messageToSend.stuurgegevens.ontvanger.administratie = "Administratie zender";
            // A new GUID on each call, so two requests built from the same message still carry
            // different reference numbers.
            messageToSend.stuurgegevens.referentienummer = Guid.NewGuid().ToString();
            // Local time formatted from the four-digit year down to hundredths of a second, giving
            // a 16-digit string; InvariantCulture keeps the digits independent of the thread
            // culture.
            messageToSend.stuurgegevens.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff",CultureInfo.InvariantCulture);
            messageToSend.stuurgegevens.functie = "StartenDocumentcreatie";

            messageToSend.parameters = new DcrProcesStartParameters();
            // The template id arrives with any '.dcr' match already removed by GetMergeData.
            messageToSend.parameters.sjabloonidentificatie = mergeData.TemplateId;
            messageToSend.parameters.jobidentificatie = message.JobId;

            if (caseDocument != null)
            {
                // CreateDocument fills identity, dates, case link, addressees and contact person;
                // the entity type and free content are set here afterwards.
                messageToSend.documentspecificatie = RequestBuilder.CreateDocument(caseDocument, file, mergeData);
                messageToSend.documentspecificatie.entiteittype = "DCS";
                messageToSend.documentspecificatie.vrijeInhoud = new VrijeInhoud();
                // Exactly one free-content slot is created; when no DocumentGroup was parsed, the
                // slot stays null and the array is still sent.
                messageToSend.documentspecificatie.vrijeInhoud.Items = new object[1];
                if (mergeData.DocumentGroup != null)
                {
                    messageToSend.documentspecificatie.vrijeInhoud.Items[0] = mergeData.DocumentGroup;
                }
            }

            return messageToSend;
        }

        /// <summary>
        /// Builds the smaller resume request: the same sender and recipient header without a sender
        /// user, and only the job id as parameter. It neither parses XmlData nor calls any entity
        /// service, so only Settings and message.JobId must be present.
        /// </summary>
        public static verzoekHervattenDocumentcreatieDi02 CreateResumeDocumentCreationRequest(DocumentCreationMessage message)
        {
            var messageToSend = new verzoekHervattenDocumentcreatieDi02();
            messageToSend.stuurgegevens = new StuurgegevensverzoekHervattenDocumentcreatieDi02();
            messageToSend.stuurgegevens.berichtcode = Berichtcode.Di02;
            messageToSend.stuurgegevens.zender = new Systeem();
            messageToSend.stuurgegevens.zender.applicatie = RequestBuilder.Settings.SenderApplication;
            messageToSend.stuurgegevens.zender.organisatie = RequestBuilder.Settings.SenderOrganization;
            messageToSend.stuurgegevens.ontvanger = new Systeem();
            messageToSend.stuurgegevens.ontvanger.applicatie = RequestBuilder.Settings.RecipientApplication;
            messageToSend.stuurgegevens.ontvanger.organisatie = RequestBuilder.Settings.RecipientOrganization;
            messageToSend.stuurgegevens.ontvanger.administratie = "Administratie zender";
            messageToSend.stuurgegevens.referentienummer = Guid.NewGuid().ToString();
            messageToSend.stuurgegevens.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture);
            messageToSend.stuurgegevens.functie = "HervattenDocumentcreatie";

            messageToSend.parameters = new DcrProcesResumeParameters();            
            messageToSend.parameters.jobidentificatie = message.JobId;

            return messageToSend;
        }

        /// <summary>
        /// Maps a document and its stored file to the DCS element. A date is copied only when it
        /// lies strictly between DateTime.MinValue and DateTime.MaxValue, so an unset
        /// default(DateTime), which equals MinValue, counts as absent. Entity lookups happen here
        /// for the related case and the contact person, and CreateHeeftNodes adds one or two
        /// lookups per addressee id. mergeData must not be null, but its AddressIds may be.
        /// </summary>
        public static DCSe CreateDocument(Document dcCaseDocument, File file, MergeData mergeData)
        {
            var caseDocument = new DCSe();
            caseDocument.identificatie = dcCaseDocument.DornenoUniqueID;
            caseDocument.onsKenmerk = dcCaseDocument.Mark;
            caseDocument.betreft = dcCaseDocument.Subject;

            if (dcCaseDocument.DocumentDate < DateTime.MaxValue && dcCaseDocument.DocumentDate > DateTime.MinValue)
            {
                caseDocument.uwBriefDatum = dcCaseDocument.DocumentDate;
                caseDocument.uwBriefDatumSpecified = true;
                Logger.DebugFormat("DocumentDate={0}", caseDocument.uwBriefDatum);
            }

            if (dcCaseDocument.DateReceived < DateTime.MaxValue && dcCaseDocument.DateReceived > DateTime.MinValue)
            {
                caseDocument.uwBriefDatumOntvangst = dcCaseDocument.DateReceived;
                caseDocument.uwBriefDatumOntvangstSpecified = true;
                Logger.DebugFormat("DateReceived={0}", caseDocument.uwBriefDatum);
            }

            // The file-level EDC element is assembled in fileDcDocument and attached to
            // isSpecificatieVan only at the end, after the extra elements and link are set.
            caseDocument.isSpecificatieVan = new DCSEDCbasis();
            caseDocument.isSpecificatieVan.entiteittype = "DCSEDC";
            var fileDcDocument = new EDCbasis();

            // A non-blank ExternalId takes precedence; otherwise the file's internal unique id is
            // used, so this identifier always comes from the file and never from the document.
            if (!string.IsNullOrWhiteSpace(file.ExternalId))
            {
                fileDcDocument.identificatie = new DocumentIdentificatiee { Value = file.ExternalId };
            }
            else
            {
                fileDcDocument.identificatie = new DocumentIdentificatiee { Value = file.DornenoUniqueID };
            }

            // The creation, sent and received dates follow the same strict range check as the DCS
            // dates above, each checked on its own, so any of them may be missing independently.
            if (dcCaseDocument.DocumentDate < DateTime.MaxValue && dcCaseDocument.DocumentDate > DateTime.MinValue)
            {
                fileDcDocument.creatiedatum = new Datume { Value = dcCaseDocument.DocumentDate.ToDecimal() };
            }

            if (dcCaseDocument.DateSent < DateTime.MaxValue && dcCaseDocument.DateSent > DateTime.MinValue)
            {
                fileDcDocument.verzenddatum = new Datume { Value = dcCaseDocument.DateSent.ToDecimal() };
            }
            Logger.DebugFormat("DateSent={0}", dcCaseDocument.DateSent);

            // A null DocumentType leaves dctomschrijving unset, while an empty string still
            // produces the element.
            if (dcCaseDocument.DocumentType != null)
            {
                fileDcDocument.dctomschrijving = new Omschrijvinge { Value = dcCaseDocument.DocumentType };
            }

            // The title is always written, as the document subject, even when that subject is
            // null.
            fileDcDocument.titel = new DocumentTitele { Value = dcCaseDocument.Subject };

            if (dcCaseDocument.DateReceived < DateTime.MaxValue && dcCaseDocument.DateReceived > DateTime.MinValue)
            {
                fileDcDocument.ontvangstdatum = new Datume { Value = dcCaseDocument.DateReceived.ToDecimal() };
            }

            // A one-slot array whose element is not filled here.
            fileDcDocument.isRelevantVoor = new EDCZAKbasis[1];

            // The case link is added only for a CaseDocument with Case set. The case is reloaded
            // by its unique id and mapped through CreateCase, so a plain Document gets no
            // heeftBetrekkingOp.
            if (dcCaseDocument is CaseDocument && (dcCaseDocument as CaseDocument).Case != null)
            {
                var caseDto = ConnectEntityService.GetCase((dcCaseDocument as CaseDocument).Case.DornenoUniqueID);
                var caseObject = CreateCase(caseDto);
                caseDocument.heeftBetrekkingOp = new DCSZAKbasis[1];
                caseDocument.heeftBetrekkingOp[0] = new DCSZAKbasis();
                caseDocument.heeftBetrekkingOp[0].entiteittype = "DCSZAK";
                caseDocument.heeftBetrekkingOp[0].gerelateerde = caseObject;
            }

            // Replaces extraElementen with the document mark and barcode.
            FillExtraElements(dcCaseDocument, fileDcDocument);

            // The file's EntityUrl wins when it is not blank; otherwise the document's EntityUrl
            // is used, which may itself be null.
            fileDcDocument.link = new Urle
            {
                Value = string.IsNullOrWhiteSpace(file.EntityUrl) ? dcCaseDocument.EntityUrl : file.EntityUrl
            };

            caseDocument.isSpecificatieVan.gerelateerde = fileDcDocument;

            // Assign person to Document
            if (mergeData.AddressIds?.Any() == true)
            {
                // Addressee nodes come from the ids parsed from the ADDRESS block. A null list and
                // an empty list both skip this step and leave heeft null.
                caseDocument.heeft = CreateHeeftNodes(mergeData.AddressIds);
            }

            // The contact person is attached to the first heeft node, so when addressees exist it
            // joins the first addressee's node instead of getting a node of its own.
            Person contactPerson = ConnectEntityService.GetContactPerson(dcCaseDocument);
            if (contactPerson != null)
            {
                // Check if heeft array is initialized
                if (caseDocument.heeft == null || !caseDocument.heeft.Any())
                {
                    // An empty array returned by CreateHeeftNodes, when no id resolved, is
                    // replaced the same way as a null one.
                    caseDocument.heeft = new DCSBTRbasis[1];
                }

                // Ensure the array has a valid element (Create a new DCSBTRbasis if empty)
                if (caseDocument.heeft[0] == null)
                {
                    // Only a newly created array gets here with a null first element, because
                    // every node from CreateHeeftNodes is filled in.
                    caseDocument.heeft[0] = new DCSBTRbasis();
                    caseDocument.heeft[0].entiteittype = "DCSBTR";
                }

                // Assign Contact Person
                caseDocument.heeft[0].heeftContactpersoon = new DCSBTRBTRbasis();
                caseDocument.heeft[0].heeftContactpersoon.entiteittype = "DCSBTRBTR";
                caseDocument.heeft[0].heeftContactpersoon.gerelateerde = new BTRdcrcontactpersoon();
                caseDocument.heeft[0].heeftContactpersoon.gerelateerde.Items = new object[1];
                // The single item is the MDWbasis built by CreateContactPerson from the fetched
                // person.
                caseDocument.heeft[0].heeftContactpersoon.gerelateerde.Items[0] = CreateContactPerson(contactPerson);
            }
            return caseDocument;
        }

        /// <summary>
        /// Each id is looked up as a citizen first, and as a company only when that lookup returns
        /// null; ids that match neither are dropped without logging. Example: ids [A, B, C], where
        /// A is a citizen, B a company and C unknown, give two nodes in input order, a person node
        /// and then a company node. Every node gets aard 'Geadresseerde'.
        /// </summary>
        private static DCSBTRbasis[] CreateHeeftNodes(List<string> addressIds)
        {
            var heeftNodes = new List<DCSBTRbasis>();

            foreach (var id in addressIds)
            {
                var citizenDto = ConnectEntityService.GetCitizen(id);
                if (citizenDto == null)
                {
                    var company = ConnectEntityService.GetCompany(id);
                    if (company != null)
                    {
                        var heeft = new DCSBTRbasis();
                        heeft.entiteittype = "DCSBTR";
                        heeft.aard = "Geadresseerde";
                        heeft.gerelateerde = new BTRdcr();
                        heeft.gerelateerde.Items = new object[1];
                        heeft.gerelateerde.Items[0] = CreateCompanyVes(company);
                        heeftNodes.Add(heeft);
                    }                    
                }
                else
                {
                    var heeft = new DCSBTRbasis();
                    heeft.entiteittype = "DCSBTR";
                    heeft.aard = "Geadresseerde";
                    heeft.gerelateerde = new BTRdcr();
                    heeft.gerelateerde.Items = new object[1];
                    heeft.gerelateerde.Items[0] = CreatePerson(citizenDto);
                    heeftNodes.Add(heeft);
                }
            }

            return heeftNodes.ToArray();
        }

        /// <summary>
        /// Maps a case DTO to a ZAK element; caseDto must not be null. The identification prefers
        /// ExternalId over ItemKey. CaseType controls both isVan and the single status entry, so
        /// without a CaseType neither is written. The registration date is always the current time,
        /// so repeated calls give different values.
        /// </summary>
        public static ZAKdcr CreateCase(CaseDto caseDto)
        {
            var stCase = new ZAKdcr();
            stCase.entiteittype = "ZAK";
            stCase.identificatie = new ZaakIdentificatiee();
            stCase.sleutelVerzendend = caseDto.ItemKey;
            stCase.sleutelOntvangend = caseDto.Sleutelverzendend;
            stCase.identificatie = new ZaakIdentificatiee();
            stCase.identificatie.Value = !string.IsNullOrWhiteSpace(caseDto.ExternalId) ? caseDto.ExternalId : caseDto.ItemKey;
            Logger.DebugFormat("Case Identificatie {0}",stCase.identificatie.Value);

            stCase.omschrijving = new Omschrijvinge();
            // Descriptions longer than 80 characters go to Truncate with a limit of 80, while
            // null, empty or shorter ones are copied unchanged. For example, a 95-character text
            // is logged and shortened, and a 60-character one passes as it is.
            if (!string.IsNullOrEmpty(caseDto.Description) && caseDto.Description.Length > 80)
            {
                Logger.DebugFormat("Case Description will be truncated to 80 characters");
                stCase.omschrijving.Value = caseDto.Description.Truncate(80);
            }
            else
            {
                stCase.omschrijving.Value = caseDto.Description;
            }
            if (caseDto.CaseType != null)
            {
                SetCaseType(stCase, caseDto);
            }
            // A missing StartDate is replaced by the current time, while missing planned, actual
            // and maximum end dates are left null.
            stCase.startdatum = new Datume { Value = caseDto.StartDate.HasValue ? caseDto.StartDate.ToDecimal() : DateTime.Now.ToDecimal() };
            stCase.einddatumGepland = caseDto.PlannedEndDate.HasValue ? new Datume { Value = caseDto.PlannedEndDate.ToDecimal() } : null;
            stCase.einddatum = caseDto.ActualEndDate.HasValue ? new Datume { Value = caseDto.ActualEndDate.ToDecimal() } : null;
            stCase.uiterlijkeEinddatum = caseDto.MaximumEndDate.HasValue ? new Datume { Value = caseDto.MaximumEndDate.ToDecimal() } : null;
            // Registration is stamped with the moment of mapping, not with any date from the DTO.
            stCase.registratiedatum = new Datume { Value = DateTime.Now.ToDecimal() };

            SetKenmerk(stCase, caseDto);

            // The result groups are created even without a Result and then hold empty Values; when
            // a Result is present, its Description fills both omschrijving and toelichting.
            stCase.resultaat = new ResultaatGrp();
            stCase.resultaat.omschrijving = new Omschrijvinge();
            if (caseDto.Result != null)
            {
                stCase.resultaat.omschrijving.Value = caseDto.Result.Description;
            }
            stCase.resultaat.toelichting = new Toelichtinge();
            if (caseDto.Result != null)
            {
                stCase.resultaat.toelichting.Value = caseDto.Result.Description;
            }

            if (caseDto.CaseType != null)
            {
                // Exactly one status entry; its case-type code and description repeat those
                // written to isVan by SetCaseType.
                stCase.heeft = new ZAKSTTbasis[1];
                stCase.heeft[0] = new ZAKSTTbasis();
                var caseStatus = new STTbasis();
                caseStatus.ingangsdatumObject = GetDefaultIngangsdatum();
                caseStatus.zktcode = new Codee { Value = caseDto.CaseType.Code };
                caseStatus.zktomschrijving = new Omschrijvinge { Value = caseDto.CaseType.Description };
                string statusDescription = string.Empty;
                string explanation = string.Empty;
                if (caseDto.Status != null)
                {
                    statusDescription = caseDto.Status.Description;
                    explanation = caseDto.Status.Explanation;
                    // The status code is set only when a Status exists; otherwise the STT element
                    // has no code.
                    caseStatus.code = new Codee { Value = caseDto.Status.Code };
                }
                // The sequence number comes from Settings, so every case mapped in this process
                // gets the same volgnummer.
                caseStatus.volgnummer = new Volgnummere { Value = Settings.ZakenStatusVolgnummer };
                caseStatus.entiteittype = "STT";
                // A blank status description falls back to 'Ontvangen'. The status toelichting
                // prefers Explanation and then the status description, which may be empty.
                // Example: a null Status gives omschrijving 'Ontvangen' and an empty toelichting;
                // a Status with Description 'Open' and a blank Explanation gives 'Open' for both.
                caseStatus.omschrijving = new Omschrijvinge { Value = !string.IsNullOrWhiteSpace(statusDescription) ? statusDescription : "Ontvangen" };
                stCase.heeft[0].gerelateerde = caseStatus;
                stCase.heeft[0].toelichting = new Toelichtinge { Value = !string.IsNullOrWhiteSpace(explanation) ? explanation : statusDescription };
                // The status date is today in yyyyMMdd form, without a time part.
                stCase.heeft[0].datumStatusGezet = new Tijdstipe { Value = DateTime.Now.ToString("yyyyMMdd") };
            }
            return stCase;
        }

      
        /// <summary>
        /// Builds one or two kenmerk entries, with the case number and Settings.DefaultSource
        /// always first. The intake id is added second, with the case's MarkSource, only when
        /// DefaultSource is not null, differs from MarkSource ignoring case, and IntakeId is not
        /// blank. Example: DefaultSource 'A' with MarkSource 'a' gives one entry; MarkSource 'B'
        /// with IntakeId '17' gives two. A null MarkSource counts as different, so a non-blank
        /// IntakeId is then added with a null source.
        /// </summary>
        private static void SetKenmerk(ZAKdcr caseObject, CaseDto caseDto)
        {
            Logger.Debug("SetKenmerk : Start");
            var kenmerkList = new List<KenmerkGrp>();
            var source = Settings.DefaultSource;
            Logger.DebugFormat("DefaultSource is {0}", source);
            KenmerkGrp kenmerkGrp = new KenmerkGrp
            {
                kenmerk = new KenmerkZaake { Value = caseDto.Number },
                bron = new KenmerkBrone { Value = source }
            };
            kenmerkList.Add(kenmerkGrp);
            Logger.DebugFormat("Added CaseNumber to Kenmerk. CaseNumber={0} Source={1}", caseDto.Number, source);

            Logger.DebugFormat("IntakeId={0} Source={1}", caseDto.IntakeId, caseDto.MarkSource);
            if (source != null && !source.Equals(caseDto.MarkSource, StringComparison.InvariantCultureIgnoreCase) 
                && !string.IsNullOrWhiteSpace(caseDto.IntakeId))
            {
                kenmerkGrp = new KenmerkGrp
                {
                    kenmerk = new KenmerkZaake { Value = caseDto.IntakeId },
                    bron = new KenmerkBrone { Value = caseDto.MarkSource }
                };
                kenmerkList.Add(kenmerkGrp);
                Logger.DebugFormat("Added IntakeId to Kenmerk.");
            }

            caseObject.kenmerk = kenmerkList.ToArray();

            Logger.Debug("SetKenmerk : End");
        }

        /// <summary>
        /// Expects CaseType to be non-null; CreateCase calls it only after that check. It writes a
        /// single isVan entry with the code, the description and the fixed default start date.
        /// </summary>
        private static void SetCaseType(ZAKdcr caseObject, CaseDto stUFCaseDto)
        {
            Logger.Debug("SetCaseType : Start");
            caseObject.isVan = new ZAKZKTbasis[1];
            caseObject.isVan[0] = new ZAKZKTbasis();
            caseObject.isVan[0].gerelateerde = new ZKTbasis();
            caseObject.isVan[0].entiteittype = "ZAKZKT";
            caseObject.isVan[0].gerelateerde.code = new Codee();
            caseObject.isVan[0].gerelateerde.code.Value = stUFCaseDto.CaseType.Code;
            Logger.DebugFormat("zaakcode is '{0}'", stUFCaseDto.CaseType.Code);
            caseObject.isVan[0].gerelateerde.omschrijving = new Omschrijvinge();
            caseObject.isVan[0].gerelateerde.omschrijving.Value = stUFCaseDto.CaseType.Description;
            Logger.DebugFormat("zaakcategorie is '{0}'", stUFCaseDto.CaseType.Description);
            caseObject.isVan[0].gerelateerde.ingangsdatumObject = GetDefaultIngangsdatum();
            Logger.DebugFormat("ingangsdatumObject is '{0}'", caseObject.isVan[0].gerelateerde.ingangsdatumObject);
            Logger.Debug("SetCaseType : End");
        }

        /// <summary>
        /// Returns a new DatumMetIndicator on each call for one constant date, which serves as
        /// ingangsdatumObject for both the case type and the status; callers may change the result
        /// without affecting others.
        /// </summary>
        public static DatumMetIndicator GetDefaultIngangsdatum()
        {
            var defaultDate = new DateTime(2014, 01, 01);
            return new DatumMetIndicator { Value = defaultDate.ToDecimal() };
        }

        /// <summary>
        /// Maps a person to MDWbasis. Every string field passes through CheckNullAndEmpty, so null
        /// or blank values become empty strings instead of missing values.
        /// </summary>
        public static MDWbasis CreateContactPerson(Person dcContactPerson)
        {
            Logger.Debug("CreateContactPerson: Start");

            var stContactPerson = new MDWbasis
            {
                identificatie = new Identificatiee { Value = CheckNullAndEmpty(dcContactPerson.Identifier) },
                achternaam = new Geslachtsnaame { Value = CheckNullAndEmpty(dcContactPerson.LastName) },
                voorletters = new Voorletterse { Value = CheckNullAndEmpty(dcContactPerson.Initials) },
                roepnaam = new RoepnaamMDWe { Value = CheckNullAndEmpty(dcContactPerson.FirstName) }
            };

            // The sex code must be exactly 'M', 'V' or 'O', case-sensitive; any other value,
            // including a blank or lowercase one, keeps the default M.
            Geslachtsaanduiding sex = Geslachtsaanduiding.M;
            if (!string.IsNullOrWhiteSpace(dcContactPerson.Sex))
            {
                if (dcContactPerson.Sex == "M")
                {
                    sex = Geslachtsaanduiding.M;
                }
                else if (dcContactPerson.Sex == "V")
                {
                    sex = Geslachtsaanduiding.V;
                }
                else if (dcContactPerson.Sex == "O")
                {
                    sex = Geslachtsaanduiding.O;
                }
            }
            stContactPerson.geslachtsaanduiding = new Geslachtsaanduidinge { Value = sex };

            stContactPerson.functie = new FunctieMDWe { Value = CheckNullAndEmpty(dcContactPerson.FirstName) };

            stContactPerson.telefoonnummer = new Telefoonnummere { Value = CheckNullAndEmpty(dcContactPerson.PhoneNumber) };

            stContactPerson.emailadres = new Emailadrese { Value = CheckNullAndEmpty(dcContactPerson.EmailAddress) };

            Logger.Debug("CreateContactPerson: End");
            return stContactPerson;
        }

        /// <summary>
        /// Turns null, empty and whitespace-only strings into string.Empty and returns anything
        /// else unchanged, without trimming. For example, '  ' becomes '' while ' Jan ' stays ' Jan
        /// '.
        /// </summary>
        public static string CheckNullAndEmpty(string value)
        {
            return !string.IsNullOrWhiteSpace(value) ? value : string.Empty;
        }
        #endregion

        #region CaseDocument
        /// <summary>
        /// Replaces any existing extraElementen with exactly two named entries, documentkenmerk and
        /// then barcode; either value may be null when the document lacks it.
        /// </summary>
        private static void FillExtraElements(Document dcCaseDocument, EDCbasis edcbasis)
        {
            edcbasis.extraElementen = new ArrayOfExtraElementenExtraElementExtraElement[2];
            edcbasis.extraElementen[0] = new ArrayOfExtraElementenExtraElementExtraElement
            {
                naam = "documentkenmerk",
                Value = dcCaseDocument.Mark
            };
            edcbasis.extraElementen[1] = new ArrayOfExtraElementenExtraElementExtraElement
            {
                naam = "barcode",
                Value = dcCaseDocument.Barcode
            };
        }
        #endregion

        #region Company

        /// <summary>
        /// Maps a company DTO to a VES element. Trade name and company name fill the two Items
        /// slots in that order, and both addresses are added only when present.
        /// </summary>
        private static VESbasis CreateCompanyVes(CompanyDto company)
        {
            Logger.Debug("CreateCompanyVes:Start");
            var stCompany = new VESbasis();
            stCompany.entiteittype = "VES";
            if (!string.IsNullOrWhiteSpace(company.ManipulationType))
            {
                // Enum.Parse here ignores case and throws ArgumentException for a name that is not
                // a Verwerkingssoort member, so an unknown value ends the whole request build.
                stCompany.verwerkingssoort = (Verwerkingssoort)Enum.Parse(typeof(Verwerkingssoort), company.ManipulationType, true);

            }
            // The data-management key and the sending key both take KeySender, and ItemKey becomes
            // the receiving key; CreatePerson assigns them the same way.
            stCompany.sleutelGegevensbeheer = company.KeySender;
            stCompany.sleutelVerzendend = company.KeySender;
            stCompany.sleutelOntvangend = company.ItemKey;
            stCompany.vestigingsNummer = new VestigingsNummere { Value = company.VestigingsNummer };

            // setting Trade name or company name
            var handelsnaam = new Handelsnaame { Value = company.TradeName };
            stCompany.Items = new object[2];
            stCompany.Items[0] = handelsnaam;
            var handelsnaam2 = new HandelsnaamVerkorte { Value = company.CompanyName };
            stCompany.Items[1] = handelsnaam2;

            // The start and end dates of the establishment follow the same strict MinValue and
            // MaxValue check, so a default date is left out.
            if (company.DateEstablishment > DateTime.MinValue && company.DateEstablishment < DateTime.MaxValue)
            {
                stCompany.datumAanvang = new DatumMetIndicator { Value = company.DateEstablishment.ToDecimal() };
            }

            if (company.DateEndEstablishment > DateTime.MinValue && company.DateEndEstablishment < DateTime.MaxValue)
            {
                stCompany.datumEinde = new DatumMetIndicator { Value = company.DateEndEstablishment.ToDecimal() };
            }

            // Email, phone and fax are always written, even when null, unlike the address fields,
            // which depend on their DTOs.
            stCompany.subemailadres = new Emailadrese { Value = company.EmailAddress };
            stCompany.subtelefoonnummer = new Telefoonnummere { Value = company.PhoneNumber };
            stCompany.subfaxnummer = new Telefoonnummere { Value = company.FaxNumber };

            // setting addresses
            if (company.AdrCor != null)
            {
                stCompany.subcorrespondentieAdres = CreateCorrespondenceAddress(company.AdrCor);
            }
            if (company.AdrVbl != null)
            {
                // Items1 is created only when there is a residential address, so a company without
                // one has Items1 null.
                stCompany.Items1 = new object[1];
                stCompany.Items1[0] = CreateAddress(company.AdrVbl);
            }

            Logger.Debug("CreateCompanyVes:Start");
            return stCompany;
        }
        #endregion

        #region Persoon
        /// <summary>
        /// Maps a citizen DTO to an NPS element. Items and Items1 start as one-slot arrays. The BSN
        /// always takes Items[0], even when blank, and Items1 is replaced only when a residential
        /// address exists, so otherwise its slot stays null. Enumeration fields are read with
        /// Enum.TryParse, which is case-sensitive.
        /// </summary>
        private static NPSNININGbasis CreatePerson(PersonDto citizen)
        {
            Logger.Debug("CreatePerson: Start");
            var stCitizen = new NPSNININGbasis();
            stCitizen.entiteittype = "NPS";
            stCitizen.Items = new object[1];
            stCitizen.Items1 = new object[1];

            // The BSN element is created in all cases; a blank BsnNumber just leaves its Value
            // unset.
            var bsn = new BSNe();
            if (!string.IsNullOrWhiteSpace(citizen.BsnNumber))
            {
                bsn.Value = citizen.BsnNumber;
            }
            stCitizen.Items[0] = bsn;
            Logger.DebugFormat("Citizen Bsn Number is {0}", bsn.Value);

            if (!string.IsNullOrWhiteSpace(citizen.ManipulationType))
            {
                Verwerkingssoort soortManipulatie = Verwerkingssoort.T;
                // When parsing fails, TryParse sets soortManipulatie to the enum's zero value, so
                // an unknown name writes that default rather than the T assigned above.
                Enum.TryParse(citizen.ManipulationType, out soortManipulatie);
                stCitizen.verwerkingssoort = soortManipulatie;
            }

            stCitizen.sleutelGegevensbeheer = citizen.KeySender;
            stCitizen.sleutelVerzendend = citizen.KeySender;
            stCitizen.sleutelOntvangend = citizen.ItemKey;
            stCitizen.geslachtsnaam = new Geslachtsnaame { Value = citizen.Surname };
            stCitizen.voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame { Value = citizen.Prefix };
            stCitizen.voorletters = new Voorletterse { Value = citizen.FirstLetters };

            // setting gender
            stCitizen.geslachtsaanduiding = new Geslachtsaanduidinge();
            Logger.DebugFormat("Citizen Sex: {0}", citizen.Sex);
            // Only Male and Female map to M and V; any other Gender value is sent as O.
            if (citizen.Sex == Gender.Male)
            {
                // male
                stCitizen.geslachtsaanduiding.Value = Geslachtsaanduiding.M;
            }
            else if (citizen.Sex == Gender.Female)
            {
                // female
                stCitizen.geslachtsaanduiding.Value = Geslachtsaanduiding.V;
            }
            else
            {
                // undefined
                stCitizen.geslachtsaanduiding.Value = Geslachtsaanduiding.O;
            }
            Logger.DebugFormat("Sex: {0}", stCitizen.geslachtsaanduiding.Value);
            stCitizen.voornamen = new Voornamene { Value = citizen.FirstNames };

            // The administration number is written only when it is not blank, unlike the surname
            // and initials, which are always written.
            if (!string.IsNullOrWhiteSpace(citizen.AdministrativeNumber))
            {
                stCitizen.inpanummer = new Anummere { Value = citizen.AdministrativeNumber };
            }

            // Birth and death dates follow the strict range check, so a default DateTime leaves
            // the element out.
            if (citizen.BirthDay > DateTime.MinValue && citizen.BirthDay < DateTime.MaxValue)
            {
                stCitizen.geboortedatum = new DatumMetIndicator { Value = citizen.BirthDay.ToDecimal() };
            }
            // The birth place is always written, as an empty string when blank.
            stCitizen.inpgeboorteplaats = new Gemeentenaame { Value = CheckNullAndEmpty(citizen.BirthPlace) };

            if (citizen.DateOfDeath > DateTime.MinValue && citizen.DateOfDeath < DateTime.MaxValue)
            {
                stCitizen.overlijdensdatum = new DatumMetIndicator { Value = citizen.DateOfDeath.ToDecimal() };
            }

            if (!string.IsNullOrWhiteSpace(citizen.NobleTitlePredicate))
            {
                AdellijkeTitelPredikaat tp = AdellijkeTitelPredikaat.Baron;
                stCitizen.adellijkeTitelPredikaat = new AdellijkeTitelPredikaate();
                // Same TryParse pattern: an unknown name leaves the enum's zero value, which is
                // then written, because the element is created before parsing.
                Enum.TryParse(citizen.NobleTitlePredicate, out tp);
                stCitizen.adellijkeTitelPredikaat.Value = tp;
            }

            // setting Name Use Indication 
            if (!string.IsNullOrWhiteSpace(citizen.IndicationNameUse))
            {
                AanduidingNaamgebruik aanduidingNaamgebruik = AanduidingNaamgebruik.E;
                stCitizen.aanduidingNaamgebruik = new AanduidingNaamgebruike();
                // An unrecognised name-use code is handled the same way: the element exists and
                // holds the enum's zero value.
                Enum.TryParse(citizen.IndicationNameUse, out aanduidingNaamgebruik);
                stCitizen.aanduidingNaamgebruik.Value = aanduidingNaamgebruik;
            }

            // setting indication secret
            stCitizen.inpindicatieGeheim = new IndicatieGeheime();
            // IndicateSecret values 0 to 7 map to the matching IndicatieGeheim member, and any
            // other value becomes Item0.
            stCitizen.inpindicatieGeheim.Value = CreateIndicateSecret(citizen);

            if (citizen.AdrCor != null)
            {
                stCitizen.subcorrespondentieAdres = CreateCorrespondenceAddress(citizen.AdrCor);
            }

            if (citizen.AdrVbl != null)
            {
                stCitizen.Items1 = new object[1];
                stCitizen.Items1[0] = CreateAddress(citizen.AdrVbl);
            }

            stCitizen.subemailadres = new Emailadrese { Value = citizen.EmailAddress };
            stCitizen.subtelefoonnummer = new Telefoonnummere { Value = citizen.PhoneNumber };
            stCitizen.subfaxnummer = new Telefoonnummere { Value = citizen.PhoneNumber };

            Logger.Debug("CreatePerson: End");
            return stCitizen;
        }

        /// <summary>
        /// Returns a residential address group; a null DTO gives an empty group without the
        /// authentiek flag. With a DTO the group is always marked authentic, and each field is
        /// written only when it is not blank.
        /// </summary>
        private static VerblijfsadresGrpbasis CreateAddress(AddressDto addressDto)
        {
            Logger.Debug("CreateAddress: Start");
            var stAddress = new VerblijfsadresGrpbasis();

            if (addressDto != null)
            {
                stAddress.authentiek = new Authentiek();
                stAddress.authentiek.metagegeven = true;
                stAddress.authentiek.metagegevenSpecified = true;

                if (!string.IsNullOrWhiteSpace(addressDto.City))
                {
                    stAddress.wplwoonplaatsNaam = new WoonplaatsNaame { Value = addressDto.City };
                    Logger.DebugFormat("City is : {0}", stAddress.wplwoonplaatsNaam.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.Street))
                {
                    stAddress.gorstraatnaam = new Straatnaame { Value = addressDto.Street };
                    Logger.DebugFormat("Street is : {0}", stAddress.gorstraatnaam.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.PostCode))
                {
                    // Postcodes longer than six characters lose all their spaces, and then only
                    // exactly six characters are accepted. Example: '1234 AB' has 7 characters,
                    // becomes '1234AB' and is used; '12345' is logged at Info and left out; a
                    // six-character value keeps any space it contains.
                    string postcode = addressDto.PostCode;
                    if (postcode.Length > 6 && postcode.Contains(" "))
                    {
                        postcode = postcode.Replace(" ", "");
                    }
                    if (postcode.Length == 6)
                    {
                        stAddress.aoapostcode = new Postcodee { Value = postcode };
                        Logger.DebugFormat("PostCode is : {0}", stAddress.aoapostcode.Value);
                    }
                    else
                    {
                        Logger.InfoFormat("Postcode is invalid, did not add it to message: {0}", postcode);
                    }
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseNumber))
                {
                    stAddress.aoahuisnummer = new Huisnummeringe { Value = addressDto.HouseNumber };
                    Logger.DebugFormat("HouseNumber is : {0}", stAddress.aoahuisnummer.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseLetter))
                {
                    stAddress.aoahuisletter = new Huisletteringe { Value = addressDto.HouseLetter };
                    Logger.DebugFormat("HouseLetter is : {0}", stAddress.aoahuisletter.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseNumberAddon))
                {
                    stAddress.aoahuisnummertoevoeging = new Huisnummertoevoeginge { Value = addressDto.HouseNumberAddon };
                    Logger.DebugFormat("HouseNumberAddon is : {0}", stAddress.aoahuisnummertoevoeging.Value);
                }
            }
            Logger.Debug("CreateAddress: End");
            return stAddress;
        }

        /// <summary>
        /// Builds a correspondence address. City and postcode go to their own properties. Street,
        /// house number, letter and addition, and for postal boxes the box type and number, are
        /// collected in Items. Each Items entry is paired by index with the ItemsElementName entry
        /// that names it, so both lists must always grow together and in the same order.
        /// </summary>
        private static CorrespondentieAdresGrpbasis CreateCorrespondenceAddress(AddressDto addressDto)
        {
            Logger.Debug("Mapping correspondenceAddress...");
            var correspondenceAddress = new CorrespondentieAdresGrpbasis();
            if (addressDto != null)
            {
                // Create lists to hold addresses and names
                var itemsList = new List<object>();
                var itemElementsList = new List<ItemsChoiceType1>();

                if (!string.IsNullOrWhiteSpace(addressDto.City))
                {
                    correspondenceAddress.wplwoonplaatsNaam = new NaamgevingObjecte { Value = addressDto.City };
                    Logger.DebugFormat("City is : {0}", correspondenceAddress.wplwoonplaatsNaam.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.PostCode))
                {
                    // Same postcode rule as the residential address: spaces are removed only from
                    // values longer than six characters, and only six-character results are kept.
                    string postcode = addressDto.PostCode;
                    if (postcode.Length > 6 && postcode.Contains(" "))
                    {
                        postcode = postcode.Replace(" ", "");
                    }
                    if (postcode.Length == 6)
                    {
                        correspondenceAddress.postcode = new Postcodee { Value = postcode };
                        Logger.DebugFormat("Corespondence postcode is : {0}", correspondenceAddress.postcode.Value);
                    }
                    else
                    {
                        Logger.InfoFormat("Corespondence postcode is invalid, did not add it to message: {0}", postcode);                        
                    }
                }
                if (!string.IsNullOrWhiteSpace(addressDto.Street))
                {
                    // Street names go to Truncate with a limit of 24 here, while the residential
                    // address copies them in full.
                    var streetName = new Straatnaame { Value = addressDto.Street.Truncate(24) };
                    itemsList.Add(streetName);
                    itemElementsList.Add(ItemsChoiceType1.gorstraatnaam);
                    Logger.DebugFormat("Street is : {0}", streetName.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseNumber))
                {
                    var houseNumber = new Huisnummeringe { Value = addressDto.HouseNumber };
                    itemsList.Add(houseNumber);
                    itemElementsList.Add(ItemsChoiceType1.aoahuisnummer);
                    Logger.DebugFormat("HouseNumber is : {0}", houseNumber.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseLetter))
                {
                    var houseLetter = new Huisletteringe { Value = addressDto.HouseLetter };
                    itemsList.Add(houseLetter);
                    itemElementsList.Add(ItemsChoiceType1.aoahuisletter);
                    Logger.DebugFormat("HouseLetter is : {0}", houseLetter.Value);
                }
                if (!string.IsNullOrWhiteSpace(addressDto.HouseNumberAddon))
                {
                    var houseNumberAddon = new Huisnummertoevoeginge { Value = addressDto.HouseNumberAddon };
                    itemsList.Add(houseNumberAddon);
                    itemElementsList.Add(ItemsChoiceType1.aoahuisnummertoevoeging);
                    Logger.DebugFormat("HouseNumberAddon is : {0}", houseNumberAddon.Value);
                }

                if (!string.IsNullOrWhiteSpace(addressDto.Street))
                {
                    // Add specifier for postal addresses (postbus/antwoordnummer)
                    if ((string.Compare(addressDto.Street, "postbus", true) == 0)
                        || (string.Compare(addressDto.Street, "antwoordnummer", true) == 0))
                    {
                        var subPostadresType = new PostadresTypee();
                        subPostadresType.Value = (string.Compare(addressDto.Street, "postbus", true) == 0 ? PostadresType.P : PostadresType.A);
                        itemsList.Add(subPostadresType);
                        itemElementsList.Add(ItemsChoiceType1.subpostadresType);

                        // Add number on top of address (else detected as "overig")
                        var subPostadresNummer = new PostadresNummere();
                        // Without a house number, the postal number is sent as an explicit
                        // geenWaarde marker instead of being left out. Otherwise the house number
                        // is used, so it also appears earlier in the list as aoahuisnummer.
                        if (string.IsNullOrWhiteSpace(addressDto.HouseNumber))
                        {
                            subPostadresNummer.noValue = NoValue.geenWaarde;
                            subPostadresNummer.noValueSpecified = true;
                        }
                        else
                        {
                            subPostadresNummer.Value = addressDto.HouseNumber;
                        }
                        Logger.DebugFormat("HouseNumber is : {0}", addressDto.HouseNumber);
                        itemsList.Add(subPostadresNummer);
                        itemElementsList.Add(ItemsChoiceType1.subpostadresNummer);
                    }
                }

                // Assign the collected data to the correspondence address object
                correspondenceAddress.Items = itemsList.ToArray();
                // With a DTO that has no street or house parts, both arrays are empty rather than
                // null.
                correspondenceAddress.ItemsElementName = itemElementsList.ToArray();
            }
            Logger.Debug("CorrespondenceAddress mapped successfully.");

            return correspondenceAddress;
        }
        #endregion

        #region MergeData
        /// <summary>
        /// Parses the merge XML into MergeData. Root/TEMPLATE/ID holds the template,
        /// Root/MERGEDATA/ITEM/ITEM_KEY holds the document id, and the ITEMS elements under that
        /// ITEM, tagged by their TYPE attribute, hold FOLDER, ADDRESS and USRINFO blocks.
        /// XDocument.Parse throws XmlException on malformed input. The resulting DocumentGroup
        /// lists the document's own fields, then one ADDRESS group per addressee, then the FOLDER
        /// group last.
        /// </summary>
        private static MergeData GetMergeData(string mergeXml)
        {
            Logger.DebugFormat("XmlData: {0}", mergeXml);
            MergeData mergeData = new MergeData();
            VrijeInhoudGroep documentGroup = null;
            VrijeInhoudGroep casegroup = null;
            XDocument xmlDoc = XDocument.Parse(mergeXml);

            //AtributenList for record
            if (xmlDoc.Root != null)
            {
                // TEMPLATE and its ID child must exist; otherwise the chained Element calls throw
                // NullReferenceException.
                mergeData.TemplateId = xmlDoc.Root.Element("TEMPLATE").Element("ID").Value.ToString();
                // Removes every case-insensitive match of the pattern '.dcr'; for example,
                // 'Letter.DCR' becomes 'Letter'.
                mergeData.TemplateId = Regex.Replace(mergeData.TemplateId, ".dcr", "", RegexOptions.IgnoreCase);
                XElement mergeDataElements = xmlDoc.Root.Element("MERGEDATA");

                if (mergeDataElements != null)
                {
                    // The document group is built from MERGEDATA's first ITEM, and address and
                    // folder groups are appended to its Items later.
                    documentGroup = CreateElement(mergeDataElements, DOCUMENT);
                    var documentItems = mergeDataElements.Element("ITEM");
                    if (documentItems != null)
                    {
                        var itemKeyElement = documentItems.Element("ITEM_KEY");
                        if (itemKeyElement != null)
                        {
                            mergeData.DocumentId = itemKeyElement.Value;
                        }
                    }
                }

                IEnumerable<XElement> items = xmlDoc.Root.Element("MERGEDATA").Element("ITEM").Elements("ITEMS");
                if (items != null)
                {
                    // Only the first ITEMS block of each TYPE is used, and later blocks with the
                    // same TYPE are ignored. Every ITEMS element checked must carry a TYPE
                    // attribute, or reading it throws NullReferenceException.
                    XElement folder = items.FirstOrDefault(x => x.Attribute("TYPE").Value == FOLDER);
                    XElement address = items.FirstOrDefault(x => x.Attribute("TYPE").Value == ADDRESS);
                    XElement userInfo = items.FirstOrDefault(x => x.Attribute("TYPE").Value == "USRINFO");

                    if (folder != null)
                    {
                        casegroup = CreateElement(folder, FOLDER);
                        mergeData.CaseId = GetElementValue(folder);
                    }
                    if (address != null)
                    {
                        // AddressIds is created only when an ADDRESS block exists and otherwise
                        // stays null; CreateDocument treats null and empty the same way.
                        mergeData.AddressIds = new List<string>();
                        foreach (var item in address.Elements("ITEM"))
                        {
                            var nowGroup = new VrijeInhoudGroep();
                            nowGroup.type = ADDRESS;
                            nowGroup.Items = CreateVrijeInhoudElemente(item);
                            // Each ITEM under the ADDRESS block becomes its own ADDRESS group and
                            // adds its ITEM_KEY to AddressIds, or '' when it has none.
                            mergeData.AddressIds.Add(GetItemKey(item));
                            if (item != null)
                            {
                                var subItems = item.Elements("ITEMS");
                                if (subItems != null && subItems.Any())
                                {
                                    // Only the first CONTACT block of an addressee is kept, and
                                    // its group is appended after the addressee's own fields.
                                    var subElement = subItems.FirstOrDefault(x => x.Attribute("TYPE").Value == CONTACT);
                                    if (subElement != null)
                                    {
                                        var contactGroup = CreateElement(subElement, CONTACT);
                                        if (contactGroup != null && nowGroup != null)
                                        {
                                            var contactItem = nowGroup.Items;
                                            var newLength = nowGroup.Items.Length + 1;

                                            // Array.Resize copies into a new array that is one
                                            // slot larger, so the result must be assigned back to
                                            // Items, because the group still points at the old
                                            // array.
                                            Array.Resize(ref contactItem, newLength);
                                            contactItem[newLength - 1] = contactGroup;
                                            nowGroup.Items = contactItem;
                                        }
                                    }
                                }
                            }

                            // Address groups are appended in document order, so
                            // documentGroup.Items holds the document fields followed by the
                            // addressee groups.
                            if (nowGroup != null && documentGroup != null)
                            {
                                var sourceItem = documentGroup.Items;
                                var newLength = documentGroup.Items.Length + 1;

                                Array.Resize(ref sourceItem, newLength);
                                sourceItem[newLength - 1] = nowGroup;
                                documentGroup.Items = sourceItem;
                            }
                        }
                    }
                    if (userInfo != null)
                    {
                        var usrElement = userInfo.Element("ITEM");
                        if (usrElement != null)
                        {
                            XElement usrName = null;
                            // The user name is looked up in this order. With
                            // UseCustomUsernameField on, the element named by CustomUsernameField
                            // is tried, or EMAIL1 when that setting is blank. If that element is
                            // missing or empty, or the option is off, TEXT7 is used. Example:
                            // option on, setting 'LOGIN' absent from the XML, TEXT7 'u1' gives
                            // UserName 'u1'.
                            if (Settings.UseCustomUsernameField)
                            {
                                usrName = string.IsNullOrWhiteSpace(Settings.CustomUsernameField) ?
                                    usrElement.Element("EMAIL1") : usrElement.Element(Settings.CustomUsernameField);
                            }
                            if (usrName == null || string.IsNullOrEmpty(usrName.Value))
                            {
                                usrName = usrElement.Element("TEXT7");
                            }
                            if (usrName != null)
                            {
                                mergeData.UserName = usrName.Value;
                            }
                        }
                    }
                }
            }

            // The FOLDER group is appended after the address loop, so it always ends up last in
            // documentGroup.Items.
            if (casegroup != null && documentGroup != null)
            {
                var sourceItem = documentGroup.Items;
                var newLength = documentGroup.Items.Length + 1;

                Array.Resize(ref sourceItem, newLength);
                sourceItem[newLength - 1] = casegroup;
                documentGroup.Items = sourceItem;
            }
            // DocumentId, CaseId and UserName stay unset when their elements are absent, and
            // DocumentGroup stays null without MERGEDATA.
            mergeData.DocumentGroup = documentGroup;

            return mergeData;
        }

        /// <summary>
        /// Returns null for a null element; otherwise it returns a group labelled itemType holding
        /// the flattened fields of the element's first ITEM child. That child must exist, because
        /// CreateVrijeInhoudElemente walks its descendants directly.
        /// </summary>
        public static VrijeInhoudGroep CreateElement(XElement mainElement, string itemType)
        {
            Logger.DebugFormat("CreateElement: Start");
            Logger.DebugFormat("Item Type :{0}", itemType);
            if (mainElement == null)
            {
                return null;
            }
            var item = mainElement.Element("ITEM");
            var grp = new VrijeInhoudGroep() { type = itemType, Items = CreateVrijeInhoudElemente(item) };            

            Logger.DebugFormat("CreateElement: End");
            return grp;
        }

        /// <summary>
        /// Flattens an ITEM into name and value pairs by walking all of its descendants in document
        /// order. Elements that carry any attribute are skipped, but their children are still
        /// visited. Example: an ITEM with ITEM_KEY 5, NAME 'A' and ITEM_CREATED gives the entries
        /// ITEM_KEY and NAME.
        /// </summary>
        public static VrijeInhoudElemente[] CreateVrijeInhoudElemente(XElement element)
        {
            var vrijeInhoudElemente = new List<VrijeInhoudElemente>();
            var itemKeyCount = 0;

            foreach (XElement xItem in element.Descendants())
            {
                if (xItem.FirstAttribute == null)
                {
                    if (string.Compare(xItem.Name.ToString(), "ITEM_KEY", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        itemKeyCount++;
                    }
                    // The walk stops at the second ITEM_KEY, so the fields of a nested item from
                    // its key onward are left out, while the first key is kept as an entry.
                    if (itemKeyCount > 1)
                    {
                        break;
                    }
                    // These bookkeeping fields are skipped, but they do not end the walk.
                    if (string.Compare(xItem.Name.ToString(), "ITEM_TIMESTAMP", StringComparison.InvariantCultureIgnoreCase) == 0
                        || string.Compare(xItem.Name.ToString(), "ITEMTYPE_KEY", StringComparison.InvariantCultureIgnoreCase) == 0
                        || string.Compare(xItem.Name.ToString(), "ITEM_CREATED", StringComparison.InvariantCultureIgnoreCase) == 0
                        || string.Compare(xItem.Name.ToString(), "BOOKNAME", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        continue;
                    }
                    var vrijeInhoud = new VrijeInhoudElemente
                    {
                        naam = xItem.Name.ToString(),
                        
                    };

                    // Values are cut to their first 100 characters; an element with children
                    // contributes its descendant text joined together.
                    if (xItem.Value.Length > 100)
                    {
                        vrijeInhoud.Value = xItem.Value.Substring(0, 100);
                    }
                    else
                    {
                        vrijeInhoud.Value = xItem.Value;
                    }

                    // Every entry is typed as string, whatever its content looks like.
                    vrijeInhoud.formaat = VrijeInhoudElementeFormaat.@string;
                    vrijeInhoudElemente.Add(vrijeInhoud);
                }
            }
            return vrijeInhoudElemente.ToArray();
        }

        /// <summary>
        /// Returns the item key of the element's first ITEM child, or '' when the element, the ITEM
        /// or its ITEM_KEY is missing.
        /// </summary>
        private static string GetElementValue(XElement element)
        {
            string value = "";
            if (element != null)
            {
                value = GetItemKey(element.Element("ITEM"));
            }
            return value;
        }

        /// <summary>
        /// Returns '' rather than null for a missing element or ITEM_KEY, so AddressIds and CaseId
        /// can hold empty strings.
        /// </summary>
        private static string GetItemKey(XElement element)
        {
            string value = "";
            if (element != null)
            {
                XElement nowElement = element.Element("ITEM_KEY");
                if (nowElement != null)
                {
                    value = nowElement.Value;
                }
            }
            return value;
        }
        #endregion

        /// <summary>
        /// Maps 0 through 7 directly; any other number, whether negative or larger, falls back to
        /// Item0 through the initial value.
        /// </summary>
        private static IndicatieGeheim CreateIndicateSecret(PersonDto citizen)
        {
            IndicatieGeheim secret = IndicatieGeheim.Item0;
            switch (citizen.IndicateSecret)
            {
                case 0:
                    secret = IndicatieGeheim.Item0;
                    break;
                case 1:
                    secret = IndicatieGeheim.Item1;
                    break;
                case 2:
                    secret = IndicatieGeheim.Item2;
                    break;
                case 3:
                    secret = IndicatieGeheim.Item3;
                    break;
                case 4:
                    secret = IndicatieGeheim.Item4;
                    break;
                case 5:
                    secret = IndicatieGeheim.Item5;
                    break;
                case 6:
                    secret = IndicatieGeheim.Item6;
                    break;
                case 7:
                    secret = IndicatieGeheim.Item7;
                    break;
            }
            return secret;
        }      
    }
}
