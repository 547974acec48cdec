namespace Dorneno.Integrations.StUFLVO.Common.Forwarder {
    using System.ServiceModel;


    #region Service Contracts

    /// <summary>
    /// Interface to forward StUF Synchronous Messages
    /// </summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial interface IOntvangAsynchroon
    {

        // CODEGEN: generating message contract since the operation vrgDi01AanvragenAanvulling is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01AanvragenAanvulling
        /// </summary>
        /// <param name="vrgDi01AanvragenAanvulling">VrgDi01AanvragenAanvulling object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01AanvragenAanvulling", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01AanvragenAanvulling(VrgDi01AanvragenAanvullingRequestWrapper vrgDi01AanvragenAanvulling);

        // CODEGEN: generating message contract since the operation vrgDi01OpvragenAanvraag is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01OpvragenAanvraag
        /// </summary>
        /// <param name="vrgDi01OpvragenAanvraag">VrgDi01OpvragenAanvraag object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01OpvragenAanvraag", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01OpvragenAanvraag(VrgDi01OpvragenAanvraagRequestWrapper vrgDi01OpvragenAanvraag);

        // CODEGEN: generating message contract since the operation vrgDi01WijzigStatus is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01WijzigStatus
        /// </summary>
        /// <param name="vrgDi01WijzigStatus">VrgDi01WijzigStatus object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01WijzigStatus", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01WijzigStatus(VrgDi01WijzigStatusRequestWrapper vrgDi01WijzigStatus);

        /// <summary>
        /// Forwards VrgDi01WijzigBevoegdGezag
        /// </summary>
        /// <param name="vrgDi01WijzigBevoegdGezag">VrgDi01WijzigBevoegdGezag object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01WijzigBevoegdGezag", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01WijzigBevoegdGezag(VrgDi01WijzigBevoegdGezagRequestWrapper vrgDi01WijzigBevoegdGezag);

        // CODEGEN: generating message contract since the operation vrgDi01WijzigProcedure is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01WijzigProcedure
        /// </summary>
        /// <param name="vrgDi01WijzigProcedure">VrgDi01WijzigProcedure object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01WijzigProcedure", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01WijzigProcedure(VrgDi01WijzigProcedureRequestWrapper vrgDi01WijzigProcedure);

        // CODEGEN: generating message contract since the operation vrgDi01AanvragenAdvies is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01AanvragenAdvies
        /// </summary>
        /// <param name="vrgDi01AanvragenAdvies">VrgDi01AanvragenAdvies object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01AanvragenAdvies", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01AanvragenAdvies(VrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdvies);

        /// <summary>
        /// Forwards VrgDi01KoppelZaakAanAanvraag
        /// </summary>
        /// <param name="vrgDi01KoppelZaakAanAanvraag">VrgDi01KoppelZaakAanAanvraag object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01KoppelZaakAanAanvraag", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01KoppelZaakAanAanvraag(VrgDi01KoppelZaakAanAanvraagRequestWrapper vrgDi01KoppelZaakAanAanvraag);

        /// <summary>
        /// Forwards VrgDi01OpvragenOrganisatieGegevens
        /// </summary>
        /// <param name="vrgDi01OpvragenOrganisatieGegevens">VrgDi01OpvragenOrganisatieGegevens object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01OpvragenOrganisatieGegevens", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01OpvragenOrganisatieGegevens(VrgDi01OpvragenOrganisatieGegevensRequestWrapper vrgDi01OpvragenOrganisatieGegevens);

        // CODEGEN: generating message contract since the operation vrgDi01AanhoudenBeslissing is not RPC/encoded
        /// <summary>
        /// Forwards VrgDi01AanhoudenBeslissing
        /// </summary>
        /// <param name="vrgDi01AanhoudenBeslissing">VrgDi01AanhoudenBeslissing object</param>
        /// <returns>Response object</returns>
        [OperationContract(Action = "vrgDi01AanhoudenBeslissing", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        [FaultContract(typeof(FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        SuccessResponseWrapper vrgDi01AanhoudenBeslissing(VrgDi01AanhoudenBeslissingRequestWrapper vrgDi01AanhoudenBeslissing);
    }
    #endregion
}
