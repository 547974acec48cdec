/*
 * Declares two WCF service contracts that receive one-way case and document messages, each in its
 * own XML namespace. Incoming SOAP messages are routed to an operation by matching their Action
 * header against the Action strings below, so those strings, not the method names, decide which
 * method runs. Every operation in both contracts returns a Bv03Response under one shared
 * ReplyAction and declares FaultResponseWrapper as its fault type. The first contract takes one
 * operation-specific request type per method and registers Stuurgegevens as a known type, while
 * the second takes the shared ZAKLk01RequestWrapper or EDCLk01RequestWrapper types directly.
 */
namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;


    /// <summary>
    /// The contract namespace sets the XML namespace that WCF uses for this contract's metadata and
    /// default element names, so changing it changes the contract that clients must match.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public interface IOntvangAsynchroon_zds0120 {
        
        /// <summary>
        /// The Action ends in voegZaakdocumentToe_EdcLk01 while the method is
        /// voegZaakdocumentToe_Lk01; dispatch uses only the Action, so renaming the method keeps
        /// routing intact but editing the Action string stops matching messages from senders.
        /// SupportFaults=true makes WCF serialize the declared FaultResponseWrapper with
        /// XmlSerializer, the same serializer used for the request and reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/voegZaakdocumentToe_EdcLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/voegZaakdocumentToe_EdcLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response voegZaakdocumentToe_Lk01(voegZaakdocumentToe_Lk01Request request);
        
        /// <summary>
        /// In this contract the fault Action equals the operation's own Action rather than a
        /// separate fault Action, and each fault is named Fo03Bericht in the namespace given on the
        /// FaultContract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/maakZaakdocument_EdcLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/maakZaakdocument_EdcLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response maakZaakdocument_Lk01(maakZaakdocument_Lk01Request request);
        
        /// <summary>
        /// Receives a case-status update through its own request type. The second contract has a
        /// method with the same name that takes ZAKLk01RequestWrapper, so a class implementing both
        /// contracts gets two overloads told apart only by parameter type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/actualiseerZaakstatus_ZakLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/actualiseerZaakstatus_ZakLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response actualiseerZaakstatus_Lk01(actualiseerZaakstatus_Lk01Request request);
        
        /// <summary>
        /// Receives a case-creation message. The ServiceKnownType entry, repeated on each operation
        /// of this contract, adds Stuurgegevens to the types the serializer accepts for this
        /// operation, so that type can be read even where the declared request type does not name
        /// it directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/creeerZaak_ZakLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/creeerZaak_ZakLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response creeerZaak_Lk01(creeerZaak_Lk01Request request);
        
        /// <summary>
        /// Receives a case update. Its Action differs from the second contract's updateZaak_Lk01
        /// Action, so the two methods receive different messages even though they share a name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/updateZaak_ZakLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/updateZaak_ZakLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response updateZaak_Lk01(updateZaak_Lk01Request request);
        
        /// <summary>
        /// Unlike most methods in this contract, the method name ends in _BslLk01 just like its
        /// Action; it is one of the three operations here with no counterpart in the second
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/updateBesluit_BslLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/updateBesluit_BslLk01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response updateBesluit_BslLk01(updateBesluit_BslLk01Request request);
        
        /// <summary>
        /// Receives a message adding a decision. Like the other operations in both contracts, it
        /// returns Bv03Response under the shared ReplyAction, so the reply message is the same
        /// shape whatever the request was.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/voegBesluitToe_Di01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/voegBesluitToe_Di01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response voegBesluitToe_Di01(voegBesluitToe_Di01Request request);
        
        /// <summary>
        /// Receives a case transfer. It has no counterpart in the second contract and, like every
        /// operation in this contract, declares the same fault, reply type and known type as the
        /// others.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Du01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.stufstandaarden.nl/koppelvlak/zds0120/overdragenZaak_Du01", Name="Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens))]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response overdragenZaak_Du01(overdragenZaak_Du01Request request);
    }

    /// <summary>
    /// The second contract uses a different namespace from the first, so both can be hosted side by
    /// side without clashing Action strings. Its operations take the shared wrapper types as
    /// parameters and declare no ServiceKnownType.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IOntvangAsynchroon_zsdms {
        /// <summary>
        /// Here every fault shares one Action and is named FaultResponse, unlike the first contract
        /// where each fault reuses its operation's Action and is named Fo03Bericht; a client
        /// matching faults by Action or name must follow whichever contract it calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.egem.nl/StUF/sector/zkn/0310/actualiseerZaakstatus_Lk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="FaultResponse", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response actualiseerZaakstatus_Lk01(Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01RequestWrapper zakLk01);
        
        /// <summary>
        /// Takes the same ZAKLk01RequestWrapper as the status-update and case-update operations;
        /// only the Action header sent by the caller decides which of the three methods handles the
        /// message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.egem.nl/StUF/sector/zkn/0310/creeerZaak_Lk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="FaultResponse", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response creeerZaak_Lk01(Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01RequestWrapper zakLk01);
        
        /// <summary>
        /// Receives a case update with the shared ZAKLk01RequestWrapper, so the implementation has
        /// to use the contents of the wrapper rather than its type to know what changed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.egem.nl/StUF/sector/zkn/0310/updateZaak_Lk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="FaultResponse", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response updateZaak_Lk01(Dorneno.Integrations.StUF.ZKN.v0310.ZAKLk01RequestWrapper zakLk01);
        
        /// <summary>
        /// Document operations take EDCLk01RequestWrapper instead; this one and
        /// maakZaakdocument_Lk01 share that parameter type and are told apart by Action alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.egem.nl/StUF/sector/zkn/0310/voegZaakdocumentToe_Lk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="FaultResponse", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response voegZaakdocumentToe_Lk01(Dorneno.Integrations.StUF.ZKN.v0310.EDCLk01RequestWrapper edcLk01);
        
        /// <summary>
        /// Receives a document-creation message with the same wrapper type, fault declaration and
        /// reply as voegZaakdocumentToe_Lk01 above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.egem.nl/StUF/sector/zkn/0310/maakZaakdocument_Lk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name="FaultResponse", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response maakZaakdocument_Lk01(Dorneno.Integrations.StUF.ZKN.v0310.EDCLk01RequestWrapper edcLk01);
    }
}
