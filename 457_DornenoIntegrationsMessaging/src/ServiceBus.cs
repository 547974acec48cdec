/*
 * Holds a single process-wide Rebus bus in a static property and forwards Send, Reply and
 * SendLocal of a BaseMessage to it. Initialize must run first, or every forwarding call throws
 * InvalidOperationException; calling it again replaces the bus.
 */
using Dorneno.Integrations.Base.Messages;
using System;
using System.Threading.Tasks;


namespace Dorneno.Integrations.Messaging;

public static class ServiceBus
{
    private static global::Rebus.Bus.IBus Bus { get; set; }

    public static void Initialize(global::Rebus.Bus.IBus bus)
    {
        Bus = bus ?? throw new ArgumentNullException(nameof(bus));
    }

    public static Task Send(BaseMessage message)
    {
        if (Bus == null)
        {
            throw new InvalidOperationException("Rebus is not configured.");
        }

        return Bus.Send(message);
    }

    public static Task Reply(BaseMessage message)
    {
        if (Bus == null)
        {
            throw new InvalidOperationException("Rebus is not configured.");
        }

        return Bus.Reply(message);
    }

    /// <summary>
    /// SendLocal delivers to this endpoint's own input queue rather than to a routed destination.
    /// </summary>
    public static Task SendLocal(BaseMessage message)
    {
        if (Bus == null)
        {
            throw new InvalidOperationException("Rebus is not configured.");
        }

        return Bus.SendLocal(message);
    }
}
