/*
 * Receives call events over HTTP from two phone systems and turns them into new-call and hang-up
 * calls on CallManager. Each action first checks that the configured integration type matches its
 * system and otherwise answers 400. New calls pass through IsCallAllowed, which applies the
 * extension-length and number-prefix settings. Any exception is logged and answered with 400.
 */
using log4net;
using Dorneno.Kcs.SupportClasses.Phone;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Kcs.Phone.Basic
{
    /// <summary>
    /// Filled from the POST body by Web API model binding.
    /// </summary>
    public class Roger365EventInfo
    {
        public Roger365State State;
        public string CallId;
        public string Called;
        public string Caller;
        public string AgentId;
    }
    public class PhoneController : ApiController
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneController));
        [HttpPost]
        public HttpResponseMessage Roger365(Roger365EventInfo eventInfo)
        {
            try
            {
                // A null body gets the same "wrong integration type" reply as a mismatched
                // setting.
                if (HandlerSettings.IntegrationType == IntegrationType.Roger365 && eventInfo != null)
                {
                    _logger.DebugFormat("Roger365: Event info: {0}", Newtonsoft.Json.JsonConvert.SerializeObject(eventInfo));
                    // States other than Established and Terminated do nothing, but the request
                    // still gets 200.
                    switch (eventInfo.State)
                    {
                        case Roger365State.Established:
                            if(IsCallAllowed(eventInfo.Caller))
                                CallManager.ProcessNewCall(eventInfo.AgentId, eventInfo.Caller);
                            else
                                _logger.DebugFormat("Caller is not allowed: {0}", eventInfo.Caller);
                            break;
                        case Roger365State.Terminated:
                            // Hang-ups are not filtered, so they reach CallManager even for
                            // callers that IsCallAllowed would reject.
                            CallManager.ProcessCallHangup(eventInfo.AgentId, eventInfo.Caller);
                            break;
                    }

                    return Request.CreateResponse(HttpStatusCode.OK, "Success");
                }
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Roger365: Wrong phone integration type selected");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Roger365:Failed to process request");
            }
        }

        /// <summary>
        /// An empty or null caller is always allowed. Otherwise both rules below must pass.
        /// </summary>
        private bool IsCallAllowed(string caller)
        {
            bool retVal = true;

            if(!string.IsNullOrEmpty(caller))
            {

                if (!HandlerSettings.AllowCallFromExtension)
                {
                        // When extension calls are disallowed, numbers of six characters or fewer
                        // count as extensions. For example, "1234" (length 4) is rejected and
                        // "0612345678" is allowed.
                        retVal = caller.Length > 6;
                }
                if(retVal && !string.IsNullOrEmpty(HandlerSettings.IgnoreCallFromNumberStartWith))
                {
                    // The prefix is compared against the parsed form of the number, not the raw
                    // caller text.
                    retVal = !PhoneNumberParser.ParseNumber(caller).StartsWith(HandlerSettings.IgnoreCallFromNumberStartWith);
                }
            }

            return retVal;
        }

        [HttpGet]
        public HttpResponseMessage Communicativ(string number, string extension, string action)
        {
            try
            {
                if (HandlerSettings.IntegrationType == IntegrationType.Communicativ)
                {
                    _logger.DebugFormat("Communicativ: Event Info: number: {0}, extesion:{1}, action:{2}", number, extension, action);

                    // All three query parameters must be present; if any is missing, the reply is
                    // 400.
                    if (!string.IsNullOrEmpty(number) && !string.IsNullOrEmpty(extension) && !string.IsNullOrEmpty(action))
                    {
                        // "1" starts a call and "2" hangs up. Any other action does nothing, but
                        // the request still gets 200.
                        switch (action)
                    {
                        case "1":
                                if (IsCallAllowed(number))
                                    CallManager.ProcessNewCall(extension, number);
                                else
                                    _logger.DebugFormat("Caller is not allowed: {0}", number);
                                break;
                        case "2":
                                CallManager.ProcessCallHangup(extension, number);
                            break;
                    }

                    return Request.CreateResponse(HttpStatusCode.OK, "Success");
                    }
                    else
                    {
                        return Request.CreateResponse(HttpStatusCode.BadRequest, "Communicativ: One or more parameter are missing in query string");
                    }
                }
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Communicativ: Wrong phone integration type selected");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Communicativ: Failed to process request");
            }
        }
    }
}
