namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.StUF.ZDS.v0120;

    /// <summary>
    /// A response message for Besluit Synchronous lv01 request.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BSLLA01Response : ResponseMessage
    {
        /// <summary>
        /// The besluit details answer to a BSLLV01Request. It comes back over the synchronous queue
        /// that QuestionRequest is routed to.
        /// </summary>
        [DataMember]
        public GeefBesluitdetailsBSLLa01 bslLa01 { get; set; }
    }
}
