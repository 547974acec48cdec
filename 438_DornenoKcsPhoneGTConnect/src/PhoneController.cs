/*
 * Receives the callback events that GTConnect posts over HTTP and forwards them to
 * CallManager.GTConnector. The body is read as JSON and its data.type value is parsed into
 * GTEVENTTYPE. For seven event kinds the whole body is then deserialized again into the matching
 * event class and passed to OnEventReceived together with that kind. Null bodies, missing or
 * unknown types and the remaining kinds are dropped silently. Requests reach it through the
 * api/{controller}/{action} route that ApiSelfHost maps.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Web adapter to receive callback events from GTConnect
    public class PhoneController : ApiController
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PhoneController));

        [HttpPost]
        public HttpResponseMessage Webhook(object message)
        {
            _logger.Debug("Received CallbackEvent");

            if (message != null)
            {
                _logger.DebugFormat("messageData: {0}", message);

                // The bound body is turned back into text and parsed as a JObject only to look up
                // data.type; a body that is not valid JSON throws here and the request fails.
                JObject gtcMessage = JsonConvert.DeserializeObject<JObject>(message.ToString());

                GTEVENTTYPE eventType;
                // Each check guards the next lookup. Enum.TryParse is case-sensitive and takes the
                // name as written: "HELD_EVENT" parses, "held_event" does not, and a numeric
                // string also parses. A failed parse skips the switch, and the request still gets
                // OK.
                if (gtcMessage != null &&
                    gtcMessage["data"] != null &&
                    gtcMessage["data"]["type"] != null &&
                    Enum.TryParse(gtcMessage["data"]["type"].ToString(), out eventType))
                {
                    switch (eventType)
                    {
                        case GTEVENTTYPE.ESTABLISHED_EVENT:
                            // Parses the full body again, not just its data part, into the typed
                            // event; the same pattern repeats in each case below.
                            var established = JsonConvert.DeserializeObject<GTEstablishedEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(established, GTEVENTTYPE.ESTABLISHED_EVENT);
                            break;
                        case GTEVENTTYPE.DELIVERED_EVENT:
                            var delivered = JsonConvert.DeserializeObject<GTDeliveredEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(delivered, GTEVENTTYPE.DELIVERED_EVENT);
                            break;
                        case GTEVENTTYPE.HELD_EVENT:
                            var held = JsonConvert.DeserializeObject<GTHeldEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(held, GTEVENTTYPE.HELD_EVENT);
                            break;

                        case GTEVENTTYPE.RETRIEVED_EVENT:
                            var retrievedEvent = JsonConvert.DeserializeObject<GTRetrievedEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(retrievedEvent, GTEVENTTYPE.RETRIEVED_EVENT);
                            break;

                        case GTEVENTTYPE.DISCONNECTED_EVENT:
                            var disconnected = JsonConvert.DeserializeObject<GTDisconnectedEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(disconnected, GTEVENTTYPE.DISCONNECTED_EVENT);
                            break;
                        case GTEVENTTYPE.FAILED_EVENT:
                            var failed = JsonConvert.DeserializeObject<GTFailedEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(failed, GTEVENTTYPE.FAILED_EVENT);
                            break;
                        case GTEVENTTYPE.TRANSFERRED_EVENT:
                            var transferred = JsonConvert.DeserializeObject<GTTransferredEvent>(message.ToString());
                            CallManager.GTConnector.OnEventReceived(transferred, GTEVENTTYPE.TRANSFERRED_EVENT);
                            break;
                        // These kinds are recognised, but nothing is forwarded for them.
                        case GTEVENTTYPE.HOLD_EVENT:
                        case GTEVENTTYPE.QUEUED_EVENT:
                        case GTEVENTTYPE.CONSULT_EVENT:
                        case GTEVENTTYPE.CONFERENCED_EVENT:
                        case GTEVENTTYPE.DIVERTED_EVENT:
                        default:
                            break;
                    }
                }
            }
            // Sent for every request that gets this far, whether or not the event was forwarded.
            return Request.CreateResponse(HttpStatusCode.OK);
        }
    }
}
