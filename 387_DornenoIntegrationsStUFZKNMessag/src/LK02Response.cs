namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// A LK02 Response messsage
    /// </summary>
    [Serializable]
    [DataContract]
    public class LK02Response : ResponseMessage
    {
    }
}
