namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUDoelgroepenbeleidenbedrijfsmilieuplan {
        
        private XXXOmschrijving150e brancheField;
        
        private XXXOmschrijving20e doelgroepenbeleidAanwezigField;
        
        private XXXOmschrijving20e intentieverklaringGetekendField;
        
        private Datume datumIntentieverklaringField;
        
        private XXXOmschrijving20e doelgroepenbeleidAanwezig_BMPopgesteldField;
        
        private XXXOmschrijving20e voorWelkePeriodeIsHetBMPOpgesteldField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e Branche {
            get {
                return this.brancheField;
            }
            set {
                this.brancheField = value;
            }
        }
        
        public XXXOmschrijving20e DoelgroepenbeleidAanwezig {
            get {
                return this.doelgroepenbeleidAanwezigField;
            }
            set {
                this.doelgroepenbeleidAanwezigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e IntentieverklaringGetekend {
            get {
                return this.intentieverklaringGetekendField;
            }
            set {
                this.intentieverklaringGetekendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumIntentieverklaring {
            get {
                return this.datumIntentieverklaringField;
            }
            set {
                this.datumIntentieverklaringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e DoelgroepenbeleidAanwezig_BMPopgesteld {
            get {
                return this.doelgroepenbeleidAanwezig_BMPopgesteldField;
            }
            set {
                this.doelgroepenbeleidAanwezig_BMPopgesteldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VoorWelkePeriodeIsHetBMPOpgesteld {
            get {
                return this.voorWelkePeriodeIsHetBMPOpgesteldField;
            }
            set {
                this.voorWelkePeriodeIsHetBMPOpgesteldField = value;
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
