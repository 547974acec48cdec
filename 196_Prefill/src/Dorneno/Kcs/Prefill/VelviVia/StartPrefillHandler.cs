using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Prefill.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Prefill.VelviVia
{
    /// <summary>
    /// This class is used to start prefilling.
    /// </summary>
    public sealed class StartPrefillHandler : IHandleMessages<StartPrefillRequest>
    {

        #region Members
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Gets the instance of the bus class.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="StartPrefillHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public StartPrefillHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartPrefillHandler));
        }
        #endregion

        #region Implementations

        /// <summary>
        /// Handles the <see cref="StartPrefillRequest"/> message type.
        /// </summary>
        /// <param name="startPrefillRequest">An instance of the received <see cref="StartPrefillRequest"/> object.</param>
        /// <returns>Task<![CDATA[<]]>/returns>
        public async Task Handle(StartPrefillRequest startPrefillRequest)
        {
            try
            {

                if (startPrefillRequest != null)
                {
                    _logger.Debug(string.Format("Pre-filling for URL: {0}", startPrefillRequest.UriText));
                    // The scheme test is case-insensitive and matches anywhere in the URI.
                    if (!string.IsNullOrEmpty(startPrefillRequest.UriText) && startPrefillRequest.UriText.ToUpperInvariant().Contains("DORNENO://"))
                    {
                        List<BaseDto> baseDtoList = null;
                        // Only the text between the first and second '?' is read; a URI with no
                        // '?' leaves the list null and takes the content path.
                        string[] formDataWithUrl = startPrefillRequest.UriText.Split('?');
                        if (formDataWithUrl != null && formDataWithUrl.Length > 1)
                        {
                            string[] formDataUrlInfo = formDataWithUrl[1].Split(',');
                            if (formDataUrlInfo != null && formDataUrlInfo.Length > 0)
                            {
                                baseDtoList = new List<BaseDto>();
                                foreach (string data in formDataUrlInfo)
                                {
                                    // Items the helper cannot turn into a DTO are dropped
                                    // silently. Example: for the query "A,B" with only A
                                    // recognised, the response carries one DTO.
                                    var unWrappedBaseDto = Helper.CreateBaseDtoObject(data);
                                    if (unWrappedBaseDto != null)
                                    {
                                        baseDtoList.Add(unWrappedBaseDto);
                                    }
                                }
                            }
                        }

                        if (baseDtoList == null || baseDtoList.Count == 0)
                        {
                            _logger.Debug("No baseDto found, directly sending SendStartContentRequest");
                            await SendStartContentRequest(startPrefillRequest);
                        }
                        else
                        {
                            await SendStartPrefillResponse(baseDtoList, startPrefillRequest);
                        }
                    }
                    else
                    {
                        _logger.Debug("URL is empty OR URL is not correct");
                        await SendStartPrefillResponse(null, startPrefillRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // In case of failure send at least the response so that Appclient code does not wait much, which can result in 'Contacting Connec' Label
                await SendStartPrefillResponse(null, startPrefillRequest);
            }
        }

        /// <summary>
        /// Passes the whole URI as the link so StartContentHandler can read the collection and
        /// object type from it. FromHandler is not assigned here, and StartContentHandler picks its
        /// reply route from that field.
        /// </summary>
        private async Task SendStartContentRequest(StartPrefillRequest startPrefillRequest)
        {
            StartContentRequest startContentRequest = new StartContentRequest();
            startContentRequest.BaseDtoList = null;
            startContentRequest.LinkUrl = startPrefillRequest.UriText;
            startContentRequest.LogOnName = startPrefillRequest.LogOnName;
            startContentRequest.Handler = GetType().FullName;
            startContentRequest.UICulture = startPrefillRequest.UICulture;
            startContentRequest.MessageId = startPrefillRequest.MessageId;
            startContentRequest.UserId = startPrefillRequest.UserId;
            startContentRequest.SessionId = startPrefillRequest.SessionId;
            await Bus.SendLocal(startContentRequest);
        }

        /// <summary>
        /// Uses the same routing as the content reply: an empty FromHandler sends to the product
        /// hub queue, otherwise the response is sent locally.
        /// </summary>
        private async Task SendStartPrefillResponse(List<BaseDto> baseDtoList, StartPrefillRequest startPrefillRequest)
        {
            StartPrefillResponse startPrefillResponse = new StartPrefillResponse();
            startPrefillResponse.BaseDtoList = baseDtoList;
            startPrefillResponse.LogOnName = startPrefillRequest.LogOnName;
            startPrefillResponse.Handler = GetType().FullName;
            startPrefillResponse.UICulture = startPrefillRequest.UICulture;
            startPrefillResponse.MessageId = startPrefillRequest.MessageId;
            startPrefillResponse.UserId = startPrefillRequest.UserId;
            startPrefillResponse.SessionId = startPrefillRequest.SessionId;
            if (string.IsNullOrEmpty(startPrefillRequest.FromHandler))
            {
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, startPrefillResponse);

            }
            else
            {
                await Bus.SendLocal(startPrefillResponse);
            }
        }
        #endregion
    }
}
