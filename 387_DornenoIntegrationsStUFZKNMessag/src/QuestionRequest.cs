namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;

    /// <summary>
    /// A request message for StUF ZKN.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.SYNCHRONOUS_QUEUE)]
    public abstract class QuestionRequest : RequestMessage
    {
    }
}
