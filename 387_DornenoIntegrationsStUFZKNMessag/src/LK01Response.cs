namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// A LK01 response message.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LK01Response : BaseMessage
    {
    }
}
