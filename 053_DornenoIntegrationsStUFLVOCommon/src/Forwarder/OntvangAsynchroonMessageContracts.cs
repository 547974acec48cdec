using System.ServiceModel;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;

namespace Dorneno.Integrations.StUFLVO.Common.Forwarder
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OntvangAsynchroonClient : System.ServiceModel.ClientBase<Dorneno.Integrations.StUFLVO.Common.Forwarder.IOntvangAsynchroon>, Dorneno.Integrations.StUFLVO.Common.Forwarder.IOntvangAsynchroon
    {
        public OntvangAsynchroonClient()
        {
        }

        public OntvangAsynchroonClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public OntvangAsynchroonClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OntvangAsynchroonClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OntvangAsynchroonClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public SuccessResponseWrapper vrgDi01AanhoudenBeslissing(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01AanhoudenBeslissingRequestWrapper vrgDi01AanhoudenBeslissing)
        {
            return base.Channel.vrgDi01AanhoudenBeslissing(vrgDi01AanhoudenBeslissing);
        }

        public SuccessResponseWrapper vrgDi01AanvragenAanvulling(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01AanvragenAanvullingRequestWrapper vrgDi01AanvragenAanvulling)
        {
            return base.Channel.vrgDi01AanvragenAanvulling(vrgDi01AanvragenAanvulling);
        }

        public SuccessResponseWrapper vrgDi01AanvragenAdvies(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdvies)
        {
            return base.Channel.vrgDi01AanvragenAdvies(vrgDi01AanvragenAdvies);
        }

        public SuccessResponseWrapper vrgDi01KoppelZaakAanAanvraag(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01KoppelZaakAanAanvraagRequestWrapper vrgDi01KoppelZaakAanAanvraag)
        {
            return base.Channel.vrgDi01KoppelZaakAanAanvraag(vrgDi01KoppelZaakAanAanvraag);
        }

        public SuccessResponseWrapper vrgDi01OpvragenAanvraag(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01OpvragenAanvraagRequestWrapper vrgDi01OpvragenAanvraag)
        {
            return base.Channel.vrgDi01OpvragenAanvraag(vrgDi01OpvragenAanvraag);
        }

        public SuccessResponseWrapper vrgDi01OpvragenOrganisatieGegevens(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01OpvragenOrganisatieGegevensRequestWrapper vrgDi01OpvragenOrganisatieGegevens)
        {
            return base.Channel.vrgDi01OpvragenOrganisatieGegevens(vrgDi01OpvragenOrganisatieGegevens);
        }

        public SuccessResponseWrapper vrgDi01WijzigBevoegdGezag(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01WijzigBevoegdGezagRequestWrapper vrgDi01WijzigBevoegdGezag)
        {
            return base.Channel.vrgDi01WijzigBevoegdGezag(vrgDi01WijzigBevoegdGezag);
        }

        public SuccessResponseWrapper vrgDi01WijzigProcedure(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01WijzigProcedureRequestWrapper vrgDi01WijzigProcedure)
        {
            return base.Channel.vrgDi01WijzigProcedure(vrgDi01WijzigProcedure);
        }

        public SuccessResponseWrapper vrgDi01WijzigStatus(Dorneno.Integrations.StUFLVO.Common.Forwarder.VrgDi01WijzigStatusRequestWrapper vrgDi01WijzigStatus)
        {
            return base.Channel.vrgDi01WijzigStatus(vrgDi01WijzigStatus);
        }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01AanvragenAanvullingRequestWrapper
    {
        public VrgDi01AanvragenAanvullingRequestWrapper()
        {
        }

        public VrgDi01AanvragenAanvullingRequestWrapper(
             vrgDi01AanvragenAanvulling request)
        {
            this.vrgDi01AanvragenAanvulling = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01AanvragenAanvulling vrgDi01AanvragenAanvulling { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01OpvragenAanvraagRequestWrapper
    {
        public VrgDi01OpvragenAanvraagRequestWrapper()
        {
        }

        public VrgDi01OpvragenAanvraagRequestWrapper(
             vrgDi01OpvragenAanvraag request)
        {
            this.vrgDi01OpvragenAanvraag = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01OpvragenAanvraag vrgDi01OpvragenAanvraag { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01WijzigStatusRequestWrapper
    {
        public VrgDi01WijzigStatusRequestWrapper()
        {
        }

        public VrgDi01WijzigStatusRequestWrapper(
             vrgDi01WijzigStatus request)
        {
            this.vrgDi01WijzigStatus = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01WijzigStatus vrgDi01WijzigStatus { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01WijzigBevoegdGezagRequestWrapper
    {
        public VrgDi01WijzigBevoegdGezagRequestWrapper()
        {
        }

        public VrgDi01WijzigBevoegdGezagRequestWrapper(
             vrgDi01WijzigBevoegdGezag request)
        {
            this.vrgDi01WijzigBevoegdGezag = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01WijzigBevoegdGezag vrgDi01WijzigBevoegdGezag { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01WijzigProcedureRequestWrapper
    {
        public VrgDi01WijzigProcedureRequestWrapper()
        {
        }

        public VrgDi01WijzigProcedureRequestWrapper(
             vrgDi01WijzigProcedure request)
        {
            this.vrgDi01WijzigProcedure = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01WijzigProcedure vrgDi01WijzigProcedure { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01AanvragenAdviesRequestWrapper
    {
        public VrgDi01AanvragenAdviesRequestWrapper()
        {
        }

        public VrgDi01AanvragenAdviesRequestWrapper(
             vrgDi01AanvragenAdvies request)
        {
            this.vrgDi01AanvragenAdvies = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01KoppelZaakAanAanvraagRequestWrapper
    {
        public VrgDi01KoppelZaakAanAanvraagRequestWrapper()
        {
        }

        public VrgDi01KoppelZaakAanAanvraagRequestWrapper(
             vrgDi01KoppelZaakAanAanvraag request)
        {
            this.vrgDi01KoppelZaakAanAanvraag = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01KoppelZaakAanAanvraag vrgDi01KoppelZaakAanAanvraag { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01OpvragenOrganisatieGegevensRequestWrapper
    {
        public VrgDi01OpvragenOrganisatieGegevensRequestWrapper()
        {
        }

        public VrgDi01OpvragenOrganisatieGegevensRequestWrapper(
             vrgDi01OpvragenOrganisatieGegevens request)
        {
            this.vrgDi01OpvragenOrganisatieGegevens = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01OpvragenOrganisatieGegevens vrgDi01OpvragenOrganisatieGegevens { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class VrgDi01AanhoudenBeslissingRequestWrapper
    {
        public VrgDi01AanhoudenBeslissingRequestWrapper()
        {
        }

        public VrgDi01AanhoudenBeslissingRequestWrapper(
             vrgDi01AanhoudenBeslissing request)
        {
            this.vrgDi01AanhoudenBeslissing = request;
        }

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public vrgDi01AanhoudenBeslissing vrgDi01AanhoudenBeslissing { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class SuccessResponseWrapper
    {
        public SuccessResponseWrapper()
        {
        }

        public SuccessResponseWrapper(
             Dorneno.Integrations.StUF.Bv03Bericht bv03Bericht)
        {
            this.Bv03Bericht = bv03Bericht;
        }

        [System.ServiceModel.MessageBodyMember(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht Bv03Bericht { get; set; }
    }

    [System.ServiceModel.MessageContract(IsWrapped = false)]
    public class FaultResponseWrapper
    {
        public FaultResponseWrapper()
        {
        }

        public FaultResponseWrapper(
             object fo02Bericht)
        {
            this.Fo02Bericht = fo02Bericht;
        }

        [System.ServiceModel.MessageBodyMember(Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        [System.Xml.Serialization.XmlElement(ElementName = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public object Fo02Bericht { get; set; }
    }
}
