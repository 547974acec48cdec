using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.SupportClasses.DrupalCms
{
    /// <summary>
    /// Loads the product feed of one object source into the in-memory product list that the
    /// search, detail and related-search handlers answer from, and asks for the next load at the
    /// configured time of day (SCHEDULETIME, hh:mm:ss).
    /// </summary>
    public class CacheProductDataHandler
    {
        private readonly IBus _bus;
        private readonly string _objectSource;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CacheProductDataHandler));

        public CacheProductDataHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
        }

        public async Task Handle(CacheProductDataRequest message, IDictionary<string, string> settings)
        {
            var handlerSettings = new HandlerSettings(settings);
            using (var helper = new DrupalCmsHelper(handlerSettings))
            {
                helper.AddToProductList(handlerSettings.FeedUrl, _objectSource);
            }
            _logger.DebugFormat("Products cached: {0}", DrupalCmsHelper.ProductDtoList.Count);

            TimeSpan scheduleTime;
            if (TimeSpan.TryParse(handlerSettings.ScheduleTime, out scheduleTime))
            {
                DateTime next = DateTime.Today.Add(scheduleTime);
                if (next <= DateTime.Now)
                {
                    next = next.AddDays(1);
                }
                await _bus.DeferLocal(next - DateTime.Now, new CacheProductDataRequest());
            }
        }
    }
}
