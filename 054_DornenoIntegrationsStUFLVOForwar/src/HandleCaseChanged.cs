namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.StUF;
    using Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;
    using Dorneno.Integrations.StUFLVO.Common;
    using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
    using Dorneno.Integrations.StUFLVO.Common.SQL;
    using Dorneno.Integrations.StUFLVO.Messages;
    using Dorneno.Integrations.StUFLVO.Messages.Forward;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using System;
    using System.Threading.Tasks;
    using Serializer = Dorneno.Integrations.Common.Serializer;

    /// <summary>
    /// This handler will be executed when a message of “CaseChanged” for case is received
    /// through bus.
    /// </summary>
    public class HandleCaseChanged : IHandleMessages<CaseChangedRequest>
    {
        /// <summary>
        /// Exception id used when a status is not supported.
        /// </summary>
        private const string EXCEPTION_STATUSNOTSUPPORTED = "BE130301";

        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(HandleCaseChanged));

        /// <summary>
        /// Created on first use from the shared SQL factory unless a test or caller assigns one
        /// first.
        /// </summary>
        private IDBUtility dbUtility;

        private IForwarderSettings settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="HandleCaseChanged"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public HandleCaseChanged(IBus bus)
        {
            this.Bus = bus;
        }

        /// <summary>
        /// Gets or sets the database utility.
        /// </summary>
        /// <value>
        /// The database utility.
        /// </value>
        public IDBUtility DBUtility
        {
            // The lazy default is built once per handler instance; assigning a value beforehand
            // replaces it entirely.
            get => this.dbUtility ?? (this.dbUtility = new DBUtility(SQLDBFactory.GetInstance()));
            set => this.dbUtility = value;
        }

        /// <summary>
        /// Gets or sets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus { get; set; }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public IForwarderSettings Settings
        {
            get => this.settings ?? (this.settings = new ForwarderSettings());
            set => this.settings = value;
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(CaseChangedRequest message)
        {
            try
            {
                Logger.Debug("Handle: Start");

                // Settings are reloaded on every message, so a changed default channel or status
                // flag takes effect without a restart.
                this.Settings.Load();

                // The processed flag is read before the channel check, so it is queried even for
                // events that are then ignored.
                var processed = this.DBUtility.IsCaseProcessed(message.NewCase.Key);
                var defaultChannel = this.Settings.DefaultChannel;

                // The comparison is exact and case-sensitive. A channel differing only in letter
                // case is treated as another source and ignored.
                if (string.Compare(message.NewCase.Channel, defaultChannel, StringComparison.InvariantCulture) == 0)
                {
                    // The first event for a case key starts the portal exchange. Every later event
                    // for that key can only produce a status update.
                    if (!processed)
                    {
                        Logger.Debug("Case was not processed previously.");

                        // Advice cases are not linked directly. An application request is sent
                        // first, and the reply is handled elsewhere.
                        if (IsCaseofAdviceType(message.NewCase))
                        {
                            await this.SendAdviceMessage(message.NewCase.Key);
                        }
                        else
                        {
                            await this.SendCaseInitializationMessage(message.NewCase);
                        }

                        // The case is marked as processed only after the send returns. If building
                        // or sending throws, the flag stays unset and the next change event for
                        // this key tries initialization again.
                        this.DBUtility.SetCaseProcessed(message.NewCase.Key);
                    }
                    else
                    {
                        Logger.Debug("Case was processed already.");
                        Logger.DebugFormat(
                            "OldStatus={0} NewStatus={1}",
                            message.OldCase == null ? string.Empty : message.OldCase.Status.Description,
                            message.NewCase.Status.Description);

                        // The content "IsStatusChanged" below is true
                        // if the "Status.description" from OldCase (CaseChangedRequest.OldCase.Status.description)
                        // is null OR not equals to the "Status.description"
                        // from NewCase (CaseChangedRequest.NewCase.Status.description).
                        bool isStatusChanged = (message.OldCase == null) || (message.NewCase.Status.Description != message.OldCase.Status.Description);

                        Logger.DebugFormat("IsStatusChanged={0}", isStatusChanged);

                        // Both the setting and an actual status change are required. With the
                        // setting off, status changes are logged but never sent.
                        if (this.Settings.SendStatusUpdateMessage && isStatusChanged)
                        {
                            await this.SendStatusChangeMessage(message.OldCase, message.NewCase);
                        }
                    }
                }
                else
                {
                    Logger.DebugFormat("Ignoring event as Source of Case is different from {0}", defaultChannel);
                }

                Logger.Debug("Handle: End");
            }
            catch (StUfLvoBusinessException te)
            {
                // An unsupported new status is expected for statuses the portal does not know. It
                // is logged as a warning and no status message goes out.
                if (te.ExceptionId == EXCEPTION_STATUSNOTSUPPORTED)
                {
                    Logger.Warn(te.Message);
                }
                else
                {
                    Logger.Error(te);
                }
            }
            catch (Exception e)
            {
                // Other exceptions are logged and rethrown, so the bus can redeliver the message
                // or move it to an error queue.
                Logger.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Determines whether [is case of advice type] [the specified o case].
        /// </summary>
        /// <param name="oCase">The o case.</param>
        /// <returns>
        /// <c>true</c> if [is case of advice type] [the specified o case]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsCaseofAdviceType(CaseDto oCase)
        {
            // Any failure while inspecting the message yields false, which routes the case to the
            // normal initialization path.
            bool isCaseofAdviceType = false;

            try
            {
                Logger.Debug("IsCaseofAdviceType: Start");

                // This is a plain substring test on the raw XML. The marker text anywhere in the
                // message, including content, makes it an advice case.
                if (!string.IsNullOrWhiteSpace(oCase.XmlMessage) &&
                    oCase.XmlMessage.Contains("vrgDi01AanvragenAdvies"))
                {
                    isCaseofAdviceType = true;
                }

                Logger.DebugFormat("Case is of advice type: {0}", isCaseofAdviceType);

                Logger.Debug("IsCaseofAdviceType: End");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return isCaseofAdviceType;
        }

        /// <summary>
        /// Sends the advice message.
        /// </summary>
        /// <param name="oloNumber">The olo number.</param>
        /// <returns>Task.</returns>
        private async Task SendAdviceMessage(string oloNumber)
        {
            Logger.Debug("SendAdviceMessage: Start");

            // Each outgoing message gets its own new correlation id, which also becomes the
            // reference number in the control data.
            var opvragenStuurgegevens = GetStuurgegevens<StuurgegevensDi01OpvragenAanvraag>(
                Utility.GetCorrelationId(string.Empty), // Create a new correlationId for the new message
                "opvragenAanvraag",
                Berichtcode.Item4);

            var vrgkerngegevens = new VRGkerngegevens()
            {
                aanvraagGegevens = new VRGAanvraagGegevensGrp()
                {
                    aanvraagnummer = new FRMAanvraagnummere()
                    {
                        Value = oloNumber
                    }
                }
            };

            // The request's CorrelationId and the XML reference number come from the same value,
            // so replies can be matched to this request.
            var opvragenAanvraag = new VrgDi01OpvragenAanvraagRequest()
            {
                CorrelationId = opvragenStuurgegevens.referentienummer,
                Data = new vrgDi01OpvragenAanvraag()
                {
                    stuurgegevens = opvragenStuurgegevens,
                    aanvraag = vrgkerngegevens
                }
            };

            // XmlMessage is serialized from Data after Data is fully built. Any later change to
            // Data would not appear in the forwarded XML.
            opvragenAanvraag.XmlMessage = Serializer.Serialize(opvragenAanvraag.Data);

            Logger.InfoFormat("Sending VrgDi01OpvragenAanvraagRequest to Forwarder...");

            // SendLocal puts the request back on this service's own queue, where the forwarder
            // picks it up. Nothing is sent to the portal from this method.
            await this.Bus.SendLocal(opvragenAanvraag);

            Logger.Debug("SendAdviceMessage: End");
        }

        /// <summary>
        /// Sends the case initialization message.
        /// </summary>
        /// <param name="caseDto">The case dto.</param>
        /// <returns>Task.</returns>
        private async Task SendCaseInitializationMessage(CaseDto caseDto)
        {
            Logger.Debug("SendCaseInitializationMessage: Start");

            // The control data is built inline rather than through GetStuurgegevens, but it uses
            // the same 14-digit local timestamp format.
            var koppelenStuurgegevens = new StuurgegevensDi01WijzigenZaak
            {
                referentienummer = Utility.GetCorrelationId(string.Empty),
                functie = "WijzigenZaak",
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmss"),
                berichtcode = Berichtcode.Item4
            };

            var vrgKoppelZaakAanAanvraag = new VrgDi01KoppelZaakAanAanvraagRequest();
            vrgKoppelZaakAanAanvraag.CorrelationId = koppelenStuurgegevens.referentienummer; // Create a new correlationId for the new message
            vrgKoppelZaakAanAanvraag.Data = new vrgDi01KoppelZaakAanAanvraag();

            vrgKoppelZaakAanAanvraag.Data.stuurgegevens = koppelenStuurgegevens;
            vrgKoppelZaakAanAanvraag.Data.update = new vrgDi01KoppelZaakAanAanvraagUpdate();

            // The application number is the case key, which is the same value as the OLO number.
            var vrgkoppelZaakBevoegdGezag = new VRGkoppelZaakBevoegdGezag()
            {
                aanvraagGegevens = new VRGAanvraagGegevensGrp()
                {
                    aanvraagnummer = new FRMAanvraagnummere()

                    // The LVO Aanvraagnummer equals the domain OLO number
                    {
                        Value = caseDto.Key
                    }
                }
            };

            // ExternalId and Description are copied as given. Null values would reach the
            // serialized XML without any check.
            var zaakkerngegevensKennisgeving = new ZAKkerngegevensKennisgeving()
            {
                identificatie = new ZaakIdentificatiee() // Mandatory:ExternalId
                {
                    Value = caseDto.ExternalId
                },

                omschrijving = new Omschrijvinge() // Mandatory:Omschrijving
                {
                    Value = caseDto.Description
                }
            };

            // CaseType
            var savedZKT = new ZAKZKTbasis();
            // The case type is referenced through a related element. CaseType must be non-null, or
            // building the message throws.
            savedZKT.gerelateerde = new ZKTbasis(); // CaseType
            savedZKT.gerelateerde.omschrijving = new Omschrijvinge() // Mandatory:CaseType.description
            {
                Value = caseDto.CaseType.Description
            };

            savedZKT.gerelateerde.code = new Codee() // Mandatory:CaseType.code
            {
                Value = caseDto.CaseType.Code
            };

            // Exactly one case type entry is sent.
            zaakkerngegevensKennisgeving.isVan = new ZAKZKTbasis[1];
            zaakkerngegevensKennisgeving.isVan[0] = savedZKT;

            vrgkoppelZaakBevoegdGezag.staatGeregistreerdAls = new VRGZAKkennisgeving();
            vrgkoppelZaakBevoegdGezag.staatGeregistreerdAls.gerelateerde = zaakkerngegevensKennisgeving;
            // The update carries a single object, which links this one case to one application.
            vrgKoppelZaakAanAanvraag.Data.update.@object = new VRGkoppelZaakBevoegdGezag[1];
            vrgKoppelZaakAanAanvraag.Data.update.@object[0] = vrgkoppelZaakBevoegdGezag;

            // This is mutation kind T with takeover indicator V, which the link message uses. The
            // status message below uses W instead.
            vrgKoppelZaakAanAanvraag.Data.update.parameters =
                GetParamerters<ParametersKennisgevingLVOT>(Mutatiesoort.T, IndicatorOvername.V);

            vrgKoppelZaakAanAanvraag.XmlMessage = Serializer.Serialize(vrgKoppelZaakAanAanvraag.Data);

            Logger.InfoFormat("Sending VrgDi01KoppelZaakAanAanvraagRequest to Forwarder...");

            await this.Bus.SendLocal(vrgKoppelZaakAanAanvraag);

            Logger.Debug("SendCaseInitializationMessage: End");
        }

        /// <summary>
        /// Sends the status change message with the old and the new status of the case.
        /// </summary>
        /// <param name="oldCase">The old case.</param>
        /// <param name="newCase">The new case.</param>
        /// <returns>Task.</returns>
        private async Task SendStatusChangeMessage(CaseDto oldCase, CaseDto newCase)
        {
            Logger.Debug("SendStatusChangeMessage: Start");

            var wijzigStatus = new VrgDi01WijzigStatusRequest();
            wijzigStatus.CorrelationId = Utility.GetCorrelationId(string.Empty); // Create a new correlationId for the new message
            wijzigStatus.Data = new vrgDi01WijzigStatus();

            wijzigStatus.Data.stuurgegevens = GetStuurgegevens<StuurgegevensDi01WijzigenVerzoek>(
                wijzigStatus.CorrelationId,
                "WijzigenVerzoek",
                Berichtcode.Item4);

            // Element 0 holds the old state and element 1 the new one. The receiver reads them by
            // position, so the order must stay as it is.
            var lvoAanvraagState = new VRGwijzigStatus()
            {
                // First CaseStatus from OldCase
                aanvraagGegevens = new VRGAanvraagGegevensGrp()
                {
                    aanvraagnummer = new FRMAanvraagnummere()
                    {
                        Value = oldCase == null ? newCase.Key : oldCase.Key
                    },

                    aanvraagStatus = new VRGAanvraagStatuse()
                    {
                        Value = GetVrgAanvraagStatus(oldCase == null ? string.Empty : oldCase.Status.Description, true)
                    }
                }
            };

            var lvoAanvraagStatewithNewStatus = new VRGwijzigStatus
            {
                // Second CaseStatus from NewCase
                aanvraagGegevens = new VRGAanvraagGegevensGrp()
                {
                    aanvraagnummer = new FRMAanvraagnummere()
                    {
                        Value = newCase.Key
                    },
                    aanvraagStatus = new VRGAanvraagStatuse()
                    {
                        Value = GetVrgAanvraagStatus(newCase.Status.Description)
                    }
                }
            };

            wijzigStatus.Data.update = new vrgDi01WijzigStatusUpdate();
            // Two objects are sent: the old status first, then the new one.
            wijzigStatus.Data.update.@object = new VRGwijzigStatus[2];
            wijzigStatus.Data.update.@object[0] = lvoAanvraagState;
            wijzigStatus.Data.update.@object[1] = lvoAanvraagStatewithNewStatus;

            wijzigStatus.Data.update.parameters =
                GetParamerters<ParametersKennisgevingLVOW>(Mutatiesoort.W, IndicatorOvername.V);

            wijzigStatus.XmlMessage = Serializer.Serialize(wijzigStatus.Data);

            Logger.InfoFormat("Sending VrgDi01WijzigStatusRequest to Forwarder...");

            await this.Bus.SendLocal(wijzigStatus);

            Logger.Debug("SendStatusChangeMessage: End");
        }

        /// <summary>
        /// Creates the parameters for a notification.
        /// </summary>
        /// <typeparam name="T">The parameters type.</typeparam>
        /// <param name="mutatiesoort">The mutation kind.</param>
        /// <param name="indicatorOvername">The takeover indicator.</param>
        /// <returns>The parameters.</returns>
        private static T GetParamerters<T>(Mutatiesoort mutatiesoort, IndicatorOvername indicatorOvername)
            where T : ParametersKennisgeving, new()
        {
            var customParameters = new T();
            customParameters.mutatiesoort = mutatiesoort;
            // The Specified flag must be set, otherwise the XML serializer leaves out
            // mutatiesoort.
            customParameters.mutatiesoortSpecified = true;
            customParameters.indicatorOvername = indicatorOvername;

            return customParameters;
        }

        /// <summary>
        /// Creates the control data for a message.
        /// </summary>
        /// <typeparam name="T">The control data type.</typeparam>
        /// <param name="referentienummer">The reference number.</param>
        /// <param name="functie">The function.</param>
        /// <param name="berichtcode">The message code.</param>
        /// <returns>The control data.</returns>
        private static T GetStuurgegevens<T>(string referentienummer, string functie, Berichtcode berichtcode) where T : Stuurgegevens, new()
        {
            // The timestamp is local time with 14 digits, year to seconds, and no time zone.
            var stuurgegevens = new T()
            {
                referentienummer = referentienummer,
                functie = functie,
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmss"),
                berichtcode = berichtcode
            };

            return stuurgegevens;
        }

        /// <summary>
        /// Maps a status description to the application status.
        /// </summary>
        /// <param name="status">The status description.</param>
        /// <param name="returnDefault">
        /// If true then return a default value (e.g. VRGAanvraagStatus.I) and not throw an exception.
        /// </param>
        /// <returns>The application status.</returns>
        private VRGAanvraagStatus GetVrgAanvraagStatus(string status, bool returnDefault = false)
        {
            Logger.Debug("GetVrgAanvraagStatus: Start");
            VRGAanvraagStatus vrgAanvraagStatus = VRGAanvraagStatus.I;
            Logger.DebugFormat("Status description = {0}", status);
            // Matching is case-insensitive on the description. A null description throws before
            // any case is tested.
            switch (status.ToUpper())
            {
                case "IN BEHANDELING":
                    vrgAanvraagStatus = VRGAanvraagStatus.I;
                    break;

                case "AANHOUDEN BESLISSING":
                    vrgAanvraagStatus = VRGAanvraagStatus.A;
                    break;

                case "AANVULLING GEVRAAGD":
                    vrgAanvraagStatus = VRGAanvraagStatus.Q;
                    break;

                // Case has been closed in LVO systems.
                case "OLO DOSSIER GESLOTEN":
                // Both a closed OLO dossier and a completed case map to V.
                case "AFGEHANDELD":
                    vrgAanvraagStatus = VRGAanvraagStatus.V;
                    break;

                default:
                    if (!returnDefault)
                    {
                        throw new StUfLvoBusinessException(EXCEPTION_STATUSNOTSUPPORTED, status);
                    }
                    else
                    {
                        Logger.DebugFormat(
                            "Provided value={0} is not supported. Sending the default value.", status);
                    }

                    break;
            }

            Logger.DebugFormat("VRGAanvraagStatus = {0}", vrgAanvraagStatus);

            Logger.Debug("GetVrgAanvraagStatus: End");

            return vrgAanvraagStatus;
        }
    }
}
