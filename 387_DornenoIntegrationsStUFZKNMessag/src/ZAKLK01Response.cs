/*
 * Extends LK01Response, a BaseMessage rather than a ResponseMessage, with a serialized Identifier
 * string.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class ZAKLK01Response : LK01Response
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
