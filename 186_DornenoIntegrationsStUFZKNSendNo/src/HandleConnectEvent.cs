/*
 * Turns item events from the VelviVia platform into case and document notification requests and
 * puts them on the service bus for the StUFZKN handler services. HandleEvent drops the events it
 * does not forward, and Handle then picks a path by the entity's runtime type. The case and
 * document paths map the entity and its previous state into DTOs and compare them field by field
 * before sending, while the file path sends whenever its request builder returns a request.
 * Check-in events clear a checked-out record through DbUtility instead of sending, and cases or
 * files without an external id are handed to IdentificationManager. Configuration, database and
 * identification dependencies are created lazily on first use unless a caller sets them first, and
 * any exception is caught in HandleEvent and reported as false.
 */
namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    #region Namespaces

    using Base;
    using Base.Dtos;
    using Base.Messages;
    using Common.db;
    using log4net;
    using Dorneno.Integrations.Messaging;
    using Common;
    using SendCaseNotificationTypeDto = Base.Dtos.SendCaseNotificationTypeDto;
    using Messages;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using global::VelviVia.Entities;
    using VelviVia = global::VelviVia;
    using VelviVia;
    using Apm;
    using global::VelviVia.Events.Interface;
    using Identification;
    using Configuration;

    #endregion

    /// <summary>
    /// Connect Event Handler implementation
    /// </summary>
    public class HandleConnectEvent : IEventHandler
    {
        #region Attributes
        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(HandleConnectEvent));

        /// <summary>
        /// Created on the first read of IdentificationManager unless a caller has set it; the only
        /// use is assigning an identifier to cases and files that arrive without an external id.
        /// </summary>
        private IIdentificationManager identificationManager;



        /// <summary>
        /// Backing field for ConfigurationSettingManager; the Connect* properties and
        /// ConvertToStUFZKNCase read settings through the property and never through this field, so
        /// the lazy fill-in always runs first.
        /// </summary>
        private IConfigurationSettingManager configurationSettingManager;

        /// <summary>
        /// Backing field for DbUtility; it stays null until the property is read or a caller
        /// assigns another IDBUtility, which then replaces the default SQL-backed one.
        /// </summary>
        private IDBUtility dbUtility;


        /// <summary>
        /// To create instance of the DBUtility class.
        /// </summary>
        public IDBUtility DbUtility
        {
            // Builds a DBUtility over the SQLDBFactory instance on the first read and returns the
            // same object on later reads; HandleCheckInEvent is its only user in this class.
            get
            {
                if (dbUtility == null)
                    dbUtility = new DBUtility(SQLDBFactory.GetInstance());
                return dbUtility;
            }
            set
            {
                dbUtility = value;
            }
        }

        /// <summary>
        /// Falls back to the static BootStraper.configurationSettingManager when nothing was
        /// injected. Because the null check runs on every read, a manager that BootStraper assigns
        /// later is still picked up; while both are null, the next GetStringValue or GetBoolValue
        /// call on the result throws.
        /// </summary>
        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                if (configurationSettingManager == null)
                    configurationSettingManager = BootStraper.configurationSettingManager;
                return configurationSettingManager;
            }
            set
            {
                configurationSettingManager = value;
            }
        }


        /// <summary>
        /// Reads the ConnectSystemIdentifier setting afresh on each access; an empty or missing
        /// value is only warned about and returned as is, so ReturnCredentials can hand out an
        /// empty SystemIdentifier.
        /// </summary>
        private string ConnectSystemIdentifier
        {
            get
            {
                logger.Debug("ConnectSystemIdentifier: Start");

                string returnValue = ConfigurationSettingManager.GetStringValue("ConnectSystemIdentifier");

                if (string.IsNullOrEmpty(returnValue))
                {
                    logger.Warn("ConnectSystemIdentifier is not configured or configured value is empty.");
                }
                else
                {
                    logger.Debug(string.Format("ConnectSystemIdentifier={0}", returnValue));
                }

                logger.Debug("ConnectSystemIdentifier: End");

                return returnValue;
            }
        }

        /// <summary>
        /// Return Connect system password
        /// </summary>

        private string ConnectPassword
        {
            // Looked up anew on each access and used only by ReturnCredentials when client-secret
            // authentication could not be set up; an empty value is warned about but still
            // returned, and unlike ConnectSystemIdentifier the value itself is never written to
            // the log.
            get
            {
                logger.Debug("ConnectPassword: Start");
                string returnValue = ConfigurationSettingManager.GetStringValue("ConnectPassword");

                if (string.IsNullOrEmpty(returnValue))
                {
                    logger.Warn("ConnectPassword is not configured or configured value is empty.");
                }

                logger.Debug("ConnectPassword: End");

                return returnValue;
            }
        }

        /// <summary>
        /// Return Connect password client secret
        /// </summary>
        private string ConnectClientSecret
        {
            // Read from configuration on every access; HandleEvent treats a blank value as a
            // reason to skip client validation, and ReturnCredentials passes the value to
            // DornenoAuthentication.SetAuthenticationParameter.
            get
            {
                logger.Debug("ConnectClientSecret: Start");
                string returnValue = ConfigurationSettingManager.GetStringValue("ConnectClientSecret");

                if (string.IsNullOrEmpty(returnValue))
                {
                    logger.Warn("ConnectClientSecret is not configured or configured value is empty.");
                }

                logger.Debug("ConnectClientSecret: End");

                return returnValue;
            }
        }


        public IIdentificationManager IdentificationManager
        {
            get
            {
                // The null-coalescing assignment builds a default IdentificationManager on the
                // first read; a value given through the setter replaces it, and setting null makes
                // the next read build a fresh one.
                return identificationManager ?? (identificationManager = new IdentificationManager());
            }

            set
            {
                identificationManager = value;
            }
        }
        #endregion
        #region Connect event handler implementation

        /// <summary>
        /// Handle Connect event
        /// </summary>
        /// <param name="itemEventData"></param>
        /// <returns></returns>
        public bool HandleEvent(ItemEventData itemEventData)
        {
            // The using block disposes the Transaction on every way out of this method, including
            // the early returns from the guards and the catch path.
            using (new Transaction("EventHandler", "HandleEvent"))
            {
                // Stays false on every rejection path and on the Delete-without-ExternalId branch;
                // only the ignore branches and the per-entity handlers set it to true.
                bool returnValue = false;

                try
                {
                    // Events are processed only when no client secret is configured, when running
                    // in container mode, or when DornenoAuthentication.ValidateClient succeeds. If
                    // none of these holds, the method skips every branch and returns false without
                    // logging a reason.
                    logger.Debug("HandleEvent  : Start");

                    //Validate client. If connection is containerized, ignore validation
                    if (string.IsNullOrWhiteSpace(ConnectClientSecret) || Utility.IsContainerMode() ||
                        DornenoAuthentication.ValidateClient())
                    {
                        // Each guard returns false at once, and their order matters: the later
                        // checks and the debug line below dereference Entity and EventType, so the
                        // null tests must come first.
                        if (itemEventData == null)
                        {
                            logger.Error("ItemEventData is null");
                            return returnValue;
                        }

                        if (itemEventData.Entity == null)
                        {
                            logger.Error("No entity data is present. EventType=" + itemEventData.EventType);
                            return returnValue;
                        }

                        if (string.IsNullOrEmpty(itemEventData.EventType))
                        {
                            logger.Error("Event type is empty.");
                            return returnValue;
                        }

                        logger.DebugFormat("EventType={0} EntityType={1}", itemEventData.EventType, itemEventData.Entity.GetType().FullName);
                        // The ?? "[EMPTY]" fallbacks keep the line readable when identifiers are
                        // null, and DateCreated is formatted with the invariant culture so the log
                        // text does not change with the server's locale.
                        logger.DebugFormat("Identifier={0} ExternalIDType={1} ExternalID={2} ItemKey={3} DateCreated={4}", itemEventData.Entity.Identifier ?? "[EMPTY]", itemEventData.Entity.ExternalIdentifierType ?? "[EMPTY]", itemEventData.Entity.ExternalId ?? "[EMPTY]", itemEventData.Entity.DornenoUniqueID ?? "[EMPTY]", itemEventData.Entity.DateCreated.ToString(CultureInfo.InvariantCulture));

                        // A New event in any letter case, for example "NEW" or "new", is
                        // acknowledged with true and not forwarded to any handler.
                        if (itemEventData.EventType.Equals("New", StringComparison.InvariantCultureIgnoreCase))
                        {
                            logger.DebugFormat("'{0}' event is ignored for Entity={1} Identifier={2}.", itemEventData.EventType, itemEventData.Entity.GetType().Name, itemEventData.Entity.Identifier);
                            returnValue = true;
                        }
                        else if (
                            (itemEventData.Entity.DateCreated == DateTime.MinValue) ||
                            (itemEventData.Entity.DateCreated == DateTime.MaxValue)
                           )
                        {
                            // DateCreated equal to DateTime.MinValue or DateTime.MaxValue is
                            // treated as unset, the same rule GetValue applies to DTO dates; such
                            // events are acknowledged with true and dropped.
                            logger.DebugFormat("'{0}' event is ignored as DateCreated is empty for Entity={1} Identifier={2}.", itemEventData.EventType, itemEventData.Entity.GetType().Name, itemEventData.Entity.Identifier);
                            returnValue = true;
                        }
                        else if (itemEventData.EventType.Equals("Delete", StringComparison.InvariantCultureIgnoreCase)
                                && string.IsNullOrWhiteSpace(itemEventData.Entity.ExternalId))
                        {
                            // Leaves returnValue false, so a Delete without ExternalId counts as
                            // not processed, unlike the two ignore branches above. Because this
                            // branch is tested before the Case/File branch below, a deleted case
                            // or file with a blank ExternalId never reaches SetIdentifier.
                            logger.DebugFormat("'{0}' event is ignored for Entity='{1}' [Identifier={2} CollectionId={3} ItemKey={4}], as it doesn't contain ExternalId.",
                                itemEventData.EventType, itemEventData.Entity.GetType().Name, itemEventData.Entity.Identifier, itemEventData.Entity.CollectionIdentifier, itemEventData.Entity.DornenoUniqueID);
                        }
                        else
                        {
                            // Only Case and File entities get an identifier assigned here; a
                            // Document or CaseDocument with a blank ExternalId goes on to Handle,
                            // where MapDocumentProperties builds its UniqueId from DornenoUniqueID
                            // instead.
                            if ((itemEventData.Entity is VelviVia.Entities.Case || itemEventData.Entity is VelviVia.Entities.File) && string.IsNullOrWhiteSpace(itemEventData.Entity.ExternalId))
                            {
                                logger.DebugFormat("External id is not assigned.");
                                // The entity is passed to SetIdentifier and no notification is
                                // sent for this event; the method still reports true.
                                IdentificationManager.SetIdentifier(itemEventData.Entity);
                                returnValue = true;
                            }
                            else
                            {
                                // The per-type handler's result becomes HandleEvent's return value
                                // unchanged.
                                returnValue = Handle(itemEventData);
                            }

                        }
                    }
                    logger.Debug("HandleEvent: End");
                }
                catch (Exception exception)
                {
                    // Exceptions from validation, mapping, the extended-property lookups, the
                    // database or ServiceBus.Send all end here; the message goes to the error log,
                    // the exception object to the debug log, and the event is reported as false.
                    logger.Error(exception.Message);
                    logger.Debug(exception);
                    returnValue = false;
                }

                return returnValue;
            }
        }
        /// <summary>
        /// Builds the credentials for connecting: SystemIdentifier always comes from configuration,
        /// while Password is filled only when DornenoAuthentication.SetAuthenticationParameter
        /// returns false. Outside container mode the client secret is passed with passwordMode
        /// true, inside container mode with false; what the flag changes is decided inside
        /// DornenoAuthentication.
        /// </summary>
        public ConnectCredentials ReturnCredentials()
        {
            using (new Transaction("EventHandler", "ReturnCredentials"))
            {
                logger.Debug("ReturnCredentials: Start");

                ConnectCredentials credentials = new ConnectCredentials
                {
                    SystemIdentifier = ConnectSystemIdentifier,
                    Password = null
                };

                bool passwordMode = !Utility.IsContainerMode();

                // When SetAuthenticationParameter reports false, the configured ConnectPassword is
                // used; when it reports true, Password stays null, so callers cannot assume a
                // password is present.
                if (!DornenoAuthentication.SetAuthenticationParameter(ConnectClientSecret, passwordMode))
                {
                    //Client secret is not set, so use the Connect password
                    credentials.Password = ConnectPassword;
                }


                logger.Debug("ReturnCredentials: End");

                return credentials;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// To handle connect event
        /// </summary>
        /// <param name="itemEventData"></param>
        private bool Handle(ItemEventData itemEventData)
        {
            bool isProcessed;

            // The order of these type tests matters: a CaseDocument is also accepted where a
            // Document is expected (MapDocumentProperties takes a Document and is called with
            // one), so testing Document first would send case documents down HandleDocument
            // without their linked case.
            if (itemEventData.Entity is Case)
            {
                isProcessed = HandleCase(itemEventData);
            }
            else if (itemEventData.Entity is CaseDocument)
            {
                isProcessed = HandleCaseDocument(itemEventData);
            }
            else if (itemEventData.Entity is Document)
            {
                isProcessed = HandleDocument(itemEventData);
            }
            else if (itemEventData.Entity is VelviVia.Entities.File)
            {
                isProcessed = HandleFile(itemEventData);
            }
            else
            {
                // Any other entity type is logged as an error and reported as not processed, so
                // HandleEvent returns false for it.
                logger.Error("Item event data is not of type Case,Document or CaseDocument");
                isProcessed = false;
            }

            logger.InfoFormat("Returning {0}", isProcessed);
            return isProcessed;
        }

        /// <summary>
        /// To handle case event
        /// </summary>
        /// <param name="itemEventData"></param>
        private bool HandleCase(ItemEventData itemEventData)
        {
            // Builds the new case DTO first; ConvertToStUFZKNCase throws for a non-Case entity,
            // but Handle only routes Case entities here, so that check cannot fire on this call.
            logger.Debug("Event data is of type Case");
            var newCase = ConvertToStUFZKNCase(itemEventData.Entity);

            // UniqueId is copied from the case's Identifier; an empty one makes the event fail
            // with false, which unlike the ignore paths below counts as not processed.
            if (string.IsNullOrEmpty(newCase.UniqueId))
            {
                logger.ErrorFormat("UniqueId for the case is empty. Event can't be processed further.");
                return false;
            }

            CaseDto oldCase = null;
            // The old snapshot is converted only for Update events that carry an OldEntity, and
            // this comparison ignores case, so "update" also qualifies; for every other event type
            // OldCase stays null.
            if ((itemEventData.EventType.ToUpperInvariant() == "Update".ToUpperInvariant())
                    && (itemEventData.OldEntity != null))
            {
                logger.Debug("Retrieving old values...");
                oldCase = ConvertToStUFZKNCase(itemEventData.OldEntity);
                logger.Debug("Old values retrieved successfully.");
            }

            // Each request gets a fresh GUID as CorrelationId, so two events for the same case
            // never share one; InitiatedBy is passed through from the event unchanged.
            var caseChanged = new SendCaseNotificationRequest
            {
                CorrelationId = Guid.NewGuid().ToString(),
                OldCase = oldCase,
                NewCase = newCase,
                InitiatedBy = itemEventData.InitiatedBy
            };

            logger.DebugFormat("InitiatedBy={0}", caseChanged.InitiatedBy);

            // The FeedBack check runs before the field comparison and short-circuits: if the
            // trimmed FeedBack text differs between old and new, the event is acknowledged and
            // nothing is sent, even when other fields changed in the same update.
            if (IsEventForFeedBackUpdate(caseChanged))
            {
                return true;
            }

            // Updates that touch none of the compared fields are acknowledged with true and not
            // sent; for any event type other than the exact text "Update", IsStUFValueUpdated
            // returns true and processing continues.
            if (!IsStUFValueUpdated(caseChanged, itemEventData))
            {
                return true;
            }

            // Assign the change type
            if (String.Compare(itemEventData.EventType, "New", StringComparison.OrdinalIgnoreCase) == 0)
            {
                caseChanged.ChangeType = SendCaseNotificationTypeDto.New;
            }

            else if (String.Compare(itemEventData.EventType, "Update", StringComparison.OrdinalIgnoreCase) == 0)
            {
                caseChanged.ChangeType = SendCaseNotificationTypeDto.Update;
            }

            else if (String.Compare(itemEventData.EventType, "Delete", StringComparison.OrdinalIgnoreCase) == 0)
            {
                caseChanged.ChangeType = SendCaseNotificationTypeDto.Delete;
            }

            else if ((string.Compare(itemEventData.EventType, "Link", StringComparison.OrdinalIgnoreCase) == 0) ||
                (string.Compare(itemEventData.EventType, "Unlink", StringComparison.OrdinalIgnoreCase) == 0))
            {

                // For Link and Unlink the new case is assigned to OldCase, so the receiver gets an
                // Update whose old and new case are the same object and whatever OldCase held
                // before is discarded.
                caseChanged.OldCase = caseChanged.NewCase;

                caseChanged.ChangeType = SendCaseNotificationTypeDto.Update;
            }
            else
            {
                // Unknown event types are acknowledged with true rather than reported as failures;
                // a CHECKIN on a case, for example, passes the checks above and ends here without
                // a message.
                logger.DebugFormat("Ignoring Event of Type {0}..", itemEventData.EventType);
                return true;
            }


            logger.Debug(string.Format("Sending case request to handler for identifier {0}, event type {1}, change type {2}.", itemEventData.Entity.Identifier, itemEventData.EventType, caseChanged.ChangeType));

            // Send the case notification request to StUFZKN handler services
            ServiceBus.Send(caseChanged).GetAwaiter().GetResult();

            // Reached only after ServiceBus.Send has finished, because the task is waited on with
            // GetAwaiter().GetResult(); a faulted send rethrows its original exception instead,
            // and HandleEvent turns that into false.
            return true;
        }

        /// <summary>
        /// Decides whether an update changed any field the notification carries, returning true on
        /// the first difference found. Text fields are compared with OrdinalIgnoreCase, so "Open"
        /// and "OPEN" count as unchanged. Fields not listed below, such as Number, Handled,
        /// ChangeDate, MarkSource, Audit, ResponsiblePerson, EmailAddress or PhoneNumber, do not
        /// cause a notification on their own.
        /// </summary>
        private bool IsStUFValueUpdated(SendCaseNotificationRequest caseChanged, ItemEventData itemEventData)
        {
            logger.Debug("CheckForUpdate:Start");
            // Only the exact text "Update" counts as an update here. An EventType of "update" in
            // lower case therefore returns true without any comparison, even though HandleCase
            // loaded OldCase for it using a case-insensitive test.
            if (itemEventData.EventType != "Update")
            {
                return true;
            }

            if (itemEventData.EventType == "Update")
            {
                // ExternalId is compared first, so a case that has just received an external id
                // produces a notification unless the FeedBack check in HandleCase already ended
                // the event.
                if (String.Compare(caseChanged.NewCase.ExternalId, caseChanged.OldCase.ExternalId, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("Set ExternalId = {0}", caseChanged.NewCase.ExternalId);
                    return true;
                }

                if (String.Compare(caseChanged.NewCase.Description, caseChanged.OldCase.Description, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("Description Updated From {0} To {1}..", caseChanged.OldCase.Description, caseChanged.NewCase.Description);
                    return true;
                }

                // Case type codes are compared only when both sides have a CaseType;
                // ConvertToStUFZKNCase always assigns one, so both sides are set whenever they
                // come from that method.
                if ((caseChanged.NewCase.CaseType != null) &&
                    (caseChanged.OldCase.CaseType != null) &&
                    (String.Compare(caseChanged.NewCase.CaseType.Code, caseChanged.OldCase.CaseType.Code, StringComparison.OrdinalIgnoreCase) != 0))
                {
                    logger.DebugFormat("CaseType Code Updated From {0} To {1}..", caseChanged.OldCase.CaseType.Code, caseChanged.NewCase.CaseType.Code);
                    return true;
                }

                // compare StartDate

                if (!caseChanged.NewCase.StartDate.Equals(caseChanged.OldCase.StartDate))
                {
                    // These dates are DateTime? values produced by GetValue; Nullable.Equals can
                    // be called without a value, so two unset dates are equal while unset against
                    // set counts as a change, and the three end dates below follow the same rule.
                    logger.DebugFormat("StartDate Updated From {0} To {1}..", caseChanged.OldCase.StartDate, caseChanged.NewCase.StartDate);
                    return true;
                }

                // compare ActualEndDate

                if (!caseChanged.NewCase.ActualEndDate.Equals(caseChanged.OldCase.ActualEndDate))
                {
                    logger.DebugFormat("ActualEndDate Updated From {0} To {1}..", caseChanged.OldCase.ActualEndDate, caseChanged.NewCase.ActualEndDate);
                    return true;
                }

                // compare MaximumEndDate

                if (!caseChanged.NewCase.MaximumEndDate.Equals(caseChanged.OldCase.MaximumEndDate))
                {
                    logger.DebugFormat("MaximumEndDate Updated From {0} To {1}..", caseChanged.OldCase.MaximumEndDate, caseChanged.NewCase.MaximumEndDate);
                    return true;
                }

                // compare PlannedEndDate

                if (!caseChanged.NewCase.PlannedEndDate.Equals(caseChanged.OldCase.PlannedEndDate))
                {
                    logger.DebugFormat("PlannedEndDate Updated From {0} To {1}..", caseChanged.OldCase.PlannedEndDate, caseChanged.NewCase.PlannedEndDate);
                    return true;
                }

                if (String.Compare(caseChanged.NewCase.IntakeId, caseChanged.OldCase.IntakeId, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("IntakeId Updated From {0} To {1}..", caseChanged.OldCase.IntakeId, caseChanged.NewCase.IntakeId);
                    return true;
                }

                // Result is compared only when both snapshots have one, so a Result that appears
                // or disappears is not counted by itself; a ResultDto exists when the case's
                // Result field or the ResultExplanation extended property is filled.
                if (caseChanged.NewCase.Result != null && caseChanged.OldCase.Result != null)
                {
                    if (String.Compare(caseChanged.NewCase.Result.Explanation, caseChanged.OldCase.Result.Explanation, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Result.Explanation Updated From {0} To {1}..", caseChanged.OldCase.Result.Explanation, caseChanged.NewCase.Result.Explanation);
                        return true;
                    }

                    if (String.Compare(caseChanged.NewCase.Result.Code, caseChanged.OldCase.Result.Code, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Result.Code Updated From {0} To {1}..", caseChanged.OldCase.Result.Code, caseChanged.NewCase.Result.Code);
                        return true;
                    }
                }


                // Status is compared only when both snapshots have one. Code holds at most the
                // first ten characters of the platform status and Description the full text, so a
                // change after the tenth character is still caught by the Description comparison.
                if (caseChanged.NewCase.Status != null)
                {
                    if (caseChanged.OldCase.Status != null && String.Compare(caseChanged.NewCase.Status.Description, caseChanged.OldCase.Status.Description, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Status.Description Updated From {0} To {1}..", caseChanged.OldCase.Status.Description, caseChanged.NewCase.Status.Description);
                        return true;
                    }

                    if (caseChanged.OldCase.Status != null && String.Compare(caseChanged.NewCase.Status.Code, caseChanged.OldCase.Status.Code, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Status.Code Updated From {0} To {1}..", caseChanged.OldCase.Status.Code, caseChanged.NewCase.Status.Code);
                        return true;
                    }
                    if (caseChanged.OldCase.Status != null && String.Compare(caseChanged.NewCase.Status.Description, caseChanged.OldCase.Status.Description, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Status.Description Updated From {0} To {1}..", caseChanged.OldCase.Status.Description, caseChanged.NewCase.Status.Description);
                        return true;
                    }
                    if (caseChanged.OldCase.Status != null && String.Compare(caseChanged.NewCase.Status.Explanation, caseChanged.OldCase.Status.Explanation, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        logger.DebugFormat("Status.Explanation Updated From {0} To {1}..", caseChanged.OldCase.Status.Explanation, caseChanged.NewCase.Status.Explanation);
                        return true;
                    }
                }


                if (String.Compare(caseChanged.NewCase.Handler, caseChanged.OldCase.Handler, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("Handler Updated From {0} To {1}..", caseChanged.OldCase.Handler, caseChanged.NewCase.Handler);
                    return true;
                }

                if (String.Compare(caseChanged.NewCase.Location, caseChanged.OldCase.Location, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("Location Updated From {0} To {1}..", caseChanged.OldCase.Location, caseChanged.NewCase.Location);
                    return true;
                }

                // IsPublished is compared with !=, with no case folding; its value comes from the
                // IsPublished extended property in FillExtendedProperties and otherwise keeps the
                // DTO's default.
                if (caseChanged.NewCase.IsPublished != caseChanged.OldCase.IsPublished)
                {
                    logger.DebugFormat("Case  IsPublished from  Updated From {0} To {1}..", caseChanged.OldCase.IsPublished, caseChanged.NewCase.IsPublished);
                    return true;
                }


                if (String.Compare(caseChanged.NewCase.OrganisationCode, caseChanged.OldCase.OrganisationCode, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("OrganisationCode Updated From {0} To {1}..", caseChanged.OldCase.OrganisationCode, caseChanged.NewCase.OrganisationCode);
                    return true;
                }


                if (String.Compare(caseChanged.NewCase.Explanation, caseChanged.OldCase.Explanation, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("Explanation Updated From {0} To {1}", caseChanged.OldCase.Explanation, caseChanged.NewCase.Explanation);
                    return true;
                }

                // PaymentID and PaymentStatus come from the betalingsIdentificatie and
                // betalingsIndicatie extended properties filled in FillExtendedProperties.
                if (String.Compare(caseChanged.NewCase.PaymentID, caseChanged.OldCase.PaymentID, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("PaymentID Updated From {0} To {1}", caseChanged.OldCase.PaymentID, caseChanged.NewCase.PaymentID);
                    return true;
                }

                if (String.Compare(caseChanged.NewCase.PaymentStatus, caseChanged.OldCase.PaymentStatus, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.DebugFormat("PaymentStatus Updated From {0} To {1}", caseChanged.OldCase.PaymentStatus, caseChanged.NewCase.PaymentStatus);
                    return true;
                }
            }



            // Reached only for an "Update" whose compared fields all matched; HandleCase then
            // acknowledges the event without sending.
            logger.DebugFormat("No StUf Value is not updated, returning false");
            logger.Debug("CheckForUpdate:End");
            return false;
        }


        /// <summary>
        /// Returns true only when both snapshots have a non-null Audit, filled from the FeedBack
        /// extended property, and the texts differ after trimming. For example "ok " against "ok"
        /// is no change, while "ok" against "done" is one; a FeedBack that goes from null to a
        /// value returns false and lets normal processing continue.
        /// </summary>
        private bool IsEventForFeedBackUpdate(SendCaseNotificationRequest caseNotificationRequest)
        {
            bool isEventForUpdate = false;

            if (caseNotificationRequest.OldCase != null)
            {
                logger.DebugFormat("FeedBack value before update {0}", caseNotificationRequest.OldCase.Audit);
                logger.DebugFormat("FeedBack value After update {0}", caseNotificationRequest.NewCase.Audit);

                if ((caseNotificationRequest.NewCase.Audit != null && caseNotificationRequest.OldCase.Audit != null) &&
                    (caseNotificationRequest.OldCase.Audit.Trim() != caseNotificationRequest.NewCase.Audit.Trim()))
                {  
                    isEventForUpdate = true;
                }
            }

            return isEventForUpdate;
        }

        /// <summary>
        /// To handle document event
        /// </summary>
        /// <param name="itemEventData"></param>
        private bool HandleDocument(ItemEventData itemEventData)
        {
            // Every return from this method is true, including the paths where nothing is sent, so
            // a document event that reaches it makes HandleEvent return false only when an
            // exception is thrown.
            logger.Debug("HandleDocument:Start");
            logger.Debug("Event data is of type Document");
            var document = (Document)itemEventData.Entity;
            if (string.Compare(itemEventData.EventType, "New", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                string.Compare(itemEventData.EventType, "Delete", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // New and Delete events need an ExternalId; without one the event is logged,
                // ignored and still reported as handled.
                if (string.IsNullOrWhiteSpace(document.ExternalId))
                {
                    logger.ErrorFormat("ExternalId is empty for Document Number {0}.so ignoring event", document.Identifier);
                    return true;
                }
            }
            // A CHECKIN clears the checked-out record for this document's ExternalId and sends no
            // notification; the comparison ignores case, so "CheckIn" matches too.
            if (string.Compare(itemEventData.EventType, "CHECKIN", StringComparison.OrdinalIgnoreCase) == 0)
            {
                HandleCheckInEvent(document);
                return true;
            }
            var newDocumentDto = MapDocumentProperties(document);
            DocumentDto oldDocumentDto = null;
            // An old snapshot is built only for Update; for Delete, Link, Unlink and any other
            // type oldDocumentDto stays null, and CheckIfDocumentUpdated treats a null old
            // snapshot as changed.
            if (string.Compare(itemEventData.EventType, "Update", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var oldDocument = (Document)itemEventData.OldEntity;
                oldDocumentDto = MapDocumentProperties(oldDocument);
            }
            // The plain-document comparison leaves out DocumentType, IsPublished, Author and
            // LastModifiedBy, and MapDocumentProperties does not set ExtendedProperties, so only
            // the common fields can trigger a send here.
            bool checkForDocumentUpdation = CheckIfDocumentUpdated(newDocumentDto, oldDocumentDto);
            bool processStatus = false;

            if (checkForDocumentUpdation)
            {
                var documentChanged = CreateDocumentNotificationRequest(itemEventData, newDocumentDto, oldDocumentDto);

                // A request is sent only when the DTO has a UniqueId and the event type maps to a
                // change type; otherwise the event is logged and still counted as processed.
                if (!String.IsNullOrEmpty(newDocumentDto.UniqueId) && documentChanged != null)
                {
                    logger.DebugFormat("Document External Id {0}", documentChanged.NewDocument.UniqueId);
                    logger.DebugFormat("Sending request to handler..Event Type {0}", documentChanged.ChangeType);

                    // Blocks until the send completes; a failure throws out of this method and
                    // HandleEvent reports the event as false.
                    ServiceBus.Send(documentChanged).GetAwaiter().GetResult();
                    processStatus = true;
                }
                else
                {
                    logger.Debug("Request can not be sent to Handler");
                    processStatus = true;
                }
            }
            else
            {
                logger.Debug("There are no changes found in new and old documents");
                processStatus = true;
            }

            logger.Debug("HandleDocument:End");

            return processStatus;
        }
        /// <summary>
        /// To handle file event
        /// </summary>
        /// <param name="itemEventData"></param>
        private bool HandleFile(ItemEventData itemEventData)
        {
            // Unlike the document paths, a file event is sent without comparing old and new state;
            // this method returns false only when ValidateFileData rejects the file.
            bool isProcessed = false;
            var file = (VelviVia.Entities.File)itemEventData.Entity;

            logger.Debug("Event data is of type File");
            if (ValidateFileData(file))
            {
                // A CHECKIN on a file clears the checked-out record for its ExternalId, exactly as
                // for documents, and nothing is sent.
                if (string.Compare(itemEventData.EventType, "CHECKIN", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    HandleCheckInEvent(file);
                    return true;
                }
                // The file is wrapped in a DocumentDto holding a single FileDto; the document's
                // Number is the file's CollectionIdentifier, and both UniqueId and ExternalId are
                // the file's ExternalId.
                DocumentDto newDocumentDto = new DocumentDto();
                newDocumentDto.Number = file.CollectionIdentifier;
                newDocumentDto.UniqueId = file.ExternalId;
                newDocumentDto.FileList = new List<FileDto>();
                newDocumentDto.ExternalId = file.ExternalId;
                newDocumentDto.LastModifiedBy = file.LastModifiedBy;
                logger.DebugFormat("File ExternalId {0}", file.ExternalId);
                FileDto newFileDto = new FileDto();
                newFileDto.Name = file.FileName;
                newFileDto.Description = file.Description;
                newFileDto.EntityUrl = file.EntityUrl;
                newFileDto.ExternalId = file.ExternalId;
                newFileDto.LastModifiedBy = file.LastModifiedBy;
                // FileVersion is the highest VersionNumber among FileVersions, for example
                // versions 1, 3 and 2 give 3; the Any() check keeps Max from running on an empty
                // list, in which case FileVersion keeps its default.
                if (file.FileVersions != null && file.FileVersions.Any())
                {
                    newFileDto.FileVersion = file.FileVersions.Max(v => v.VersionNumber);
                }
                logger.DebugFormat("FileVersion:{0}", newFileDto.FileVersion);
                newDocumentDto.FileList.Add(newFileDto);
                // CreateFileNotificationRequest returns null for event types it does not map, such
                // as Unlink; the event is then not sent, but isProcessed is still set to true.
                var documentChanged = CreateFileNotificationRequest(itemEventData, newDocumentDto);
                if (documentChanged != null)
                {
                    logger.DebugFormat("Sending request {0} to handler..", documentChanged.ChangeType);

                    ServiceBus.Send(documentChanged).GetAwaiter().GetResult();
                }
                isProcessed = true;
            }
            else
            {
                logger.Debug("Request can not be sent to Handler");
            }
            return isProcessed;
        }

        /// <summary>
        /// To validate submitted file data
        /// </summary>
        /// <param name="file">File entity</param>
        /// <returns>Returns true on validation success</returns>
        private bool ValidateFileData(VelviVia.Entities.File file)
        {
            // Both checks always run, so the debug log lists every missing value rather than just
            // the first; the file is valid only when FileName and ExternalId are both non-blank.
            bool isValid = true;
            logger.Debug("ValidateFileData:Start");
            if (string.IsNullOrWhiteSpace(file.FileName))
            {
                logger.Debug("File Name is empty");
                isValid = false;
            }
            if (string.IsNullOrWhiteSpace(file.ExternalId))
            {
                logger.Debug("File External ID is empty");
                isValid = false;
            }
            logger.Debug("ValidateFileData:End");
            return isValid;
        }
        /// <summary>
        /// To handle case document event
        /// </summary>
        /// <param name="itemEventData"></param>
        private bool HandleCaseDocument(ItemEventData itemEventData)
        {
            // Follows the same steps as HandleDocument but also attaches the linked case, copies
            // extended properties other than IsPublished and Author, compares the case-document
            // fields, and returns false when the request cannot be sent.
            logger.Debug("Event data is of type CaseDocument");
            bool isProcessed = false;
            var caseDocument = (CaseDocument)itemEventData.Entity;
            if (string.Compare(itemEventData.EventType, "New", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                string.Compare(itemEventData.EventType, "Delete", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (string.IsNullOrWhiteSpace(caseDocument.ExternalId))
                {
                    logger.ErrorFormat("ExternalId is empty for CaseDocument {0}.so ignoring event", caseDocument.Identifier);
                    return true;
                }
            }

            if (string.Compare(itemEventData.EventType, "CHECKIN", StringComparison.OrdinalIgnoreCase) == 0)
            {
                HandleCheckInEvent(caseDocument);
                return true;
            }
            logger.Debug("Assigning new document values...");
            var newDocumentDto = MapDocumentProperties(caseDocument);
            // The linked case goes through ConvertToStUFZKNCase; if caseDocument.Case is null or
            // not a Case, that method throws ArgumentException and HandleEvent returns false for
            // the event.
            newDocumentDto.LinkedCase = ConvertToStUFZKNCase(caseDocument.Case);
            if (caseDocument.ExtendedProperties != null && caseDocument.ExtendedProperties.Count > 0)
            {
                // IsPublished and Author are skipped because MapDocumentProperties already maps
                // them to their own fields; Status is not skipped, so it appears both as a field
                // and in the dictionary.
                newDocumentDto.ExtendedProperties = GetExtendedProperties(caseDocument.ExtendedProperties, "|IsPublished|Author|");
            }
            DocumentDto oldDocumentDto = null;
            if (string.Compare(itemEventData.EventType, "Update", StringComparison.OrdinalIgnoreCase) == 0)
            {
                logger.Debug("Assigning old document values...");
                // The old case document gets the same mapping and extended properties but no
                // LinkedCase; CheckIfDocumentUpdated does not look at LinkedCase, so changes to
                // the linked case do not trigger a send here.
                var oldCaseDocument = (CaseDocument)itemEventData.OldEntity;
                oldDocumentDto = MapDocumentProperties(oldCaseDocument);
                if (oldCaseDocument.ExtendedProperties != null && oldCaseDocument.ExtendedProperties.Count > 0)
                {
                    oldDocumentDto.ExtendedProperties = GetExtendedProperties(oldCaseDocument.ExtendedProperties, "|IsPublished|Author|");
                }
            }

            // Passing true adds DocumentType, IsPublished, Author and LastModifiedBy to the
            // compared fields.
            bool checkForDocumentUpdation = CheckIfDocumentUpdated(newDocumentDto, oldDocumentDto, true);

            if (checkForDocumentUpdation)
            {
                var documentChanged = CreateDocumentNotificationRequest(itemEventData, newDocumentDto, oldDocumentDto);
                if (!String.IsNullOrEmpty(newDocumentDto.UniqueId) && documentChanged != null)
                {
                    logger.DebugFormat("Sending request to handler..Event Type {0}", documentChanged.ChangeType);

                    ServiceBus.Send(documentChanged).GetAwaiter().GetResult();

                    isProcessed = true;
                }
                else
                {
                    // When UniqueId is empty or the event type has no change type, isProcessed
                    // stays false, so HandleEvent reports the case-document event as not
                    // processed, whereas HandleDocument reports true in the same situation.
                    logger.Debug("Request can not be sent to Handler");
                }

            }
            else
            {
                logger.Debug("There are no changes found in new and old case documents");
                // No difference between the snapshots is treated as success, so the event is
                // acknowledged without a message.
                isProcessed = true;
            }

            return isProcessed;
        }
        #region Private Methods

        /// <summary>
        /// To handle events of type CHECKIN
        /// </summary>
        /// <param name="message"></param>
        private void HandleCheckInEvent(Entity message)
        {
            // Removes the checked-out record keyed by the entity's ExternalId through DbUtility,
            // creating the DBUtility on first use; nothing is put on the service bus, and the
            // document, case-document and file paths all end here for CHECKIN.
            logger.DebugFormat("Handling CHECKIN event for Identifier {0} ExternalId {1} ", message.Identifier, message.ExternalId);
            DbUtility.RemoveDocumentCheckedOutByExternalID(message.ExternalId);
            logger.DebugFormat("Handled CHECKIN event");
        }

        /// <summary>
        /// Copies a document's fields into a new DocumentDto; dates pass through GetValue, so
        /// MinValue or MaxValue become null, and IsPublished, Author and Status come from extended
        /// properties only when those exist. An extended property with one of these names but of
        /// another type makes the lookup throw, which fails the whole event.
        /// </summary>
        private DocumentDto MapDocumentProperties(Document document)
        {
            // These locals are written only by successful lookups; when a property is missing, the
            // DTO field keeps its own default rather than the initial value given here.
            string strVal = string.Empty;
            bool boolVal = false;
            string extendedPropStatus = string.Empty;
            DocumentDto newDocumentDto = new DocumentDto();
            newDocumentDto.CreatedDate = GetValue(document.DateCreated);
            logger.DebugFormat("CreatedDate : '{0}'", newDocumentDto.CreatedDate);
            newDocumentDto.DateReceived = GetValue(document.DateReceived);
            logger.DebugFormat("DateReceived : '{0}'", newDocumentDto.DateReceived);
            newDocumentDto.Description = document.Subject;
            logger.DebugFormat("Description : '{0}'", newDocumentDto.Description);
            newDocumentDto.DocumentDate = GetValue(document.DocumentDate);
            logger.DebugFormat("DocumentDate : '{0}'", newDocumentDto.DocumentDate);
            newDocumentDto.Number = document.Mark;
            logger.DebugFormat("Number : '{0}'", newDocumentDto.Number);
            newDocumentDto.SentDate = GetValue(document.DateSent);
            logger.DebugFormat("SentDate : '{0}'", newDocumentDto.SentDate);
            newDocumentDto.ItemKey = document.DornenoUniqueID;
            logger.DebugFormat("ItemKey : '{0}'", newDocumentDto.ItemKey);
            // Falls back to DornenoUniqueID when there is no ExternalId. A newly seen document
            // without an external id therefore still has a UniqueId.
            newDocumentDto.UniqueId = !string.IsNullOrWhiteSpace(document.ExternalId) ? document.ExternalId : document.DornenoUniqueID;
            logger.DebugFormat("UniqueId : '{0}'", newDocumentDto.UniqueId);
            newDocumentDto.EntityUrl = document.EntityUrl;
            logger.DebugFormat("EntityUrl : '{0}'", newDocumentDto.EntityUrl);
            newDocumentDto.DocumentType = new DocumentTypeDto
            {
                Description = document.DocumentType,
            };
            logger.DebugFormat("DocumentType.Description : '{0}'", newDocumentDto.DocumentType.Description);
            newDocumentDto.Barcode = document.Barcode;
            logger.DebugFormat("Barcode : '{0}'", newDocumentDto.Barcode);
            newDocumentDto.LastModifiedBy = document.LastModifiedBy;
            logger.DebugFormat("LastModifiedBy : '{0}'", newDocumentDto.LastModifiedBy);
            if (GetExtendedPropertyBooleanValue(document.ExtendedProperties, "IsPublished", ref boolVal))
            {
                newDocumentDto.IsPublished = boolVal;
                logger.DebugFormat("IsPublished : '{0}'", newDocumentDto.IsPublished);
            }
            if (GetExtendedPropertyStringValue(document.ExtendedProperties, "Author", ref strVal))
            {
                newDocumentDto.Author = strVal;
                logger.DebugFormat("Author : '{0}'", newDocumentDto.Author);
            }
            if (GetExtendedPropertyStringValue(document.ExtendedProperties, "Status", ref extendedPropStatus))
            {
                newDocumentDto.Status = extendedPropStatus;
                logger.DebugFormat("Status : '{0}'", newDocumentDto.Status);
            }

            return newDocumentDto;
        }

        /// <summary>
        /// Turns the extended properties into a name-to-text dictionary, leaving out any name
        /// listed in skipValues between pipe characters. A null or empty list, or a result with no
        /// entries left, yields null rather than an empty dictionary, which matters because
        /// CheckIfDocumentUpdated counts null on one side and a dictionary on the other as a
        /// change. Two properties with the same name make Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, string> GetExtendedProperties(List<ExtendedPropertyValue> extendedPropertyValues, string skipValues)
        {
            if (extendedPropertyValues == null)
                return null;
            if (extendedPropertyValues.Count == 0)
                return null;
            if (skipValues == null)
                skipValues = string.Empty;

            Dictionary<string, string> retVal = new Dictionary<string, string>();
            foreach (var prop in extendedPropertyValues)
            {
                // The name is wrapped in pipes before the Contains test, so only whole names
                // match: with "|IsPublished|Author|", "Author" is skipped but "Auth" is kept,
                // because "|Auth|" does not occur in it.
                if (!skipValues.Contains(string.Format("|{0}|", prop.Name)))
                {
                    retVal.Add(prop.Name, GetExtendedPropertyValue(prop));
                }
            }
            if (retVal.Count == 0)
                return null;
            return retVal;
        }

        /// <summary>
        /// Picks the conversion by the exact runtime type name, so any other type, including a
        /// subclass of one of these under a different name, falls through and yields null. Doubles
        /// use the invariant culture, so 1.5 becomes "1.5" on every server; booleans become "True"
        /// or "False".
        /// </summary>
        private string GetExtendedPropertyValue(ExtendedPropertyValue prop)
        {
            string result = null;
            if (prop == null)
                return result;

            switch (prop.GetType().Name)
            {
                case "ExtendedPropertyBooleanValue":
                    result = ((ExtendedPropertyBooleanValue)prop).Value.ToString();
                    break;
                case "ExtendedPropertyStringValue":
                    result = ((ExtendedPropertyStringValue)prop).Value;
                    break;
                case "ExtendedPropertyIntegerValue":
                    result = ((ExtendedPropertyIntegerValue)prop).Value.ToString();
                    break;
                case "ExtendedPropertyDoubleValue":
                    result = ((ExtendedPropertyDoubleValue)prop).Value.ToString(CultureInfo.InvariantCulture);
                    break;
                case "ExtendedPropertyDateTimeValue":
                    var d = ((ExtendedPropertyDateTimeValue)prop).Value;
                    // MinValue and MaxValue are treated as unset and give null, matching GetValue;
                    // any other date is written in the invariant pattern MM/dd/yyyy HH:mm:ss.
                    if (d == DateTime.MinValue || d == DateTime.MaxValue)
                        return null;
                    result = d.ToString(CultureInfo.InvariantCulture);
                    break;
            }

            return result;
        }
        /// <summary>
        /// To Create document notification request
        /// </summary>
        /// <param name="itemEventData"></param>
        /// <param name="newDocumentDto"></param>
        /// <param name="oldDocumentDto"></param>
        /// <returns></returns>
        private SendDocumentNotificationRequest CreateDocumentNotificationRequest(ItemEventData itemEventData, DocumentDto newDocumentDto, DocumentDto oldDocumentDto)
        {
            // Builds the request for HandleDocument and HandleCaseDocument, mapping New, Update
            // and Delete one to one and both Link and Unlink to Update; any other event type
            // returns null, which both callers take as nothing to send.
            logger.Debug("CreateDocumentNotificationRequest:Start");
            SendDocumentNotificationRequest documentChanged = new SendDocumentNotificationRequest()
            {
                CorrelationId = Guid.NewGuid().ToString(),
                NewDocument = newDocumentDto,
                OldDocument = oldDocumentDto,
                InitiatedBy = itemEventData.InitiatedBy
            };

            logger.DebugFormat("InitiatedBy={0}", documentChanged.InitiatedBy);

            // DocumentKey joins Identifier and CollectionIdentifier with an underscore, for
            // example "D12" in collection "C3" gives "D12_C3"; a null part becomes an empty string
            // in the concatenation.
            documentChanged.DocumentKey = itemEventData.Entity.Identifier + "_" + itemEventData.Entity.CollectionIdentifier;


            // Assign the change type
            if (String.Compare(itemEventData.EventType, "New", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.New;

            }

            else if (String.Compare(itemEventData.EventType, "Update", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.Update;

            }

            else if (String.Compare(itemEventData.EventType, "Delete", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.Delete;

            }
            else if ((string.Compare(itemEventData.EventType, "Link", StringComparison.OrdinalIgnoreCase) == 0) ||
                (string.Compare(itemEventData.EventType, "Unlink", StringComparison.OrdinalIgnoreCase) == 0))
            {

                // Link and Unlink leave OldDocument as passed in, which is null here because both
                // callers build an old DTO only for Update.
                documentChanged.ChangeType = SendCaseNotificationTypeDto.Update;
            }

            else
            {
                logger.DebugFormat("Ignoring Event of Type {0}..", itemEventData.EventType);
                documentChanged = null;
            }
            logger.Debug("CreateDocumentNotificationRequest:End");
            return documentChanged;
        }

        /// <summary>
        /// To create file notification request
        /// </summary>
        /// <param name="itemEventData"></param>
        /// <param name="newDocumentDto"></param>
        /// <returns></returns>
        private SendDocumentNotificationRequest CreateFileNotificationRequest(ItemEventData itemEventData, DocumentDto newDocumentDto)
        {
            // Maps file events to file-specific change types: New to NewFile, Update and Link to
            // ChangedFile, Upload to ChangedFileContent and Delete to DeleteFile, while Unlink and
            // any other type return null. For ChangedFile and ChangedFileContent, OldDocument is
            // set to the same DTO object as NewDocument.
            SendDocumentNotificationRequest documentChanged = new SendDocumentNotificationRequest()
            {
                CorrelationId = Guid.NewGuid().ToString(),
                NewDocument = newDocumentDto,
                InitiatedBy = itemEventData.InitiatedBy
            };

            logger.DebugFormat("InitiatedBy={0}", documentChanged.InitiatedBy);

            var fileEntity = itemEventData.Entity as VelviVia.Entities.File;
            if (fileEntity != null)
            {
                logger.DebugFormat("File CollectionIdentifier is {0}", fileEntity.CollectionIdentifier);
                logger.DebugFormat("File ParentCollectionIdentifier is {0}", fileEntity.ParentCollectionIdentifier);
                // DocumentKey is CollectionIdentifier, an underscore and
                // ParentCollectionIdentifier, for example "F5" under "D12" gives "F5_D12"; for a
                // non-File entity the as-cast yields null and the key is left unset.
                documentChanged.DocumentKey = fileEntity.CollectionIdentifier + "_" + fileEntity.ParentCollectionIdentifier;
            }

            if (String.Compare(itemEventData.EventType, "New", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.NewFile;

            }

            else if (String.Compare(itemEventData.EventType, "Update", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.ChangedFile;
                documentChanged.OldDocument = newDocumentDto;
            }
            else if (String.Compare(itemEventData.EventType, "Upload", StringComparison.OrdinalIgnoreCase) == 0)
            {
                documentChanged.ChangeType = SendCaseNotificationTypeDto.ChangedFileContent;
                documentChanged.OldDocument = newDocumentDto;
            }

            else if (String.Compare(itemEventData.EventType, "Delete", StringComparison.OrdinalIgnoreCase) == 0)
            {

                documentChanged.ChangeType = SendCaseNotificationTypeDto.DeleteFile;

            }
            else if ((string.Compare(itemEventData.EventType, "Link", StringComparison.OrdinalIgnoreCase) == 0))
            {

                documentChanged.ChangeType = SendCaseNotificationTypeDto.ChangedFile;
                documentChanged.OldDocument = newDocumentDto;
            }

            else
            {
                documentChanged = null;
                logger.DebugFormat("Ignoring Event of Type {0}..", itemEventData.EventType);
            }

            return documentChanged;
        }

        /// <summary>
        /// To create case object from item event data
        /// </summary>
        /// <param name="entity">Connect event data</param>
        /// <returns>Returns Case object</returns>
        private CaseDto ConvertToStUFZKNCase(Entity entity)
        {
            logger.Debug("FindItemEventFieldValue: Start");
            // The is-test is false for null as well, so both a null entity and any non-Case entity
            // raise ArgumentException, which callers running under HandleEvent see as a false
            // result.
            if (!(entity is Case))
            {
                throw new ArgumentException("Provided entity is not of type 'Case'.");
            }
            // Read on every conversion. In hierarchical mode the case type code comes from the
            // case's CollectionIdentifier; otherwise it comes from the CaseTypeCode and
            // CaseTypeDescription extended properties in FillExtendedProperties.
            bool isHierarchicalBookSystem = ConfigurationSettingManager.GetBoolValue(Constants.HIERARCHICALBOOKSYSTEM);
            Case connectCase = entity as Case;
            var cases = new CaseDto();

            // ExternalId
            cases.ExternalId = connectCase.ExternalId;
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "ExternalId", cases.ExternalId));

            // ItemKey
            cases.ItemKey = connectCase.DornenoUniqueID;
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "ItemKey", cases.ItemKey));

            // CaseTypeCode
            if (isHierarchicalBookSystem)
            {
                cases.CaseType = new CaseTypeDto();
                cases.CaseType.Code = connectCase.CollectionIdentifier;
                logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "CaseTypeCode", cases.CaseType.Code));
            }

            // CaseNumber
            cases.Number = !string.IsNullOrWhiteSpace(connectCase.CaseNumber) ? connectCase.CaseNumber : connectCase.Identifier;
            // Number prefers CaseNumber and falls back to Identifier, so a blank CaseNumber with
            // Identifier "Z-7" gives "Z-7"; the CaseNumber extended property is used later only
            // when both of these are blank.
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "CaseNumber", cases.Number));

            // StartDate
            cases.StartDate = GetValue(connectCase.StartDate);
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "StartDate", cases.StartDate));

            // Description
            cases.Description = connectCase.Description;
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "Description", cases.Description));

            // Result
            if (!string.IsNullOrWhiteSpace(connectCase.Result))
            {
                // Result.Code holds the platform Result text; Explanation is added later from the
                // ResultExplanation extended property, which may also create the ResultDto when
                // this field is blank.
                cases.Result = new ResultDto { Code = connectCase.Result };
                logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "Result", cases.Result.Code));
            }

            //Status
            if (!string.IsNullOrWhiteSpace(connectCase.Status))
            {
                // Code is capped at ten characters while Description keeps the full text, for
                // example "ProcessingStarted" gives Code "Processing"; a blank status leaves
                // Status null, so IsStUFValueUpdated skips the status checks.
                cases.Status = new StatusDto
                {
                    Code = connectCase.Status.Length > 10 ? connectCase.Status.Substring(0, 10) : connectCase.Status,
                    Description = connectCase.Status
                };

                logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "Status", cases.Status.Code));
            }

            // Uniqueid
            cases.UniqueId = connectCase.Identifier;
            // UniqueId is always the Identifier, even when Number came from CaseNumber; HandleCase
            // rejects the event when it is empty.
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "UniqueId", cases.UniqueId));

            // Intake Id
            cases.IntakeId = connectCase.IntakeID;
            logger.Debug(string.Format("Name='{0}'  Value='{1}'.", "IntakeID", cases.IntakeId));

            // Planned End Date
            cases.PlannedEndDate = GetValue(connectCase.DesiredEndDate);
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "PlannedEndDate", cases.PlannedEndDate));

            // EndDate
            cases.MaximumEndDate = GetValue(connectCase.MaximumEndDate);
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "MaximumEndDate", cases.MaximumEndDate));

            // Actual End Date
            cases.ActualEndDate = GetValue(connectCase.EndDate);
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "ActualEndDate", cases.ActualEndDate));

            // Handler
            cases.Handler = connectCase.Handler;
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "Handler", cases.Handler));

            // Handled            
            cases.Handled = connectCase.IsProcessed;
            logger.Debug(string.Format("Name='{0}' Value='{1}'.", "IsProcessed", cases.Handled));

            cases.LastModifiedBy = connectCase.LastModifiedBy;
            logger.DebugFormat("Name='{0}' Value='{1}'.", "LastModifiedBy", cases.LastModifiedBy);

            bool published = false;
            // Set properties provided as extended properties
            FillExtendedProperties(connectCase, cases, isHierarchicalBookSystem, published);

            // A code or description built above, from the collection or the extended properties,
            // is kept; the rest comes from the linked case type.
            var mappedCaseType = MapToStUfzknEntity(connectCase.CaseType);
            // For example, in hierarchical mode with CollectionIdentifier "B7" and a linked case
            // type whose Identifier is "T1" and Description "Permit", the result has Code "B7" and
            // Description "Permit"; Initiators, Subscribers and Confidentiality always come from
            // the linked type.
            if (cases.CaseType != null)
            {
                mappedCaseType.Code = cases.CaseType.Code ?? mappedCaseType.Code;
                mappedCaseType.Description = cases.CaseType.Description ?? mappedCaseType.Description;
            }
            cases.CaseType = mappedCaseType;
            logger.Debug("FindItemEventFieldValue: End");

            return cases;
        }

        /// <summary>
        /// Turns the platform's unset markers into null: DateTime.MinValue and DateTime.MaxValue
        /// become null, any other value is returned unchanged. Every date field on the case and
        /// document DTOs passes through here, which is why the change checks compare them as
        /// nullable values.
        /// </summary>
        private DateTime? GetValue(DateTime input)
        {
            DateTime? retVal;
            if (input == DateTime.MinValue || input == DateTime.MaxValue)
                retVal = null;
            else
                retVal = input;
            return retVal;
        }

        /// <summary>
        /// Always returns a new CaseTypeDto, empty when caseType is null, with Code taken from the
        /// case type's Identifier. Extended property names are matched case-sensitively, so the
        /// lower-case "confidentiality" key has to be stored in exactly that form to be found.
        /// </summary>
        public CaseTypeDto MapToStUfzknEntity(CaseType caseType)
        {
            logger.Debug("MapToStUFZKNEntity:CaseType:Start");

            CaseTypeDto newCaseType = new CaseTypeDto();

            if (caseType != null)
            {
                newCaseType.Code = caseType.Identifier;
                logger.DebugFormat("CaseType Code {0}", newCaseType.Code);
                newCaseType.Description = caseType.Description;
                logger.DebugFormat("CaseType Description{0}", newCaseType.Description);

                if (caseType.ExtendedProperties != null)
                {
                    // strVal is shared by the three lookups, but each field is written only when
                    // its own lookup succeeds, so a missing property never inherits an earlier
                    // value.
                    string strVal = string.Empty;
                    if (GetExtendedPropertyStringValue(caseType.ExtendedProperties, "Initiators", ref strVal))
                    {
                        newCaseType.Initiators = strVal;
                        logger.DebugFormat("Initiators are {0}", newCaseType.Initiators);
                    }

                    if (GetExtendedPropertyStringValue(caseType.ExtendedProperties, "Subscribers", ref strVal))
                    {
                        newCaseType.Subscribers = strVal;
                        logger.DebugFormat("Subscribers are {0}", newCaseType.Subscribers);
                    }
                    if (GetExtendedPropertyStringValue(caseType.ExtendedProperties, "confidentiality", ref strVal))
                    {
                        newCaseType.Confidentiality = strVal;
                        logger.DebugFormat("Confidentiality is {0}", newCaseType.Confidentiality);
                    }

                }
            }
            else
                logger.Debug("No CaseType found linked to the Case");

            logger.Debug("MapToStUFZKNEntity:CaseType:End");

            return newCaseType;
        }



        /// <summary>
        /// Returns true on the first difference found and false only when every compared field
        /// matches. A null old DTO counts as changed, so New, Delete, Link and Unlink events, which
        /// have no old snapshot, pass this check. Text fields are compared ignoring case, and
        /// checkCaseDocumentFields adds the case-document fields.
        /// </summary>
        public bool CheckIfDocumentUpdated(DocumentDto newDocumentDto, DocumentDto oldDocumentDto, bool checkCaseDocumentFields = false)
        {
            logger.Debug("Checking if document updated");
            if (oldDocumentDto == null)
                return true;

            // The lifted != on DateTime? is true when exactly one side is null or both hold
            // different values, so two unset dates count as equal.
            if (newDocumentDto.CreatedDate != oldDocumentDto.CreatedDate)
            {
                logger.Debug("CreatedDate changed");
                return true;
            }

            if (newDocumentDto.DateReceived != oldDocumentDto.DateReceived)
            {
                logger.Debug("DateReceived changed");
                return true;
            }

            if (string.Compare(newDocumentDto.Description, oldDocumentDto.Description, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("Description changed");
                return true;
            }

            if (newDocumentDto.DocumentDate != oldDocumentDto.DocumentDate)
            {
                logger.Debug("DocumentDate changed");
                return true;
            }

            if (string.Compare(newDocumentDto.Number, oldDocumentDto.Number, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("Number changed");
                return true;
            }

            if (newDocumentDto.SentDate != oldDocumentDto.SentDate)
            {
                logger.Debug("SentDate changed");
                return true;
            }
            if (string.Compare(newDocumentDto.ItemKey, oldDocumentDto.ItemKey, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("ItemKey changed");
                return true;
            }
            if (string.Compare(newDocumentDto.ExternalId, oldDocumentDto.ExternalId, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("ExternalId changed");
                return true;
            }
            if (string.Compare(newDocumentDto.Barcode, oldDocumentDto.Barcode, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("Barcode changed");
                return true;
            }
            if (string.Compare(newDocumentDto.Status, oldDocumentDto.Status, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.Debug("Status changed");
                return true;
            }

            if (checkCaseDocumentFields)
            {
                if (string.Compare(newDocumentDto.DocumentType?.Description, oldDocumentDto.DocumentType?.Description, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.Debug("DocumentType changed");
                    return true;
                }

                if (newDocumentDto.IsPublished != oldDocumentDto.IsPublished)
                {
                    logger.Debug("IsPublished changed");
                    return true;
                }

                if (string.Compare(newDocumentDto.Author, oldDocumentDto.Author, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.Debug("Author changed");
                    return true;
                }
                if (string.Compare(newDocumentDto.LastModifiedBy, oldDocumentDto.LastModifiedBy, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    logger.Debug("LastModifiedBy changed");
                    return true;
                }
            }
            // Extended properties must match exactly: same count, every key of the new set present
            // in the old set, and values equal under ordinal, case-sensitive comparison. A Status
            // of "open" against "Open" passes the case-insensitive Status check above but is
            // caught here, since case documents also keep Status in this dictionary.
            if (newDocumentDto.ExtendedProperties != null && oldDocumentDto.ExtendedProperties != null)
            {
                if (newDocumentDto.ExtendedProperties.Count == oldDocumentDto.ExtendedProperties.Count)
                {
                    foreach (var newProp in newDocumentDto.ExtendedProperties)
                    {
                        string value;
                        if (!oldDocumentDto.ExtendedProperties.TryGetValue(newProp.Key, out value))
                        {
                            logger.DebugFormat("Extended property [{0}] changed", newProp.Key);
                            return true;
                        }

                        if (newProp.Value != value)
                        {
                            logger.DebugFormat("Extended property [{0}] changed", newProp.Key);
                            return true;
                        }
                    }
                }
                else
                {
                    logger.Debug("Extended property count changed");
                    return true;
                }
            }
            else
            {
                // Exactly one side null counts as a change; both null means there are no extended
                // properties to compare and the documents are equal.
                if (newDocumentDto.ExtendedProperties != null || oldDocumentDto.ExtendedProperties != null)
                {
                    logger.Debug("Extended property is null in one of the documents");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// To fill extended properties specific to case entitity
        /// </summary>
        /// <param name="dcCase">Connect case instance</param>
        /// <param name="caseDto">Case object to which extended properties will be set</param>
        /// <param name="isHierarchical">Indicates whether caller resides on hierarchical book system</param>
        private void FillExtendedProperties(Case dcCase, CaseDto caseDto, bool isHierarchical, bool published)
        {
            // Extended properties
            string strVal = string.Empty;
            // changeDate starts at MinValue and is copied into ChangeDate only when the ChangeDate
            // property exists, so a missing property leaves the DTO's own value in place.
            DateTime changeDate = DateTime.MinValue;
            bool boolVal = false;

            // Nothing here runs when the case has no extended properties; a non-hierarchical case
            // then keeps a null CaseType and gets its type entirely from the linked case type in
            // ConvertToStUFZKNCase.
            if (dcCase.ExtendedProperties != null && dcCase.ExtendedProperties.Count > 0)
            {
                // ResultExplanation
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "ResultExplanation", ref strVal) && !string.IsNullOrEmpty(strVal))
                {
                    // The ResultDto is created on demand, so an explanation is kept even when the
                    // case's Result field was blank; Code is then left unset.
                    if (caseDto.Result == null)
                    {
                        caseDto.Result = new ResultDto();
                    }

                    caseDto.Result.Explanation = strVal;
                    logger.Debug(string.Format("Name='{0}' Value='{1}'.", "ResultExplanation", caseDto.Result.Explanation));
                }

                // OrganisationCode
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "OrganisationCode", ref strVal))
                {
                    caseDto.OrganisationCode = strVal;
                    logger.Debug(string.Format("Name='{0}' Value='{1}'.", "OrganisationCode", caseDto.OrganisationCode));
                }

                // ChangeDate
                if (GetExtendedPropertyDateTimeValue(dcCase.ExtendedProperties, "ChangeDate", ref changeDate))
                {
                    caseDto.ChangeDate = changeDate;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "ChangeDate", caseDto.ChangeDate));

                // Handled                 
                if (GetExtendedPropertyBooleanValue(dcCase.ExtendedProperties, "Handled", ref boolVal))
                {
                    caseDto.Handled = boolVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "Handled", caseDto.Handled));


                if (string.IsNullOrWhiteSpace(caseDto.Number) && GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "CaseNumber", ref strVal))
                {
                    // Consulted only when Number is still blank after both CaseNumber and
                    // Identifier, so the extended property never overrides either of them.
                    caseDto.Number = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "CaseNumber", caseDto.Number));

                // CaseTypeCode
                // CaseTypeDescription
                if (!isHierarchical)
                {
                    // In non-hierarchical mode a fresh CaseTypeDto replaces whatever was there,
                    // filled from CaseTypeCode and CaseTypeDescription; either may stay null when
                    // its property is missing, and the linked case type fills the gap afterwards.
                    caseDto.CaseType = new CaseTypeDto();

                    if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "CaseTypeCode", ref strVal))
                    {
                        caseDto.CaseType.Code = strVal;
                    }
                    if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "CaseTypeDescription", ref strVal))
                    {
                        caseDto.CaseType.Description = strVal;
                    }

                    logger.Debug(string.Format("Name='{0}' Value='{1}'.", "CaseTypeCode", caseDto.CaseType.Code));
                    logger.Debug(string.Format("Name='{0}' Value='{1}'.", "CaseTypeDescription", caseDto.CaseType.Description));
                }

                //IsPublished
                if (GetExtendedPropertyBooleanValue(dcCase.ExtendedProperties, "IsPublished", ref published))
                {
                    // The looked-up value goes straight into caseDto.IsPublished, so IsPublished
                    // is set only when the property exists and holds a boolean.
                    caseDto.IsPublished = published;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "IsPublished", caseDto.CaseType.IsPublished));

                //MarkIssuer
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, Constants.MARKSOURCE, ref strVal))
                {
                    caseDto.MarkSource = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", Constants.MARKSOURCE, caseDto.MarkSource));

                //Location
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "Location", ref strVal))
                {
                    caseDto.Location = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "Location", caseDto.Location));

                //FeedBack
              
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "FeedBack", ref strVal))
                {
                    // Audit holds the FeedBack text that IsEventForFeedBackUpdate compares; the
                    // key is "FeedBack" with exactly this casing.
                    caseDto.Audit = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "FeedBack", caseDto.Audit));

                //Sleutelverzendend
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "Sleutelverzendend", ref strVal))
                {
                    caseDto.Sleutelverzendend = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "Sleutelverzendend", caseDto.Sleutelverzendend));

                //ResponsiblePerson
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "ResponsiblePerson", ref strVal))
                {
                    caseDto.ResponsiblePerson = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "ResponsiblePerson", caseDto.ResponsiblePerson));

                //EmailAddress
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "EmailAddress", ref strVal))
                {
                    caseDto.EmailAddress = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "EmailAddress", caseDto.EmailAddress));

                //PhoneNumber
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "PhoneNumber", ref strVal))
                {
                    caseDto.PhoneNumber = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "PhoneNumber", caseDto.PhoneNumber));

                //IsSubCase
                if (GetExtendedPropertyBooleanValue(dcCase.ExtendedProperties, "SubCase", ref boolVal))
                {
                    caseDto.IsSubCase = boolVal;
                    logger.DebugFormat("Subcase is {0}", caseDto.IsSubCase);
                }

                //Explanation
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "Explanation", ref strVal))
                {
                    caseDto.Explanation = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "Explanation", caseDto.Explanation));

                //PaymentID
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "betalingsIdentificatie", ref strVal))
                {
                    // PaymentID and PaymentStatus are read from these two keys and are among the
                    // fields IsStUFValueUpdated compares for updates.
                    caseDto.PaymentID = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "PAYMENTID", caseDto.PaymentID));

                //PaymentStatus
                if (GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "betalingsIndicatie", ref strVal))
                {
                    caseDto.PaymentStatus = strVal;
                }
                logger.Debug(string.Format("Name='{0}' Value='{1}'.", "PaymentStatus", caseDto.PaymentStatus));
            }

        }

        /// <summary>
        ///  To get the extended property value
        /// </summary>
        /// <param name="extendedPropertyValues">List of Extended property values</param>
        /// <param name="name">Name of the property</param>
        /// <param name="value">Value of the property</param>
        /// <returns></returns>
        private bool GetExtendedPropertyStringValue(List<ExtendedPropertyValue> extendedPropertyValues, string name, ref string value)
        {
            logger.Debug("GetExtendedPropertyStringValue: Start");
            bool retVal = false;
            // Find returns the first property whose Name equals name under ordinal, case-sensitive
            // comparison. When it is found with the right type, its value goes into the ref
            // parameter and true is returned; when missing, a warning is logged, value is left
            // untouched and false is returned; a property of another type throws, which fails the
            // whole event in HandleEvent.
            ExtendedPropertyValue extendedProperty = extendedPropertyValues != null ? extendedPropertyValues.Find(delegate(ExtendedPropertyValue i) { return i.Name == name; }) : null;

            // Validate
            if (extendedProperty != null)
            {
                if (extendedProperty is ExtendedPropertyStringValue)
                {
                    var extendedStringProperty = extendedProperty as ExtendedPropertyStringValue;
                    value = extendedStringProperty.Value;
                    retVal = true;
                }
                else
                {
                    throw new Exception(string.Format("'{0}' ExtendedProperty is not of '{1}' type.", name, "String"));
                }
            }
            else
            {
                logger.Warn(string.Format("'{0}' ExtendedProperty not found.", name));
            }

            logger.Debug("GetExtendedPropertyStringValue: End");

            return retVal;
        }

        /// <summary>
        ///  To get the extended property value
        /// </summary>
        /// <param name="extendedPropertyValues">List of Extended property values</param>
        /// <param name="name">Name of the property</param>
        /// <param name="value">Value of the property</param>
        /// <returns></returns>
        private bool GetExtendedPropertyBooleanValue(List<ExtendedPropertyValue> extendedPropertyValues, string name, ref bool value)
        {
            logger.Debug("GetExtendedPropertyBooleanValue: Start");
            bool retVal = false;
            // Same lookup rules as the string variant; C# requires the caller's ref argument to be
            // assigned beforehand, and it keeps that value when the property is missing.
            ExtendedPropertyValue extendedProperty = extendedPropertyValues != null ? extendedPropertyValues.Find(delegate(ExtendedPropertyValue i) { return i.Name == name; }) : null;

            // Validate
            if (extendedProperty != null)
            {
                if (extendedProperty is ExtendedPropertyBooleanValue)
                {
                    var extendedBooleanProperty = extendedProperty as ExtendedPropertyBooleanValue;
                    value = extendedBooleanProperty.Value;
                    retVal = true;
                }
                else
                {
                    throw new Exception(string.Format("'{0}' ExtendedProperty is not of '{1}' type.", name, "Boolean"));
                }
            }
            else
            {
                logger.Warn(string.Format("'{0}' ExtendedProperty not found.", name));
            }

            logger.Debug("GetExtendedPropertyBooleanValue: End");

            return retVal;
        }

        /// <summary>
        ///  To get the extended property value
        /// </summary>
        /// <param name="extendedPropertyValues">List of Extended property values</param>
        /// <param name="name">Name of the property</param>
        /// <param name="value">Value of the property</param>
        /// <returns></returns>
        private bool GetExtendedPropertyDateTimeValue(List<ExtendedPropertyValue> extendedPropertyValues, string name, ref DateTime value)
        {
            logger.Debug("GetExtendedPropertyDateTimeValue: Start");
            bool retVal = false;
            // Returns the stored DateTime as is, including MinValue or MaxValue; unlike
            // GetExtendedPropertyValue, this lookup does not turn those values into null.
            ExtendedPropertyValue extendedProperty = extendedPropertyValues != null ? extendedPropertyValues.Find(delegate(ExtendedPropertyValue i) { return i.Name == name; }) : null;

            // Validate
            if (extendedProperty != null)
            {
                if (extendedProperty is ExtendedPropertyDateTimeValue)
                {
                    var extendedDateTimeProperty = extendedProperty as ExtendedPropertyDateTimeValue;
                    value = extendedDateTimeProperty.Value;
                    retVal = true;
                }
                else
                {
                    throw new Exception(string.Format("'{0}' ExtendedProperty is not of '{1}' type.", name, "DateTime"));
                }
            }
            else
            {
                logger.Warn(string.Format("'{0}' ExtendedProperty not found.", name));
            }

            logger.Debug("GetExtendedPropertyDateTimeValue: End");

            return retVal;
        }
        #endregion

        #endregion
    }
}
