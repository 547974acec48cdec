/*
 * Adds no members to EDCLKRequest; it only tags the same payload with the synchronous-queue route.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUF.ZDS.v0120;

    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public class EDCLK02Request : EDCLKRequest
    {
    }
}
