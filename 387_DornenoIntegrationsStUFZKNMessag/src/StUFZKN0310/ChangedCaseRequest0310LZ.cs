using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Connect.Dtos;

namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    /// <summary>
    /// message that represents creating a changed case to external system
    /// </summary>
    [Serializable()]
    [DataContract]
    public class ChangedCaseRequest0310LZ : BaseSendNotificatonMessage
    {
        /// <summary>
        /// both versions of the case travel in one message, so the receiver can compare them
        /// without looking up the earlier state.
        /// </summary>
        private CaseDto newCase;
        /// <summary>
        /// kept separate from newCase; the two may be different objects describing the same case.
        /// </summary>
        private CaseDto oldCase;

        /// <summary>
        /// the new value of the case after the change
        /// </summary>
        [DataMember]
        public CaseDto NewCase
        {
            get { return newCase; }
            set { newCase = value; }
        }

        /// <summary>
        /// the case (identified by it's CaseIdentifier) before the change
        /// </summary>
        [DataMember]
        public CaseDto OldCase
        {
            // nothing here checks that OldCase and NewCase share a CaseIdentifier or that either
            // is set.
            get { return oldCase; }
            set { oldCase = value; }
        }
    }
}
