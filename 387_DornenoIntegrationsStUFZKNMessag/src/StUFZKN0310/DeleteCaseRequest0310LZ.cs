using System;
using System.Runtime.Serialization;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Connect.Dtos;

namespace Dorneno.Integrations.StUFZKN.Messages.StUFZKN0310
{
    /// <summary>
    /// message that represents deleting of case to external system
    /// </summary>
    [Serializable()]
    [DataContract]
    public class DeleteCaseRequest0310LZ : BaseSendNotificatonMessage
    {
        /// <summary>
        /// a delete carries just one case, with no old and new pair as in the change message.
        /// </summary>
        private CaseDto caseDto;
        /// <summary>
        /// a case that must be delete in the external system
        /// </summary>
        [DataMember]
        public CaseDto Case
        {
            // the value is stored as given with no null check, so Case can be null when the
            // message is sent.
            get { return caseDto; }
            set { caseDto = value; }
        }
    }
}
