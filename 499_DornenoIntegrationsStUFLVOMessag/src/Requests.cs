/*
 * Defines two request messages. CaseChangedRequest pairs a case's old and new CaseDto with the
 * EventType that relates them. RetrieveCaseRequest identifies a case only by its OLO number
 * string.
 */
namespace Dorneno.Integrations.StUFLVO.Messages
{
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class CaseChangedRequest : Dorneno.Integrations.Base.Messages.RequestMessage
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.Base.Dtos.CaseDto OldCase { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.Base.Dtos.CaseDto NewCase { get; set; }
        /// <summary>
        /// Tells the receiver how to read OldCase and NewCase; EventType values are fixed integers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventType ChangeType { get; set; }
    }

    [System.Serializable()]
    public class RetrieveCaseRequest : Dorneno.Integrations.Base.Messages.RequestMessage
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OLONumber { get; set; }
    }
}
