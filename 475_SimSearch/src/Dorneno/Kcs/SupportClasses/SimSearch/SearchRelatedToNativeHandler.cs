using System;
using System.Collections.Generic;
using System.Linq;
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
    /// The related-product search shared by the SimSearch components: the objects of the request
    /// that came from the component's own source (its namespace) are fetched again and sent back.
    /// </summary>
    public class SearchRelatedToNativeHandler
    {
        private readonly IBus _bus;
        private readonly string _objectSource;
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));

        public SearchRelatedToNativeHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
        }

        public async Task Handle(SearchRelatedProductToNative message, IDictionary<string, string> settings)
        {
            if (message.SearchRelatedObjectList == null || !message.SearchRelatedObjectList.Any())
            {
                return;
            }
            bool started = false;
            try
            {
                var handlerSettings = new HandlerSettings(settings);
                await Send(new SearchStarted { ContentType = EntityFqdn.Product }, message);
                started = true;
                var productDtoList = new List<BaseDto>();
                using (var helper = new SimSearchHelper(handlerSettings, _objectSource))
                {
                    foreach (var relatedObject in message.SearchRelatedObjectList)
                    {
                        if (string.Compare(relatedObject.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            ProductDto productDto = helper.RelatedSearchProduct(relatedObject.ObjectId);
                            if (productDto != null)
                            {
                                productDtoList.Add(productDto);
                            }
                        }
                    }
                }
                if (productDtoList.Count > 0)
                {
                    var response = new SearchRelatedResponse { DtoList = productDtoList, UserId = message.UserId, UICulture = message.UICulture, ResponseEntityType = EntityFqdn.Product };
                    await Send(response, message);
                }
                await Send(new SearchCompleted { ContentType = EntityFqdn.Product }, message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    await AldevikBus.Send(_bus, message.ReturnAddress, ExceptionTransmitter.GetMessageUsingException<ProductBusinessExceptionMessage>(message, ex));
                    if (started)
                    {
                        await Send(new SearchCompleted { ContentType = EntityFqdn.Product }, message);
                    }
                }
            }
        }

        private async Task Send<T>(T reply, SearchRelatedProductToNative message) where T : Message
        {
            reply.Handler = _objectSource + "." + GetType().Name;
            reply.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            reply.SessionId = message.SessionId;
            reply.UniqueId = message.UniqueId;
            await AldevikBus.Send(_bus, message.ReturnAddress, reply.InstantiateFrom<SearchRelatedProductToNative, T>(message));
        }
    }
}
