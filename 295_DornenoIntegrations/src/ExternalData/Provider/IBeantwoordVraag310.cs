/*
 * WCF service contract for StUF-BG 0310 queries. Each operation sends a request wrapper under a
 * sector/bg/0310 SOAP action and expects a reply under the StUF0301 namespace. Every operation
 * uses XmlSerializer formatting, and all of them declare the same fault: a FaultResponseWrapper
 * with the Fo02Bericht action. BeantwoordVraag310Client implements this contract and calls through
 * it.
 */
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.Provider
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public interface IBeantwoordVraag310
    {
        /// <summary>
        /// Query operation whose reply action is nnpLa01. SupportFaults lets XmlSerializer also
        /// deserialize the FaultResponse detail.
        /// </summary>
        [OperationContract(
            Action = "http://www.egem.nl/StUF/sector/bg/0310/nnpLv01",
            ReplyAction = "http://www.egem.nl/StUF/StUF0301/nnpLa01"),
            FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301"),
            XmlSerializerFormat(SupportFaults = true)]
        NNPLa01Response nnpLv01(
                NNPLv01Request nnpLv01);

        /// <summary>
        /// Query operation whose reply action is npsLa01.
        /// </summary>
        [OperationContract(
            Action = "http://www.egem.nl/StUF/sector/bg/0310/npsLv01",
            ReplyAction = "http://www.egem.nl/StUF/StUF0301/npsLa01"),
            FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301"),
            XmlSerializerFormat(SupportFaults = true)]
        NPSLa01Response npsLv01(NPSLv01Request npsLv011);

        /// <summary>
        /// Has the same request and response types and the same npsLa01 reply action as npsLv01.
        /// The two differ only in their SOAP Action.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/npsLv01Integraal", ReplyAction = "http://www.egem.nl/StUF/StUF0301/npsLa01")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        NPSLa01Response npsLv01Integraal(NPSLv01Request npsLv011);

        /// <summary>
        /// Query operation whose reply action is vesLa01.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/vesLv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/vesLa01")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        VESLa01Response vesLv01(VESLv01Request vesLv011);

        /// <summary>
        /// Query operation whose reply action is tgoLa01.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/tgoLv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/tgoLa01")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        TGOLa01Response tgoLv01(TGOLv01Request tgoLv011);

        /// <summary>
        /// Query operation whose reply action is macLa01. It declares the same fault as every other
        /// operation in this contract.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/macLv01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/macLa01")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        MACLa01Response macLv01(MACLv01Request macLv01);
    }
}
