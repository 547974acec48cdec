/*
 * Defines no members, so only what ResponseMessage carries is serialized.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    [Serializable]
    [DataContract]
    public class EDCUnlinkResponse : ResponseMessage
    {
    }
}
