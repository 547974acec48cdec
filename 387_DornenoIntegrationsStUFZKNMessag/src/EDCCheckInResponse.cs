namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// Response message of EDC CheckIn Request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EDCCheckInResponse : ResponseMessage
    {
    }
}
