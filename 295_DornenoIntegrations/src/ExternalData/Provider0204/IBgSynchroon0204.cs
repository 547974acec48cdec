/*
 * WCF service contract for synchronous StUF-BG 0204 questions. It has an ordinary operation and an
 * Integraal operation, and both exchange the same request and response types.
 */
using System.ServiceModel;
using Dorneno.Integrations.StUF.BG;

namespace Dorneno.Integrations.ExternalData.Provider0204
{
	[ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public interface IBgSynchroon0204
    {
		/// <summary>
		/// Its ReplyAction is "*", so the reply is accepted whatever action it carries. The
		/// declared fault, named foutBericht, uses the request's own action.
		/// </summary>
		[OperationContract(
			Action = "http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraag",
			ReplyAction = "*"),
			FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraag", Name = "foutBericht", Namespace = "http://www.egem.nl/StUF/StUF0204")]
		[XmlSerializerFormat(SupportFaults = true)]
		SynchroonAntwoordBericht0204Response beantwoordSynchroneVraag(
				VraagBericht0204Request request);

		/// <summary>
		/// Uses the same types and the same reply and fault handling as beantwoordSynchroneVraag,
		/// but its SOAP action ends in Integraal.
		/// </summary>
		[OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraagIntegraal", ReplyAction = "*")]
		[System.ServiceModel.FaultContractAttribute(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/sector/bg/0204/beantwoordSynchroneVraagIntegraal", Name = "foutBericht", Namespace = "http://www.egem.nl/StUF/StUF0204")]
		[XmlSerializerFormat(SupportFaults = true)]
		SynchroonAntwoordBericht0204Response beantwoordSynchroneVraagIntegraal(
				VraagBericht0204Request request);
	}
}
