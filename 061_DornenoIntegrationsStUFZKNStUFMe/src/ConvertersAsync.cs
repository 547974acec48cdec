namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    #region NameSpace Reference

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Dorneno.Integrations.Common;
    using Dorneno.Integrations.Common.Extensions;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Connect.Dtos;
    using Dorneno.Integrations.Identification;
    using Dorneno.Integrations.StUF;
    using Dorneno.Integrations.StUF.Extention;
    using Dorneno.Integrations.StUF.ZKN.v0310;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.StUFZKN.Messages;

    using log4net;

    // Type alias
    using Mutatiesoort = Dorneno.Integrations.StUF.ZKN.v0310.Mutatiesoort;

    #endregion

    /// <summary>
    /// A converter that handles StUF(ZKN) message and convert to appropriate objects
    /// </summary>
    public static class ConvertersAsync
    {
        #region Constants and Fields

        /// <summary>
        /// The log.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConvertersAsync));

        /// <summary>
        /// The MIN_DATE_TIME.
        /// </summary>
        private static readonly decimal? MinDateTime = DateTime.MinValue.ToDecimal();

        /// <summary>
        /// The MIN_DATE_TIME_STRING.
        /// </summary>
        private static readonly string MinDateTimeString = DateTime.MinValue.ToString("yyyyMMdd");

        /// <summary>
        /// The configuration setting manager.
        /// </summary>
        private static ConfigurationSettingManager configurationSettingManager;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the configuration setting manager.
        /// </summary>
        public static ConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // The bootstrapper's manager is read only while the backing field is null; after
                // the first non-null read it stays cached in the static field and is shared by
                // every conversion in the process until the setter replaces it.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }

            set
            {
                // Assigning null here makes the next read fall back to
                // BootStraper.configurationSettingManager again.
                configurationSettingManager = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The get customers.
        /// </summary>
        /// <param name="object">
        /// The object.
        /// </param>
        /// <returns>
        /// The <see cref="ICollection{CustomerDto}"/>.
        /// </returns>
        public static List<CustomerDto> GetCustomers(ZAKbasis[] @object)
        {
            // Only the last non-null case object of the array is converted; Last throws
            // InvalidOperationException when no entry is non-null, and a null array throws too, so
            // callers must pass at least one case object.
            List<CustomerDto> customers = null;
            ZAKbasis zakLk01ZakBasis = @object.Last(x => x != null);

            if (zakLk01ZakBasis != null)
            {
                // Always asks for full details (fillAllInformation true), so names, addresses and
                // external ids are filled for every recognised subject.
                customers = GetCustomers(zakLk01ZakBasis, true);
            }

            return customers;
        }

        /// <summary>
        /// The get customer.
        /// </summary>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        /// <param name="fillAllInformation">
        /// The fill All Information.
        /// </param>
        /// <returns>
        /// The <see cref="ICollection{CustomerDto}"/>.
        /// </returns>
        public static List<CustomerDto> GetCustomers(ZAKbasis zakkennisgeving, bool fillAllInformation)
        {
            Logger.Debug("GetCustomer(ZAKLk01): Start");

            // Relations are gathered into customers in a fixed order, heeftAlsInitiator,
            // heeftAlsBelanghebbende, heeftAlsGemachtigde and then heeftAlsOverigBetrokkene, and
            // converted receives only the non-null entries of that combined list at the end, so
            // the returned order follows the same sequence.
            List<CustomerDto> customers = new List<CustomerDto>();
            List<CustomerDto> converted = new List<CustomerDto>();

            // A null relation array is skipped entirely. Inside it, entries that are null, have no
            // gerelateerde, or have a null or empty Items array are filtered out before any
            // conversion, and the count logged on the next line still includes those dropped
            // entries.
            if (zakkennisgeving.heeftAlsInitiator != null)
            {
                Logger.DebugFormat("Retriving details for '{0}' Initiators...", zakkennisgeving.heeftAlsInitiator.Count());
                List<ZAKBTRINIbasis> initiators =
                    zakkennisgeving.heeftAlsInitiator.Where(
                        x => x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any()).ToList();
                // Each related item of one initiator becomes its own customer, so an initiator
                // whose gerelateerde carries two items yields two customers that share the same
                // relation and contact point; GetCustomer returns null for item types it does not
                // handle, and those nulls are kept here so positions do not shift.
                List<CustomerDto> customersInitiator = initiators.SelectMany(x => x.gerelateerde.Items.Select(y => GetCustomer(y, x, fillAllInformation))).ToList();
                // Built with the same SelectMany shape as the line above, repeating the owning
                // initiator once per related item, which keeps this list exactly as long as
                // customersInitiator and aligned with it position by position.
                List<ZAKBTRINIbasis> customerInitiators = initiators.SelectMany(x => x.gerelateerde.Items.Select(y => x)).ToList();

                // Index i walks the flattened customer list and customerInitiators, which holds
                // the initiator of each customer at the same position.
                for (int i = 0; i < customersInitiator.Count; i++)
                {
                    // A null customer at this position is passed over; it is removed later by the
                    // final null filter, so skipping it here keeps the index alignment intact.
                    if (customersInitiator[i] == null)
                    {
                        continue;
                    }

                    // Contact-point data is copied only for initiators; the other three relations
                    // never read heeftAlsAanspreekpunt in this method. Each of e-mail, phone and
                    // name is copied only when its element is present, so a missing element leaves
                    // the value GetCustomer produced.
                    ZAKBTRCTPbasis person = customerInitiators[i].heeftAlsAanspreekpunt;
                    if (person != null)
                    {
                        if (person.gerelateerde != null)
                        {
                            if (person.gerelateerde.emailadres != null)
                            {
                                customersInitiator[i].EmailAddress = person.gerelateerde.emailadres.Value;
                                Logger.DebugFormat("EmailAddress for '{0}' Initiators...", customersInitiator[i].EmailAddress);
                            }

                            if (person.gerelateerde.telefoonnummer != null)
                            {
                                customersInitiator[i].PhoneNumber = person.gerelateerde.telefoonnummer.Value;
                                Logger.DebugFormat("PhoneNumber for '{0}' Initiators...", customersInitiator[i].PhoneNumber);
                            }

                            if (person.gerelateerde.naam != null)
                            {
                                customersInitiator[i].ContactPerson = person.gerelateerde.naam.Value;
                                Logger.DebugFormat("ContactPerson for '{0}' Initiators...", customersInitiator[i].ContactPerson);
                            }
                        }
                        else
                        {
                            Logger.Debug("gerelateerde is null");
                        }
                    }
                    else
                    {
                        Logger.Debug("heeftAlsAanspreekpunt is null");
                    }
                }

                Logger.DebugFormat("Total Initiators : {0}", customersInitiator.Count());
                // Initiators are added first, so they precede every other role in the returned
                // list.
                customers.AddRange(customersInitiator);
            }

            if (zakkennisgeving.heeftAlsBelanghebbende != null)
            {
                Logger.DebugFormat("Retriving details for '{0}' Belanghebbende...", zakkennisgeving.heeftAlsBelanghebbende.Count());
                // Same filter and flattening as the initiators, but without the contact-point
                // step; unrecognised item types again produce nulls that the final filter removes.
                List<CustomerDto> customersBelanghebbende =
                    zakkennisgeving.heeftAlsBelanghebbende.Where(x => x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any()).ToList().SelectMany(x => x.gerelateerde.Items.Select(y => GetCustomer(y, x, fillAllInformation))).ToList();
                Logger.DebugFormat("Total Belanghebbende : {0}", customersBelanghebbende.Count());
                customers.AddRange(customersBelanghebbende);
            }

            if (zakkennisgeving.heeftAlsGemachtigde != null)
            {
                Logger.DebugFormat("Retriving details for '{0}' Gemachtigde ...", zakkennisgeving.heeftAlsGemachtigde.Count());
                // Same filter and flattening for the heeftAlsGemachtigde relation, with the role
                // later derived from each entry's entiteittype.
                List<CustomerDto> customersGemachtigde =
                    zakkennisgeving.heeftAlsGemachtigde.Where(x => x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
                       .ToList()
                       .SelectMany(x => x.gerelateerde.Items.Select(y => GetCustomer(y, x, fillAllInformation))).ToList();
                Logger.DebugFormat("Total Gemachtigde  : {0}", customersGemachtigde.Count());
                customers.AddRange(customersGemachtigde);
            }

			if (zakkennisgeving.heeftAlsOverigBetrokkene != null) {
				Logger.DebugFormat("Retriving details for '{0}' Overige ...", zakkennisgeving.heeftAlsOverigBetrokkene.Count());
				// Same filter and flattening for heeftAlsOverigBetrokkene, added last to the
				// combined list.
				List<CustomerDto> customersOverige =
					zakkennisgeving.heeftAlsOverigBetrokkene.Where(x => x != null && x.gerelateerde != null && x.gerelateerde.Items != null && x.gerelateerde.Items.Any())
					   .ToList()
					   .SelectMany(x => x.gerelateerde.Items.Select(y => GetCustomer(y, x, fillAllInformation))).ToList();
				Logger.DebugFormat("Total Overige  : {0}", customersOverige.Count());
				customers.AddRange(customersOverige);
			}

			// Drops the nulls GetCustomer returned for unhandled item types; a case with no usable
			// relations gives an empty list, never null.
			converted.AddRange(customers.Where(x => x != null).ToList());
            Logger.Debug("GetCustomer(ZAKLk01): End");
            return converted;
        }

        /// <summary>
        /// The convert to case dto.
        /// </summary>
        /// <param name="zakLk">
        /// The zak lk.
        /// </param>
        /// <param name="CMDRequest">
        /// Input from CMD or not.
        /// </param>
        /// <returns>
        /// The <see cref="CaseDto"/>.
        /// </returns>
        public static CaseDto ConvertToCaseDto(ZAKLKRequest zakLk, bool CMDRequest = false)
        {
            Logger.Debug("ConvertToCaseDto: Start");
            var caseDto = new CaseDto();

            // OrganisationCode comes from the receiver's administratie when that is set, otherwise
            // from the sender's; when neither is present, or stuurgegevens is null, it stays
            // unassigned.
            if (zakLk.stuurgegevens != null)
            {
                if (zakLk.stuurgegevens.ontvanger != null && zakLk.stuurgegevens.ontvanger.administratie != null)
                {
                    caseDto.OrganisationCode = zakLk.stuurgegevens.ontvanger.administratie;
                    Logger.DebugFormat("Case OrganisationCode(By Receiver)={0}", caseDto.OrganisationCode);
                }
                else if (zakLk.stuurgegevens.zender != null && zakLk.stuurgegevens.zender.administratie != null)
                {
                    caseDto.OrganisationCode = zakLk.stuurgegevens.zender.administratie;
                    Logger.DebugFormat("Case OrganisationCode(By Sender)={0}", caseDto.OrganisationCode);
                }
            }

            // Any is true even when every entry is null, and in that case Last on the next line
            // throws. Otherwise all case fields are read from the last non-null entry, which for a
            // two-object request is the second one, the entry GetCaseToUnlink treats as the new
            // state.
            if (zakLk.@object != null && zakLk.@object.Any())
            {
                ZAKbasis zakLk01ZakBasis = zakLk.@object.Last(x => x != null);

                // With CMDRequest the identifier from the message is used as is and only UniqueId
                // is set; ExternalId and its type are not assigned. When the identifier is missing
                // the error is logged, UniqueId stays unset, and nothing is generated, unlike the
                // other branch.
                if (CMDRequest)
                {
                    //Case comes from CMD so setting the Mark as identifier as UniqueId.
                    Logger.Debug("Request is from CMD so setting the Mark as identifier.");

                    if (zakLk01ZakBasis.identificatie != null && !string.IsNullOrWhiteSpace(zakLk01ZakBasis.identificatie.Value))
                    {
                        caseDto.UniqueId = zakLk01ZakBasis.identificatie.Value;
                    }
                    else
                    {
                        Logger.Error("Identifier is not present in the request.");
                    }
                }
                else
                {
                    // Outside CMD a missing or blank identificatie is replaced by one from
                    // IdentificationProvider, and the new ZaakIdentificatiee is written back onto
                    // the request's case object, so the request itself now carries the generated
                    // value after this call.
                    if (zakLk01ZakBasis.identificatie == null || string.IsNullOrWhiteSpace(zakLk01ZakBasis.identificatie.Value))
                    {
                        var identification = new IdentificationProvider(new IdentificationServiceSettings(ConfigurationSettingManager));
                        zakLk01ZakBasis.identificatie = new ZaakIdentificatiee { Value = identification.GetCaseIdentifier() };
                    }

                    // ExternalId and UniqueId end up with the same value, with the identifier type
                    // fixed to RGBZ.
                    caseDto.ExternalId = zakLk01ZakBasis.identificatie.Value;
                    caseDto.ExternalIdentifierType = "RGBZ";
                    caseDto.UniqueId = caseDto.ExternalId;
                }

                Logger.DebugFormat("Case UniqueID={0}", caseDto.UniqueId);

                var zakLk01Explanation = zakLk01ZakBasis.toelichting.GetValue(string.Empty);
                caseDto.Explanation = zakLk01Explanation.Truncate(1000);
                Logger.DebugFormat("Case Explanation={0}", caseDto.Explanation);

                BetalingsIndicatie? betalingsIndicatie;
                // PaymentStatus is assigned only when TryGetValue yields a value, and then holds
                // the enum member's name as produced by ToString.
                if (zakLk01ZakBasis.betalingsIndicatie.TryGetValue(out betalingsIndicatie))
                {
                    caseDto.PaymentStatus = betalingsIndicatie.ToString();
                    Logger.DebugFormat("Payment Status is '{0}'", caseDto.PaymentStatus);
                }

                if (zakLk01ZakBasis.extraElementen != null && zakLk01ZakBasis.extraElementen.Length > 0)
                {
                    Logger.Debug("Extra element is provided...");

                    // The working list drops null elements so the predicates below can read naam
                    // safely. Find compares names with ==, so matching is exact and
                    // case-sensitive, and it returns the first matching element only.
                    var extraElementList =
                        zakLk01ZakBasis.extraElementen.Where(x => x != null).ToList();

                    var paymentIdField = extraElementList.Find(x => x.naam == "betalingsIdentificatie");
                    if (paymentIdField != null)
                    {
                        caseDto.PaymentID = paymentIdField.Value;
                        Logger.DebugFormat("Case PaymentId='{0}'", caseDto.PaymentID);
                        extraElementList.Remove(paymentIdField);
                    }

                    // A blank globaleLocatie is ignored, which lets the location still come from
                    // the related objects further down.
                    ExtraElementenExtraElement globaleLocatie = extraElementList.Find(x => x.naam == "globaleLocatie");
                    if (globaleLocatie != null && !string.IsNullOrWhiteSpace(globaleLocatie.Value))
                    {
                        caseDto.Location = globaleLocatie.Value;
                        Logger.DebugFormat("Location set from ExtraElement = '{0}'", caseDto.Location);
                        extraElementList.Remove(globaleLocatie);
                    }

                    // isDeelZaakVan is looked for only when zaakniveau parses to a number above 1,
                    // so a main-level case carrying that element is not marked as a sub case.
                    if (IsSubCase(zakLk01ZakBasis))
                    {
                        var isPartOf = extraElementList.Find(x => x.naam == "isDeelZaakVan");
                        if (isPartOf != null)
                        {
                            caseDto.IsSubCase = true;
                            // The main case is represented by a CaseDto that carries nothing but
                            // its UniqueId.
                            caseDto.MainCase = new CaseDto { UniqueId = isPartOf.Value };
                            Logger.DebugFormat("MainCase Id {0}", caseDto.MainCase.UniqueId);
                            extraElementList.Remove(isPartOf);
                        }
                    }

                    // All named elements of the case, including the payment id, location and
                    // main-case elements read above, are placed in ExtendedProperties, since the
                    // full extraElementen array is passed.
                    caseDto.ExtendedProperties = GetDynamicExtendedProperties(zakLk01ZakBasis.extraElementen);
                }

                // Falls back to ExtractCaseLocation when no non-blank globaleLocatie was supplied,
                // including when the case had no extra elements at all.
                if (string.IsNullOrWhiteSpace(caseDto.Location))
                {
                    caseDto.Location = ExtractCaseLocation(zakLk01ZakBasis);
                    Logger.DebugFormat("Location set from AOA/OPR :'{0}'", caseDto.Location);
                }

                // Only the first entry's entiteittype decides whether sub cases are read; once it
                // equals ZAKZAKDEL ignoring case, every entry is walked and those with a non-blank
                // identifier become id-only CaseDto entries. HasSubCase is set even when no entry
                // qualifies.
                if (zakLk01ZakBasis.heeftAlsDeelzaak != null &&
                    string.Compare(zakLk01ZakBasis.heeftAlsDeelzaak[0].entiteittype, "ZAKZAKDEL", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Logger.DebugFormat("Adding sub case information");
                    caseDto.HasSubCase = true;
                    foreach (ZAKZAKDELbasis subCase in zakLk01ZakBasis.heeftAlsDeelzaak)
                    {
                        if (subCase.gerelateerde != null && subCase.gerelateerde.identificatie != null && !string.IsNullOrWhiteSpace(subCase.gerelateerde.identificatie.Value))
                        {
                            caseDto.SubCases.Add(new CaseDto { UniqueId = subCase.gerelateerde.identificatie.Value });
                            Logger.DebugFormat("sub case: {0}", subCase.gerelateerde.identificatie.Value);
                        }
                    }
                }

                // RelatedCases
                caseDto.RelatedCases = GetRelatedCases(zakLk01ZakBasis);
                caseDto.Sleutelverzendend = zakLk01ZakBasis.sleutelVerzendend;

                // Handler and responsible person are each taken from the first entry of their
                // relation only, both formatted by ExtractCasePerson.
                AssignCaseHandler(caseDto, zakLk01ZakBasis);
                AssignCaseResponsiblePerson(caseDto, zakLk01ZakBasis);

                // Only the first isVan entry is read, and a missing code yields an empty string
                // rather than leaving CaseType unset.
                if (zakLk01ZakBasis.isVan != null && zakLk01ZakBasis.isVan.Any() && zakLk01ZakBasis.isVan[0].gerelateerde != null)
                {
                    caseDto.CaseType = new CaseTypeDto { Code = zakLk01ZakBasis.isVan[0].gerelateerde.code.GetValue(string.Empty) };
                    Logger.DebugFormat("caseDto.CaseType.code {0}", caseDto.CaseType.Code);
                }

                caseDto.Description = zakLk01ZakBasis.omschrijving.GetValue(string.Empty);
                Logger.DebugFormat("caseDto.Description {0}", caseDto.Description ?? "[NOT PROVIDED]");

                // IntakeId and MarkSource both come from the first kenmerk entry; any further
                // entries are ignored.
                if (zakLk01ZakBasis.kenmerk != null && zakLk01ZakBasis.kenmerk.Any())
                {
                    // Add mark id from message
                    caseDto.IntakeId = zakLk01ZakBasis.kenmerk[0].kenmerk.GetValue(string.Empty);
                    Logger.DebugFormat("caseDto.IntakeId {0}", caseDto.IntakeId ?? "[EMPTY]");
                    caseDto.MarkSource = zakLk01ZakBasis.kenmerk[0].bron.GetValue(string.Empty);
                    Logger.DebugFormat("caseDto.MarkSource {0}", caseDto.MarkSource ?? "[EMPTY]");
                }

                // Every absent date in this block falls back to MinDateTime, the decimal form of
                // DateTime.MinValue built once in a static field, before ToDate converts it, so
                // the same fallback applies to all five case dates.
                caseDto.ActualEndDate = zakLk01ZakBasis.einddatum.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("caseDto.ActualEndDate {0}", caseDto.ActualEndDate.ToDornenoLogDateString());

                caseDto.StartDate = zakLk01ZakBasis.startdatum.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("caseDto.StartDate {0}", caseDto.StartDate.ToDornenoLogDateString());

                caseDto.RegistrationDate = zakLk01ZakBasis.registratiedatum.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("caseDto.RegistrationDate {0}", caseDto.RegistrationDate.ToDornenoLogDateString());

                caseDto.PlannedEndDate = zakLk01ZakBasis.einddatumGepland.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("caseDto.PlannedEndDate {0}", caseDto.PlannedEndDate.ToDornenoLogDateString());

                caseDto.MaximumEndDate = zakLk01ZakBasis.uiterlijkeEinddatum.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("caseDto.MaximumEndDate {0}", caseDto.MaximumEndDate.ToDornenoLogDateString());

                if (zakLk01ZakBasis.resultaat != null)
                {
                    // Result.Code takes the result's omschrijving, not a code element, and
                    // Explanation takes its toelichting; both default to empty strings.
                    caseDto.Result = new ResultDto
                    {
                        Code = zakLk01ZakBasis.resultaat.omschrijving.GetValue(string.Empty),
                        Explanation = zakLk01ZakBasis.resultaat.toelichting.GetValue(string.Empty)
                    };
                    Logger.DebugFormat("caseDto.Result.Code: {0} and caseDto.Result.Explanation:{1}", caseDto.Result.Code, caseDto.Result.Explanation);
                }

                // The NoStatus setting turns status mapping off entirely. Otherwise only the first
                // heeft entry is used, and a status without gerelateerde leaves Status unassigned.
                if (!ConfigurationSettingManager.GetBoolValue("NoStatus") && zakLk01ZakBasis.heeft != null && zakLk01ZakBasis.heeft.Any())
                {
                    var status = zakLk01ZakBasis.heeft[0];
                    if (status.gerelateerde != null)
                    {
                        caseDto.Status = new StatusDto();

                        // The case-type code and description are used when the status's own
                        // values are not set.
                        caseDto.Status.Code = status.gerelateerde.code.GetValue<string>()
                                              ?? status.gerelateerde.zktcode.GetValue(string.Empty);
                        caseDto.Status.Description = status.gerelateerde.omschrijving.GetValue<string>()
                                                     ?? status.gerelateerde.zktomschrijving.GetValue(string.Empty);
                    }
                }

                // DocumentList is assigned only when at least one related document has
                // gerelateerde. Each conversion may generate and store an identifier on the
                // document node and clears its file content on the request.
                if (zakLk01ZakBasis.heeftRelevant != null && zakLk01ZakBasis.heeftRelevant.Any(document => document.gerelateerde != null))
                {
                    caseDto.DocumentList = new List<DocumentDto>();
                    foreach (ZAKEDCbasis node in zakLk01ZakBasis.heeftRelevant.Where(document => document.gerelateerde != null))
                    {
                        caseDto.DocumentList.Add(ConvertToDocumentDto(node.gerelateerde));
                    }
                }
                else
                {
                    Logger.Info("No documents found in request");
                }

                // CaseDecisionList is assigned only when at least one decision has gerelateerde;
                // each decision node must carry an identificatie, as ConvertToCaseDecisionDto
                // reads it without a check.
                if (zakLk01ZakBasis.leidtTot != null && zakLk01ZakBasis.leidtTot.Any(decision => decision.gerelateerde != null))
                {
                    caseDto.CaseDecisionList = new List<CaseDecisionDto>();
                    foreach (ZAKBSLbasis node in zakLk01ZakBasis.leidtTot.Where(decision => decision.gerelateerde != null))
                    {
                        caseDto.CaseDecisionList.Add(ConvertToCaseDecisionDto(node.gerelateerde));
                    }
                }
                else
                {
                    Logger.Info("No case decisions found in request");
                }

                // parameters is read without a null check, so a request reaching this point must
                // carry it; only mutation kind T produces the XML copy.
                if (zakLk.parameters.mutatiesoort == Mutatiesoort.T)
                {
                    // Add xmldata.
                    Logger.Info("Assigning xmlData");
                    // The mapping target follows the runtime request type: a ZAKLK01Request maps
                    // to ZAKLk01 and any other ZAKLKRequest to ZAKLk02.
                    object inputObjectZak = zakLk is ZAKLK01Request ? (object)MapZakRequest<Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01>(zakLk) : MapZakRequest<ZAKLk02>(zakLk);

                    if (inputObjectZak != null)
                    {
                        // The mapping runs after the document and decision conversions above,
                        // which have already changed the request's nodes by storing generated
                        // identifiers and clearing file content.
                        caseDto.XmlMessage = Serializer.Serialize(inputObjectZak);
                    }

                    Logger.Info("Assigning xmlData completed");
                }

                // SetBAGObject catches and logs its own exceptions, so a malformed address object
                // cannot stop the rest of the conversion.
                SetBAGObject(zakLk01ZakBasis, caseDto);

                // Writes the initiator's e-mail and phone onto the case itself, separately from
                // the per-customer values GetCustomers assigns.
                SetInitiatorDetails(zakLk01ZakBasis, caseDto);
            }
            else
            {
                // With no case objects only OrganisationCode can have been assigned; no other
                // field is touched.
                Logger.Info("Case object is null");
            }

            Logger.Debug("ConvertToCaseDto: End");
            return caseDto;
        }

        /// <summary>
        /// Search for related zaak in request to find if unlinking pass needs to be run
        /// </summary>
        /// <param name="zakLk">
        /// The zak lk.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public static List<CaseDto> GetCaseToUnlink(ZAKLKRequest zakLk)
        {
            Logger.Debug("Check Cases to Unlink..");
            List<CaseDto> caseToRemove = new List<CaseDto>();

            // Comparison runs only when @object has exactly two entries, nulls included. The first
            // non-null entry is the earlier state and the last non-null the new one; if one of the
            // two is null, both picks land on the same entry and the result is empty.
            if (zakLk.@object != null && zakLk.@object.Count() == 2)
            {
                ZAKbasis zakLk01ZakBasis = zakLk.@object.First(x => x != null);
                ZAKbasis zakLk01ZakBasisNew = zakLk.@object.Last(x => x != null);

                var oldRelatedCases = GetRelatedCases(zakLk01ZakBasis);
                var newRelatedCases = GetRelatedCases(zakLk01ZakBasisNew);

                if (oldRelatedCases.Any())
                {
                    // Keeps the old related cases whose UniqueId does not appear in the new list,
                    // compared exactly and case-sensitively. Example: old A and B, new B and C,
                    // gives [A].
                    caseToRemove = oldRelatedCases.Where(
                        o => !newRelatedCases.Any(n => n.UniqueId == o.UniqueId)).ToList();
                }
            }

            Logger.DebugFormat("Total cases to Unlink = '{0}'", caseToRemove.Count);

            // Never null; an empty list means nothing to unlink.
            return caseToRemove;
        }

        /// <summary>
        /// The get related cases.
        /// </summary>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private static List<CaseDto> GetRelatedCases(ZAKbasis zakkennisgeving)
        {
            var relatedCases = new List<CaseDto>();

            // Entries with no gerelateerde or a blank identificatie are skipped; the rest become
            // id-only CaseDto entries in message order, duplicates kept.
            if (zakkennisgeving.heeftBetrekkingOpAndere != null)
            {
                Logger.DebugFormat("Adding related case information");
                foreach (ZAKZAKBTRbasis relatedCase in zakkennisgeving.heeftBetrekkingOpAndere)
                {
                    if (relatedCase.gerelateerde != null && relatedCase.gerelateerde.identificatie != null
                        && !string.IsNullOrWhiteSpace(relatedCase.gerelateerde.identificatie.Value))
                    {
                        CaseDto newRelatedCase = new CaseDto { UniqueId = relatedCase.gerelateerde.identificatie.Value };
                        relatedCases.Add(newRelatedCase);
                        Logger.DebugFormat("ralated case Id: {0}", newRelatedCase.UniqueId);
                    }
                }
            }

            return relatedCases;
        }

        /// <summary>
        /// The convert to case dto.
        /// </summary>
        /// <param name="sTTlk01">
        /// The s TT lk 01.
        /// </param>
        /// <returns>
        /// The <see cref="CaseDto"/>.
        /// </returns>
        public static CaseDto ConvertToCaseDto(STTLk01 sTTlk01)
        {
            Logger.Debug("ConvertToCaseDto(STTLk01): Start");

            var caseDto = new CaseDto();

            // Only the sender's administratie is used, with no receiver fallback; a null
            // administratie is copied as null.
            if (sTTlk01.stuurgegevens != null && sTTlk01.stuurgegevens.zender != null)
            {
                caseDto.OrganisationCode = sTTlk01.stuurgegevens.zender.administratie;
                Logger.DebugFormat("Case OrganisationCode={0}", caseDto.OrganisationCode);
            }

            Logger.Debug("ConvertToCaseDto(STTLk01): End");

            return caseDto;
        }

        /// <summary>
        /// The convert to case decision dto.
        /// </summary>
        /// <param name="caseDecision">
        /// The case decision.
        /// </param>
        /// <returns>
        /// The <see cref="CaseDecisionDto"/>.
        /// </returns>
        public static CaseDecisionDto ConvertToCaseDecisionDto(BSLbasis caseDecision)
        {
            Logger.Debug("ConvertToCaseDecisionDto(BSLbasis): Start");

            var caseDecisionDto = new CaseDecisionDto();
            // identificatie must be present, because reading Value on a null identificatie throws
            // NullReferenceException; unlike documents, no identifier is generated for decisions.
            caseDecisionDto.UniqueId = caseDecision.identificatie.Value;
            caseDecisionDto.ExternalId = caseDecision.identificatie.Value;
            Logger.DebugFormat("ExternalId = {0}", caseDecisionDto.ExternalId);
            // ExternalId mirrors UniqueId, typed as RGBZ like cases and documents.
            caseDecisionDto.ExternalIdentifierType = "RGBZ";
            caseDecisionDto.DecisionType = caseDecision.bstomschrijving.GetValue(string.Empty);
            Logger.DebugFormat("DecisionType Description = {0}", caseDecisionDto.DecisionType);
            // Absent decision dates fall back to MinDateTime before ToDate, as for case dates.
            caseDecisionDto.DecisionDate = caseDecision.datumBeslissing.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("DecisionDate = {0}", caseDecisionDto.DecisionDate);
            caseDecisionDto.Remarks = caseDecision.toelichting.GetValue(string.Empty);
            Logger.DebugFormat("Remarks = {0}", caseDecisionDto.Remarks);
            caseDecisionDto.ValidFrom = caseDecision.ingangsdatumWerking.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("ValidFrom = {0}", caseDecisionDto.ValidFrom);
            caseDecisionDto.Expires = caseDecision.einddatumWerking.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("Expires = {0}", caseDecisionDto.Expires);

            Vervalreden? expiryReason;
            expiryReason = null;
            // ExpiryReason is assigned only when TryGetValue finds a value, holding the enum
            // member name.
            if (caseDecision.vervalreden.TryGetValue(out expiryReason))
            {
                caseDecisionDto.ExpiryReason = expiryReason.ToString();
                Logger.DebugFormat("ExpiryReason = {0}", caseDecisionDto.ExpiryReason);
            }

            caseDecisionDto.PublicationDate = caseDecision.datumPublicatie.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("PublicationDate = {0}", caseDecisionDto.PublicationDate);
            caseDecisionDto.DateSent = caseDecision.datumVerzending.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("DateSent = {0}", caseDecisionDto.DateSent);
            caseDecisionDto.ResponseDate = caseDecision.datumUiterlijkeReactie.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("ResponseDate = {0}", caseDecisionDto.ResponseDate);

			// Documents recorded for the decision go through the same ConvertToDocumentDto as case
			// documents, including identifier generation and content clearing on the message node.
			if (caseDecision.isVastgelegdIn != null && caseDecision.isVastgelegdIn.Any(document => document.gerelateerde != null)) {
				caseDecisionDto.DocumentList = new List<DocumentDto>();
				foreach (BSLEDCbasis node in caseDecision.isVastgelegdIn.Where(document => document.gerelateerde != null)) {
					caseDecisionDto.DocumentList.Add(ConvertToDocumentDto(node.gerelateerde));
				}
			} else {
				Logger.Info("No case document found in request");
			}

			Logger.Debug("ConvertToCaseDecisionDto(BSLbasis): End");

            return caseDecisionDto;
        }

        /// <summary>
        /// The convert to document dto.
        /// </summary>
        /// <param name="edcLk01">
        /// The edc lk 01.
        /// </param>
        /// <returns>
        /// The <see cref="DocumentDto"/>.
        /// </returns>
        public static DocumentDto ConvertToDocumentDto(EDCLKRequest edcLk01)
        {
            Logger.Debug("ConvertToDocumentDto(EDCLk01): Start");

            // Converts only the last non-null document object; Last throws when @object has no
            // non-null entry.
            DocumentDto documentDto = ConvertToDocumentDto(edcLk01.@object.Last(x => x != null));

            Logger.Debug("ConvertToDocumentDto(EDCLk01): End");

            return documentDto;
        }

        /// <summary>
        /// The convert to document dto.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <returns>
        /// The <see cref="DocumentDto"/>.
        /// </returns>
        public static DocumentDto ConvertToDocumentDto(EDCbasis document)
        {
            Logger.Debug("ConvertToDocumentDto(EDCbasis): Start");

            var documentDto = new DocumentDto();

            // A missing or blank identifier is replaced with one from IdentificationProvider and
            // stored back on the message node, so converting the same node a second time reuses
            // the first generated value.
            if (document.identificatie == null || string.IsNullOrWhiteSpace(document.identificatie.Value))
            {
                var identification = new IdentificationProvider(new IdentificationServiceSettings(ConfigurationSettingManager));
                document.identificatie = new DocumentIdentificatiee { Value = identification.GetDocumentIdentifier() };
            }

            documentDto.UniqueId = document.identificatie.Value;
            Logger.DebugFormat("Document UniqueId = {0}", documentDto.UniqueId);
            // Absent document dates fall back to MinDateTime before ToDate.
            documentDto.DocumentDate = document.creatiedatum.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("Document DocumentDate = {0}", documentDto.DocumentDate);
            documentDto.Description = document.titel.GetValue(string.Empty);
            Logger.DebugFormat("Document Description = {0}", documentDto.Description);
            documentDto.Author = document.auteur.GetValue(string.Empty);
            Logger.DebugFormat("Document Author = {0}", documentDto.Author);

            documentDto.DocumentType = new DocumentTypeDto();
            documentDto.DocumentType.Description = document.dctomschrijving.GetValue(string.Empty);
            Logger.DebugFormat("DocumentType Description = {0}", documentDto.DocumentType.Description);

            documentDto.DateReceived = document.ontvangstdatum.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("Document DateReceived = {0}", documentDto.DateReceived);
            documentDto.SentDate = document.verzenddatum.GetValue(MinDateTime).ToDate();
            Logger.DebugFormat("Document  SentDate = {0}", documentDto.SentDate);

            // ExtendedProperties is assigned only when the document has at least one extra
            // element.
            if (document.extraElementen != null && document.extraElementen.Any())
            {
                documentDto.ExtendedProperties = GetDynamicExtendedProperties(document.extraElementen);
            }

            if (document.inhoud != null)
            {
                // With content, exactly one FileDto is created; it shares the document's UniqueId
                // as its own UniqueId and ExternalId, while the document's ExternalId is left for
                // the DocumentExternalId property below.
                documentDto.FileList = new List<FileDto>();

                FileDto fileDto = new FileDto();
                fileDto.UniqueId = documentDto.UniqueId;
                fileDto.ExternalId = fileDto.UniqueId;
                Logger.DebugFormat("File ExternalId = {0}", fileDto.UniqueId);
                fileDto.ExternalIdentifierType = "RGBZ";
                fileDto.Name = document.inhoud.bestandsnaam;
                fileDto.FileType = document.inhoud.contentType;
                fileDto.Description = document.beschrijving.GetValue(string.Empty);
                // FilePath is read from the document node itself, not from inhoud.
                fileDto.FilePath = document.FilePath;
                // The content value on the message node is cleared after the FileDto is built, so
                // the DTO holds no content and the request no longer holds it either.
                document.inhoud.Value = null;
                documentDto.FileList.Add(fileDto);
                Logger.InfoFormat("File added to document.");
            }
            else
            {
                // Without content the document's ExternalId defaults to its UniqueId.
                documentDto.ExternalId = documentDto.UniqueId;
            }

            if (documentDto.ExtendedProperties != null && documentDto.ExtendedProperties.Any())
            {
                // Like the dictionary, this lookup ignores case. When absent, FirstOrDefault
                // returns a default pair whose Value is null.
                var externalIdentifier = documentDto.ExtendedProperties.FirstOrDefault(x => string.Equals(x.Key, "DocumentExternalId", StringComparison.InvariantCultureIgnoreCase));

                // A blank or absent property value keeps ExternalId as set above: the UniqueId
                // when there was no content, unassigned when there was.
                if (!string.IsNullOrWhiteSpace(externalIdentifier.Value))
                {
                    Logger.DebugFormat("Document ExternalId found in request = {0}", externalIdentifier.Value);
                    documentDto.ExternalId = externalIdentifier.Value;
                }
            }

            Logger.DebugFormat("Document ExternalId is = {0}", documentDto.ExternalId);
            documentDto.ExternalIdentifierType = "RGBZ";

            Logger.Debug("ConvertToDocumentDto(EDCbasis): End");

            return documentDto;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The get dynamic extended properties.
        /// </summary>
        /// <param name="extraElementen">
        /// The extra elementen.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        private static Dictionary<string, string> GetDynamicExtendedProperties(
            ExtraElementenExtraElement[] extraElementen)
        {
            // Keys compare with invariant culture ignoring case, so element names that differ only
            // in case share one entry; callers must pass a non-null array, which both callers
            // check.
            var dynamicExtendedProperties = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (ExtraElementenExtraElement extraElement in extraElementen)
            {
                // Null elements and blank names are skipped.
                if (extraElement != null && (!string.IsNullOrWhiteSpace(extraElement.naam)))
                {
                    // A repeated name overwrites the earlier value and keeps the first spelling as
                    // the key. Example: "Color" = "red" followed by "color" = "blue" yields one
                    // key "Color" with value "blue".
                    if (dynamicExtendedProperties.Keys.Contains(extraElement.naam))
                    {
                        dynamicExtendedProperties[extraElement.naam] = extraElement.Value ?? string.Empty;
                    }
                    else
                    {
                        // A null Value is stored as an empty string, so no dictionary value is
                        // null.
                        dynamicExtendedProperties.Add(extraElement.naam, extraElement.Value ?? string.Empty);
                    }
                }
            }

            return dynamicExtendedProperties;
        }

        /// <summary>
        /// The set bag object.
        /// </summary>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        /// <param name="caseDto">
        /// The case dto.
        /// </param>
        private static void SetBAGObject(ZAKbasis zakkennisgeving, CaseDto caseDto)
        {
            BAGDto bagObject = null;
            try
            {
                Logger.Debug("SetBAGObject: Start");
                // Objects are walked in message order; the first one whose items include an
                // AOAzknbasis decides the result and ends the loop, even when its address yields
                // no id.
                if (zakkennisgeving.heeftBetrekkingOp != null && zakkennisgeving.heeftBetrekkingOp.Any())
                {
                    foreach (ZAKOBJbasis objectBasis in zakkennisgeving.heeftBetrekkingOp)
                    {
                        if (objectBasis.gerelateerde != null && objectBasis.gerelateerde.Items != null)
                        {
                            AOAzknbasis addressObject =
                                objectBasis.gerelateerde.Items.OfType<AOAzknbasis>().FirstOrDefault(x => x != null);

                            if (addressObject != null)
                            {
                                Logger.Debug("AOAzknbasis object received.");

                                string postCode = addressObject.postcode.GetValue<string>();
                                string houseNumber = addressObject.huisnummer.GetValue<string>();
                                string houseLetter = addressObject.huisletter.GetValue<string>();
                                string houseNumberAddition = addressObject.huisnummertoevoeging.GetValue<string>();

                                // The addition gets a leading dash only when a house letter is
                                // also present.
                                if (houseLetter != null && houseNumberAddition != null)
                                {
                                    houseNumberAddition = "-" + houseNumberAddition;
                                }

                                Logger.DebugFormat(
                                    "postcode='{0}' ,huisnummer='{1}' ,huisletter='{2}', huisnummertoevoeging={3}",
                                    postCode.ToDornenoLogString(),
                                    houseNumber.ToDornenoLogString(),
                                    houseLetter.ToDornenoLogString(),
                                    houseNumberAddition.ToDornenoLogString());

                                // The id is the four parts concatenated with every space removed.
                                // Example: postcode "1234 AB", number "10", letter "A", addition
                                // "2" gives "1234AB10A-2"; without the letter it gives
                                // "1234AB102".
                                string bagObjectUniqueId =
                                    string.Format(
                                        "{0}{1}{2}{3}",
                                        postCode ?? string.Empty,
                                        houseNumber ?? string.Empty,
                                        houseLetter ?? string.Empty,
                                        houseNumberAddition ?? string.Empty)
                                        .Replace(" ", string.Empty);

                                Logger.DebugFormat("BAGObject.UniqueId={0}", bagObjectUniqueId.ToDornenoLogString());

                                // With all four parts absent, the id is empty, BAGObject is set to
                                // null, and the loop still ends at this object.
                                if (string.IsNullOrWhiteSpace(bagObjectUniqueId))
                                {
                                    Logger.Error("Generated BAGObject.UniqueId is null. Can't create BAGObject.");
                                }
                                else
                                {
                                    bagObject = new BAGDto
                                    {
                                        UniqueId = bagObjectUniqueId
                                    };
                                }

                                caseDto.BAGObject = bagObject;
                                break;
                            }
                        }
                    }
                }

                Logger.Debug("SetBAGObject: End");
            }
            catch (System.Exception ex)
            {
                // Any exception here is logged and swallowed; BAGObject keeps whatever value it
                // had before this call.
                Logger.Debug("Failed to retrieve BAGObject details from the message.");
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// The convert to address async.
        /// </summary>
        /// <param name="addressVerblijfsadresGrpbasis">
        /// The addressVerblijfsadresGrpbasis.
        /// </param>
        /// <returns>
        /// The <see cref="AddressDto"/>.
        /// </returns>
        private static AddressDto ConvertToAddressAsync(VerblijfsadresGrpbasis addressVerblijfsadresGrpbasis)
        {
            Logger.Debug("Convert To Visiting Address: Starts");
            AddressDto addressDto = null;

            // A null group yields null, so the caller's address property stays null.
            if (addressVerblijfsadresGrpbasis != null)
            {
                addressDto = new AddressDto();

                addressDto.City = addressVerblijfsadresGrpbasis.wplwoonplaatsNaam.GetValue(string.Empty);
                Logger.DebugFormat("City is {0}", addressDto.City);

                // Street prefers goropenbareRuimteNaam over gorstraatnaam, each used only when
                // non-blank; with neither, Street stays unassigned.
                if(addressVerblijfsadresGrpbasis.goropenbareRuimteNaam != null && !string.IsNullOrWhiteSpace(addressVerblijfsadresGrpbasis.goropenbareRuimteNaam.Value))
                {
                   addressDto.Street = addressVerblijfsadresGrpbasis.goropenbareRuimteNaam.GetValue<string>(); 
                }
                else if(addressVerblijfsadresGrpbasis.gorstraatnaam != null && !string.IsNullOrWhiteSpace(addressVerblijfsadresGrpbasis.gorstraatnaam.Value))
                {
                   addressDto.Street = addressVerblijfsadresGrpbasis.gorstraatnaam.GetValue<string>(); 
                }
                
                Logger.DebugFormat("Street is {0}", addressDto.Street);

                // House letter, number, addition and postcode default to empty strings when
                // absent.
                addressDto.HouseLetter = addressVerblijfsadresGrpbasis.aoahuisletter.GetValue(string.Empty);
                Logger.DebugFormat("HouseLetter is {0}", addressDto.HouseLetter);

                addressDto.HouseNumber = addressVerblijfsadresGrpbasis.aoahuisnummer.GetValue(string.Empty);
                Logger.DebugFormat("HouseNumber is {0}", addressDto.HouseNumber);

                addressDto.HouseNumberAddon = addressVerblijfsadresGrpbasis.aoahuisnummertoevoeging.GetValue(string.Empty);
                Logger.DebugFormat("HouseNumberAddon is {0}", addressDto.HouseNumberAddon);

                addressDto.PostCode = addressVerblijfsadresGrpbasis.aoapostcode.GetValue(string.Empty);
                Logger.DebugFormat("PostCode is {0}", addressDto.PostCode);
            }

            Logger.Debug("Convert To Visiting Address: Ends");
            return addressDto;
        }

        /// <summary>
        /// The convert to address async.
        /// </summary>
        /// <param name="subcorrespondentieAdres">
        /// The subcorrespondenti ADRES.
        /// </param>
        /// <returns>
        /// The <see cref="AddressDto"/>.
        /// </returns>
        private static AddressDto ConvertToAddressAsync(CorrespondentieAdresGrpbasis subcorrespondentieAdres)
        {
            Logger.Debug("Convert To Correspondence Address: Starts");
            AddressDto addressDto = null;
            // A null group yields null.
            if (subcorrespondentieAdres != null)
            {
                addressDto = new AddressDto();
                addressDto.City = subcorrespondentieAdres.wplwoonplaatsNaam.GetValue(string.Empty);
                Logger.DebugFormat("City is {0}", addressDto.City);
                addressDto.PostCode = subcorrespondentieAdres.postcode.GetValue(string.Empty);
                Logger.DebugFormat("PostCode is {0}", addressDto.PostCode);    

                // Without Items only City and PostCode are filled.
                if (subcorrespondentieAdres.Items != null && subcorrespondentieAdres.Items.Any())
                {
                    // Items is a mixed array, so each part is fetched by type with OfType, taking
                    // the first element of each type.
                    var huisletter = subcorrespondentieAdres.Items.OfType<Huisletteringe>().FirstOrDefault();
                    if (huisletter != null && !string.IsNullOrWhiteSpace(huisletter.Value))
                    {
                        addressDto.HouseLetter = huisletter.GetValue<string>();
                    }

                    Logger.DebugFormat("HouseLetter is {0}", addressDto.HouseLetter);
                    var toevoeging = subcorrespondentieAdres.Items.OfType<Huisnummertoevoeginge>().FirstOrDefault();
                    if (toevoeging != null && !string.IsNullOrWhiteSpace(toevoeging.Value))
                    {
                        addressDto.HouseNumberAddon = toevoeging.GetValue<string>();
                    }

                    Logger.DebugFormat("HouseNumberAddon is {0}", addressDto.HouseNumberAddon);

					PostadresNummere postadresNummer = subcorrespondentieAdres.Items.OfType<PostadresNummere>().FirstOrDefault();
					if (postadresNummer != null) {
						// The post-address number goes into both FreePostNumber and POBox.
						addressDto.FreePostNumber = addressDto.POBox = postadresNummer.Value;
					}

					Logger.DebugFormat("FreePostNumber = {0}", addressDto.FreePostNumber);

                    PostadresTypee postadresType = subcorrespondentieAdres.Items.OfType<PostadresTypee>().FirstOrDefault();
                    // A post-address type with a specified value switches to post-box form: Street
                    // becomes its label and HouseNumber the number. Example: Postbus with "123"
                    // gives MailAddress "Postbus 123"; another type leaves Street unset and
                    // MailAddress is just "123" after Trim.
                    if (postadresType != null && !postadresType.noValueSpecified)
                    {
                        PostadresType _value = postadresType.Value;
                        Logger.DebugFormat("PostadresTypee = {0}", _value);
                        if (_value == PostadresType.Postbus)
                        {
                            addressDto.Street = "Postbus";
                        }
                        else if (_value == PostadresType.Antwoordnummer)
                        {
                            addressDto.Street = "Antwoordnummer";
                        }

                        Logger.DebugFormat("Street = {0}", addressDto.Street);
                        if (postadresNummer != null)
                        {
                            addressDto.HouseNumber = postadresNummer.Value;
                            Logger.DebugFormat("HouseNumber = {0}", addressDto.HouseNumber);
                        }

                        addressDto.MailAddress = string.Format("{0} {1}", addressDto.Street, addressDto.HouseNumber).Trim();
                        Logger.DebugFormat("MailAddress = {0}", addressDto.MailAddress);
                    }
                    else
                    {
                        // Otherwise the street comes from a NaamgevingObjecte element first and a
                        // Straatnaame element second, taking whichever has a non-null value.
                        var straatnaamObject = subcorrespondentieAdres.Items.OfType<NaamgevingObjecte>().FirstOrDefault();
                        var naamgevingObject = straatnaamObject;
                        if (straatnaamObject != null && naamgevingObject.Value != null)
                        {
                            addressDto.Street = naamgevingObject.Value;
                        }
                        else
                        {
                            var straatnaamObject1 = subcorrespondentieAdres.Items.OfType<Straatnaame>().FirstOrDefault();
                            var naamgevingObject1 = straatnaamObject1;
                            if (straatnaamObject1 != null && naamgevingObject1.Value != null)
                            {
                                addressDto.Street = naamgevingObject1.Value;
                            }
                        }

                        Logger.DebugFormat("Street is = {0}", addressDto.Street);
                        // The house number is taken from the first Huisnummeringe element when
                        // non-blank.
                        var nummering = subcorrespondentieAdres.Items.OfType<Huisnummeringe>().FirstOrDefault();
                        if (nummering != null && !string.IsNullOrWhiteSpace(nummering.Value))
                        {
                            addressDto.HouseNumber = nummering.GetValue<string>();
                        }

                        Logger.DebugFormat("HouseNumber is {0}", addressDto.HouseNumber);
                    }
                }
            }

            Logger.Debug("Convert To Correspondence Address: Ends");
            return addressDto;
        }

        /// <summary>
        /// The assign case handler.
        /// </summary>
        /// <param name="caseDto">
        /// The case dto.
        /// </param>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        private static void AssignCaseHandler(CaseDto caseDto, ZAKbasis zakkennisgeving)
        {
            // Only the first heeftAlsUitvoerende entry is read; a null or blank result from
            // ExtractCasePerson sets Handler to null.
            if (zakkennisgeving.heeftAlsUitvoerende != null && zakkennisgeving.heeftAlsUitvoerende.Any())
            {
                Logger.Debug("Extracting CaseHandler...");

                string caseHandler = ExtractCasePerson(zakkennisgeving.heeftAlsUitvoerende[0]);
                caseDto.Handler = string.IsNullOrWhiteSpace(caseHandler) ? null : caseHandler;

                Logger.DebugFormat("CaseHandler='{0}'", caseDto.Handler);
            }
            else
            {
                Logger.Debug("CaseHandler details are not provided in message.");
            }
        }

        /// <summary>
        /// The assign case responsible person.
        /// </summary>
        /// <param name="caseDto">
        /// The case dto.
        /// </param>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        private static void AssignCaseResponsiblePerson(CaseDto caseDto, ZAKbasis zakkennisgeving)
        {
            // Only the first heeftAlsVerantwoordelijke entry is read; a blank result sets
            // ResponsiblePerson to null.
            if (zakkennisgeving.heeftAlsVerantwoordelijke != null && zakkennisgeving.heeftAlsVerantwoordelijke.Any())
            {
                Logger.Debug("Extracting Case ResponsiblePerson...");

                string responsiblePerson = ExtractCasePerson(zakkennisgeving.heeftAlsVerantwoordelijke[0]);
                caseDto.ResponsiblePerson = string.IsNullOrWhiteSpace(responsiblePerson) ? null : responsiblePerson;

                Logger.DebugFormat("Case ResponsiblePerson='{0}'", caseDto.ResponsiblePerson);
            }
            else
            {
                Logger.Debug("Case ResponsiblePerson details are not provided in message.");
            }
        }

        /// <summary>
        /// The extract case person.
        /// </summary>
        /// <param name="zakBtrBasis">
        /// The zak BTR BASIS.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string ExtractCasePerson(ZAKBTRbasis zakBtrBasis)
        {
            string person = null;
            if (zakBtrBasis != null && zakBtrBasis.gerelateerde != null && zakBtrBasis.gerelateerde.Items != null
                && zakBtrBasis.gerelateerde.Items.Any())
            {
                // An MDWbasis item takes precedence over an OEHbasis item; with neither, person
                // stays null and the cleanup is skipped.
                MDWbasis employee = zakBtrBasis.gerelateerde.Items.OfType<MDWbasis>().FirstOrDefault();

                if (employee != null)
                {
                    // Initials, prefix, surname and identifier in brackets; absent parts become
                    // empty strings, leaving double spaces or empty brackets for the cleanup
                    // below.
                    person = string.Format(
                        "{0} {1} {2} [{3}]",
                        CommonUtility.ConstructFirstLetters(employee.voorletters.GetValue(string.Empty)) ?? string.Empty,
                        employee.voorvoegselAchternaam.GetValue<string>() ?? string.Empty,
                        employee.achternaam.GetValue<string>() ?? string.Empty,
                        employee.identificatie.GetValue<string>() ?? string.Empty);
                }
                else
                {
                    OEHbasis organizationEmployee = zakBtrBasis.gerelateerde.Items.OfType<OEHbasis>().FirstOrDefault();
                    if (organizationEmployee != null)
                    {
                        person = string.Format(
                            "{0} [{1}]",
                            organizationEmployee.naam.GetValue<string>() ?? string.Empty,
                            organizationEmployee.identificatie.GetValue<string>() ?? string.Empty);
                    }
                }
            }
            else
            {
                Logger.Warn("Provided 'ZAKBTRbasis' node doesn't contain person deails.");
            }

            if (person != null)
            {
                // Collapses runs of spaces, then drops empty bracket pairs. Example: "J.  Smit []"
                // becomes "J. Smit []" and then "J. Smit". A person whose parts are all empty ends
                // as an empty string, which both callers turn into null.
                Regex reg = new Regex("[ ]{2,}", RegexOptions.None);
                person = reg.Replace(person, " ").Trim();
                person = person.Replace("[]", "").Trim();
                person = person.Replace("[ ]", "").Trim();
            }

            return person;
        }

        /// <summary>
        /// The extract case location.
        /// </summary>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string ExtractCaseLocation(ZAKbasis zakkennisgeving)
        {
            string caseLocation = null;

            if (zakkennisgeving.heeftBetrekkingOp != null && zakkennisgeving.heeftBetrekkingOp.Any())
            {
                foreach (ZAKOBJbasis objectBasis in zakkennisgeving.heeftBetrekkingOp)
                {
                    // Objects without items leave caseLocation unchanged and the loop moves on.
                    if (objectBasis.gerelateerde != null && objectBasis.gerelateerde.Items != null && objectBasis.gerelateerde.Items.Any())
                    {
                        AOAzknbasis addressObject =
                                objectBasis.gerelateerde.Items.OfType<AOAzknbasis>().FirstOrDefault(x => x != null);

                        OPRzknbasis fieldOpenPlace =
                            objectBasis.gerelateerde.Items.OfType<OPRzknbasis>().FirstOrDefault(x => x != null);

                        // An address object wins over a public-space object; CreateAoaZknbasis
                        // returns null when its object is absent or all six parts are blank, which
                        // lets the public-space text through.
                        caseLocation = CreateAoaZknbasis(addressObject) ?? CreateOprZknbasis(fieldOpenPlace);

                        // Whitespace-only text, such as the single space CreateOprZknbasis builds
                        // from two empty parts, counts as no location, so the next object is
                        // tried.
                        if (string.IsNullOrWhiteSpace(caseLocation))
                        {
                            caseLocation = null;
                        }
                    }

                    if (caseLocation != null)
                    {
                        // Runs of spaces left by empty parts collapse to one, without trimming.
                        // Example: street "Main", number "5", no letter or addition, postcode
                        // "1234AB", city "Town" gives "Main 5   1234AB Town", then "Main 5 1234AB
                        // Town".
                        Regex reg = new Regex("[ ]{2,}", RegexOptions.None);
                        caseLocation = reg.Replace(caseLocation, " ");
                        break;
                    }
                }
            }

            return caseLocation;
        }

        /// <summary>
        /// The create oprzknbasis.
        /// </summary>
        /// <param name="opRzknbasis">
        /// The OPR zknbasis.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string CreateOprZknbasis(OPRzknbasis opRzknbasis)
        {
            string location = null;
            if (opRzknbasis != null)
            {
                Logger.Debug("Using OPRzknbasis node to create Location");
                // Public-space name and place name joined by one space; both absent gives a single
                // space.
                location = string.Format("{0} {1}", opRzknbasis.goropenbareRuimteNaam.GetValue<string>() ?? string.Empty, opRzknbasis.wplwoonplaatsNaam.GetValue<string>() ?? string.Empty);
            }

            return location;
        }

        /// <summary>
        /// The create AOA zknbasis.
        /// </summary>
        /// <param name="aoAzknbasis">
        /// The AOA zknbasis.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string CreateAoaZknbasis(AOAzknbasis aoAzknbasis)
        {
            string location = null;
            // ValidateAOA rejects an object whose six parts are all absent or blank, and the
            // result is then null.
            if (aoAzknbasis != null && ValidateAOA(aoAzknbasis))
            {
                Logger.Debug("Using AOAzknbasis node to create Location");

                // Order is public-space name, house number, letter, addition, postcode and place
                // name, one space apart even when a part is empty.
                location = string.Format(
                    "{0} {1} {2} {3} {4} {5}",
                    aoAzknbasis.goropenbareRuimteNaam.GetValue<string>() ?? string.Empty,
                    aoAzknbasis.huisnummer.GetValue<string>() ?? string.Empty,
                    aoAzknbasis.huisletter.GetValue<string>() ?? string.Empty,
                    aoAzknbasis.huisnummertoevoeging.GetValue<string>() ?? string.Empty,
                    aoAzknbasis.postcode.GetValue<string>() ?? string.Empty,
                    aoAzknbasis.wplwoonplaatsNaam.GetValue<string>() ?? string.Empty);
            }

            return location;
        }

        /// <summary>
        /// The validate AOA.
        /// </summary>
        /// <param name="aoAzknbasisAsync">
        /// The AOA zknbasis async.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool ValidateAOA(AOAzknbasis aoAzknbasisAsync)
        {
            if (aoAzknbasisAsync != null)
            {
                // Returns false only when all six parts are null or blank; one usable part, even
                // just a postcode, makes the object valid.
                if ((aoAzknbasisAsync.goropenbareRuimteNaam == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.goropenbareRuimteNaam.Value))
                    && (aoAzknbasisAsync.huisnummer == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.huisnummer.Value))
                    && (aoAzknbasisAsync.huisletter == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.huisletter.Value))
                    && (aoAzknbasisAsync.huisnummertoevoeging == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.huisnummertoevoeging.Value))
                    && (aoAzknbasisAsync.postcode == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.postcode.Value))
                    && (aoAzknbasisAsync.wplwoonplaatsNaam == null || string.IsNullOrWhiteSpace(aoAzknbasisAsync.wplwoonplaatsNaam.Value)))
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified message is case or sub case.
        /// </summary>
        /// <param name="zakkennisgeving">
        /// The zakkennisgeving.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private static bool IsSubCase(ZAKbasis zakkennisgeving)
        {
            bool result = false;
            if (zakkennisgeving.zaakniveau != null)
            {
                int zaakniv;
                // Text that does not parse leaves zaakniv at 0, so only a numeric level above 1
                // counts. Example: "2" is a sub case; "1", "abc" or an absent zaakniveau are not.
                int.TryParse(zakkennisgeving.zaakniveau.Value, out zaakniv);
                if (zaakniv > 1)
                {
                    Logger.Debug("Its sub case.");
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// The set customer details.
        /// </summary>
        /// <param name="zaKkennisgeving">
        /// The za kkennisgeving.
        /// </param>
        /// <param name="caseDto">
        /// The case dto.
        /// </param>
        private static void SetInitiatorDetails(ZAKbasis zaKkennisgeving, CaseDto caseDto)
        {
            Logger.Debug("SetInitiatorDetails:Start.");

            if (zaKkennisgeving.heeftAlsInitiator != null)
            {
                // Only the first initiator entry is read; if it is null, nothing is set, even when
                // later entries are non-null.
                if (zaKkennisgeving.heeftAlsInitiator.Any(x => x != null))
                {
                    // The initiator's extraElementen take precedence: once present, the contact
                    // point is not consulted, even when neither emailadres nor telefoonnummer is
                    // among them.
                    if (zaKkennisgeving.heeftAlsInitiator[0] != null && zaKkennisgeving.heeftAlsInitiator[0].extraElementen != null)
                    {
                        Logger.DebugFormat("extraElementen are provided.");

                        var extraElementList =
                            zaKkennisgeving.heeftAlsInitiator[0].extraElementen.Where(x => x != null).ToList();

                        // Names match exactly and case-sensitively; the first match wins.
                        var emailAddress = extraElementList.Find(x => x.naam == "emailadres");
                        if (emailAddress != null)
                        {
                            caseDto.EmailAddress = emailAddress.Value;
                            Logger.DebugFormat("EmailAddress='{0}'", caseDto.EmailAddress);
                        }

                        var telephoneNumber = extraElementList.Find(x => x.naam == "telefoonnummer");
                        if (telephoneNumber != null)
                        {
                            caseDto.PhoneNumber = telephoneNumber.Value;
                            Logger.DebugFormat("PhoneNumber='{0}'", caseDto.PhoneNumber);
                        }
                    }
                    else if (zaKkennisgeving.heeftAlsInitiator[0] != null && zaKkennisgeving.heeftAlsInitiator[0].heeftAlsAanspreekpunt != null)
                    {
                        // Fallback path: e-mail and phone come from the contact point's
                        // gerelateerde, each only when its element is present.
                        CTPbasis aanspreekpunt = zaKkennisgeving.heeftAlsInitiator[0].heeftAlsAanspreekpunt.gerelateerde;
                        if (aanspreekpunt != null)
                        {
                            if (aanspreekpunt.emailadres != null)
                            {
                                caseDto.EmailAddress = aanspreekpunt.emailadres.Value;
                            }

                            Logger.DebugFormat("EmailAddress={0}", caseDto.EmailAddress);

                            if (aanspreekpunt.telefoonnummer != null)
                            {
                                caseDto.PhoneNumber = aanspreekpunt.telefoonnummer.Value;
                            }

                            Logger.DebugFormat("PhoneNumber={0}", caseDto.PhoneNumber);
                        }
                    }
                }
            }

            Logger.Debug("SetInitiatorDetails:End.");
        }	// SetInitiatorDetails

        /// <summary>
        /// Get the customer.
        /// </summary>
        /// <param name="zknCustomer">
        /// The zkn customer.
        /// </param>
        /// <param name="zakbatbasis">
        /// The zakbatbasis.
        /// </param>
        /// <param name="fillAllInformation">
        /// The fill all information.
        /// </param>
        /// <typeparam name="T">
        /// Type to set.
        /// </typeparam>
        /// <returns>
        /// The <see cref="CustomerDto"/>.
        /// </returns>
        private static CustomerDto GetCustomer<T>(object zknCustomer, T zakbatbasis, bool fillAllInformation)
            where T : ZAKBTRbasis
        {
            Logger.Debug("Retriving customer details...");

            CustomerDto customer;
            // The related item is tried as NPSNININGbasis, then NNPINNbasis, then VESbasis; any
            // other type yields null, which GetCustomers filters out.
            NPSNININGbasis citizen = zknCustomer as NPSNININGbasis;
            NNPINNbasis company = zknCustomer as NNPINNbasis;
            VESbasis subCompany = zknCustomer as VESbasis;

            if (citizen != null)
            {
                customer = GetCitizen(citizen, fillAllInformation);
            }
            else if (company != null)
            {
                customer = GetCompany(company, zakbatbasis, fillAllInformation);
            }
            else if (subCompany != null)
            {
                customer = GetCompany(subCompany, zakbatbasis, fillAllInformation);
            }
            else
            {
                Logger.Warn("Customer details are not provided properly");
                customer = null;
            }

            if (customer != null)
            {
                // The role is attached only to a built customer and is derived from the relation,
                // not from the item.
                customer.Role = GetRole(zakbatbasis);
            }

            return customer;
        }

		/// <summary>
		/// Retrieves Role information from request.
		/// </summary>
		/// <param name="zakbatbasis">
		/// The zakbatbasis.
		/// </param>
		/// <returns>
		/// Role information.
		/// </returns>
		private static RoleDto GetRole(ZAKBTRbasis zakbatbasis) {
			RoleDto role = new RoleDto();

			// entiteittype selects the role; an unknown or null type falls back to Overige with a
			// warning.
			switch (zakbatbasis.entiteittype) {
				case "ZAKBTRINI":
					role.Type = RoleType.Initiator;
					break;

				case "ZAKBTRBLH":
					role.Type = RoleType.Belanghebbende;
					break;

				case "ZAKBTRGMC":
					role.Type = RoleType.Gemachtigde;
					break;

				case "ZAKBTROVR":
					role.Type = RoleType.Overige;
					break;

				default:
					role.Type = RoleType.Overige;
					Logger.WarnFormat("Provided entity type is not proper, assigning default role type as : {0}", role.Type);
					break;
			}

			// Without tijdvakRelatie the role dates stay unassigned. With it, an absent begin or
			// end falls back to MinDateTimeString, DateTime.MinValue formatted yyyyMMdd
			// ("00010101"), before ToDate.
			if (zakbatbasis.tijdvakRelatie != null) {
				role.StartDate = Dorneno.Integrations.StUF.Extention.StufUtil.GetValue(zakbatbasis.tijdvakRelatie.beginRelatie, MinDateTimeString).ToDate();
				role.EndDate = Dorneno.Integrations.StUF.Extention.StufUtil.GetValue(zakbatbasis.tijdvakRelatie.eindRelatie, MinDateTimeString).ToDate();
			}

			return role;
		}

		/// <summary>
		/// Gets the citizen type customer.
		/// </summary>
		/// <param name="npsniningBasis">
		/// The npsninbasis.
		/// </param>
		/// <param name="fillAllInformation">
		/// The fill All Information.
		/// </param>
		/// <returns>
		/// The <see cref="CustomerDto"/>.
		/// </returns>
		private static PersonDto GetCitizen(NPSNININGbasis npsniningBasis, bool fillAllInformation)
        {
            Logger.Debug("Retriving Citizen details...");

            PersonDto person = new PersonDto();
            // The BSN is read regardless of fillAllInformation, from the first BSNe among the
            // mixed Items.
            if (npsniningBasis.Items != null && npsniningBasis.Items.Any())
            {
                var bSn = npsniningBasis.Items.OfType<BSNe>().FirstOrDefault();

                if (bSn != null)
                {
                    person.BsnNumber = bSn.Value;
                }
            }

            // Names, birth date, sex, both addresses and ExternalId are filled only with
            // fillAllInformation; without it the PersonDto carries just the BSN and, afterwards,
            // the role.
            if (fillAllInformation)
            {
                person.FirstNames = npsniningBasis.voornamen.GetValue(string.Empty);
                Logger.DebugFormat("Citizen FirstNames is {0}", person.FirstNames);
                person.FirstLetters = npsniningBasis.voorletters.GetValue(string.Empty);
                Logger.DebugFormat("Citizen FirstLetters is {0}", person.FirstLetters);
                person.Surname = npsniningBasis.geslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Citizen Surname is {0}", person.Surname);
                person.Prefix = npsniningBasis.voorvoegselGeslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Citizen Prefix is {0}", person.Prefix);
                person.BirthDay = npsniningBasis.geboortedatum.GetValue(MinDateTime).ToDate();
                Logger.DebugFormat("Citizen BirthDay is {0}", person.BirthDay);

                Geslachtsaanduiding gender = default(Geslachtsaanduiding);
                // Sex is assigned only when TryGetValue finds a value, holding the enum member
                // name.
                if (npsniningBasis.geslachtsaanduiding.TryGetValue(out gender))
                {
                    person.Sex = gender.ToString();
                }

                Logger.DebugFormat("Citizen Sex is {0}", person.Sex);

                if (npsniningBasis.Items1 != null && npsniningBasis.Items1.Any())
                {
                    // The visiting address is the first VerblijfsadresGrpbasis in Items1.
                    VerblijfsadresGrpbasis visitingAdress =
                        npsniningBasis.Items1.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();

                    if (visitingAdress != null)
                    {
                        person.AdrVbl = ConvertToAddressAsync(visitingAdress);
                    }
                }

                if (npsniningBasis.subcorrespondentieAdres != null)
                {
                    person.AdrCor = ConvertToAddressAsync(npsniningBasis.subcorrespondentieAdres);
                }
                person.ExternalId = npsniningBasis.sleutelVerzendend;
                Logger.DebugFormat("Citizen ExternalId is {0}", person.ExternalId);
            }

            return person;
        }

		/// <summary>
		/// Gets the company type of customer.
		/// </summary>
		/// <param name="nnpinnBasis">
		/// The customer.
		/// </param>
		/// <param name="zakbatbasis">
		/// The zakbatbasis.
		/// </param>
		/// <param name="fillAllInformation">
		/// The fill All Information.
		/// </param>
		/// <returns>
		/// The <see cref="CustomerDto"/>.
		/// </returns>
		private static CompanyDto GetCompany(NNPINNbasis nnpinnBasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation)
        {
            Logger.Debug("Retriving Company(NNP) details...");

            CompanyDto company = new CompanyDto();

            if (nnpinnBasis.Items != null && nnpinnBasis.Items.Any())
            {
                // A BSNe item is parsed as an int into SofiNumber; non-numeric or out-of-range
                // text leaves it unassigned.
                var bSn = nnpinnBasis.Items.OfType<BSNe>().FirstOrDefault();
                int sofiNumber;
                if (bSn != null && int.TryParse(bSn.Value, out sofiNumber))
                {
                    company.SofiNumber = sofiNumber;
                    Logger.DebugFormat("SofiNumber found in request {0}", company.SofiNumber);
                }
            }

            var statutaireNaam = nnpinnBasis.statutaireNaam;
            if (statutaireNaam != null)
            {
                // CompanyName and StatutoryName receive the same statutory name.
                company.CompanyName = company.StatutoryName = statutaireNaam.Value;
                Logger.DebugFormat("CompanyName={0}", company.CompanyName);
            }

            company.CompanyType = CompanyType.BAG_object;
            // kvkNummer is read from the relation's extra elements regardless of
            // fillAllInformation.
            SetExtraInformation(company, zakbatbasis);

            if (fillAllInformation)
            {
                if (nnpinnBasis.Items1 != null && nnpinnBasis.Items1.Any())
                {
                    VerblijfsadresGrpbasis visitingAdress =
                        nnpinnBasis.Items1.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();

                    if (visitingAdress != null)
                    {
                        company.AdrVbl = ConvertToAddressAsync(visitingAdress);
                    }
                }

                if (nnpinnBasis.subcorrespondentieAdres != null)
                {
                    company.AdrCor = ConvertToAddressAsync(nnpinnBasis.subcorrespondentieAdres);
                }
            }

            // ExternalId is set regardless of fillAllInformation, unlike for citizens.
            company.ExternalId = nnpinnBasis.sleutelVerzendend;
            Logger.DebugFormat("Company ExternalId is {0}", company.ExternalId);

            return company;
        }

		/// <summary>
		/// The get company.
		/// </summary>
		/// <param name="veSbasis">
		/// The ve sbasis.
		/// </param>
		/// <param name="zakbatbasis">
		/// The zakbatbasis.
		/// </param>
		/// <param name="fillAllInformation">
		/// The fill all information.
		/// </param>
		/// <returns>
		/// The <see cref="CustomerDto"/>.
		/// </returns>
		private static CustomerDto GetCompany(VESbasis veSbasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation)
        {
            Logger.Debug("Retriving Company(VES) details...");

            CompanyDto company = new CompanyDto();
            company.CompanyType = CompanyType.Company;

            // The branch number is copied as text, defaulting to an empty string.
            string number = veSbasis.vestigingsNummer.GetValue(string.Empty);
            company.ChamberOfCommerceSubNumber = number;
            Logger.DebugFormat("vestigingsNummer={0}", number);
            SetExtraInformation(company, zakbatbasis);

            if (fillAllInformation)
            {
                if (veSbasis.handelsnaam != null)
                {
                    // Reads the first trade name that is non-null.
                    if (veSbasis.handelsnaam.Any(x => x != null))
                    {
                        company.TradeName = veSbasis.handelsnaam.First(x => x != null).Value;
                        Logger.DebugFormat("TradeName={0}", company.TradeName);
                    }
                }

                // The visiting address is the first VerblijfsadresGrpbasis among the branch's
                // Items.
                if (veSbasis.Items != null && veSbasis.Items.Any())
                {
                    VerblijfsadresGrpbasis visitingAdress =
                        veSbasis.Items.OfType<VerblijfsadresGrpbasis>().FirstOrDefault();

                    if (visitingAdress != null)
                    {
                        company.AdrVbl = ConvertToAddressAsync(visitingAdress);
                    }
                }

                if (veSbasis.subcorrespondentieAdres != null)
                {
                    company.AdrCor = ConvertToAddressAsync(veSbasis.subcorrespondentieAdres);
                }
            }

            // ExternalId is set regardless of fillAllInformation, as for the other company
            // builder.
            company.ExternalId = veSbasis.sleutelVerzendend;
            Logger.DebugFormat("Company ExternalId is {0}", company.ExternalId);

            return company;
        }

		/// <summary>
		/// The set extra information.
		/// </summary>
		/// <param name="customer">
		/// The customer.
		/// </param>
		/// <param name="zakbatbasis">
		/// The zakbatbasis.
		/// </param>
		private static void SetExtraInformation(CompanyDto customer, ZAKBTRbasis zakbatbasis)
        {
            if (zakbatbasis.extraElementen != null && zakbatbasis.extraElementen.Any())
            {
                // Exact, case-sensitive match on kvkNummer, with the first match winning; the
                // value must parse as an int or TradeRegistrationNumber stays unassigned.
                var kvkNummer = zakbatbasis.extraElementen.FirstOrDefault(x => x != null && x.naam == "kvkNummer");

                int kvkNr;
                if (kvkNummer != null && int.TryParse(kvkNummer.Value, out kvkNr))
                {
                    customer.TradeRegistrationNumber = kvkNr;
                    Logger.DebugFormat("KVKNUMMER found in request {0}", customer.TradeRegistrationNumber);
                }
            }
        }

		/// <summary>
		/// Mapps the request into generic type T.
		/// </summary>
		/// <param name="request">Zak request object.</param>
		/// <typeparam name="T">Target type.</typeparam>
		/// <returns>Mapped zak object of generic type T.</returns>
		private static T MapZakRequest<T>(ZAKLKRequest request) where T : new() {
			// InitializeMappings runs before every map call; the whole request is then mapped to a
			// new T through the static Mapper.
			MapperConfiguration.InitializeMappings();
			return Mapper.Map<ZAKLKRequest, T>(request);
		}
		#endregion
	}
}
