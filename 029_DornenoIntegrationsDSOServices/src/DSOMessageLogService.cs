/*
 * Records DSO requests in a message log store and keeps one detail row per log entry, with the
 * request's session id as the key throughout. Log builds a MessageLog for each request and hands
 * it to the injected IMessageLogService. Every other operation finds that entry again by session
 * id, so Log must have run for a session first. AddMessageLogDetails and UpdateSenderDetails
 * create the detail row when it is absent and update it otherwise; UpdateCaseNumber requires the
 * row to exist already. Exceptions are caught and logged, and the bool methods then return false.
 */
using Dorneno.Diagnostics;
using Dorneno.Integrations.DataLayer.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.Entities;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.DSO.Messages;

namespace Dorneno.Integrations.DSO.Services
{
    /// <summary>
    /// The class keeps no per-request state; its fields are only the injected collaborators, and
    /// all records live behind _msgLogSvc.
    /// </summary>
    public class DSOMessageLogService : IDSOMessageLogService
    {
        private readonly ILog<DSOMessageLogService> _logger;
        private IMessageLogService _msgLogSvc;
        private IDSOConfigurationSettings _dsoConfigSettings;
        /// <summary>
        /// Used twice: as Operation on the log entry and as StUFMessageType on the detail row.
        /// </summary>
        private const string DSOMESSAGETYPE = "Verzoek";
        /// <summary>
        /// Produces 18 digits: four for the year, two each for month, day, hour, minute and second,
        /// then four fraction-of-second digits. Callers pass DateTime.Now, so the value is local
        /// time.
        /// </summary>
        private const string DECOSDATEFORMAT = "yyyyMMddHHmmssffff";


        public DSOMessageLogService(ILog<DSOMessageLogService> logger, IMessageLogService msgLogSvc, IDSOConfigurationSettings dsoConfigSettings)
        {
            _logger = logger;
            _msgLogSvc = msgLogSvc;
            _dsoConfigSettings = dsoConfigSettings;
        }

