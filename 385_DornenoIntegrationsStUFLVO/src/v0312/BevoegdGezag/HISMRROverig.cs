using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HISMRROverig {
        
        private XXXOmschrijving50e[] regelsROField;
        
        private XXXOmschrijving750e mateStrijdBestemmingsplanField;
        
        private XXXOmschrijving750e huidigeGebruikField;
        
        private XXXOmschrijving750e beoogdeGebruikField;
        
        private XXXOmschrijving750e gevolgenBeoogdeGebruikField;
        
        private XXXOmschrijving20e beoogdeGebruikTijdelijkAardField;
        
        private XXXNonNegativeInteger3e beoogdeGebruikTijdelijkAard_BeoogdJarenField;
        
        private XXXNonNegativeInteger3e beoogdeGebruikTijdelijkAard_BeoogdMaandenField;
        
        private XXXOmschrijving20e rapportVereistField;
        
        private XXXOmschrijving20e afwijkenExploitatieplanField;
        
        private XXXOmschrijving750e mateAfwijkenExploitatieplanField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        [System.Xml.Serialization.XmlElementAttribute("RegelsRO")]
        public XXXOmschrijving50e[] RegelsRO {
            get {
                return this.regelsROField;
            }
            set {
                this.regelsROField = value;
            }
        }
        
        public XXXOmschrijving750e MateStrijdBestemmingsplan {
            get {
                return this.mateStrijdBestemmingsplanField;
            }
            set {
                this.mateStrijdBestemmingsplanField = value;
            }
        }
        
        public XXXOmschrijving750e HuidigeGebruik {
            get {
                return this.huidigeGebruikField;
            }
            set {
                this.huidigeGebruikField = value;
            }
        }
        
        public XXXOmschrijving750e BeoogdeGebruik {
            get {
                return this.beoogdeGebruikField;
            }
            set {
                this.beoogdeGebruikField = value;
            }
        }
        
        public XXXOmschrijving750e GevolgenBeoogdeGebruik {
            get {
                return this.gevolgenBeoogdeGebruikField;
            }
            set {
                this.gevolgenBeoogdeGebruikField = value;
            }
        }
        
        public XXXOmschrijving20e BeoogdeGebruikTijdelijkAard {
            get {
                return this.beoogdeGebruikTijdelijkAardField;
            }
            set {
                this.beoogdeGebruikTijdelijkAardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e BeoogdeGebruikTijdelijkAard_BeoogdJaren {
            get {
                return this.beoogdeGebruikTijdelijkAard_BeoogdJarenField;
            }
            set {
                this.beoogdeGebruikTijdelijkAard_BeoogdJarenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e BeoogdeGebruikTijdelijkAard_BeoogdMaanden {
            get {
                return this.beoogdeGebruikTijdelijkAard_BeoogdMaandenField;
            }
            set {
                this.beoogdeGebruikTijdelijkAard_BeoogdMaandenField = value;
            }
        }
        
        public XXXOmschrijving20e RapportVereist {
            get {
                return this.rapportVereistField;
            }
            set {
                this.rapportVereistField = value;
            }
        }
        
        public XXXOmschrijving20e AfwijkenExploitatieplan {
            get {
                return this.afwijkenExploitatieplanField;
            }
            set {
                this.afwijkenExploitatieplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MateAfwijkenExploitatieplan {
            get {
                return this.mateAfwijkenExploitatieplanField;
            }
            set {
                this.mateAfwijkenExploitatieplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
