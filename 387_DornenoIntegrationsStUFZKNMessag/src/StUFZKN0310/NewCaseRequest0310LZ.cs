using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Connect.Dtos;

namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    /// <summary>
    /// message that represents creating a new case to external system
    /// </summary>
    [Serializable()]
    [DataContract]
    public class NewCaseRequest0310LZ : BaseSendNotificatonMessage
    {
        /// <summary>
        /// a creation carries only the new case, since there is no earlier version to send.
        /// </summary>
        private CaseDto newCase;
        /// <summary>
        /// the new case to create in the external system
        /// </summary>
        [DataMember]
        public CaseDto NewCase
        {
            get { return newCase; }
            // the setter accepts null; nothing here checks that a case is set.
            set { newCase = value; }
        }
    }
}
