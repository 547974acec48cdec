/*
 * Answers a product detail request for one object source. The request's settings become a
 * HandlerSettings. A ProductDto whose ObjectSource matches the handler's source, ignoring case, is
 * filled in by Typo3Helper. Every description's relative links are then made absolute against the
 * base URL, and a FetchProductDetailResponse goes to the request's ReturnAddress. Requests with no
 * ProductDto or with another source get no reply. Any exception is logged and, when a bus exists,
 * sent to the same address as a ProductBusinessExceptionMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SupportClasses.Typo3
{
    public class FetchProductDetailHandler
    {
        readonly IBus _bus;
        string _objectSource;
        HandlerSettings _handlerSettings;
        ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchProductDetailHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        public async Task Handle(FetchProductDetailRequest message, IDictionary<string, string> settings)
        {
            try
			{
				// _handlerSettings is replaced on every call, so it only holds the settings of the
				// latest request.
				_handlerSettings = new HandlerSettings(settings);
				ProductDto productDto = message.PartialDto as ProductDto;

				
				if (productDto != null && string.Compare(productDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
				{
					_logger.Debug("Searching details for product from ID: " + productDto.Id);
					using (Typo3Helper typo3Helper = new Typo3Helper(_handlerSettings, _objectSource))
					{
						// If the helper returns null, the loop is skipped and the response still
						// goes out with a null DetailDto.
						productDto = typo3Helper.FillDetailProductDto(productDto);

						if (productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
						{
							for (int j = 0; j < productDto.Descriptions.Count; j++)
							{
								productDto.Descriptions[j].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[j].Description, _handlerSettings.BaseUrl);
							}
						}

						await SendFetchProductDetailResponse(productDto, message);
						return;
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				if (Bus != null)
				{
					var failureMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
					await AldevikBus.Send(_bus, message.ReturnAddress, failureMessage);
				}
			}
        }

        async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse response = new FetchProductDetailResponse();
            response.Handler = this.GetType().FullName;
            // MessageContext.Current exists only inside a Rebus message pipeline, and the header
            // indexer throws when the correlation id is absent. Either failure is caught in Handle
            // and sent back as a failure message.
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.DetailDto = productDto;
            response.SessionId = requestMessage.SessionId;
            FetchProductDetailResponse message = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }
    }
}
