namespace Dorneno.Integrations.StUFLVO.Common.Reception {
    using System.ServiceModel;


    #region Service Contracts

    /// <summary>
    /// Interface for receiving StUF Message
    /// </summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial interface IOntvangAsynchroon {
        
        // CODEGEN: generating message contract since the operation omvDi01AanbiedenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives omvDi01AanbiedenAanvraag
        /// </summary>
        /// <param name="omvDi01AanbiedenAanvraagRequest">omvDi01AanbiedenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="omvDi01AanbiedenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        omvDi01AanbiedenAanvraagResponseWrapper omvDi01AanbiedenAanvraag(omvDi01AanbiedenAanvraagRequestWrapper omvDi01AanbiedenAanvraagRequest);

        // CODEGEN: generating message contract since the operation wwvDi01AanbiedenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives wwvDi01AanbiedenAanvraag
        /// </summary>
        /// <param name="wwvDi01AanbiedenAanvraagRequest">wwvDi01AanbiedenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="wwvDi01AanbiedenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        wwvDi01AanbiedenAanvraagResponseWrapper wwvDi01AanbiedenAanvraag(wwvDi01AanbiedenAanvraagRequestWrapper wwvDi01AanbiedenAanvraagRequest);
        
        // CODEGEN: generating message contract since the operation omvDu01LeverenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives omvDu01LeverenAanvraag
        /// </summary>
        /// <param name="omvDu01LeverenAanvraagRequest">omvDu01LeverenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="omvDu01LeverenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        omvDu01LeverenAanvraagResponseWrapper omvDu01LeverenAanvraag(omvDu01LeverenAanvraagRequestWrapper omvDu01LeverenAanvraagRequest);

        // CODEGEN: generating message contract since the operation wwvDu01LeverenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives wwvDu01LeverenAanvraag
        /// </summary>
        /// <param name="wwvDu01LeverenAanvraagRequest">wwvDu01LeverenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="wwvDu01LeverenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        wwvDu01LeverenAanvraagResponseWrapper wwvDu01LeverenAanvraag(wwvDu01LeverenAanvraagRequestWrapper wwvDu01LeverenAanvraagRequest);
        
        // CODEGEN: generating message contract since the operation vrgDi01AanvragenVooroverleg is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01AanvragenVooroverleg
        /// </summary>
        /// <param name="vrgDi01AanvragenVooroverlegRequest">vrgDi01AanvragenVooroverlegRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01AanvragenVooroverleg", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01AanvragenVooroverlegResponseWrapper vrgDi01AanvragenVooroverleg(vrgDi01AanvragenVooroverlegRequestWrapper vrgDi01AanvragenVooroverlegRequest);

        // CODEGEN: generating message contract since the operation vrgDi01AanvragenAdvies is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01AanvragenAdvies
        /// </summary>
        /// <param name="vrgDi01AanvragenAdviesRequest">vrgDi01AanvragenAdviesRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01AanvragenAdvies", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01AanvragenAdviesResponseWrapper vrgDi01AanvragenAdvies(vrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdviesRequest);

        // CODEGEN: generating message contract since the operation vrgDi01IndienenAanvulling is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01IndienenAanvulling
        /// </summary>
        /// <param name="vrgDi01IndienenAanvullingRequest">vrgDi01IndienenAanvullingRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01IndienenAanvulling", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01IndienenAanvullingResponseWrapper vrgDi01IndienenAanvulling(vrgDi01IndienenAanvullingRequestWrapper vrgDi01IndienenAanvullingRequest);

        // CODEGEN: generating message contract since the operation vrgDi01VoegAdviesToe is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01VoegAdviesToe
        /// </summary>
        /// <param name="vrgDi01IndienenAanvullingRequest">vrgDi01VoegAdviesToeRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01VoegAdviesToe", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01VoegAdviesToeResponseWrapper vrgDi01VoegAdviesToe(vrgDi01VoegAdviesToeRequestWrapper vrgDi01IndienenAanvullingRequest);
        
        // CODEGEN: generating message contract since the operation vrgDi01IntrekkenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01IntrekkenAanvraag
        /// </summary>
        /// <param name="vrgDi01IntrekkenAanvraagRequest">vrgDi01IntrekkenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01IntrekkenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01IntrekkenAanvraagResponseWrapper vrgDi01IntrekkenAanvraag(vrgDi01IntrekkenAanvraagRequestWrapper vrgDi01IntrekkenAanvraagRequest);

        // CODEGEN: generating message contract since the operation vrgDi01VerwijderenAanvraag is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01VerwijderenAanvraag
        /// </summary>
        /// <param name="vrgDi01VerwijderenAanvraagRequest">vrgDi01VerwijderenAanvraagRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01VerwijderenAanvraag", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01VerwijderenAanvraagResponseWrapper vrgDi01VerwijderenAanvraag(vrgDi01VerwijderenAanvraagRequestWrapper vrgDi01VerwijderenAanvraagRequest);

        // CODEGEN: generating message contract since the operation vrgDi01WijzigGemachtigde is not RPC/encoded
        /// <summary>
        /// Receives vrgDi01WijzigGemachtigde
        /// </summary>
        /// <param name="vrgDi01WijzigGemachtigdeRequest">vrgDi01WijzigGemachtigdeRequest object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action="vrgDi01WijzigGemachtigde", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.Fo03Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        vrgDi01WijzigGemachtigdeResponseWrapper vrgDi01WijzigGemachtigde(vrgDi01WijzigGemachtigdeRequestWrapper vrgDi01WijzigGemachtigdeRequest);
    }
    #endregion
}
