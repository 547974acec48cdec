/*
 * Adds Identifier and Number strings to LK02Response, the same shape as ZAKLK02Response; both stay
 * null unless set.
 */
namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;

    /// <summary>
    /// A response message for StUF ZKN.
    /// </summary>
    [Serializable]
    [DataContract]
    public class STTLK02Response : LK02Response
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Number { get; set; }

    }
}
