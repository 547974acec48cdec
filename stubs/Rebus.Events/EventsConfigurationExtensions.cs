// Stand-in for Rebus.Events, which is not served here: BeforeMessageSent handlers run for every
// outgoing message, before it is serialized, and may change its headers.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Events;
using Rebus.Messages;
using Rebus.Pipeline;
using Rebus.Pipeline.Send;

namespace Rebus.Config
{
    public static class EventsConfigurationExtensions
    {
        public static RebusConfigurer Events(this RebusConfigurer configurer, Action<EventConfigurer> configure)
        {
            var events = new EventConfigurer();
            configure(events);
            return configurer.Options(o => o.Decorate<IPipeline>(c =>
            {
                var step = new BeforeMessageSentStep(events, () => c.Get<IBus>());
                return new PipelineStepInjector(c.Get<IPipeline>())
                    .OnSend(step, PipelineRelativePosition.Before, typeof(SerializeOutgoingMessageStep));
            }));
        }

        class BeforeMessageSentStep : IOutgoingStep
        {
            readonly EventConfigurer _events;
            readonly Func<IBus> _bus;

            public BeforeMessageSentStep(EventConfigurer events, Func<IBus> bus)
            {
                _events = events;
                _bus = bus;
            }

            public Task Process(OutgoingStepContext context, Func<Task> next)
            {
                var message = context.Load<Message>();
                _events.RaiseBeforeMessageSent(_bus(), message.Headers, message.Body, context);
                return next();
            }
        }
    }
}

namespace Rebus.Events
{
    public delegate void MessageSentEventHandler(IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context);
}

namespace Rebus.Config
{
    public class EventConfigurer
    {
        public event MessageSentEventHandler BeforeMessageSent;

        internal void RaiseBeforeMessageSent(IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context)
        {
            BeforeMessageSent?.Invoke(bus, headers, message, context);
        }
    }
}
