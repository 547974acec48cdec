/*
 * Handles a final case notification on a background task. Deletes go straight to a request
 * transmittor. Other change types take a per-case database lock, reload the case from the
 * repository, release the lock, and then validate and send the case. Sending copies linked data
 * from the loaded case onto the old case carried by the request, checks the required fields and
 * linked parties, sends a distribution request and, when parties are present, per-vendor requests,
 * and then records the status with a timestamp. Business exceptions raised while sending are
 * written back to the case as audit feedback, and the private steps all read the request stored in
 * RequestMessage.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using System.Text.RegularExpressions;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310;

using SendCaseNotificationTypeDto = Dorneno.Integrations.Base.Dtos.SendCaseNotificationTypeDto;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class HandleSendNotification
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(HandleSendNotification));
        /// <summary>
        /// Created on first read of DbUtility unless a value has been assigned through the setter
        /// first.
        /// </summary>
        private IDBUtility dbUtility = null;
        private ConfigurationSettingManager configurationSettingManager = null;
        /// <summary>
        /// The getter builds a DBUtility over the SQLDBFactory instance once and returns that same
        /// object afterwards.
        /// </summary>
        public IDBUtility DbUtility
        {
            get
            {
                if (dbUtility == null)
                {
                    dbUtility = new DBUtility(SQLDBFactory.GetInstance());
                }
                return dbUtility;
            }
            set { dbUtility = value; }
        }
        /// <summary>
        /// Falls back to the manager held by BootStraper when none has been assigned; the value
        /// read is cached, so a later change to the bootstrapper field is not picked up here.
        /// </summary>
        public ConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                if (configurationSettingManager == null)
                {
                    configurationSettingManager = BootStraper.configurationSettingManager;
                }
                return configurationSettingManager;
            }
            set { configurationSettingManager = value; }
        }
        public SendFinalCaseNotificationRequest RequestMessage { get; set; }

        /// <summary>
        /// The work runs inside Task.Run, and every exception thrown inside the try is logged and
        /// swallowed, so the returned task completes normally in those cases; only a failure
        /// outside the try, such as in the Transaction constructor, faults it.
        /// </summary>
        public Task Handle(SendFinalCaseNotificationRequest message)
        {
            return Task.Run(() =>
            {
                // The transaction scope spans the whole handling, is built from the tracing data
                // carried by the message, and is disposed when handling ends, including after a
                // caught error.
                using (new Transaction("HandleSendNotification", "SendFinalCaseNotificationRequest",
                           message.DistributedTracingData))
                {
                    logger.Debug("Handle(SendFinalCaseNotificationRequest): Starts");
                    // Stored first because SendNotification, SetFeedback, RequestTransmittor,
                    // CheckRequiredCaseFields and UpdateCaseDetails read RequestMessage instead of
                    // taking the request as a parameter.
                    this.RequestMessage = message;
                    try
                    {
                        logger.DebugFormat("Send CaseNotification Type is {0}", RequestMessage.ChangeType);
                        // Deletes skip the lock, the repository lookup and all validation; the
                        // transmittor gets the message's NewCase with no old case, and both the
                        // distribution request and the vendor requests are sent.
                        if (RequestMessage.ChangeType == SendCaseNotificationTypeDto.Delete)
                        {
                            RequestTransmittor requestTransmittor =
                                RequestTransmittor(RequestMessage.NewCase);
                            requestTransmittor.SendRequestForMessageDistribution();
                            requestTransmittor.SendRequestsForEachVendors();
                        }
                        else
                        {
                            // If another handler already holds the lock for this case number, the
                            // notification goes back to this service's queue (see the else below).
                            if (!DbUtility.GetLock(RequestMessage.NewCase.Number))
                            {
                                // The lock is keyed by the case Number and covers only the
                                // repository query; it is released before validation and sending
                                // start.
                                DbUtility.SetLock(RequestMessage.NewCase.Number);
                                // The lookup filters on the case ExternalId under the name
                                // CaseNumber, while the lock uses Number, so the two keys differ.
                                FilterDto filterDto = new FilterDto();
                                filterDto.Filters = new NameValueCollection();
                                filterDto.Filters.Add("CaseNumber", RequestMessage.NewCase.ExternalId);
                                filterDto.Filters.Add("ApplicationCode", "SkipApplicationCode");
                                LinkedObjectEnum linkedObjectEnum = LinkedObjectEnum.AllWithoutAuditTrail;

                                ConnectRepository repository =
                                    new ConnectRepository(ConfigurationSettingManager);
                                var cases = repository.CaseQueryRequest(filterDto, linkedObjectEnum);
                                // If CaseQueryRequest throws, this line is skipped and the catch
                                // block below releases the lock instead.
                                DbUtility.RemoveLock(RequestMessage.NewCase.Number);
                                SendNotification(cases);
                            }
                            else
                            {
                                // Handed back as a new notification of the case, so its timer sends it
                                // again once the other handler has loaded the case.
                                logger.InfoFormat("Case '{0}' is locked by another notification; the notification is queued again.", RequestMessage.NewCase.Number);
                                // Copies the correlation id, both cases, the change type and the
                                // initiator into the new request; GetAwaiter().GetResult() blocks
                                // until the send finishes, so a send failure reaches the catch
                                // below.
                                ServiceBus.SendLocal(new SendCaseNotificationRequest { CorrelationId = message.CorrelationId, NewCase = message.NewCase, OldCase = message.OldCase, ChangeType = message.ChangeType, InitiatedBy = message.InitiatedBy }).GetAwaiter().GetResult();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // SendNotification catches its own exceptions, so failures arriving here
                        // come from the lock calls, the repository query, the delete path or the
                        // resend.
                        logger.Error(ex, ex);
                        // Releasing the lock on failure keeps a thrown query from leaving the case
                        // locked; a null or empty Number skips the release.
                        if (!string.IsNullOrEmpty(message.NewCase.Number))
                        {
                            DbUtility.RemoveLock(message.NewCase.Number);
                        }
                    }

                    logger.Debug("Handle(SendFinalCaseNotificationRequest): Ends");
                }
            });
        }

        /// <summary>
        /// Only the first case in the list is used; a null or empty list logs "Case not found" and
        /// sends nothing. Business exceptions become failure feedback on the case, and any other
        /// exception is only logged.
        /// </summary>
        private void SendNotification(List<CaseDto> cases)
        {
            logger.Debug("SendNotification(cases): Starts");
            try
            {
                if (cases != null && cases.Count > 0)
                {
                    CaseDto newCase = cases[0];
                    logger.DebugFormat("Case details. Id='{0}' ExternalId='{1}' IsSubCase='{2}'", newCase.Number,
                        newCase.ExternalId, cases[0].IsSubCase);
                    // With NoStatus on, the status is cleared before sending;
                    // CheckRequiredCaseFields and UpdateCaseDetails also ignore status under the
                    // same setting.
                    if (ConfigurationSettingManager.GetBoolValue("NoStatus"))
                    {
                        newCase.Status = null;
                    }

                    if (newCase.CaseType != null)
                        logger.DebugFormat("Subscribers {0}", newCase.CaseType.Subscribers);

                    CaseDto oldCase = null;

                    // Only updates that carry an old case get one. The request's old case is
                    // changed in place, taking identity, hierarchy, case type, BAG object and XML
                    // message from the loaded case, so its remaining fields, such as status and
                    // description, keep the old values.
                    if (RequestMessage != null && RequestMessage.ChangeType == SendCaseNotificationTypeDto.Update
                                               && RequestMessage.OldCase != null)
                    {
                        logger.DebugFormat("Mapping old case details : Start");
                        oldCase = RequestMessage.OldCase;
                        oldCase.Number = newCase.Number;
                        oldCase.MainCase = newCase.MainCase;
                        oldCase.HasSubCase = newCase.HasSubCase;
                        oldCase.SubCases = newCase.SubCases;
                        oldCase.RelatedCases = newCase.RelatedCases;
                        oldCase.CaseType = newCase.CaseType;
                        oldCase.BAGObject = newCase.BAGObject;
                        oldCase.XmlMessage = newCase.XmlMessage;
                        logger.DebugFormat("Mapping old case details : End");
                    }

                    // An update without an old case fails here, because CheckRequiredCaseFields
                    // rejects that combination.
                    if (CheckRequiredCaseFields(newCase, oldCase))
                    {
                        logger.DebugFormat("New case [Subcase]: {0}", newCase.IsSubCase);
                        RequestTransmittor requestTransmittor = RequestTransmittor(newCase, oldCase);
                        // The distribution request goes out before the party check and before the
                        // party lists are copied to the old case, so it is sent even when
                        // CheckRequiredAddress throws.
                        requestTransmittor.SendRequestForMessageDistribution();
                        // Returns true or throws, and may narrow newCase.PersonList to valid
                        // citizens; the copy below then passes that filtered list on to the old
                        // case.
                        var isRequiredAddressAvailable = CheckRequiredAddress(newCase);
                        if (oldCase != null)
                        {
                            // Gives the old case the new case's party lists, so vendor requests
                            // built from either case see the same, already filtered, parties.
                            oldCase.PersonList = newCase.PersonList;
                            oldCase.CompanyList = newCase.CompanyList;
                            oldCase.EmployeeList = newCase.EmployeeList;
                            oldCase.OrganisationalUnitList = newCase.OrganisationalUnitList;
                            requestTransmittor.OldCase = oldCase;
                        }

                        if (isRequiredAddressAvailable)
                        {
                            requestTransmittor.SendRequestsForEachVendors();
                            // The status is recorded only after the vendor requests have been
                            // sent, and only when the party check passed.
                            UpdateCaseDetails(newCase);
                        }
                    }
                    else
                    {
                        logger.ErrorFormat(
                            "Can't send Notification to third party. All the required information is not assigned to the Case[Id={0}].",
                            newCase.Number);
                    }
                }
                else
                {
                    logger.ErrorFormat(
                        "Can't send Notification to third party. Case not found.");
                }
            }
            catch (StUFZKNBusinessException bex)
            {
                // The exception's MessageString becomes the feedback text that SetFeedback writes
                // to the case.
                Response0310 response = new Response0310()
                {
                    Success = false,
                    ResponseMessage = bex.MessageString
                };
                SetFeedback(response);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
            }

            logger.Debug("SendNotification(cases): Ends");
        }

        /// <summary>
        /// Writes the response text into the Audit field of the request's NewCase, not the reloaded
        /// case, and saves it through CaseRequest with Action.Update; a missing request, a missing
        /// response or a blank message skips the save.
        /// </summary>
        private void SetFeedback(Response0310 response)
        {
            logger.Debug("SetFeedback: Starts");
            if (RequestMessage != null && response != null)
            {
                if (!string.IsNullOrWhiteSpace(response.ResponseMessage))
                {
                    logger.DebugFormat("Writing Feedback in audit log for Case '{0}'...", RequestMessage.NewCase.Number);
                    RequestMessage.NewCase.Audit = response.ResponseMessage;

                    ConnectRepository repository =
                        new ConnectRepository(ConfigurationSettingManager);
                    repository.CaseRequest(RequestMessage.NewCase, Dorneno.Integrations.Base.Dtos.Action.Update);
                }
                else
                {
                    logger.Debug("Response received is empty. Skipping feedback update");
                }
            }

            logger.Debug("SetFeedback: End");
        }

        /// <summary>
        /// Gives the transmittor the shared settings, database utility, current request and its
        /// change type; with RequestMessage null, reading ChangeType throws a
        /// NullReferenceException.
        /// </summary>
        private RequestTransmittor RequestTransmittor(CaseDto newCase, CaseDto oldCase = null)
        {
            var requestTransmittor = new RequestTransmittor
            {
                ConfigurationSettingManager = ConfigurationSettingManager,
                RequestMessage = RequestMessage,
                NewCase = newCase,
                OldCase = oldCase,
                DbUtility = DbUtility, 
                SendCaseNotificationType =RequestMessage.ChangeType
            };
            return requestTransmittor;
        }

        /// <summary>
        /// Every check runs, so each missing field gets its own log line before the result is
        /// returned. For example, an empty Description and a missing StartDate log two errors and
        /// return false. A null newCase returns false without logging.
        /// </summary>
        private bool CheckRequiredCaseFields(CaseDto newCase, CaseDto oldCase)
        {
            logger.Debug("CheckRequiredField:Start");
            bool isRequiredFieldAvailable = false;
            if (newCase != null)
            {
                isRequiredFieldAvailable = true;
                if (string.IsNullOrWhiteSpace(newCase.Number))
                {
                    isRequiredFieldAvailable = false;
                    logger.ErrorFormat("CaseNumber is Empty.");
                }

                if (string.IsNullOrWhiteSpace(newCase.Description))
                {
                    isRequiredFieldAvailable = false;
                    logger.ErrorFormat("Description is Empty.");
                }

                if (!newCase.StartDate.HasValue)
                {
                    isRequiredFieldAvailable = false;
                    logger.ErrorFormat("Start Date is not assigned.");
                }

                if (newCase.CaseType == null)
                {
                    isRequiredFieldAvailable = false;
                    logger.ErrorFormat("No CaseType is linked to the Case.");
                }

                // Status is required only when NoStatus is off, matching the clearing in
                // SendNotification.
                if (!ConfigurationSettingManager.GetBoolValue("NoStatus") && newCase.Status == null)
                {
                    isRequiredFieldAvailable = false;
                    logger.ErrorFormat("Status is not set.");
                }
            }
            // Checked only after the field checks pass: an update needs the old case built in
            // SendNotification.
            if (isRequiredFieldAvailable && RequestMessage.ChangeType == SendCaseNotificationTypeDto.Update && oldCase == null)
            {
                isRequiredFieldAvailable = false;
                logger.ErrorFormat("No old case details found.");
            }
            
            logger.DebugFormat("Result={0}", isRequiredFieldAvailable);
            logger.Debug("CheckRequiredField:End");
            return isRequiredFieldAvailable;
        }

        /// <summary>
        /// Never returns false: it either returns true or throws a StUFZKNBusinessException, which
        /// SendNotification turns into feedback.
        /// </summary>
        private bool CheckRequiredAddress(CaseDto newCase)
        {
            bool isValid = true;
            // if case does not have address lines then do not send the message to third parties
            if ((newCase.PersonList == null || !newCase.PersonList.Any()) &&
                (newCase.CompanyList == null || !newCase.CompanyList.Any()) &&
                (newCase.EmployeeList == null || !newCase.EmployeeList.Any()) &&
                (newCase.OrganisationalUnitList == null || !newCase.OrganisationalUnitList.Any()))
            {
                isValid = false;
                logger.ErrorFormat("No address is linked to the Case");
                throw new StUFZKNBusinessException("BE300003", new string[] {"zaak"});
            }
            
            //Filter valid citizens
            if (newCase.PersonList != null && newCase.PersonList.Any())
            {
                // A BSN counts as valid only when it is 8 or 9 digits; for example "123456789"
                // passes, while "1234567" and "12AB5678" fail.
                var validCitizens = newCase.PersonList.Where(x => !string.IsNullOrWhiteSpace(x.BsnNumber) && Regex.IsMatch(x.BsnNumber, "^[0-9]{8,9}$")).ToList();
                logger.DebugFormat("TotalCitizens='{0}'. ValidCitizens='{1}' ", newCase.PersonList.Count,
                    validCitizens.Count);
                var invalidCitizens = newCase.PersonList.Except(validCitizens).ToList();
                if (invalidCitizens.Any())
                {
                    logger.DebugFormat("Case[Id={0}] has invalid citizens linked, details are as follows",
                        newCase.Number);
                    foreach (var invalidCitizen in invalidCitizens)
                    {
                        logger.DebugFormat("Invalid Citizen BSN='{0}'", invalidCitizen.BsnNumber);
                    }
                }

                // When persons are linked but none is valid, it throws even if companies,
                // employees or units are also linked.
                if (validCitizens.Any())
                {
                    newCase.PersonList = validCitizens;
                    logger.DebugFormat("Assigned '{0}' valid citizens to the Case.", newCase.PersonList.Count);
                }
                else
                {
                    logger.ErrorFormat(
                        "No valid citizen is linked to Case[Id={0}]. All linked citizen(s) doesn't have BSN or doesn't have valid BSN value.",
                        newCase.Number);
                    isValid = false;
                    throw new StUFZKNBusinessException("BE300004", new string[] { "zaak" });
                }
            }

            return isValid;
        }
        /// <summary>
        /// Stores the status description with a local timestamp formatted yyyyMMddHHmmss under the
        /// case ExternalId. It writes when there is no old case or old status, when the description
        /// changed, or when no timestamp is stored yet. For example, old "Open" and new "open"
        /// count as unchanged, so a write happens only if GetCaseStatusTimestamp returns blank.
        /// </summary>
        private void UpdateCaseDetails(CaseDto caseDto)
        {
            if (!ConfigurationSettingManager.GetBoolValue("NoStatus") && caseDto.Status != null)
            {
                var update = false;
                // RequestMessage.OldCase is the same object SendNotification changed in place, but
                // its status was not overwritten, so this still compares the old and new status.
                if (RequestMessage.OldCase == null || RequestMessage.OldCase.Status == null || IsStatusUpdated(caseDto.Status, RequestMessage.OldCase.Status))
                {
                    update = true;
                }
                else
                {
                    var existingTimeStamp = DbUtility.GetCaseStatusTimestamp(caseDto.ExternalId);
                    if (string.IsNullOrWhiteSpace(existingTimeStamp))
                    {
                        update = true;
                    }
                }

                if (update)
                    DbUtility.AddUpdateCaseDetails(caseDto.ExternalId, caseDto.Status.Description,
                        DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
        }

        /// <summary>
        /// Compares the descriptions ordinally and ignoring case; string.Compare treats two nulls
        /// as equal and a null as differing from any non-null description.
        /// </summary>
        private bool IsStatusUpdated(StatusDto NewStatus, StatusDto OldStatus)
        {
            var updated = false;
            logger.Debug("Check if stauts is updated.");
            logger.DebugFormat("NewCase.status.Description : '{0}'", NewStatus.Description);
            logger.DebugFormat("OldCase.Status.Description : '{0}'", OldStatus.Description);

            if (string.Compare(NewStatus.Description, OldStatus.Description, StringComparison.OrdinalIgnoreCase) != 0)
            {
                logger.DebugFormat("Status.Description Updated From {0} To {1}..", OldStatus.Description,
                    NewStatus.Description);
                updated = true;
            }

            return updated;
        }
    }
}
