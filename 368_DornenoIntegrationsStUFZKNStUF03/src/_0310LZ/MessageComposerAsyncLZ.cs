/*
 * Builds StUF ZKN 0310 zakLk01 notices for new, changed and deleted cases from a CaseDto,
 * addressed to the receiver's "Lopende zaken" administration. Each public Lk01 method first takes
 * the case from StUFMessage when it is the matching request type, and otherwise falls back to the
 * preset CaseAsync. It then fills the header through CreateStuurgegevensAync and the case object
 * through CreateCase, or, for deletes, through a reduced object plus SetCaseType. CreateCase maps
 * the dates, a reference URL, the people split by role, and the status. StUFMessage and
 * ConfigurationSettingManager must be set before any build call, and SQLUtility must be set before
 * building new or changed cases.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;
using Dorneno.Integrations.StUFZKN.StUF0310;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    public class MessageComposerAsyncLZ
    {
        /// <summary>
        /// The logger instance.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(MessageComposerAsyncLZ));
        /// <summary>
        /// Entity type written into every header; it is the same value the header type sets in its
        /// own constructor.
        /// </summary>
        private static String ENTITEITTYPE = "ZAK";
        /// <summary>
        /// Case to send. It is replaced by the message's case when StUFMessage is the matching
        /// request type, so a preset value only takes effect for other message types.
        /// </summary>
        public CaseDto CaseAsync { get; set; }
        /// <summary>
        /// Previous state of the case, read only by ChangeCaseLZ. Its Status is read whenever the
        /// new case has a status.
        /// </summary>
        public CaseDto OldCaseAsync { get; set; }
        /// <summary>
        /// Handed to the status timestamp lookup in CreateCase.
        /// </summary>
        public IDBUtility SQLUtility { get; set; }
        /// <summary>
        /// Source of the MunicipalityOIN, MunicipalityName, ReferenceNumberFormat and
        /// MijnOverheidCaseReferenceUrl settings.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        /// <summary>
        /// Supplies the sender application and the vendor (receiver organisation, application and
        /// UseMarkAsCaseId). Every build method reads it, so it must not be null.
        /// </summary>
        public BaseSendNotificatonMessage StUFMessage { get; set; }

        /// <summary>
        /// Builds a new-case notice. If StUFMessage is not a NewCaseRequest0310, a preset CaseAsync
        /// is used, with the vendor taken from StUFMessage.
        /// </summary>
        public zakLk01 NewCaseLZ()
        {
            zakLk01 zakLk01 = new zakLk01();
            // The as cast yields null for any other message type, which leaves the preset
            // CaseAsync in place.
            NewCaseRequest0310 request = StUFMessage as NewCaseRequest0310;
            if (request != null)
            {
                CaseAsync = request.NewCase;
            }

            // Null here means the message had no case and none was preset, so no notice can be
            // built.
            if (CaseAsync == null)
            {
                throw new Exception("Failed to get case details");
            }
            //Stuurgegevens
            zakLk01.stuurgegevens = CreateStuurgegevensAync();
            // Mutatiesoort T on the parameters marks an addition. The case object gets its own
            // Verwerkingssoort from the action code passed to CreateCase.
            zakLk01.parameters = new ToevoegenParametersLk01();
            zakLk01.parameters.mutatiesoort = Mutatiesoort.T;

            logger.Debug("NewCaseLZ CaseAsync = " + CaseAsync?.ToString());

            //Create Case
            zakLk01.@object = CreateCase(CaseAsync, 0, true, StUFMessage.Vendor.UseMarkAsCaseId);

            return zakLk01;
        }

        /// <summary>
        /// Builds a change notice with the same T parameters as a new case. OldCaseAsync is taken
        /// from the request only together with CaseAsync, so for other message types both preset
        /// values are used.
        /// </summary>
        public zakLk01 ChangeCaseLZ()
        {
            zakLk01 zakLk01 = new zakLk01();
            ChangedCaseRequest0310 changedCaseRequest = StUFMessage as ChangedCaseRequest0310;
            if (changedCaseRequest != null)
            {
                CaseAsync = changedCaseRequest.NewCase;
                OldCaseAsync = changedCaseRequest.OldCase;
            }

            if (CaseAsync == null)
            {
                throw new Exception("Failed to get case details");
            }
            // Status counts as changed when the new case has a status and the old one has none or
            // a different Description. For example, old "Open" and new "Closed" gives true, the
            // same Description with a different Code gives false, and a new case without status
            // gives false.
            bool isStatusChanged = false;

            if (CaseAsync.Status != null)
            {
                if (OldCaseAsync.Status != null)
                {
                    isStatusChanged = CaseAsync.Status.Description != OldCaseAsync.Status.Description;
                }
                else
                {
                    isStatusChanged = true;
                }
            }
            logger.DebugFormat("IsStatusChanged={0}", isStatusChanged);

            //Stuurgegevens
            zakLk01.stuurgegevens = CreateStuurgegevensAync();
            zakLk01.parameters = new ToevoegenParametersLk01();
            zakLk01.parameters.mutatiesoort = Mutatiesoort.T;

            //Create Case
            zakLk01.@object = CreateCase(CaseAsync, 1, isStatusChanged, StUFMessage.Vendor.UseMarkAsCaseId);
            zakLk01.@object.verwerkingssoort = Verwerkingssoort.I;
            zakLk01.@object.verwerkingssoort = Verwerkingssoort.W;

            return zakLk01;
        }

        /// <summary>
        /// Builds a delete notice: parameters and object both V, carrying only keys, identification
        /// and case type, with no dates, people, status or reference URL.
        /// </summary>
        public zakLk01 DeleteCaseLZ()
        {
            zakLk01 zakLk01 = new zakLk01();
            // A message of any other type leaves the preset CaseAsync in place.
            if (StUFMessage is DeleteCaseRequest0310 deleteCaseRequest)
            {
                CaseAsync = deleteCaseRequest.NewCase;
            }

            if (CaseAsync == null)
            {
                throw new Exception("Failed to get case details");
            }

            //Stuurgegevens
            zakLk01.stuurgegevens = CreateStuurgegevensAync();
            zakLk01.parameters = new ToevoegenParametersLk01();
            zakLk01.parameters.mutatiesoort = Mutatiesoort.V;


            zakLk01.@object = new ZAKkennisgevingbzlz();
            zakLk01.@object.verwerkingssoort = Verwerkingssoort.V;
            // Same key mapping as CreateCase.
            zakLk01.@object.sleutelVerzendend = CaseAsync.ItemKey;
            zakLk01.@object.sleutelOntvangend = CaseAsync.Sleutelverzendend;

           
            zakLk01.@object.identificatie = new ZaakIdentificatier();
            // The delete identification is ExternalId, whereas CreateCase identifies the case by
            // UniqueId.
            zakLk01.@object.identificatie.Value = CaseAsync.ExternalId;
            
            logger.DebugFormat("Case Identificatie {0}", zakLk01.@object.identificatie.Value);

            //SetCaseType if we need to delete case.
            SetCaseType(zakLk01.@object, CaseAsync, Verwerkingssoort.I);
            return zakLk01;
        }

        /// <summary>
        /// Builds the Lk01 header: fixed entity type and message code, sender from the settings and
        /// StUFMessage, receiver from the vendor.
        /// </summary>
        public ZAKStuurgegevensLk01 CreateStuurgegevensAync()
        {

            logger.Debug("CreateStuurgegevens : Start");
            
            var staUfStuurgegevensLa01 = new ZAKStuurgegevensLk01();
            staUfStuurgegevensLa01.entiteittype = ENTITEITTYPE;
            staUfStuurgegevensLa01.berichtcode = Berichtcode.Lk01;
            staUfStuurgegevensLa01.zender = new Systeem();
            // A blank or missing setting leaves organisatie, and below administratie, null rather
            // than empty, so XmlSerializer omits the element.
            var oin = ConfigurationSettingManager.GetStringValue("MunicipalityOIN");
            if (!(string.IsNullOrWhiteSpace(oin)))
            {
                staUfStuurgegevensLa01.zender.organisatie = oin;
            }
            staUfStuurgegevensLa01.zender.applicatie = StUFMessage.SenderApplication;
            var gemeente = ConfigurationSettingManager.GetStringValue("MunicipalityName");
            if (!(string.IsNullOrWhiteSpace(gemeente)))
            {
                staUfStuurgegevensLa01.zender.administratie = gemeente;
            }
            staUfStuurgegevensLa01.ontvanger = new Systeem();
            staUfStuurgegevensLa01.ontvanger.organisatie = StUFMessage.Vendor.Organization;
            staUfStuurgegevensLa01.ontvanger.applicatie = StUFMessage.Vendor.Application;
            staUfStuurgegevensLa01.ontvanger.administratie = "Lopende zaken";
            // Local time as 17 digits: four-digit year, then month, day, 24-hour hour, minute,
            // second and millisecond.
            staUfStuurgegevensLa01.tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            staUfStuurgegevensLa01.referentienummer = GetReferenceNumber();

            logger.Debug("CreateStuurgegevens : End");

            return staUfStuurgegevensLa01;
        }

        /// <summary>
        /// Attaches the ZAKZKT case type relation, giving the relation and its related type the
        /// same Verwerkingssoort. stUFCaseDto.CaseType must not be null.
        /// </summary>
        protected void SetCaseType(ZAKkennisgevingbzlz caseObject, CaseDto stUFCaseDto, Verwerkingssoort verwerkingssoort)
        {
            logger.Debug("SetCaseType : Start");

            caseObject.isVan = new ZAKZKTkennisgeving();
            caseObject.isVan.gerelateerde = new ZKTkerngegevensKennisgeving();
            caseObject.isVan.verwerkingssoort = verwerkingssoort;
            caseObject.isVan.gerelateerde.verwerkingssoort = verwerkingssoort;
            caseObject.isVan.entiteittype = "ZAKZKT";

            logger.DebugFormat("Verwerkingssoort is '{0}'", verwerkingssoort);

            //Description
            caseObject.isVan.gerelateerde.code = new Codee();
            caseObject.isVan.gerelateerde.code.Value = stUFCaseDto.CaseType.Code;

            logger.DebugFormat("zaakcode is '{0}'", stUFCaseDto.CaseType.Code);

            caseObject.isVan.gerelateerde.omschrijving = new Omschrijvinge();
            caseObject.isVan.gerelateerde.omschrijving.Value = stUFCaseDto.CaseType.Description;

            logger.DebugFormat("zaakcategorie is '{0}'", stUFCaseDto.CaseType.Description);

            // The case type's start date is always the fixed default and is not taken from the
            // case.
            caseObject.isVan.gerelateerde.ingangsdatumObject = GetDefaultIngangsdatum();

            logger.DebugFormat("ingangsdatumObject is '{0}'", caseObject.isVan.gerelateerde.ingangsdatumObject);
            logger.Debug("SetCaseType : End");
        }

        /// <summary>
        /// Maps the action code: 0 gives T, 1 gives W, and 2 and 3 give I. Any other value falls
        /// back to T, so for example 7 gives T.
        /// </summary>
        private Verwerkingssoort GetVerwerkingssoort(int action)
        {
            Verwerkingssoort result;

            switch (action)
            {
                case 0: //New Case
                    result = Verwerkingssoort.T;
                    break;
                case 1: //Change case
                    result = Verwerkingssoort.W;
                    break;
                case 2: //Delete Case
                case 3: //Delete All Case
                    result = Verwerkingssoort.I;
                    break;
                default:
                    result = Verwerkingssoort.T;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Converts a fixed date to its numeric form through the ToDecimal extension and returns a
        /// new object on each call.
        /// </summary>
        public static DatumMetIndicator GetDefaultIngangsdatum()
        {
            DateTime defaultDateTime = new DateTime(2014, 1, 1);
            return new DatumMetIndicator() { Value = defaultDateTime.ToDecimal() };
        }

        /// <summary>
        /// Reference Number.
        /// </summary>
        /// <returns></returns>
        public string GetReferenceNumber()
        {
            // The setting is used as a DateTime format string on the current local time. A null or
            // empty setting makes ToString fall back to the general "G" format.
            var referenceNumber = ConfigurationSettingManager.GetStringValue("ReferenceNumberFormat");
            return DateTime.Now.ToString(referenceNumber);
        }

        /// <summary>
        /// Maps a case to the full notice object. Both callers in this class omit isOldCase, so the
        /// timestamp flag equals isStatusChanged.
        /// </summary>
        private ZAKkennisgevingbzlz CreateCase(CaseDto stUFCaseDto, int action, bool isStatusChanged, bool useMarkAsCaseId, bool isOldCase = false)
        {
            ZAKkennisgevingbzlz zAKkennisgevingbzlz = new ZAKkennisgevingbzlz();

            Verwerkingssoort verwerkingssoort = GetVerwerkingssoort(action);

            // ItemKey becomes the sending key and Sleutelverzendend the receiving key.
            zAKkennisgevingbzlz.sleutelVerzendend = stUFCaseDto.ItemKey;
            zAKkennisgevingbzlz.sleutelOntvangend = stUFCaseDto.Sleutelverzendend;

            zAKkennisgevingbzlz.identificatie = new ZaakIdentificatier();
            zAKkennisgevingbzlz.identificatie.Value = stUFCaseDto.UniqueId;

            logger.DebugFormat("Case Identificatie {0}", zAKkennisgevingbzlz.identificatie.Value);
            zAKkennisgevingbzlz.omschrijving = new Omschrijvingr();
            zAKkennisgevingbzlz.omschrijving.Value = stUFCaseDto.Description;

            zAKkennisgevingbzlz.toelichting = new Toelichtingr();
            // The explanation repeats the case Description.
            zAKkennisgevingbzlz.toelichting.Value = stUFCaseDto.Description;
            SetCaseType(zAKkennisgevingbzlz, stUFCaseDto, verwerkingssoort);

            // A missing start date becomes the current local date, so startdatum is always
            // present. Missing planned or actual end dates leave those elements null.
            if (stUFCaseDto.StartDate.HasValue)
            {
                zAKkennisgevingbzlz.startdatum = new Datumr() { Value = stUFCaseDto.StartDate.ToDecimal() };
            }
            else
            {
                zAKkennisgevingbzlz.startdatum = new Datumr() { Value = DateTime.Now.ToDecimal() };
            }
            if (stUFCaseDto.PlannedEndDate.HasValue)
            {
                zAKkennisgevingbzlz.einddatumGepland = new Datumr() { Value = stUFCaseDto.PlannedEndDate.ToDecimal() };
            }
            else
            {
                zAKkennisgevingbzlz.einddatumGepland = null;
            }

            // This empty Datume is replaced in both branches below.
            zAKkennisgevingbzlz.einddatum = new Datume();
            if (stUFCaseDto.ActualEndDate.HasValue)
            {
                zAKkennisgevingbzlz.einddatum = new Datume() { Value = stUFCaseDto.ActualEndDate.ToDecimal() };
            }
            else
            {
                zAKkennisgevingbzlz.einddatum = null;
            }

            
            // The reference link is added only when configured. Every %CASE_NUMBER% is replaced by
            // UniqueId when the vendor sets UseMarkAsCaseId, otherwise by ExternalId; for example,
            // the template "case/%CASE_NUMBER%" with ExternalId "Z42" gives "case/Z42".
            var caseUrl = ConfigurationSettingManager.GetStringValue("MijnOverheidCaseReferenceUrl");
            if (!string.IsNullOrWhiteSpace(caseUrl))
            {
                var caseNumber = useMarkAsCaseId ? stUFCaseDto.UniqueId : stUFCaseDto.ExternalId;
                caseUrl = caseUrl.Replace("%CASE_NUMBER%", caseNumber);

                var listExtraElements = new List<ExtraElementenExtraElement>();
                var extraElement = new ExtraElementenExtraElement { naam = "verwijzing", Value = caseUrl };
                listExtraElements.Add(extraElement);
                // extraElementen then holds exactly this one element, and it stays null when the
                // setting is blank.
                zAKkennisgevingbzlz.extraElementen = listExtraElements.ToArray();

                logger.DebugFormat("Added extra element to Case [{0} : {1}]", "verwijzing", caseUrl);
            }

            // People are split into four groups in turn: initiators, belanghebbende, gemachtigde
            // and the rest. Each group is removed before the next filter runs. A null or empty
            // list leaves all four relations null.
            if (stUFCaseDto.PersonList != null && stUFCaseDto.PersonList.Any())
            {
                var personList = stUFCaseDto.PersonList;

                //Filter initiators
                var iniatorsToProcess = personList.Where(x => x.Role == null || x.Role.Type == RoleType.Initiator).ToList();
                logger.DebugFormat("Processing Initators...");
                zAKkennisgevingbzlz.heeftAlsInitiator = Getinitiators(iniatorsToProcess);
                logger.DebugFormat("Processing Initators completed.");

                //Remove processed items
                personList = personList.Except(iniatorsToProcess).ToList();

                logger.DebugFormat("Processing Belanghebbende...");
                var belanghebbendeToProcess = personList.Where(x => x.Role.Type == RoleType.Belanghebbende).ToList();
                zAKkennisgevingbzlz.heeftAlsBelanghebbende = GetBelanghebbende(belanghebbendeToProcess, verwerkingssoort).ToArray();
                logger.DebugFormat("Processing Belanghebbende completed.");

                //Remove processed items
                personList = personList.Except(belanghebbendeToProcess).ToList();


                logger.DebugFormat("Processing Gemachtigde...");
                var gemachtigdeToProcess = personList.Where(x => x.Role.Type == RoleType.Gemachtigde).ToList();
                zAKkennisgevingbzlz.heeftAlsGemachtigde = Gemachtigde(gemachtigdeToProcess, verwerkingssoort).ToArray();
                logger.DebugFormat("Processing Gemachtigde completed.");

                //Remove processed items
                personList = personList.Except(gemachtigdeToProcess).ToList();

                logger.DebugFormat("Processing Overige ...");
                // Whatever remains, including any role type not matched above, goes to the overig
                // relation.
                zAKkennisgevingbzlz.heeftAlsOverigBetrokkene = GetoverigeList(personList, verwerkingssoort).ToArray();
                logger.DebugFormat("Processing Overige completed.");
            }

            // The status relation is always created. Without a Status its code and descriptions
            // stay unset and its explanation is the empty string.
            STTkerngegevensKennisgevingbzlz zAKSTTkerngegevensKennisgevingbzlz = new STTkerngegevensKennisgevingbzlz();
            string descr = string.Empty;
            string expln = string.Empty;
            if(stUFCaseDto.Status != null)
            {
                descr = stUFCaseDto.Status.Description;
                expln = stUFCaseDto.Status.Explanation;
                zAKSTTkerngegevensKennisgevingbzlz.code = new Codee();
                zAKSTTkerngegevensKennisgevingbzlz.code.Value = stUFCaseDto.Status.Code;
                zAKSTTkerngegevensKennisgevingbzlz.omschrijving = new Omschrijvinge();
                zAKSTTkerngegevensKennisgevingbzlz.omschrijving.Value = descr;
                zAKSTTkerngegevensKennisgevingbzlz.zktomschrijving = new Omschrijvingr();
                // zktomschrijving carries the case type description, not the status description.
                zAKSTTkerngegevensKennisgevingbzlz.zktomschrijving.Value = stUFCaseDto.CaseType.Description;

                logger.DebugFormat("Status Code value {0}", zAKSTTkerngegevensKennisgevingbzlz.code.Value);
            }

            zAKkennisgevingbzlz.heeft = new ZAKSTTkennisgevingbzlz();
            zAKkennisgevingbzlz.heeft.gerelateerde = zAKSTTkerngegevensKennisgevingbzlz;

            zAKkennisgevingbzlz.heeft.toelichting = new Toelichtingr();
            zAKkennisgevingbzlz.heeft.toelichting.Value = descr;

            // The timestamp is looked up by ExternalId through SQLUtility. The flag is true only
            // when the status changed and the case is not the old one.
            zAKkennisgevingbzlz.heeft.datumStatusGezet = new Tijdstipr { Value = CommonUtility.GetStatusTimeStamp(stUFCaseDto.ExternalId, SQLUtility, isStatusChanged && !isOldCase) };

            logger.Debug("CreateCase Ends");

            return zAKkennisgevingbzlz;
        }

        /// <summary>
        /// Maps a person to NPS core data with the given Verwerkingssoort. The BSN is the single
        /// entry of the Items choice array.
        /// </summary>
        private NPSzknkerngegevensKennisgeving GetPerson(PersonDto citizen, Verwerkingssoort verwerkingssoort)
        {
            NPSzknkerngegevensKennisgeving sTTkerngegevensCase = new NPSzknkerngegevensKennisgeving();
            sTTkerngegevensCase.verwerkingssoort = verwerkingssoort;

            var bSNr = new BSNe();
            bSNr.Value = citizen.BsnNumber;

            sTTkerngegevensCase.Items = new object[1];
            sTTkerngegevensCase.Items[0] = bSNr;


            sTTkerngegevensCase.geslachtsnaam = new Geslachtsnaame() { Value = citizen.Surname };
            sTTkerngegevensCase.voorvoegselGeslachtsnaam = new VoorvoegselGeslachtsnaame() { Value = citizen.Prefix };
            sTTkerngegevensCase.voorletters = new Voorletterse() { Value = citizen.FirstLetters };
            sTTkerngegevensCase.voornamen = new Voornamene() { Value = citizen.FirstNames };            

            // Sex is set only when it names a defined Geslachtsaanduiding member. TryParse is
            // case-sensitive and also accepts numbers, so "5" parses but fails IsDefined and is
            // dropped, while an unknown name fails TryParse.
            if (!string.IsNullOrEmpty(citizen.Sex) && Enum.TryParse(citizen.Sex, out Geslachtsaanduiding sex) && Enum.IsDefined(typeof(Geslachtsaanduiding), sex))
            {
                sTTkerngegevensCase.geslachtsaanduiding = new Geslachtsaanduidinge()
                {
                    Value = sex
                };
            }
            sTTkerngegevensCase.entiteittype = "NPS";
            return sTTkerngegevensCase;
        }
        /// <summary>
        /// Each person becomes one belanghebbende relation. An empty list gives an empty array, not
        /// null.
        /// </summary>
        private List<ZAKBTRBLHkennisgeving> GetBelanghebbende(List<PersonDto> personList, Verwerkingssoort verwerkingssoort)
        {
            List<ZAKBTRBLHkennisgeving> belanghebbendeList = new List<ZAKBTRBLHkennisgeving>();
            foreach (var person in personList)
            {
                ZAKBTRBLHkennisgeving zAKBTRBLHkennisgevingbzlz = new ZAKBTRBLHkennisgeving();
                zAKBTRBLHkennisgevingbzlz.gerelateerde = new BTRkerngegevensKennisgeving();
                zAKBTRBLHkennisgevingbzlz.gerelateerde.Item = GetPerson(person, verwerkingssoort);
                belanghebbendeList.Add(zAKBTRBLHkennisgevingbzlz);
            }
            return belanghebbendeList;
        }

        /// <summary>
        /// Same wrapping as GetBelanghebbende, but into gemachtigde relations.
        /// </summary>
        private List<ZAKBTRGMCkennisgeving> Gemachtigde(List<PersonDto> personList, Verwerkingssoort verwerkingssoort)
        {
            List<ZAKBTRGMCkennisgeving> belanghebbendeList = new List<ZAKBTRGMCkennisgeving>();
            foreach (var person in personList)
            {
                ZAKBTRGMCkennisgeving zAKBTRGMCkennisgevingbzlz = new ZAKBTRGMCkennisgeving();
                zAKBTRGMCkennisgevingbzlz.gerelateerde = new BTRkerngegevensKennisgeving();
                zAKBTRGMCkennisgevingbzlz.gerelateerde.Item = GetPerson(person, verwerkingssoort);
                belanghebbendeList.Add(zAKBTRGMCkennisgevingbzlz);
            }
            return belanghebbendeList;
        }

        /// <summary>
        /// Same wrapping again, into overig relations.
        /// </summary>
        private List<ZAKBTROVRkennisgeving> GetoverigeList(List<PersonDto> personList, Verwerkingssoort verwerkingssoort)
        {
            List<ZAKBTROVRkennisgeving> belanghebbendeList = new List<ZAKBTROVRkennisgeving>();
            foreach (var person in personList)
            {
                ZAKBTROVRkennisgeving zAKBTROVRkennisgevingbzlz = new ZAKBTROVRkennisgeving();
                zAKBTROVRkennisgevingbzlz.gerelateerde = new BTRkerngegevensKennisgeving();
                zAKBTROVRkennisgevingbzlz.gerelateerde.Item = GetPerson(person, verwerkingssoort);
                belanghebbendeList.Add(zAKBTROVRkennisgevingbzlz);
            }
            return belanghebbendeList;
        }
        /// <summary>
        /// Builds a single initiator relation from the persons' BSN only, using BSNr where
        /// GetPerson uses BSNe, with no names or Verwerkingssoort. An empty list leaves
        /// gerelateerde.Item null.
        /// </summary>
        private ZAKBTRINIkennisgevingbzlz Getinitiators(List<PersonDto> personList)
        {
            ZAKBTRINIkennisgevingbzlz zAKBTRINIkennisgevingbzlz = new ZAKBTRINIkennisgevingbzlz();
            zAKBTRINIkennisgevingbzlz.gerelateerde = new BTRkerngegevensKennisgevingbzlz();

            foreach (var initaitor in personList)
            {
                var bSNr = new BSNr();
                bSNr.Value = initaitor.BsnNumber;

                var initaitorValue = new NPSzknkerngegevensKennisgevingbzlz();
                initaitorValue.Items = new object[1];
                initaitorValue.Items[0] = bSNr;

                logger.DebugFormat("Added citizen with BSN Number {0}", bSNr.Value);

                zAKBTRINIkennisgevingbzlz.gerelateerde.Item = initaitorValue;
            }

            return zAKBTRINIkennisgevingbzlz;
        }
    }
}
