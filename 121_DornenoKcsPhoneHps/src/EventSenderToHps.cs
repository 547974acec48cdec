/*
 * Translates call commands into small XML documents posted over HTTP to the address from
 * HandlerSettings.HpsIntegrationServer, and updates CallManager's shared call list after a
 * successful post. Each public method maps the session id to its monitored extension, puts that
 * extension's id into an AGENT element and calls SendMessage with an action word; dial and
 * transfer add a DIGITS element. Of the public methods, only dial, disconnect, hold and unhold
 * change entries in CallManager.Calls.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;

namespace Dorneno.Kcs.Phone.Hps
{
    /// <summary>
    /// Turns call actions into XML messages posted to the phone integration server and keeps
    /// CallManager's call list in step with them. Each public method returns false, and sends
    /// nothing, when the session has no monitored extension, and returns false, leaving the call
    /// as it is, when the send fails.
    /// </summary>
    public class EventSenderToHps
    {
        /// <summary>
        /// Shared by all instances; handlers create a new EventSenderToHps per message, and the
        /// class holds no other state.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(EventSenderToHps));

        /// <summary>
        /// Nothing is sent when the action is empty or there are no parameters. Send failures are
        /// logged and never thrown; they return false.
        /// </summary>
        private bool SendMessage(string action, Dictionary<string, string> parameters)
        {
            try
            {
                // When this check fails SendMessage returns true, because nothing was tried and
                // nothing threw; every caller here passes a literal action and an AGENT parameter.
                if (!string.IsNullOrEmpty(action) && parameters != null && parameters.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    // The document is a ROOT element holding TYPE with the text CC, then SEQ, then
                    // one element per parameter in the dictionary's enumeration order, then
                    // ACTION.
                    sb.Append("<?xml version=\"1.0\" encoding=\"utf-16\"?>");
                    sb.Append("<ROOT>");

                    sb.Append("<TYPE>CC</TYPE>");

                    // A fresh GUID per message, so two identical commands still carry different
                    // SEQ values.
                    sb.AppendFormat("<SEQ>{0}</SEQ>", Guid.NewGuid().ToString());

                    if (parameters != null && parameters.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> parameter in parameters)
                        {
                            // Keys become upper-case element names without escaping; only values
                            // go through SecurityElement.Escape, which turns the characters
                            // less-than, greater-than, ampersand, quote and apostrophe into XML
                            // entities.
                            sb.AppendFormat("<{0}>{1}</{2}>", parameter.Key.ToUpperInvariant(), System.Security.SecurityElement.Escape(parameter.Value), parameter.Key.ToUpperInvariant());
                        }
                    }

                    sb.AppendFormat("<ACTION>{0}</ACTION>", action);

                    sb.Append("</ROOT>");

                    var build = sb.ToString();
                    
                    logger.DebugFormat("Message build:{0}", build);

                    // Encoding.ASCII turns any character above 127 in the text into a question
                    // mark before upload.
                    byte[] array = System.Text.Encoding.ASCII.GetBytes(build);

                    // Read inside the try, so a BusinessException from a failed settings lookup,
                    // and the exception new Uri throws for a null or malformed address, both end
                    // in the catch and a false return.
                    var hpsIntegrationServer = HandlerSettings.HpsIntegrationServer;

                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        // UploadData without a method argument sends the bytes as a POST.
                        client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                        // The upload completes before the success log below; a failure throws and is
                        // logged by the catch block.
                        client.UploadData(new Uri(hpsIntegrationServer), array);
                    }

                    logger.InfoFormat("Message has been sent successfully to Hps:{0}", build);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return false;
            }
            return true;
        }

        public bool SendTransferCall(string target, string sessionId)
        {
            bool result = false;
            // Argument order differs from SendDialCall: here target comes first and sessionId
            // second. A successful transfer changes no call entry.
            if (!string.IsNullOrEmpty(sessionId) && !string.IsNullOrEmpty(target) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);
                parameters.Add("DIGITS", target);

                if (!SendMessage("transfer", parameters)) return result;

                result = true;
            }
            return result;
        }

        public bool SendDialCall(string sessionId, string target)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && !string.IsNullOrEmpty(target) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                // The lookup is by extension id, so whatever call that extension already has, in
                // any status, is the one replaced after a successful dial.
                CallDto oldCall = CallManager.FindCall(remoteExtension.Id);
                if (oldCall != null && oldCall.Status == CallStatusEnum.Hold)
                {
                    // The held call is resumed first; the unhold result is not checked, and a
                    // successful unhold sets that call to Ringing even if the dial below then
                    // fails.
                    SendUnholdCall(sessionId);
                }

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);
                parameters.Add("DIGITS", target);

                if (!SendMessage("dial", parameters)) return result;

                // Reached only after a successful dial; a failed dial leaves the old call in the
                // list.
                if (oldCall != null)// remove old call if any
                {
                    CallManager.Calls.Remove(oldCall);
                }

                // The new entry starts as Dialing and Outbound, with the extension id and the
                // dialled target.
                CallDto call = CallManager.CreateCallDto(remoteExtension.Id, target, CallStatusEnum.Dialing);
                call.CallType = CallType.Outbound;
                CallManager.Calls.Add(call);

                result = true;
            }
            return result;
        }

        public bool SendDisconnectCall(string sessionId)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);

                if (!SendMessage("disconnect", parameters)) return result;

                // The call is marked Ended but stays in CallManager.Calls; SendDialCall removes it
                // when that extension next dials.
                CallDto call = CallManager.FindCall(remoteExtension.Id);
                if (call != null)
                {
                    call.Status = CallStatusEnum.Ended;
                }
                result = true;
            }
            return result;
        }

        public bool SendHoldCall(string sessionId)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);

                if (!SendMessage("hold", parameters)) return result;

                CallDto call = CallManager.FindCall(remoteExtension.Id);
                if (call != null)
                {
                    // A missing call entry is not an error: the hold still counts as sent and true
                    // is returned.
                    call.Status = CallStatusEnum.Hold;
                }
                result = true;
            }
            return result;
        }

        public bool SendUnholdCall(string sessionId)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);

                if (!SendMessage("unhold", parameters)) return result;

                CallDto call = CallManager.FindCall(remoteExtension.Id);
                // Only a call in Hold is moved, and it becomes Ringing; a call in any other status
                // is left as it is.
                if (call != null && call.Status == CallStatusEnum.Hold)
                {
                    call.Status = CallStatusEnum.Ringing;
                }

                result = true;
            }
            return result;
        }

        public bool SendPickupCall(string sessionId)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);

                // Pickup is posted as the offhook action and changes no call entry.
                if (!SendMessage("offhook", parameters)) return result;

                result = true;
            }
            return result;
        }

        public bool SendCancelCall(string sessionId)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(sessionId) && CallManager.MonitoredExtensions != null && CallManager.MonitoredExtensions.Count > 0 && CallManager.MonitoredExtensions.ContainsKey(sessionId))
            {
                ExtensionDto remoteExtension = CallManager.MonitoredExtensions[sessionId];

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("AGENT", remoteExtension.Id);

                // Cancel, like transfer and pickup, leaves CallManager.Calls untouched.
                if (!SendMessage("cancel", parameters)) return result;

                result = true;
            }
            return result;
        }

    }
}
