/*
 * Declares a WCF service contract for five StUF ZKN 0310 free-message operations, each bound to
 * its own SOAP Action. The identification and edit-document requests return typed Du02 wrappers,
 * while update and cancel-checkout answer with a Bv02Response acknowledgement. XmlSerializerFormat
 * makes WCF use XmlSerializer instead of DataContractSerializer, so the message types follow XML
 * serialization attributes. SupportFaults = true lets the Fo02Bericht fault detail be serialized
 * the same way.
 */
using Dorneno.Integrations.StUFZKN.Common;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    /// <summary>
    /// No Namespace is set here, so WCF uses its default contract namespace. Each operation is
    /// still matched by its explicit Action value.
    /// </summary>
    [ServiceContract]
    public interface IVrijeBerichten
    {
        /// <summary>
        /// ReplyAction sets the action that is stamped on the response. Here it names the Du02
        /// counterpart of the Di02 request action.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/genereerDocumentIdentificatie_Di02",
            ReplyAction = "http://www.egem.nl/StUF/sector/zkn/0310/genereerDocumentIdentificatie_Du02")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht),
            Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht",
            Name = "Fo02Bericht",
            Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        GenereerDocumentIdentificatieDu02ResponseWrapper genereerDocumentIdentificatie_Di02(
            GenereerDocumentIdentificatieDi02RequestWrapper genereerDocumentIdentificatie_Di021);

        /// <summary>
        /// Every operation shares one fault contract, so any failure reaches the caller as a
        /// StUF0301 Fo02Bericht.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/genereerZaakIdentificatie_Di02",
            ReplyAction = "http://www.egem.nl/StUF/sector/zkn/0310/genereerZaakIdentificatie_Du02")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht),
            Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht",
            Name = "Fo02Bericht",
            Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        GenereerZaakIdentificatieDu02ResponseWrapper genereerZaakIdentificatie_Di02(
            GenereerZaakIdentificatieDi02RequestWrapper genereerZaakIdentificatie_Di021);

        /// <summary>
        /// WCF routes incoming messages by this Action string. Changing it stops dispatch for any
        /// client that sends the current value.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/geefZaakdocumentbewerken_Di02",
            ReplyAction = "http://www.egem.nl/StUF/sector/zkn/0310/geefZaakdocumentbewerken_Du02")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht),
            Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht",
            Name = "Fo02Bericht",
            Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        GeefZaakdocumentbewerken_Du02ResponseWrapper geefZaakdocumentbewerken_Di02(
            GeefZaakdocumentbewerken_Di02RequestWrapper geefZaakdocumentbewerken_Di021);

        /// <summary>
        /// Unlike the three operations above, the reply action is the generic StUF0301 Bv02Bericht.
        /// The result is a Bv02Response rather than an operation-specific Du02 wrapper.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/updateZaakdocument_Di02",
            ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht),
            Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht",
            Name = "Fo02Bericht",
            Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv02Response updateZaakdocument_Di02(
            UpdateZaakdocument_Di02RequestWrapper updateZaakdocument_Di021);

        /// <summary>
        /// Follows the same Bv02 reply pattern as updateZaakdocument. Only the request wrapper and
        /// the Action differ.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/cancelCheckout_Di02",
            ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo02Bericht),
            Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht",
            Name = "Fo02Bericht",
            Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv02Response cancelCheckout_Di02(
            CancelCheckout_Di02RequestWrapper cancelCheckout_Di021);
    }
}
