namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SlopenGrp {
        
        private SLOPENOverig sLOPENOverigField;
        
        private SLOPENSloopwerkzaamheden sLOPENSloopwerkzaamhedenField;
        
        private SLOPENAfvalengevaarlijkestoffen sLOPENAfvalengevaarlijkestoffenField;
        
        private SLOPENSloopmethode sLOPENSloopmethodeField;
        
        private SLOPENBestemmingsplan sLOPENBestemmingsplanField;
        
        public SLOPENOverig SLOPENOverig {
            get {
                return this.sLOPENOverigField;
            }
            set {
                this.sLOPENOverigField = value;
            }
        }
        
        public SLOPENSloopwerkzaamheden SLOPENSloopwerkzaamheden {
            get {
                return this.sLOPENSloopwerkzaamhedenField;
            }
            set {
                this.sLOPENSloopwerkzaamhedenField = value;
            }
        }
        
        public SLOPENAfvalengevaarlijkestoffen SLOPENAfvalengevaarlijkestoffen {
            get {
                return this.sLOPENAfvalengevaarlijkestoffenField;
            }
            set {
                this.sLOPENAfvalengevaarlijkestoffenField = value;
            }
        }
        
        public SLOPENSloopmethode SLOPENSloopmethode {
            get {
                return this.sLOPENSloopmethodeField;
            }
            set {
                this.sLOPENSloopmethodeField = value;
            }
        }
        
        public SLOPENBestemmingsplan SLOPENBestemmingsplan {
            get {
                return this.sLOPENBestemmingsplanField;
            }
            set {
                this.sLOPENBestemmingsplanField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SLOPENOverig {
        
        private XXXOmschrijving50e keuzeObjectField;
        
        private XXXOmschrijving20e naamBijgebouwField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e KeuzeObject {
            get {
                return this.keuzeObjectField;
            }
            set {
                this.keuzeObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e NaamBijgebouw {
            get {
                return this.naamBijgebouwField;
            }
            set {
                this.naamBijgebouwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SLOPENSloopwerkzaamheden {
        
        private XXXOmschrijving50e sloopwerkzaamhedenField;
        
        private XXXOmschrijving750e toelichtingGedeelteSlopenField;
        
        private XXXOmschrijving20e reparatieMutatieMetAsbestField;
        
        private XXXOmschrijving20e leegstandField;
        
        private XXXOmschrijving20e sloopDoorParticulierField;
        
        private XXXOmschrijving20e sloopWoningBijbehBWField;
        
        private XXXOmschrijving100e[] max35KubMateriaalField;
        
        private XXXOmschrijving750e toelichtingSloopwerkzaamhedenField;
        
        private XXXOmschrijving750e gebruikBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e Sloopwerkzaamheden {
            get {
                return this.sloopwerkzaamhedenField;
            }
            set {
                this.sloopwerkzaamhedenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingGedeelteSlopen {
            get {
                return this.toelichtingGedeelteSlopenField;
            }
            set {
                this.toelichtingGedeelteSlopenField = value;
            }
        }
        
        public XXXOmschrijving20e ReparatieMutatieMetAsbest {
            get {
                return this.reparatieMutatieMetAsbestField;
            }
            set {
                this.reparatieMutatieMetAsbestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e Leegstand {
            get {
                return this.leegstandField;
            }
            set {
                this.leegstandField = value;
            }
        }
        
        public XXXOmschrijving20e SloopDoorParticulier {
            get {
                return this.sloopDoorParticulierField;
            }
            set {
                this.sloopDoorParticulierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e SloopWoningBijbehBW {
            get {
                return this.sloopWoningBijbehBWField;
            }
            set {
                this.sloopWoningBijbehBWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Max35KubMateriaal", IsNullable=true)]
        public XXXOmschrijving100e[] Max35KubMateriaal {
            get {
                return this.max35KubMateriaalField;
            }
            set {
                this.max35KubMateriaalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingSloopwerkzaamheden {
            get {
                return this.toelichtingSloopwerkzaamhedenField;
            }
            set {
                this.toelichtingSloopwerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving750e GebruikBouwwerk {
            get {
                return this.gebruikBouwwerkField;
            }
            set {
                this.gebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SLOPENAfvalengevaarlijkestoffen {
        
        private XXXNonNegativeInteger6e hoeveelheid_SloopafvalField;
        
        private XXXOmschrijving20e asbestInGedeelteBouwwerkField;
        
        private XXXOmschrijving750e plaatsAsbestField;
        
        private XXXOmschrijving20e chemischVerontreinigdMateriaalField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e Hoeveelheid_Sloopafval {
            get {
                return this.hoeveelheid_SloopafvalField;
            }
            set {
                this.hoeveelheid_SloopafvalField = value;
            }
        }
        
        public XXXOmschrijving20e AsbestInGedeelteBouwwerk {
            get {
                return this.asbestInGedeelteBouwwerkField;
            }
            set {
                this.asbestInGedeelteBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e PlaatsAsbest {
            get {
                return this.plaatsAsbestField;
            }
            set {
                this.plaatsAsbestField = value;
            }
        }
        
        public XXXOmschrijving20e ChemischVerontreinigdMateriaal {
            get {
                return this.chemischVerontreinigdMateriaalField;
            }
            set {
                this.chemischVerontreinigdMateriaalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SLOPENSloopmethode {
        
        private XXXOmschrijving100e sloopmethodeField;
        
        private XXXOmschrijving750e omschrijvingAndereSloopmethodeField;
        
        private XXXOmschrijving20e zelfWerkzaamField;
        
        private XXXOmschrijving750e contactSloperField;
        
        private XXXOmschrijving750e dataEnTijdstipSlopenAsbestField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving100e Sloopmethode {
            get {
                return this.sloopmethodeField;
            }
            set {
                this.sloopmethodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingAndereSloopmethode {
            get {
                return this.omschrijvingAndereSloopmethodeField;
            }
            set {
                this.omschrijvingAndereSloopmethodeField = value;
            }
        }
        
        public XXXOmschrijving20e ZelfWerkzaam {
            get {
                return this.zelfWerkzaamField;
            }
            set {
                this.zelfWerkzaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ContactSloper {
            get {
                return this.contactSloperField;
            }
            set {
                this.contactSloperField = value;
            }
        }
        
        public XXXOmschrijving750e DataEnTijdstipSlopenAsbest {
            get {
                return this.dataEnTijdstipSlopenAsbestField;
            }
            set {
                this.dataEnTijdstipSlopenAsbestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SLOPENBestemmingsplan {
        
        private XXXOmschrijving20e slopenBestemmingsplanField;
        
        private XXXOmschrijving750e anderBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e SlopenBestemmingsplan {
            get {
                return this.slopenBestemmingsplanField;
            }
            set {
                this.slopenBestemmingsplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderBouwwerk {
            get {
                return this.anderBouwwerkField;
            }
            set {
                this.anderBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
}
