namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {

    /// <remarks/>
    public partial class vrgDi01AanvragenAanvulling {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01OpvragenAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private VRGkerngegevens aanvraagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraag")]
        public VRGkerngegevens aanvraag {
            get {
                return this.aanvraagField;
            }
            set {
                this.aanvraagField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01WijzigStatus {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01WijzigStatusUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01WijzigStatusUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01WijzigBevoegdGezag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01WijzigProcedure {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01AanvragenAdvies {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01KoppelZaakAanAanvraag {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        private vrgDi01KoppelZaakAanAanvraagUpdate updateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public vrgDi01KoppelZaakAanAanvraagUpdate update {
            get {
                return this.updateField;
            }
            set {
                this.updateField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01OpvragenOrganisatieGegevens {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class vrgDi01AanhoudenBeslissing {
        
        private Stuurgegevens stuurgegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stuurgegevens")]
        public Stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class Stuurgegevens {
        
        private string functieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("functie")]
        public string functie {
            get {
                return this.functieField;
            }
            set {
                this.functieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class StuurgegevensDi01OpvragenAanvraag : Stuurgegevens {

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class StuurgegevensDi01WijzigenZaak : Stuurgegevens {

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class StuurgegevensDi01WijzigenVerzoek : Stuurgegevens {

    }
    
    /// <remarks/>
    public partial class Omschrijvinge {
        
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
    public partial class FRMAanvraagnummere {
        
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
    public partial class VRGAanvraagStatuse {
        
        private VRGAanvraagStatus ValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public VRGAanvraagStatus Value {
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
    public partial class VRGAanvraagGegevensGrp {
        
        private FRMAanvraagnummere aanvraagnummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagnummer")]
        public FRMAanvraagnummere aanvraagnummer {
            get {
                return this.aanvraagnummerField;
            }
            set {
                this.aanvraagnummerField = value;
            }
        }
        
        private VRGAanvraagStatuse aanvraagStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagStatus")]
        public VRGAanvraagStatuse aanvraagStatus {
            get {
                return this.aanvraagStatusField;
            }
            set {
                this.aanvraagStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class VRGkerngegevens {
        
        private VRGAanvraagGegevensGrp aanvraagGegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagGegevens")]
        public VRGAanvraagGegevensGrp aanvraagGegevens {
            get {
                return this.aanvraagGegevensField;
            }
            set {
                this.aanvraagGegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    public partial class ParametersKennisgeving {
        
        private Mutatiesoort mutatiesoortField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mutatiesoort")]
        public Mutatiesoort mutatiesoort {
            get {
                return this.mutatiesoortField;
            }
            set {
                this.mutatiesoortField = value;
            }
        }
        
        private bool mutatiesoortSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mutatiesoortSpecified {
            get {
                return this.mutatiesoortSpecifiedField;
            }
            set {
                this.mutatiesoortSpecifiedField = value;
            }
        }
        
        private IndicatorOvername indicatorOvernameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicatorOvername")]
        public IndicatorOvername indicatorOvername {
            get {
                return this.indicatorOvernameField;
            }
            set {
                this.indicatorOvernameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class ParametersKennisgevingLVOT : ParametersKennisgeving {

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class ParametersKennisgevingLVOW : ParametersKennisgeving {

    }
    
    /// <remarks/>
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
    public partial class VRGkoppelZaakBevoegdGezag {
        
        private VRGAanvraagGegevensGrp aanvraagGegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagGegevens")]
        public VRGAanvraagGegevensGrp aanvraagGegevens {
            get {
                return this.aanvraagGegevensField;
            }
            set {
                this.aanvraagGegevensField = value;
            }
        }
        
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
    public partial class VRGwijzigStatus {
        
        private VRGAanvraagGegevensGrp aanvraagGegevensField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvraagGegevens")]
        public VRGAanvraagGegevensGrp aanvraagGegevens {
            get {
                return this.aanvraagGegevensField;
            }
            set {
                this.aanvraagGegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01KoppelZaakAanAanvraagUpdate {
        
        private ParametersKennisgevingLVOT parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public ParametersKennisgevingLVOT parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private VRGkoppelZaakBevoegdGezag[] objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRGkoppelZaakBevoegdGezag[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class vrgDi01WijzigStatusUpdate {
        
        private ParametersKennisgevingLVOW parametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parameters")]
        public ParametersKennisgevingLVOW parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        private VRGwijzigStatus[] objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("object")]
        public VRGwijzigStatus[] @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Mutatiesoort {
        
        /// <remarks/>
        T,
        
        /// <remarks/>
        W,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        E,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public enum VRGAanvraagStatus {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        I,
        
        /// <remarks/>
        Q,
        
        /// <remarks/>
        V,
    }
}
