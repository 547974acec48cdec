namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    public partial class VRG {
        
        private VRGZAKkennisgeving staatGeregistreerdAlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("staatGeregistreerdAls")]
        public VRGZAKkennisgeving staatGeregistreerdAls {
            get {
                return this.staatGeregistreerdAlsField;
            }
            set {
                this.staatGeregistreerdAlsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class VRGZAKkennisgeving {
        
        private ZAKkerngegevensKennisgeving gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public ZAKkerngegevensKennisgeving gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class ZAKkerngegevensKennisgeving {
        
        private ZaakIdentificatiee identificatieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identificatie")]
        public ZaakIdentificatiee identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
            }
        }
        
        private Omschrijvinge omschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("omschrijving")]
        public Omschrijvinge omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        private KenmerkGrp[] kenmerkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kenmerk")]
        public KenmerkGrp[] kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
            }
        }
        
        private ZAKZKTbasis[] isVanField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isVan")]
        public ZAKZKTbasis[] isVan {
            get {
                return this.isVanField;
            }
            set {
                this.isVanField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class ZaakIdentificatiee {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class KenmerkZaake {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class KenmerkBrone {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class Codee {
        
        private string ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class KenmerkGrp {
        
        private KenmerkZaake kenmerkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kenmerk")]
        public KenmerkZaake kenmerk {
            get {
                return this.kenmerkField;
            }
            set {
                this.kenmerkField = value;
            }
        }
        
        private KenmerkBrone bronField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bron")]
        public KenmerkBrone bron {
            get {
                return this.bronField;
            }
            set {
                this.bronField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZKT-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTbasis {
        
        private ZKTbasis gerelateerdeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gerelateerde")]
        public ZKTbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        private string entiteittypeField = "ZAKZKT";
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZKT-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZKTbasis {
        
        private Omschrijvinge omschrijvingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("omschrijving")]
        public Omschrijvinge omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        private Codee codeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public Codee code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
}
