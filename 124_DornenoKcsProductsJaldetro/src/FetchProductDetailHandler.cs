using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Dtos;
using Rebus.Bus;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.Jaldetro
{
    /// <summary>
    /// Answers FetchProductDetailRequest messages for products whose ObjectSource equals this
    /// handler's namespace. Requests for any other source are ignored and get no reply.
    /// </summary>
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        /// <summary>
        /// The Rebus bus instance, should be injected in constructor with built in IoC
        /// container in a real application.
        /// </summary>
        private readonly IBus _bus;
        ILog _logger;

        /// <summary>
        /// Left null by the bus constructor. JaldetroHelper then creates its own client. The
        /// second constructor lets a caller supply one.
        /// </summary>
        private IKcsOpusWebServiceSoapClient _iKcsOpusWebServiceSoapClient = null;

        private IMessageContext _messageContext = null;

        /// <summary>
        /// The <see cref="IBus"/> instance passed to this handler, used to send the response.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        public IMessageContext MessageContextObj
        {
            get
            {
                // Falls back to Rebus's ambient MessageContext.Current. That is only set while a
                // message is being handled, so outside a handler an injected context is needed.
                return _messageContext == null ? MessageContext.Current : _messageContext;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchProductDetailHandler"/> class.
        /// </summary>
        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }

        /// <summary>
        /// Sets the static HandlerSettings.AppSettings, which replaces the settings for every
        /// handler instance in the process, not just this one.
        /// </summary>
        public FetchProductDetailHandler(IBus bus, IKcsOpusWebServiceSoapClient iKcsOpusWebServiceSoapClient,
                                         IMessageContext messageContext,
                                         Dictionary<string, string> handlerSettings)
        {
            _bus = bus;
            _iKcsOpusWebServiceSoapClient = iKcsOpusWebServiceSoapClient;
            _messageContext = messageContext;
            HandlerSettings.AppSettings = handlerSettings;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }



        /// <summary>
        /// Handles the received message.
        /// </summary>
        /// <param name="message">The <see cref="FetchProductDetailRequest"/>.</param>
        public async Task Handle(FetchProductDetailRequest message)
        {
            // Any failure is logged and, when a bus is present, sent back to the return address as
            // a ProductBusinessExceptionMessage, so the requester still gets an answer.
            try
            {
                FetchProduct(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }



        /// <summary>
        /// Fetches the product.
        /// </summary>
        /// <param name="fetchProductDetailRequest"></param>
        /// <returns></returns>
        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
           
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;
            // The comparison ignores case. A null PartialDto, a DTO of another type or another
            // ObjectSource ends the method without sending a reply.
            if ((productDto != null) && (String.Compare(productDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0))
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);

                JaldetroHelper impativeHelper = new JaldetroHelper();

                //set the Soap client if already intialize, else it will intialize in helper class
                if (this._iKcsOpusWebServiceSoapClient != null)
                {
                    impativeHelper.KcsOpusWebServiceSoapClient = this._iKcsOpusWebServiceSoapClient;
                }
                // The helper may return null. Descriptions are rewritten only when there are some,
                // but the response is sent either way, with a null DetailDto when there is no
                // result.
                productDto = impativeHelper.FillProductDetailFromPartial(productDto);
                if (productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for (int i = 0; i < productDto.Descriptions.Count; i++)
                    {
                        // Turns relative links in the catalogue HTML into absolute ones using the
                        // BASEURL setting, so they still work when shown outside the catalogue
                        // site.
                        productDto.Descriptions[i].Description =
                            HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[i].Description, HandlerSettings.BaseUrl);
                    }
                    productDto.ShowFirstTitle = true;
                }
                SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Sends the fetch product detail response.
        /// </summary>
        /// <param name="productDto">The product dto.</param>
        /// <param name="requestMessage">The request message.</param>
        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse message = new FetchProductDetailResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContextObj.Headers["rbs2-corr-id"].ToString(),
                DetailDto = productDto,
                SessionId = requestMessage.SessionId
            };
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
        }


    }
}
