using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.IdentificationService;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{  
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public interface IVrijeBerichten_0120
    {        
        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerDocumentIdentificatie_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerDocumentIdentificatie_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        genereerDocumentIdentificatie_Di02Response genereerDocumentIdentificatie_Di02(genereerDocumentIdentificatie_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerZaakIdentificatie_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerZaakIdentificatie_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        genereerZaakIdentificatie_Di02Response genereerZaakIdentificatie_Di02(genereerZaakIdentificatie_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdocumentbewerken_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/geefZaakdocumentbewerken_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        geefZaakdocumentbewerken_Di02Response geefZaakdocumentbewerken_Di02(geefZaakdocumentbewerken_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/updateZaakdocument_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/updateZaakdocument_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv02Response updateZaakdocument_Di02(updateZaakdocument_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/cancelCheckout_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/cancelCheckout_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        Bv02Response cancelCheckout_Di02(cancelCheckout_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerBesluitIdentificatie_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/genereerBesluitIdentificatie_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        genereerBesluitIdentificatie_Di02Response genereerBesluitIdentificatie_Di02(genereerBesluitIdentificatie_Di02Request request);

        [OperationContract(Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/ontkoppelZaakdocument_Di02", ReplyAction = "*")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.stufstandaarden.nl/koppelvlak/zds0120/ontkoppelZaakdocument_Di02", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        [ServiceKnownType(typeof(Stuurgegevens))]
        Bv02Response ontkoppelZaakdocument_Di02(ontkoppelZaakdocument_Di02Request request);
    }
}
