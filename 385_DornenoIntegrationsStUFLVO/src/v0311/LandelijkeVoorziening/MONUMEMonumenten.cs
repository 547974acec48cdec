namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MONUMEMonumenten {
        
        private XXXOmschrijving750e[] soortMonumentField;
        
        private XXXOmschrijving750e[] soortMonumentSoortMonumentGebouwdArchField;
        
        private XXXOmschrijving30e[] soortMonument_ProvMonumentField;
        
        private XXXOmschrijving30e[] soortMonumentGemMonumentField;
        
        private XXXOmschrijving50e monumentnummerField;
        
        private XXXOmschrijving150e naamMonumentField;
        
        private XXXOmschrijving20e beschermdeMonumentSlopenField;
        
        private XXXOmschrijving150e beschermdeMonumentSlopenWaaromSlopenField;
        
        private XXXOmschrijving20e functiewijzigingVanHetMonumentField;
        
        private XXXOmschrijving150e toekomstigeBestemmingField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoortMonument")]
        public XXXOmschrijving750e[] SoortMonument {
            get {
                return this.soortMonumentField;
            }
            set {
                this.soortMonumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoortMonumentSoortMonumentGebouwdArch", IsNullable=true)]
        public XXXOmschrijving750e[] SoortMonumentSoortMonumentGebouwdArch {
            get {
                return this.soortMonumentSoortMonumentGebouwdArchField;
            }
            set {
                this.soortMonumentSoortMonumentGebouwdArchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoortMonument_ProvMonument", IsNullable=true)]
        public XXXOmschrijving30e[] SoortMonument_ProvMonument {
            get {
                return this.soortMonument_ProvMonumentField;
            }
            set {
                this.soortMonument_ProvMonumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoortMonumentGemMonument", IsNullable=true)]
        public XXXOmschrijving30e[] SoortMonumentGemMonument {
            get {
                return this.soortMonumentGemMonumentField;
            }
            set {
                this.soortMonumentGemMonumentField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e Monumentnummer {
            get {
                return this.monumentnummerField;
            }
            set {
                this.monumentnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e NaamMonument {
            get {
                return this.naamMonumentField;
            }
            set {
                this.naamMonumentField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e BeschermdeMonumentSlopen {
            get {
                return this.beschermdeMonumentSlopenField;
            }
            set {
                this.beschermdeMonumentSlopenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdeMonumentSlopenWaaromSlopen {
            get {
                return this.beschermdeMonumentSlopenWaaromSlopenField;
            }
            set {
                this.beschermdeMonumentSlopenWaaromSlopenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e FunctiewijzigingVanHetMonument {
            get {
                return this.functiewijzigingVanHetMonumentField;
            }
            set {
                this.functiewijzigingVanHetMonumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e ToekomstigeBestemming {
            get {
                return this.toekomstigeBestemmingField;
            }
            set {
                this.toekomstigeBestemmingField = value;
            }
        }
        
        /// <remarks/>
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
