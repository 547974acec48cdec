namespace Dorneno.Integrations.StUFLVO.Common.Reception {
    using System.Xml.Serialization;
    using System.ServiceModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OntvangAsynchroonClient : System.ServiceModel.ClientBase<Dorneno.Integrations.StUFLVO.Common.Reception.IOntvangAsynchroon>, Dorneno.Integrations.StUFLVO.Common.Reception.IOntvangAsynchroon {
        
        public OntvangAsynchroonClient() {
        }
        
        public OntvangAsynchroonClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OntvangAsynchroonClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OntvangAsynchroonClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OntvangAsynchroonClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.omvDi01AanbiedenAanvraagResponseWrapper omvDi01AanbiedenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.omvDi01AanbiedenAanvraagRequestWrapper omvDi01AanbiedenAanvraagRequest) {
            return base.Channel.omvDi01AanbiedenAanvraag(omvDi01AanbiedenAanvraagRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.omvDu01LeverenAanvraagResponseWrapper omvDu01LeverenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.omvDu01LeverenAanvraagRequestWrapper omvDu01LeverenAanvraagRequest) {
            return base.Channel.omvDu01LeverenAanvraag(omvDu01LeverenAanvraagRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01AanvragenAdviesResponseWrapper vrgDi01AanvragenAdvies(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01AanvragenAdviesRequestWrapper vrgDi01AanvragenAdviesRequest) {
            return base.Channel.vrgDi01AanvragenAdvies(vrgDi01AanvragenAdviesRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01AanvragenVooroverlegResponseWrapper vrgDi01AanvragenVooroverleg(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01AanvragenVooroverlegRequestWrapper vrgDi01AanvragenVooroverlegRequest) {
            return base.Channel.vrgDi01AanvragenVooroverleg(vrgDi01AanvragenVooroverlegRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01IndienenAanvullingResponseWrapper vrgDi01IndienenAanvulling(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01IndienenAanvullingRequestWrapper vrgDi01IndienenAanvullingRequest) {
            return base.Channel.vrgDi01IndienenAanvulling(vrgDi01IndienenAanvullingRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01IntrekkenAanvraagResponseWrapper vrgDi01IntrekkenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01IntrekkenAanvraagRequestWrapper vrgDi01IntrekkenAanvraagRequest) {
            return base.Channel.vrgDi01IntrekkenAanvraag(vrgDi01IntrekkenAanvraagRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01VerwijderenAanvraagResponseWrapper vrgDi01VerwijderenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01VerwijderenAanvraagRequestWrapper vrgDi01VerwijderenAanvraagRequest) {
            return base.Channel.vrgDi01VerwijderenAanvraag(vrgDi01VerwijderenAanvraagRequest);
        }
        
        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01VoegAdviesToeResponseWrapper vrgDi01VoegAdviesToe(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01VoegAdviesToeRequestWrapper vrgDi01IndienenAanvullingRequest) {
            return base.Channel.vrgDi01VoegAdviesToe(vrgDi01IndienenAanvullingRequest);
        }

        public Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01WijzigGemachtigdeResponseWrapper vrgDi01WijzigGemachtigde(Dorneno.Integrations.StUFLVO.Common.Reception.vrgDi01WijzigGemachtigdeRequestWrapper vrgDi01WijzigGemachtigdeRequest)
        {
            return base.Channel.vrgDi01WijzigGemachtigde(vrgDi01WijzigGemachtigdeRequest);
        }

        public Dorneno.Integrations.StUFLVO.Common.Reception.wwvDi01AanbiedenAanvraagResponseWrapper wwvDi01AanbiedenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.wwvDi01AanbiedenAanvraagRequestWrapper wwvDi01AanbiedenAanvraagRequest) {
            return base.Channel.wwvDi01AanbiedenAanvraag(wwvDi01AanbiedenAanvraagRequest);
        }

        public Dorneno.Integrations.StUFLVO.Common.Reception.wwvDu01LeverenAanvraagResponseWrapper wwvDu01LeverenAanvraag(Dorneno.Integrations.StUFLVO.Common.Reception.wwvDu01LeverenAanvraagRequestWrapper wwvDu01LeverenAanvraagRequest) {
            return base.Channel.wwvDu01LeverenAanvraag(wwvDu01LeverenAanvraagRequest);
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class omvDi01AanbiedenAanvraagRequestWrapper {
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDi01AanbiedenAanvraag request;
        
        public omvDi01AanbiedenAanvraagRequestWrapper() {
        }
        
        public omvDi01AanbiedenAanvraagRequestWrapper(Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraagRequest) {
            this.request = omvDi01AanbiedenAanvraagRequest;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312", Order=0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag {
            get {
                return this.request;
            }
            set {
                this.request = value;
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class wwvDi01AanbiedenAanvraagRequestWrapper {
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDi01AanbiedenAanvraag request;
        
        public wwvDi01AanbiedenAanvraagRequestWrapper() {
        }
        
        public wwvDi01AanbiedenAanvraagRequestWrapper(Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1) {
            this.request = wwvDi01AanbiedenAanvraag1;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312", Order=0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag {
            get {
                return this.request;
            }
            set {
                this.request = value;
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class omvDu01LeverenAanvraagRequestWrapper {
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDu01LeverenAanvraag request;
        
        public omvDu01LeverenAanvraagRequestWrapper() {
        }
        
        public omvDu01LeverenAanvraagRequestWrapper(Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDu01LeverenAanvraag omvDu01LeverenAanvraagRequest) {
            this.omvDu01LeverenAanvraag = omvDu01LeverenAanvraagRequest;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312", Order=0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDu01LeverenAanvraag omvDu01LeverenAanvraag {
            get {
                return this.request;
            }
            set {
                this.request = value;
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class wwvDu01LeverenAanvraagRequestWrapper {
        
        private Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDu01LeverenAanvraag request;
        
        public wwvDu01LeverenAanvraagRequestWrapper() {
        }
        
        public wwvDu01LeverenAanvraagRequestWrapper(Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1) {
            this.wwvDu01LeverenAanvraag = wwvDu01LeverenAanvraag1;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312", Order=0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag {
            get {
                return this.request;
            }
            set {
                this.request = value;
            }
        }
    }
}
