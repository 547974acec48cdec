/*
 * Answers product detail requests on the Rebus bus, but only for products whose ObjectSource
 * matches this handler's namespace. Handle runs FetchProduct, which fills the partial ProductDto
 * through SimSiteHelper and rewrites the links in every description against
 * HandlerSettings.BaseUrl. It then sends a FetchProductDetailResponse to the request's return
 * address. Any exception on that path is logged and, when a bus is present, sent back to the same
 * address as a ProductBusinessExceptionMessage. A request for another source gets no reply at all.
 */
using System;
using System.Threading.Tasks;
using log4net;

using Rebus.Bus;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.Products.Dtos;

namespace Dorneno.Kcs.Products.SimSite
{
    /// <summary>
    /// This handler will receive FetchProductDetailRequest message and sends the response in return
    /// </summary>
    public class FetchProductDetailHandler : Rebus.Handlers.IHandleMessages<FetchProductDetailRequest>
    {
        #region Private variables
        /// <summary>
        /// Set once in the constructor and exposed through Bus; the error reply in Handle is
        /// skipped when it is null.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        #endregion Private variables

        #region Public Properties
        /// <summary>
        /// The bus used to send responses
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Constructor for FetchProductDetailHandler carrying the only parameter bus of type IBus
        /// </summary>
        /// <param name="bus"></param>
        public FetchProductDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchProductDetailHandler));
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Handler to identify FetchProductDetailRequest message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(FetchProductDetailRequest message)
        {
            try
            {
                // Runs synchronously, including the send, so its exceptions reach the catch below.
                FetchProduct(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage bem = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, message.ReturnAddress, bem);
                }
            }
        }
        #endregion Public Methods
        #region Private Methods
        private void FetchProduct(FetchProductDetailRequest fetchProductDetailRequest)
        {
            // The as-cast yields null when PartialDto is missing or is not a ProductDto, and the
            // request is then dropped without a response.
            ProductDto productDto = fetchProductDetailRequest.PartialDto as ProductDto;
            // Ordinal, case-insensitive comparison, so an ObjectSource that differs only in letter
            // case still matches.
            if (productDto != null && String.Compare(productDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _logger.Debug("Searching details for product from ID: " + productDto.Id);
                SimSiteHelper simSiteHelper = new SimSiteHelper(null);
                productDto = simSiteHelper.FillProductDetailFromPartial(productDto);
                // The result of FillProductDetailFromPartial replaces productDto, so it is checked
                // again. A null result, or one with no descriptions, skips the rewrite but is
                // still sent as DetailDto.
                if (productDto != null && productDto.Descriptions != null && productDto.Descriptions.Count > 0)
                {
                    for (int i = 0; i< productDto.Descriptions.Count; i++)
                    {
                        // Each description is replaced in place by its converted text.
                        productDto.Descriptions[i].Description = HtmlParser.ConvertRelativeToAboluteLinks(productDto.Descriptions[i].Description, HandlerSettings.BaseUrl);
                    }
                }
                // This call is waited on, so a failure while sending is caught by the
                // try/catch in Handle.
                this.SendFetchProductDetailResponse(productDto, fetchProductDetailRequest).GetAwaiter().GetResult();
            } 
        }

        private async Task SendFetchProductDetailResponse(ProductDto productDto, FetchProductDetailRequest requestMessage)
        {
            FetchProductDetailResponse reponseMessage = new FetchProductDetailResponse();
            reponseMessage.Handler = this.GetType().FullName;
            // MessageContext.Current exists only while Rebus is handling a message, so this method
            // must stay on the handling path. The incoming correlation id becomes the MessageId,
            // and a missing header makes the dictionary lookup throw.
            reponseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            reponseMessage.DetailDto = productDto;
            reponseMessage.SessionId = requestMessage.SessionId;

            // The message sent is the one returned here, built from the request, not
            // reponseMessage itself.
            FetchProductDetailResponse fetchProductDetailResponse = reponseMessage.InstantiateFrom<FetchProductDetailRequest, FetchProductDetailResponse>(requestMessage);

            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, fetchProductDetailResponse);
        }
        #endregion Private Methods
    }
}
