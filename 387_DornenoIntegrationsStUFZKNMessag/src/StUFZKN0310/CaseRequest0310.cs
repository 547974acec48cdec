namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;

    /// <summary>
    /// CaseRequest class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CaseRequest0310 : BaseSendNotificatonMessage
    {
        /// <summary>
        /// Gets or sets the new notification case.
        /// </summary>
        [DataMember]
        public CaseDto NewCase { get; set; }

        /// <summary>
        /// Gets or sets the old notification case.
        /// </summary>
        [DataMember]
        public CaseDto OldCase { get; set; }
    }
}
