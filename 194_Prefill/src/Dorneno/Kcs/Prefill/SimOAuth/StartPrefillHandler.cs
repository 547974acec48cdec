/*
 * Answers prefill requests by turning a semicolon-separated setting of fully qualified entity
 * names into DTO objects and sending them in a response to the product hub queue. Handle checks
 * the request and its URI, builds the list through a helper, and passes it to
 * SendStartPrefillResponse. That method copies the request's logon, culture, message, user and
 * session fields into the reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Prefill.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    public sealed class StartPrefillHandler : IHandleMessages<StartPrefillRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public StartPrefillHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartPrefillHandler));
        }

        public async Task Handle(StartPrefillRequest startPrefillRequest)
        {
            try
            {
                if (startPrefillRequest != null)
                {
                    _logger.Debug(string.Format("Prefilling for URL: {0}", startPrefillRequest.UriText));

                    //If UriText is empty, send an empty result.
                    if (!string.IsNullOrEmpty(startPrefillRequest.UriText))
                    {
                        List<BaseDto> baseDtoList = new List<BaseDto>();

                        // A null or empty setting takes the else branch below, which only logs.
                        string entityFqdns = HandlerSettings.RequiredPrefilledEntityFqdn;


                        if (!String.IsNullOrEmpty(entityFqdns))
                        {
                            _logger.Debug(string.Format("Creating prefiller with objects: {0}", entityFqdns));

                            foreach (string entityFqdn in entityFqdns.Split(';'))
                            {
                                // Doubled or trailing separators give empty pieces, e.g.
                                // "A.B;;C.D;" splits into "A.B", "", "C.D", "", and both empty
                                // entries are skipped.
                                if (!string.IsNullOrEmpty(entityFqdn))
                                {
                                    // Only the text after the last dot is passed:
                                    // "Ns.Sub.Customer" has its last dot at index 6, so
                                    // Substring(7) gives "Customer"; a name with no dot gets -1 +
                                    // 1 = 0 and is passed whole.
                                    BaseDto baseDto = Helper.CreateBaseDtoObject(entityFqdn.Substring(entityFqdn.LastIndexOf(".", StringComparison.OrdinalIgnoreCase) + 1));
                                    // A null from the helper is dropped, so the list can be
                                    // shorter than the name count, or empty.
                                    if (baseDto != null)
                                    {
                                        baseDtoList.Add(baseDto);
                                    }
                                }
                            }

                            await SendStartPrefillResponse(baseDtoList, startPrefillRequest);
                            _logger.Debug("Response Sent with BaseDto count - " + baseDtoList.Count.ToString(CultureInfo.InvariantCulture));
                            
                        }
                        else
                        {
                            _logger.Debug("Prefilled objects empty");
                        }
                    }
                    else
                    {
                        _logger.Debug("URI is empty. Sending empty result");
                        await SendStartPrefillResponse(null, startPrefillRequest);
                    }
                }
                else
                {
                    _logger.Debug("Handler is not enabled, skipping");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    
                    // The reply still goes out here, with a null DTO list, whenever a bus is
                    // present.
                    await SendStartPrefillResponse(null, startPrefillRequest);

                }
            }
        }

        /// <summary>
        /// baseDtoList is assigned as given, so a null argument yields a null list, not an empty
        /// one.
        /// </summary>
        private async Task SendStartPrefillResponse(List<BaseDto> baseDtoList, StartPrefillRequest startPrefillRequest)
        {
            StartPrefillResponse startPrefillResponse = new StartPrefillResponse();
            startPrefillResponse.BaseDtoList = baseDtoList;

            startPrefillResponse.LogOnName = startPrefillRequest.LogOnName;
            startPrefillResponse.Handler = this.GetType().FullName;
            startPrefillResponse.UICulture = startPrefillRequest.UICulture;
            startPrefillResponse.MessageId = startPrefillRequest.MessageId;
            startPrefillResponse.UserId = startPrefillRequest.UserId;
            startPrefillResponse.SessionId = startPrefillRequest.SessionId;
            // Awaited, so a send failure propagates to the caller, including out of Handle's catch
            // block.
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, startPrefillResponse);
        }
    }
}
