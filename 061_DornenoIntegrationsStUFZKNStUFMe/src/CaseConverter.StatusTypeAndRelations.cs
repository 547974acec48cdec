/*
 * Fills the relations and attributes of a StUF ZKN case object (ZAKbasis) from a CaseDto: its
 * status, case type, identifying marks (kenmerk), result, and its links to sub, main and related
 * cases. Each public Set method writes only its own properties and assigns a freshly built array
 * or group, so any value from an earlier call is replaced. Several of them take an optional
 * Verwerkingssoort that, when present, is copied onto the relation and often onto the related
 * entity as well. configurationSettingManager decides whether a status is written at all and which
 * source tags the case number. The private part deserializes the case's stored XML message, caches
 * it under a key built from the case's UniqueId, and copies the first MDWbasis or OEHbasis item of
 * its heeftAlsUitvoerende relation into the case.
 */
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.Common;
using System.Globalization;
using Dorneno.Integrations.Common.Extensions;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        #region PUBLIC METHODS

        /// <summary>
        /// Sets the status.
        /// </summary>
        /// <param name="caseObject">The case object.</param>
        /// <param name="stUFCaseDto">The stu fcase dto.</param>
        public void SetStatus(ZAKbasis caseObject, CaseDto stUFCaseDto, Verwerkingssoort? verwerkingssoort, bool isStatusChanged, string statusDate = null)
        {
            // A null caseObject is replaced by a new local instance, so the assignments below
            // always have a target; the caller's own reference stays null.
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // The NoStatus setting and a missing Status both return early, before heeft is
            // touched, so an earlier status on the case object is left as it was.
            var noStatus = configurationSettingManager.GetBoolValue("NoStatus");
            if (noStatus || stUFCaseDto.Status == null)
            {
                return;
            }

            // The case always carries exactly one status relation, and any previous heeft array is
            // dropped.
            caseObject.heeft = new ZAKSTTbasis[1];
            caseObject.heeft[0] = new ZAKSTTbasis();

            var statusAdd = new STTbasis();
            if (verwerkingssoort != null)
            {
                if (verwerkingssoort == Verwerkingssoort.I)
                {
                    caseObject.heeft[0].verwerkingssoort = isStatusChanged ? Verwerkingssoort.T : Verwerkingssoort.O;
                    statusAdd.verwerkingssoort = isStatusChanged ? Verwerkingssoort.T : Verwerkingssoort.O;
                }
                else
                {
                    caseObject.heeft[0].verwerkingssoort = verwerkingssoort.Value;
                    statusAdd.verwerkingssoort = verwerkingssoort.Value;
                }
                // Setting the Specified flags is what makes the value appear in the serialized
                // message; without them the verwerkingssoort is left out.
                caseObject.heeft[0].verwerkingssoortSpecified = true;
                statusAdd.verwerkingssoortSpecified = true;
            }
            // The status start date comes from a fixed constant rather than the current time, so
            // every status built here has the same ingangsdatumObject.
            statusAdd.ingangsdatumObject = GetDefaultIngangsdatum();

            // The case type code and description are copied onto the status entity only when a
            // case type exists; otherwise those fields stay null.
            if (stUFCaseDto.CaseType != null)
            {
                statusAdd.zktcode = new Codee { Value = stUFCaseDto.CaseType.Code };
                statusAdd.zktomschrijving = new Omschrijvinge { Value = stUFCaseDto.CaseType.Description };
            }
            // Status is known to be non-null here because of the early return above, so this block
            // always runs.
            if (stUFCaseDto.Status != null)
            {
                var description = stUFCaseDto.Status.Description;
                var explanation = stUFCaseDto.Status.Explanation;
                statusAdd.code = new Codee();
                statusAdd.code.Value = stUFCaseDto.Status.Code;
                logger.DebugFormat("Status Code value {0}", statusAdd.code.Value);
                statusAdd.volgnummer = new Volgnummere();
                logger.DebugFormat("Status SequenceNumber value {0}", stUFCaseDto.Status.SequenceNumber);
                // A sequence number of 3 becomes "3", formatted with the invariant culture. Zero
                // or a negative number falls back to "1".
                if (stUFCaseDto.Status.SequenceNumber > 0)
                {
                    statusAdd.volgnummer.Value = stUFCaseDto.Status.SequenceNumber.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    statusAdd.volgnummer.Value = "1";
                }
                logger.DebugFormat("volgnummer ={0}", statusAdd.volgnummer.Value);

                statusAdd.entiteittype = "STT";
                statusAdd.omschrijving = new Omschrijvinge();
                // A null, empty or whitespace-only description becomes "Ontvangen" on the status
                // entity.
                statusAdd.omschrijving.Value = !string.IsNullOrWhiteSpace(description) ? description : "Ontvangen";
                
                caseObject.heeft[0].gerelateerde = statusAdd;
                caseObject.heeft[0].toelichting = new Toelichtinge();
                // The explanation is used when it is non-blank; otherwise the raw description is
                // used. That description may itself be blank, because it does not get the
                // "Ontvangen" fallback.
                caseObject.heeft[0].toelichting.Value = !string.IsNullOrWhiteSpace(explanation) ? explanation : description;
            }
            // The status date is copied as the caller's string without parsing, and only when one
            // is given.
            if (statusDate != null)
            {
                caseObject.heeft[0].datumStatusGezet = new Tijdstipe();
                caseObject.heeft[0].datumStatusGezet.Value = statusDate;
            }
        }

        /// <summary>
        /// Sets the type of the case.
        /// </summary>
        /// <param name="caseObject">The case object.</param>
        /// <param name="stUFCaseDto">The stu fcase dto.</param>
        public void SetCaseType(ZAKbasis caseObject, CaseDto stUFCaseDto, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("SetCaseType : Start");
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // A case has a single case type link, built by CreateZAKZKTbasis, which also accepts a
            // null CaseType.
            caseObject.isVan = new ZAKZKTbasis[1];
            caseObject.isVan[0] = CreateZAKZKTbasis(stUFCaseDto.CaseType, verwerkingssoort);
            logger.Debug("SetCaseType : End");
        }

        /// <summary>
        /// Builds a ZAKZKT link whose related ZKT entity always exists, even when caseTypeDto is
        /// null. In that case only the entiteittype and the optional verwerkingssoort are filled.
        /// </summary>
        public ZAKZKTbasis CreateZAKZKTbasis(CaseTypeDto caseTypeDto, Verwerkingssoort? verwerkingssoort)
        {
            var zakZKTbasis = new ZAKZKTbasis();
            zakZKTbasis.entiteittype = "ZAKZKT";
            zakZKTbasis.gerelateerde = new ZKTbasis();

            // The same verwerkingssoort goes on both the link and the related case type, with the
            // Specified flags set so that it is serialized.
            if (verwerkingssoort != null)
            {
                zakZKTbasis.verwerkingssoort = verwerkingssoort.Value;
                zakZKTbasis.verwerkingssoortSpecified = true;
                zakZKTbasis.gerelateerde.verwerkingssoort = verwerkingssoort.Value;
                zakZKTbasis.gerelateerde.verwerkingssoortSpecified = true;
            }

            if (caseTypeDto != null)
            {
                zakZKTbasis.gerelateerde.omschrijving = new Omschrijvinge();
                zakZKTbasis.gerelateerde.omschrijving.Value = caseTypeDto.Description;
                logger.DebugFormat("zaakcategorie:'{0}'", caseTypeDto.Description);

                zakZKTbasis.gerelateerde.code = new Codee();
                zakZKTbasis.gerelateerde.code.Value = caseTypeDto.Code;
                logger.DebugFormat("zaakcode:'{0}'", caseTypeDto.Code);

                // Unlike the status start date, the case type start date is the current local time
                // at conversion, stored in the decimal form that ToDecimal produces.
                zakZKTbasis.gerelateerde.ingangsdatumObject = new DatumMetIndicator
                {
                    Value = DateTime.Now.ToDecimal(),
                };

                // The extra element named zkt.identificatie is added only when a ZtcVersionId is
                // present; otherwise extraElementen stays unset.
                if(!string.IsNullOrEmpty(caseTypeDto.ZtcVersionId))
                {
                    zakZKTbasis.extraElementen = new ExtraElementenExtraElement[]
                    {
                        new ExtraElementenExtraElement
                        {
                            naam = "zkt.identificatie",
                            Value = caseTypeDto.ZtcVersionId,
                        },
                    };
                }
            }
            else
            {
                logger.Debug("Linked case does not have CaseType");
            }

            return zakZKTbasis;
        }

        /// <summary>
        /// Sets the kenmerk.
        /// </summary>
        /// <param name="caseObject">The case object.</param>
        /// <param name="caseDto">The case dto.</param>
        public void SetKenmerk(ZAKbasis caseObject, CaseDto caseDto)
        {
            logger.Debug("SetKenmerk : Start");
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }
            // The resulting kenmerk array always holds one or two groups, and the case number
            // tagged with the DefaultSource setting always comes first.
            var kenmerkGrpList = new List<KenmerkGrp>();
            var defaultSource = configurationSettingManager.GetStringValue("DefaultSource");
            var kenmerKGrp1 = new KenmerkGrp
            {
                kenmerk = new KenmerkZaake { Value = caseDto.Number },
                bron = new KenmerkBrone { Value = defaultSource }
            };//Open Case Number
            kenmerkGrpList.Add(kenmerKGrp1);
            logger.DebugFormat("Added CaseNumber to Kenmerk. CaseNumber={0} Source={1}", caseDto.Number, defaultSource);

            logger.DebugFormat("IntakeId={0} Source={1}", caseDto.IntakeId, caseDto.MarkSource);
            // A second mark is added only when all three hold: DefaultSource is set, MarkSource
            // differs from it ignoring case, and IntakeId is non-blank. For example, with
            // DefaultSource "A" and MarkSource "a", only one group is written. A null MarkSource
            // never equals DefaultSource, so it yields a second group whose source is null,
            // provided IntakeId is filled.
            if (defaultSource != null && !defaultSource.Equals(caseDto.MarkSource, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrWhiteSpace(caseDto.IntakeId))
            {
                //Mark CaseId
                kenmerKGrp1 = new KenmerkGrp
                {
                    kenmerk = new KenmerkZaake { Value = caseDto.IntakeId },
                    bron = new KenmerkBrone { Value = caseDto.MarkSource }
                };
                kenmerkGrpList.Add(kenmerKGrp1);
                logger.DebugFormat("Added IntakeId to Kenmerk.");
            }

            // The list is turned into an array because the kenmerk property is an array, which
            // also replaces any marks set before.
            caseObject.kenmerk = kenmerkGrpList.ToArray();


            logger.Debug("SetKenmerk : Start");
        }

        /// <summary>
        /// Sets the result.
        /// </summary>
        /// <param name="caseObject">The case object.</param>
        /// <param name="stUFCaseDto">The st ufcase dto.</param>
        public void SetResult(ZAKbasis caseObject, CaseDto stUFCaseDto)
        {
            logger.Debug("Set result :Start");
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // The result group and its omschrijving element are always created, even when Result
            // is null, so the group is present but its description value is left unset.
            caseObject.resultaat = new ResultaatGrp();
            caseObject.resultaat.omschrijving = new Omschrijvinge();

            if (stUFCaseDto.Result != null)
            {

                // The omschrijving of the result is filled from the result's Code, not from a
                // description field.
                caseObject.resultaat.omschrijving.Value = stUFCaseDto.Result.Code;
                // The result explanation (toelichting) is added only when it is non-empty.
                if (!String.IsNullOrEmpty(stUFCaseDto.Result.Explanation))
                {
                    caseObject.resultaat.toelichting = new Toelichtinge { Value = stUFCaseDto.Result.Explanation };
                }
            }

            logger.Debug("Set result : End");
        }

        /// <summary>
        /// Sets the sub case.
        /// </summary>
        /// <param name="subcases">The subcases.</param>
        /// <param name="caseObject">The case object.</param>
        public void SetSubCase(List<CaseDto> subcases, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool UseMarkAsCaseId)
        {
            logger.Debug("CreateSubCase : Start");
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // The array has one slot per sub case, so an empty list produces an empty
            // heeftAlsDeelzaak array rather than null.
            caseObject.heeftAlsDeelzaak = new ZAKZAKDELbasis[subcases.Count];

            // index is advanced by hand at the end of the loop body so that it stays in step with
            // the foreach order.
            var index = 0;
            foreach (var subcase in subcases)
            {
                caseObject.heeftAlsDeelzaak[index] = new ZAKZAKDELbasis();
                caseObject.heeftAlsDeelzaak[index].entiteittype = "ZAKZAKDEL";
                caseObject.heeftAlsDeelzaak[index].gerelateerde = new ZAKbasis();
                if (verwerkingssoort != null)
                {
                    caseObject.heeftAlsDeelzaak[index].verwerkingssoort = verwerkingssoort.Value;
                    caseObject.heeftAlsDeelzaak[index].verwerkingssoortSpecified = true;
                    caseObject.heeftAlsDeelzaak[index].gerelateerde.verwerkingssoort = verwerkingssoort.Value;
                    caseObject.heeftAlsDeelzaak[index].gerelateerde.verwerkingssoortSpecified = true;
                }

                caseObject.heeftAlsDeelzaak[index].gerelateerde.entiteittype = "ZAK";
                caseObject.heeftAlsDeelzaak[index].gerelateerde.identificatie = new ZaakIdentificatiee();

                // UseMarkAsCaseId picks the identifier that refers to the sub case: UniqueId when
                // true, ExternalId when false.
                caseObject.heeftAlsDeelzaak[index].gerelateerde.identificatie.Value = UseMarkAsCaseId ? subcase.UniqueId : subcase.ExternalId;
                logger.DebugFormat("Added sub case with id : {0}", caseObject.heeftAlsDeelzaak[index].gerelateerde.identificatie.Value);
                index++;
            }
            logger.Debug("CreateSubCase : End");
        }

        /// <summary>
        /// Creates the main case.
        /// </summary>
        /// <param name="caseObject">The case object.</param>
        /// <param name="stufCaseDto">The stuf case dto.</param>
        public void SetMainCase(ZAKbasis caseObject, CaseDto stufCaseDto, bool UseMarkAsCaseId)
        {
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // Marks this case as level "2" with the sub-case indicator set to N. ValueSpecified is
            // needed so that the indicator is serialized.
            caseObject.zaakniveau = new ZaakNiveaue();
            caseObject.zaakniveau.Value = "2";

            caseObject.deelzakenIndicatie = new Indicatiee();
            caseObject.deelzakenIndicatie.Value = Indicatie.N;
            caseObject.deelzakenIndicatie.ValueSpecified = true;
            // The extra elements come from CreateExtraElementForMainCase, which gets the same flag
            // for choosing between UniqueId and ExternalId.
            CreateExtraElementForMainCase(stufCaseDto, caseObject, UseMarkAsCaseId);
        }

        /// <summary>
        /// Creates the related case.
        /// </summary>
        /// <param name="relCases">The related cases.</param>
        /// <param name="caseObject">The case object.</param>
        public void SetRelatedCase(List<CaseDto> relCases, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool UseMarkAsCaseId)
        {
            logger.Debug("CreateRelatedCase : Start");
            if (caseObject == null)
            {
                caseObject = new ZAKkennisgeving();
            }

            // One relation is created per related case, in list order. An empty list gives an
            // empty array.
            caseObject.heeftBetrekkingOpAndere = new ZAKZAKBTRbasis[relCases.Count];

            var index = 0;
            foreach (var relCase in relCases)
            {
                caseObject.heeftBetrekkingOpAndere[index] = new ZAKZAKBTRbasis();
                caseObject.heeftBetrekkingOpAndere[index].gerelateerde = new ZAKbasis();
                // When a verwerkingssoort is passed, the relation itself is always marked O, while
                // the related case gets the value that was passed.
                if (verwerkingssoort != null)
                {
                    caseObject.heeftBetrekkingOpAndere[index].verwerkingssoort = Verwerkingssoort.O;
                    caseObject.heeftBetrekkingOpAndere[index].verwerkingssoortSpecified = true;
                    caseObject.heeftBetrekkingOpAndere[index].gerelateerde.verwerkingssoort = verwerkingssoort.Value;
                    caseObject.heeftBetrekkingOpAndere[index].gerelateerde.verwerkingssoortSpecified = true;
                }

                caseObject.heeftBetrekkingOpAndere[index].gerelateerde.entiteittype = "ZAK";
                caseObject.heeftBetrekkingOpAndere[index].gerelateerde.identificatie = new ZaakIdentificatiee();
                // As with sub cases, UseMarkAsCaseId decides whether UniqueId or ExternalId
                // identifies the related case.
                caseObject.heeftBetrekkingOpAndere[index].gerelateerde.identificatie.Value = UseMarkAsCaseId ? relCase.UniqueId : relCase.ExternalId;

                logger.DebugFormat("Added related case with id : {0}", caseObject.heeftBetrekkingOpAndere[index].gerelateerde.identificatie.Value);
                index++;
            }
            logger.Debug("CreateRelatedCase : End");
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Built fresh on each call, so every status gets its own DatumMetIndicator instance
        /// holding the same constant date.
        /// </summary>
        static DatumMetIndicator GetDefaultIngangsdatum()
        {
            var date = new DateTime(2014, 01, 01);
            return new DatumMetIndicator { Value = date.ToDecimal() };
        }

        /// <summary>
        /// Creates the related object of the case from the XML message.
        /// </summary>
        /// <param name="caseDto">The case dto.</param>
        /// <param name="caseObject">The case object.</param>
        private void CreateZAKBTRObjectFromXml<T>(CaseDto caseDto, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort, bool isCaseHandler) where T : class
        {
            logger.Debug("CreateZAKBTRObjectFromXml: Starts");
            try
            {
                // Without a stored XML message there is nothing to deserialize, and the case
                // object is left unchanged.
                if (string.IsNullOrWhiteSpace(caseDto.XmlMessage))
                {
                    logger.Debug("Memo is empty");
                    return;
                }
                // The cache key depends only on the case's UniqueId, so repeated conversions of
                // the same case reuse the message that was deserialized first.
                var key = "ZAKOBJ_" + caseDto.UniqueId;
                object taskObject = CacheManager.Get<T>(key);
                if (taskObject == null)
                {
                    // When T is BaseStUF, the concrete message type is chosen by a
                    // case-insensitive text search. ZAK-Lk01 is tested first, so a message
                    // containing both markers is read as ZAKLk01. A message containing neither
                    // leaves taskObject null.
                    if (typeof(T) == typeof(BaseStUF))
                    {
                        if (caseDto.XmlMessage.Contains("ZAK-Lk01", StringComparison.OrdinalIgnoreCase))
                        {
                            taskObject = Serializer.Deserialize<ZAKLk01>(caseDto.XmlMessage);
                        }
                        else if (caseDto.XmlMessage.Contains("ZAK-Lk02", StringComparison.OrdinalIgnoreCase))
                        {
                            taskObject = Serializer.Deserialize<ZAKLk02>(caseDto.XmlMessage);
                        }
                    }
                    else
                    {
                        taskObject = Serializer.Deserialize<T>(caseDto.XmlMessage);
                    }
                    // Whatever the deserialization produced is stored under the key, including a
                    // null result from the BaseStUF branch.
                    CacheManager.Set(key, taskObject);
                }

                // Dispatch uses the exact runtime type, so a subclass of ZAKLk02 or ZAKLk01
                // matches neither branch and nothing is copied. isCaseHandler chooses between the
                // UTV relation and the VRA relation.
                if (taskObject != null && taskObject.GetType() == typeof(ZAKLk02))
                {
                    var zakLk02 = taskObject as ZAKLk02;
                    if (isCaseHandler)
                    {
                        CreateZAKBTRUTVObject(zakLk02, caseObject, verwerkingssoort);
                    }
                    else
                    {
                        CreateZAKBTRVRAObject(zakLk02, caseObject, verwerkingssoort);
                    }
                }
                else if (taskObject != null && taskObject.GetType() == typeof(ZAKLk01))
                {
                    var zakLk01 = taskObject as ZAKLk01;
                    if (isCaseHandler)
                    {
                        // ZAKLk01 messages go to the Async-named variants, while ZAKLk02 messages
                        // above use the plain methods.
                        CreateZAKBTRUTVObjectAsync(zakLk01, caseObject, verwerkingssoort);
                    }
                    else
                    {
                        CreateZAKBTRVRAObjectAsync(zakLk01, caseObject, verwerkingssoort);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                logger.Debug("Error in deserializing object");
            }
            logger.Debug("CreateZAKBTRObjectFromXml: Ends");
        }

        /// <summary>
        /// Creates the UTV object.
        /// </summary>
        /// <param name="zakLk02">The ZAK-Lk02 message.</param>
        /// <param name="caseObject">The case object.</param>
        private void CreateZAKBTRUTVObject(ZAKLk02 zakLk02, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("CreateZAKBTRUTVObject: Starts");
            // The guard walks the chain down to a non-empty Items array of the first object's
            // first heeftAlsUitvoerende relation, so that none of the indexing below can throw.
            if (zakLk02 != null && zakLk02.@object != null && zakLk02.@object.Length > 0 && zakLk02.@object[0].heeftAlsUitvoerende != null &&
                zakLk02.@object[0].heeftAlsUitvoerende.Length > 0 && zakLk02.@object[0].heeftAlsUitvoerende[0].gerelateerde != null
                && zakLk02.@object[0].heeftAlsUitvoerende[0].gerelateerde.Items != null && zakLk02.@object[0].heeftAlsUitvoerende[0].gerelateerde.Items.Length > 0)
            {
                // An MDWbasis item is preferred. The OEHbasis search in the else branch runs only
                // when no MDWbasis item exists at all.
                var mdwKennisgevingOrMdwObject = zakLk02.@object[0].heeftAlsUitvoerende[0].gerelateerde.Items.FirstOrDefault(x => x is MDWbasis);

                if (mdwKennisgevingOrMdwObject != null)
                {
                    var mdwObject = GetMDWObject(mdwKennisgevingOrMdwObject, verwerkingssoort);
                    // heeftAlsUitvoerende is replaced only when GetMDWObject returns something;
                    // otherwise the case object keeps its earlier value.
                    if (mdwObject != null)
                    {
                        MDWkennisgeving mdwKennisgeving = null;
                        // The check uses the exact type of the source item. When it is
                        // MDWkennisgeving, the converted object is taken in that type. If that
                        // cast yields null, the untyped mdwObject is used instead.
                        if (mdwKennisgevingOrMdwObject.GetType() == typeof(MDWkennisgeving))
                        {
                            mdwKennisgeving = mdwObject as MDWkennisgeving;
                        }
                        // The case gets exactly one executor relation, and only the relation, not
                        // the copied item, receives the verwerkingssoort here.
                        caseObject.heeftAlsUitvoerende = new ZAKBTRUTVbasis[1];
                        caseObject.heeftAlsUitvoerende[0] = new ZAKBTRUTVbasis { gerelateerde = new BTRbasis() };
                        if (verwerkingssoort != null)
                        {
                            caseObject.heeftAlsUitvoerende[0].verwerkingssoort = verwerkingssoort.Value;
                            caseObject.heeftAlsUitvoerende[0].verwerkingssoortSpecified = true;
                        }

                        // Items holds exactly one element: the object returned by GetMDWObject.
                        caseObject.heeftAlsUitvoerende[0].gerelateerde.Items = new object[] { mdwKennisgeving != null ? mdwKennisgeving : mdwObject };
                    }
                }
                else
                {
                    var oehKennisgevingOrOEHObject = zakLk02.@object[0].heeftAlsUitvoerende[0].gerelateerde.Items.FirstOrDefault(x => x is OEHbasis);
                    if (oehKennisgevingOrOEHObject != null)
                    {
                        // This mirrors the MDW path for an organisational unit item: it is
                        // converted by GetOEHObject and written only when the result is non-null.
                        var oehObject = GetOEHObject(oehKennisgevingOrOEHObject, verwerkingssoort);
                        if (oehObject != null)
                        {
                            OEHkennisgeving oehKennisgeving = null;
                            // As in the MDW path, the exact type of the source item decides
                            // whether the converted object is taken as OEHkennisgeving.
                            if (oehKennisgevingOrOEHObject.GetType() == typeof(OEHkennisgeving))
                            {
                                oehKennisgeving = oehObject as OEHkennisgeving;
                            }
                            caseObject.heeftAlsUitvoerende = new ZAKBTRUTVbasis[1];
                            caseObject.heeftAlsUitvoerende[0] = new ZAKBTRUTVbasis { gerelateerde = new BTRbasis() };
                            if (verwerkingssoort != null)
                            {
                                caseObject.heeftAlsUitvoerende[0].verwerkingssoort = verwerkingssoort.Value;
                                caseObject.heeftAlsUitvoerende[0].verwerkingssoortSpecified = true;
                            }
                            // The single-item Items array replaces any executor set earlier on the
                            // case object.
                            caseObject.heeftAlsUitvoerende[0].gerelateerde.Items = new object[] { oehKennisgeving != null ? oehKennisgeving : oehObject };
                        }
                    }
                }
            }
            logger.Debug("CreateZAKBTRUTVObject: Ends");
        }
        #endregion
    }
}