        /// <summary>
        /// Each iteration overwrites retVal, so only the last request decides the result. For
        /// example, if the first of three fails and the last succeeds, the method returns true.
        /// </summary>
        public bool Log(IList<DSORequest> dsoRequests, MessageStatus status)
        {
            var retVal = false;

            // A null or empty list is logged as an error and returns false.
            if (dsoRequests == null || !dsoRequests.Any())
            {
                _logger.Error("Received empty data. Could not log message entries.");
                return retVal;
            }

            try
            {
                foreach (var dsoRequest in dsoRequests)
                {
                    // The single-request overload catches its own exceptions, so one bad request
                    // does not stop the rest.
                    retVal = Log(dsoRequest, status);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Exception:{0}", ex));
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when an entry was built and the store's Log returned a non-null
        /// result.
        /// </summary>
        public bool Log(DSORequest dsoRequest, MessageStatus status)
        {
            var retVal = false;

            // The null-conditional check rejects both a null request and a null or empty session
            // id.
            if (string.IsNullOrEmpty(dsoRequest?.SessionId))
            {
                _logger.Error("Received empty sessionId. Could not log message entry.");
                return retVal;
            }

            try
            {
                // This returns null when the configured instance id is missing, because
                // CreateMessageLog catches GetInstanceId's exception. In that case the store is
                // never called.
                var messageLog = this.CreateMessageLog(dsoRequest.SessionId, status);

                if (messageLog != null && _msgLogSvc.Log(messageLog) != null)
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Exception:{0}", ex));
            }
            return retVal;
        }

        /// <summary>
        /// Returns nothing, so callers cannot see whether any detail row was written. Each
        /// request's failure is logged inside AddOrUpdateMessageLogDetails.
        /// </summary>
        public void AddMessageLogDetails(IList<DSORequest> dsoRequests)
        {
            if (dsoRequests == null || !dsoRequests.Any())
            {
                _logger.Error("Received empty data. Could not log any message details entry.");
                return;
            }

            try
            {
                foreach (var dsoRequest in dsoRequests)
                {
                    this.AddOrUpdateMessageLogDetails(dsoRequest);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Exception:{0}", ex));
            }
        }

        /// <summary>
        /// Finds the log entry by session id, then the detail row by that entry's Id. Only
        /// UniqueId2 and the message type are written; other fields on an existing row are kept.
        /// </summary>
        private void AddOrUpdateMessageLogDetails(DSORequest dsoRequest)
        {
            try
            {
                // A null request throws here, and the catch below logs it.
                var msgLog = _msgLogSvc.GetMessageLogBySessionId(dsoRequest.SessionId);

                if (msgLog == null)
                {
                    _logger.Error("Message log registration not found for SessionId:'" + dsoRequest.SessionId + "'.");
                    return;
                }

                _logger.Debug(string.Format("Adding message log details for[MessageLogId:'{0}' SessionId:'{1}']", msgLog.Id, dsoRequest.SessionId));

                var msgLogDetail = _msgLogSvc.GetMessageLogDetail(msgLog.Id);

                // No detail row yet, so one is created and linked to the log entry. An existing
                // row is updated in place instead.
                if (msgLogDetail == null)
                {
                    msgLogDetail = new MessageLogDetail() { MessageLogId = msgLog.Id };
                    SetMessageDetails(msgLogDetail, dsoRequest);
                    msgLogDetail = _msgLogSvc.LogDetails(msgLogDetail);
                }
                else
                {
                    SetMessageDetails(msgLogDetail, dsoRequest);
                    _msgLogSvc.UpdateDetails(msgLogDetail);
                }
            }

            catch (Exception ex)
            {
                _logger.Error(string.Format("Exception:{0}", ex));
            }
        }

        /// <summary>
        /// sessionId is not checked before the lookup; a null or empty id simply finds no entry and
        /// returns false. Any status besides Success and Error changes only Status.
        /// </summary>
        public bool UpdateStatus(string sessionId, MessageStatus status)
        {
            var retVal = false;
            try
            {
                var msgLog = _msgLogSvc.GetMessageLogBySessionId(sessionId);

                if (msgLog == null)
                {
                    _logger.Error("Could not find message log entry for sessionId:'" + sessionId + "'");
                    return retVal;
                }

                // The enum is stored as its integer value.
                msgLog.Status = Convert.ToInt32(status);

                if (status == MessageStatus.Success)
                {
                    // On Success, ResponseTimeStamp is recorded; the creation time set in
                    // CreateMessageLog is kept.
                    msgLog.ResponseTimeStamp = DateTime.Now.ToString(DECOSDATEFORMAT);
                }

                if (status == MessageStatus.Error)
                {
                    // An Error status also records ResponseTimeStamp; any other status leaves both
                    // timestamps unchanged.
                    msgLog.ResponseTimeStamp = DateTime.Now.ToString(DECOSDATEFORMAT);
                }

                _msgLogSvc.Update(msgLog);
                retVal = true;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Error occurred while updating entry for sessionId:'{0}'. Exception:{1}", sessionId, ex));
            }
            return retVal;
        }

        /// <summary>
        /// If stuurgegevens is null, SetSenderDetails throws, the exception is caught and false is
        /// returned. Nothing has been written by then.
        /// </summary>
        public bool UpdateSenderDetails(string sessionId, Stuurgegevens stuurgegevens)
        {
            var retVal = false;

            if (string.IsNullOrEmpty(sessionId))
            {
                _logger.Error("Received empty value for sessionId");
                return retVal;
            }

            try
            {
                _logger.Debug("Updating sender details [SessionId:'" + sessionId + "']");

                var msgLog = _msgLogSvc.GetMessageLogBySessionId(sessionId);

                if (msgLog == null)
                {
                    _logger.Error("Message log registration not found for SessionId:'" + sessionId + "'.");
                    return retVal;
                }

                var msgLogDetail = _msgLogSvc.GetMessageLogDetail(msgLog.Id);

                // A row created here holds only sender fields. A later AddMessageLogDetails then
                // finds it and fills UniqueId2 by update.
                if (msgLogDetail == null)
                {
                    msgLogDetail = new MessageLogDetail() { MessageLogId = msgLog.Id };
                    SetSenderDetails(msgLogDetail, stuurgegevens);
                    _msgLogSvc.LogDetails(msgLogDetail);
                }
                else
                {
                    SetSenderDetails(msgLogDetail, stuurgegevens);
                    _msgLogSvc.UpdateDetails(msgLogDetail);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Error occurred while adding entry for sessionId:'{0}'. Exception:{1}", sessionId, ex));
            }
            return retVal;

        }

        /// <summary>
        /// Both arguments must be non-empty. Unlike the other detail operations, this one never
        /// creates a row.
        /// </summary>
        public bool UpdateCaseNumber(string sessionId, string uniqueId1)
        {
            var retVal = false;

            if (string.IsNullOrEmpty(sessionId) || string.IsNullOrEmpty(uniqueId1))
            {
                _logger.Error("Received empty value for sessionId/uniqueId1");
                return retVal;
            }

            try
            {
                _logger.Debug("Updating message log details [SessionId:'" + sessionId + "',UniqueId1:'" + uniqueId1 + "']");

                var msgLog = _msgLogSvc.GetMessageLogBySessionId(sessionId);

                if (msgLog == null)
                {
                    _logger.Error("Message log registration not found for SessionId:'" + sessionId + "'.");
                    return retVal;
                }

                _logger.Debug("Updating details [MessageLogId:'" + msgLog.SessionId + "' SessionId:'" + sessionId + "']...");

                var msgLogDetail = _msgLogSvc.GetMessageLogDetail(msgLog.Id);
                // The row must already come from AddMessageLogDetails or UpdateSenderDetails;
                // otherwise the case number is not stored.
                if (msgLogDetail == null)
                {
                    _logger.Error(string.Format("Message log details registration not found for MessageLogId:'{0}'.", msgLog.Id));
                    return retVal;
                }

                // Replaces any earlier case number.
                msgLogDetail.UniqueId1 = uniqueId1;
                _msgLogSvc.UpdateDetails(msgLogDetail);
                retVal = true;

                _logger.Debug(string.Format("Updated message log details for MessageLogId:'{0}'", msgLog.Id));
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Error occurred while updating entry for sessionId:'{0}'. Exception:{1}", sessionId, ex));
            }
            return retVal;

        }


        /// <summary>
        /// Returns null instead of throwing when building the entry fails, which mainly happens
        /// when GetInstanceId throws.
        /// </summary>
        private MessageLog CreateMessageLog(string sessionId, MessageStatus status)
        {
            MessageLog messageLog = null;
            try
            {
                // TimeStamp marks creation; UpdateStatus later adds ResponseTimeStamp without
                // touching it.
                messageLog = new MessageLog
                {
                    InstanceId = GetInstanceId(),
                    ModuleId = "DSO_SER",
                    Operation = DSOMESSAGETYPE,
                    SessionId = sessionId,
                    TimeStamp = DateTime.Now.ToString(DECOSDATEFORMAT),
                    Status = Convert.ToInt32(status)
                };

            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Failed to create MessageLog entry. Exception:{0}", ex));
            }
            return messageLog;
        }

        private void SetMessageDetails(MessageLogDetail msgLogDetail, DSORequest dsoRequest)
        {
            // For example, OrganizationId "org" and RequestId "42" give "org/42"; a null part
            // becomes empty, as in "/42".
            msgLogDetail.UniqueId2 = string.Format($"{dsoRequest.OrganizationId}/{dsoRequest.RequestId}");
            msgLogDetail.StUFMessageType = DSOMESSAGETYPE;
        }

        private void SetSenderDetails(MessageLogDetail msgLogDetail, Stuurgegevens stuurgegevens)
        {
            // When zender is null, both sender fields are set to null, which clears earlier values
            // on an update.
            msgLogDetail.SenderApplication = stuurgegevens.zender?.applicatie;
            msgLogDetail.SenderOrganization = stuurgegevens.zender?.organisatie;
        }

        /// <summary>
        /// Throws on a null or empty configured value. Its only caller, CreateMessageLog, catches
        /// the exception.
        /// </summary>
        private string GetInstanceId()
        {
            var instanceId = _dsoConfigSettings.InstanceId;
            if (string.IsNullOrEmpty(instanceId))
            {
                throw new Exception("Failed to find InstanceId.");
            }
            return instanceId;
        }
    }
}
