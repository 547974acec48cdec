using System;

using log4net;

using Rebus;
using Rebus.Handlers;
using Rebus.Logging;
using Rebus.Bus;
using System.Collections.Generic;
using System.Threading.Tasks;


using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;

using Dorneno.Kcs.Prefill.Messages;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    /// <summary>
	/// Message handler for prefill for simoauth
	/// </summary>
	[SchemaAttribute(ClassType.Handler)]
    public sealed class StartContentHandler : IHandleMessages<StartContentRequest>
    {
        private readonly IBus _bus;
        log4net.ILog _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus">IBus</param>
        public StartContentHandler(IBus bus)
        {
            this._bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(StartContentHandler));
        }

        /// <summary>
		/// Just gets our bus instance - so we can send messages from the outside of the class
		/// </summary>
		public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Handle
        /// </summary>
        public async Task Handle(StartContentRequest startContentRequest)
        {
            string url = string.Empty;
            try
            {
                
                if (startContentRequest != null)
                {
                    _logger.Debug("start content request " + startContentRequest.LinkUrl);
                    if (!string.IsNullOrEmpty(startContentRequest.LinkUrl))
                    {
                        List<BaseDto> baseDtoObjs = startContentRequest.BaseDtoList;
                        if (baseDtoObjs != null && baseDtoObjs.Count > 0)
                        {
                            // Only the first DTO in the list decides the form parameters.
                            BaseDto baseDto = baseDtoObjs[0];

                            if (!string.IsNullOrEmpty(baseDto.ObjectSource))                            
                            {
                                // The checks run in order and match substrings, so a source
                                // containing both "person" and "case" is treated as a person.
                                if (baseDto.ObjectSource.ToLowerInvariant().IndexOf("person") > -1)
                                {
                                    string bsn = baseDto.Id;
                                    url = SimOAuthHelper.BuildFormUrl(startContentRequest.LinkUrl, "bsn=" + bsn);
                                }
                                else if(baseDto.ObjectSource.ToLowerInvariant().IndexOf("organization") > -1)
                                {
                                    string kvk = baseDto.Id;
                                    url = SimOAuthHelper.BuildFormUrl(startContentRequest.LinkUrl, "kvk=" + kvk);                                    
                                }
                                else if (baseDto.ObjectSource.ToLowerInvariant().IndexOf("case") > -1)
                                {
                                    // Case sources send their id as vestigingsnummer.
                                    url = SimOAuthHelper.BuildFormUrl(startContentRequest.LinkUrl, "vestigingsnummer=" + baseDto.Id);                                    
                                }
                            }
                        }
                    }
                    // A reply is always sent, with an empty URL when the link or the DTO did not
                    // match.
                    await SendStartContentResponse(url, startContentRequest);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                // On failure the reply carries a null FormUrl, so the requester is still answered.
                await SendStartContentResponse(null, startContentRequest);
            }
        }//Handle

        /// <summary>
        /// Replies to the sender of the message with the form url
        /// </summary>
        /// <param name="formUrl">formUrl</param>
        /// <param name="startContentRequest">StartContentRequest</param>
        private async Task SendStartContentResponse(string formUrl, 
                                        StartContentRequest startContentRequest)
        {
            StartContentResponse startContentResponse = new StartContentResponse();

            startContentResponse.FormUrl = formUrl;
            startContentResponse.LogOnName = startContentRequest.LogOnName;
            startContentResponse.Handler = this.GetType().FullName;
            startContentResponse.UICulture = startContentRequest.UICulture;
            // The request's MessageId is copied so the caller can correlate the reply with its
            // request.
            startContentResponse.MessageId = startContentRequest.MessageId;
            startContentResponse.UserId = startContentRequest.UserId;
            startContentResponse.SessionId = startContentRequest.SessionId;

            // Requests with no FromHandler are answered through the product hub queue, and the
            // rest are sent to the local queue.
            if (string.IsNullOrEmpty(startContentRequest.FromHandler))
            {
                // send the message over with the bus
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, startContentResponse);
            }
            else
            {
                // you're an internal http caller? so, lets send the message back in the context of the caller
                // so it will end up in the 'sub bus' where the caller started from
                await Bus.SendLocal(startContentResponse);
            }
        }//SendStartContentResponse
    }//end
}
