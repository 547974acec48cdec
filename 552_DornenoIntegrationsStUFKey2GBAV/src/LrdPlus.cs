namespace Dorneno.Integrations.StUF.Key2GBAV {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Header {
        
        private string AfdelingField;
        
        private int AfnemerscodeGBAField;
        
        private string ApplicatieField;
        
        private string GebruikerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Afdeling {
            get {
                return this.AfdelingField;
            }
            set {
                this.AfdelingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int AfnemerscodeGBA {
            get {
                return this.AfnemerscodeGBAField;
            }
            set {
                this.AfnemerscodeGBAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Applicatie {
            get {
                return this.ApplicatieField;
            }
            set {
                this.ApplicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Gebruiker {
            get {
                return this.GebruikerField;
            }
            set {
                this.GebruikerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Vraag {
        
        private int indicatieAdresvraagField;
        
        private int indicatieZoekenInHistorieField;
        
        private int[] maskerField;
        
        private Zoekparameter[] parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int indicatieAdresvraag {
            get {
                return this.indicatieAdresvraagField;
            }
            set {
                this.indicatieAdresvraagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int indicatieZoekenInHistorie {
            get {
                return this.indicatieZoekenInHistorieField;
            }
            set {
                this.indicatieZoekenInHistorieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public int[] masker {
            get {
                return this.maskerField;
            }
            set {
                this.maskerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public Zoekparameter[] parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Zoekparameter {
        
        private int rubrieknummerField;
        
        private string zoekwaardeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int rubrieknummer {
            get {
                return this.rubrieknummerField;
            }
            set {
                this.rubrieknummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string zoekwaarde {
            get {
                return this.zoekwaardeField;
            }
            set {
                this.zoekwaardeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Antwoord {
        
        private Resultaat resultaatField;
        
        private PL[] persoonslijstenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Resultaat resultaat {
            get {
                return this.resultaatField;
            }
            set {
                this.resultaatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public PL[] persoonslijsten {
            get {
                return this.persoonslijstenField;
            }
            set {
                this.persoonslijstenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class PL {
        
        private Categoriestapel[] categoriestapelsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Categoriestapel[] categoriestapels {
            get {
                return this.categoriestapelsField;
            }
            set {
                this.categoriestapelsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Categoriestapel {
        
        private Categorievoorkomen[] categorievoorkomensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Categorievoorkomen[] categorievoorkomens {
            get {
                return this.categorievoorkomensField;
            }
            set {
                this.categorievoorkomensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Categorievoorkomen {
        
        private int categorienummerField;
        
        private Element[] elementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int categorienummer {
            get {
                return this.categorienummerField;
            }
            set {
                this.categorienummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Element[] elementen {
            get {
                return this.elementenField;
            }
            set {
                this.elementenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Element {
        
        private int nummerField;
        
        private string waardeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string waarde {
            get {
                return this.waardeField;
            }
            set {
                this.waardeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
    public partial class Resultaat {
        
        private int codeField;
        
        private string omschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1", ConfigurationName="Dorneno.Integrations.StUF.Key2GBAV.LrdPlusSoapBinding")]
    public interface LrdPlusSoapBinding {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vraagResponse vraag(vraagRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vraag", WrapperNamespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1", IsWrapped=true)]
    public partial class vraagRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1")]
        public Header header;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1", Order=0)]
        public Vraag @in;
        
        public vraagRequest() {
        }
        
        public vraagRequest(Header header, Vraag @in) {
            this.header = header;
            this.@in = @in;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="vraagResponse", WrapperNamespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1", IsWrapped=true)]
    public partial class vraagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.bprbzk.nl/GBA/LRDPlus/version1.1", Order=0)]
        public Antwoord vraagReturn;
        
        public vraagResponse() {
        }
        
        public vraagResponse(Antwoord vraagReturn) {
            this.vraagReturn = vraagReturn;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class LrdPlusSoapBindingClient : System.ServiceModel.ClientBase<LrdPlusSoapBinding>, LrdPlusSoapBinding {
        
        public LrdPlusSoapBindingClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        vraagResponse LrdPlusSoapBinding.vraag(vraagRequest request) {
            return base.Channel.vraag(request);
        }
        
        // The contract's operation is synchronous: Mono's WCF proxy answers a Task-returning
        // operation with no task at all; the call runs on the thread pool instead.
        public System.Threading.Tasks.Task<vraagResponse> vraagAsync(Header header, Vraag @in) {
            vraagRequest inValue = new vraagRequest();
            inValue.header = header;
            inValue.@in = @in;
            return System.Threading.Tasks.Task.Run(() => ((LrdPlusSoapBinding)(this)).vraag(inValue));
        }
    }
}

