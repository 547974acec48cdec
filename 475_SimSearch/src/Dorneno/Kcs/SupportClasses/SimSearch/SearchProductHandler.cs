using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SupportClasses.SimSearch
{
    /// <summary>
    /// The product search shared by the SimSearch components: each hands in its namespace (the
    /// object source) and its settings at every message.
    /// </summary>
    public class SearchProductHandler
    {
        private readonly IBus _bus;
        private readonly string _objectSource;
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchProductHandler));

        public SearchProductHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
        }

        public async Task Handle(SearchProductRequest message, IDictionary<string, string> settings)
        {
            try
            {
                var handlerSettings = new HandlerSettings(settings);
                if (!string.IsNullOrEmpty(message.Handler) && string.Compare(message.Handler, _objectSource, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(message.SourceLocation) && !string.IsNullOrEmpty(handlerSettings.SourceLocation) && string.Compare(message.SourceLocation, handlerSettings.SourceLocation, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return;
                }
                if (message.SearchDto == null || message.SearchDto.StringCriteriaList == null || message.SearchDto.StringCriteriaList.Count == 0)
                {
                    return;
                }
                await Reply(new SearchStarted(), message);
                var productDtoList = new List<ProductDto>();
                StringCriteriaDto criteria = message.SearchDto.StringCriteriaList[0];
                string query = criteria.Value;
                if (criteria.Name.ToUpperInvariant() == "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME" && !string.IsNullOrEmpty(query))
                {
                    using (var helper = new SimSearchHelper(handlerSettings, _objectSource))
                    {
                        productDtoList = handlerSettings.IsDummyIdFeatureEnabled ? helper.SearchProductByQueryWithDummyId(query) : helper.SearchProductByQuery(query);
                    }
                }
                if (productDtoList != null && productDtoList.Count > 0)
                {
                    ProductUtility.SetScore(productDtoList, query);
                    productDtoList = handlerSettings.ShowFullScoreProducts ? ProductUtility.GetFullScroreProduct(productDtoList) : productDtoList;
                }
                await SendSearchProductResponse(productDtoList, message);
                await Reply(new SearchCompleted(), message);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (_bus != null)
                {
                    var innerMessage = ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.PRODUCT, innerMessage);
                    await SendSearchProductResponse(new List<ProductDto>(), message);
                    await Reply(new SearchCompleted(), message);
                }
            }
        }

        private async Task SendSearchProductResponse(List<ProductDto> productDtoList, Message message)
        {
            var response = new SearchProductResponse();
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.Handler = _objectSource + "." + GetType().Name;
            response.ProductDtoList = productDtoList;
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            await AldevikBus.Send(_bus, HubQueueName.PRODUCT, MessageExtension.InstantiateFrom<Message, SearchProductResponse>(response, message));
        }

        private async Task Reply<T>(T notification, Message message) where T : Message
        {
            notification.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notification.Handler = _objectSource + "." + GetType().Name;
            notification.UniqueId = message.UniqueId;
            var started = notification as SearchStarted;
            if (started != null) started.ContentType = EntityFqdn.Product;
            var completed = notification as SearchCompleted;
            if (completed != null) completed.ContentType = EntityFqdn.Product;
            await AldevikBus.Reply(_bus, MessageExtension.InstantiateFrom<Message, T>(notification, message));
        }
    }
}
