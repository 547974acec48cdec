/*
 * Receives call event callbacks over HTTP POST and turns connected and disconnected events into
 * CallManager calls. The request body is bound to a CallbackEventInfo and logged as JSON. For
 * these two event types the caller address is reduced to its number and passed on with the IM
 * address and subscription id. Every request, including an empty body or an ignored event type,
 * gets a 200 OK response.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    /// <summary>
    /// Phone Controller
    /// </summary>
    public class PhoneController : ApiController
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneController));

        /// <summary>
        /// Callback event.
        /// </summary>
        /// <param name="eventData">Event data</param>
        /// <returns>Response</returns>
        [HttpPost]
        public HttpResponseMessage CallbackEvent(CallbackEventInfo eventData)
        {
            _logger.Debug("Received CallbackEvent");
            if (eventData != null)
            {
                _logger.DebugFormat("eventData: {0}", JsonConvert.SerializeObject(eventData));
                // Only Connected and Disconnected are acted on; every other event type leaves the
                // switch with no work done.
                switch (eventData.eventType)
                {
                    case EventType.Connected:
                    case EventType.Disconnected:
                        string ani = eventData.ani;
                        // For example "sip:+3120123@host" splits on '@' to "sip:+3120123", then on
                        // ':' to "+3120123". If there is no '@', or no ':' before it, ani keeps
                        // the full original value.
                        string[] temp = ani.Split('@');
                        if (temp != null && temp.Length > 1)
                        {
                            temp = temp[0].Split(':');
                            if (temp != null && temp.Length > 1)
                            {
                                ani = temp[1];
                            }
                        }

                        if (eventData.eventType == EventType.Connected)
                        {
                            CallManager.ProcessNewCall(eventData.ImAddress, eventData.SubscriptionId, ani);
                        }
                        else
                        {
                            CallManager.ProcessCallHangup(eventData.ImAddress, eventData.SubscriptionId, ani);
                        }

                        break;
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }
    }
}
