/*
 * Adds nothing to ZAKLKRequest but tags it for the synchronous queue.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Messaging;

    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class ZAKLK02Request : ZAKLKRequest
    {
    }
}
