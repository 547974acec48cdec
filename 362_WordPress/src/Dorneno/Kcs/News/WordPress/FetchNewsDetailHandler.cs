/*
 * Answers FetchNewsDetailRequest messages for items that belong to this handler, which it detects
 * by matching the item's ObjectSource to this namespace. Matching items are fetched in full
 * through WordPressClient, the relative links in their descriptions are rewritten against
 * HandlerSettings.BaseUrl, and a FetchNewsDetailResponse is sent to the request's ReturnAddress.
 * Any exception is logged and turned into a NewsBusinessExceptionMessage sent to the same
 * ReturnAddress.
 */
using System;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using System.Threading.Tasks;

namespace Dorneno.Kcs.News.WordPress
{
    public class FetchNewsDetailHandler : IHandleMessages<FetchNewsDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public FetchNewsDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchNewsDetailHandler));
        }

        public async Task Handle(FetchNewsDetailRequest message)
        {
            try
            {
                await FetchNews(message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The error reply is sent only when a bus was injected; without one the failure is
                // only logged.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<NewsBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        private async Task FetchNews(FetchNewsDetailRequest fetchNewsDetailRequest)
        {
            var newsDto = fetchNewsDetailRequest.PartialDto as ItemDto;
            // Requests whose item belongs to another source, or whose PartialDto is not an
            // ItemDto, are ignored silently with no reply, so other handlers can answer them.
            if (newsDto != null && string.Compare(newsDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("Searching details for news from ID: " + newsDto.Id);

                WordPressClient wordPressClient = new WordPressClient();
                newsDto = wordPressClient.FetchDetail(newsDto);
                // If FetchDetail yields null or an item with no descriptions, the loop is skipped
                // but a response is still sent, possibly with a null DetailDto.
                if (newsDto != null && newsDto.Descriptions != null && newsDto.Descriptions.Count > 0)
                {
                    for (int count = 0; count < newsDto.Descriptions.Count; count++)
                    {
                        // Each description is replaced in place, so the item sent back carries the
                        // rewritten HTML.
                        newsDto.Descriptions[count].Description = HtmlParser.ConvertRelativeToAboluteLinks(newsDto.Descriptions[count].Description, HandlerSettings.BaseUrl);
                    }
                }
                await SendFetchNewsDetailResponse(newsDto, fetchNewsDetailRequest);
            }
        }

        private async Task SendFetchNewsDetailResponse(ItemDto newsDto, FetchNewsDetailRequest message)
        {
            FetchNewsDetailResponse messageFetchNewsDetailResponse = new FetchNewsDetailResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                DetailDto = newsDto,
                SessionId = message.SessionId
            };
            var resultMessage = MessageExtension.InstantiateFrom<FetchNewsDetailRequest, FetchNewsDetailResponse>(messageFetchNewsDetailResponse, message);
            await AldevikBus.Send(Bus, message.ReturnAddress, resultMessage);
        }
    }
}
