#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class BOUWENGebruikOppervlakten {
        
        private oppervlaktePerFunctieGrp[] oppervlakteField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("oppervlakte")]
        public oppervlaktePerFunctieGrp[] oppervlakte {
            get {
                return this.oppervlakteField;
            }
            set {
                this.oppervlakteField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class oppervlaktePerFunctieGrp {
        
        private XXXOmschrijving30e gebruiksFunctieField;
        
        private XXXNonNegativeInteger6e aantalPersonenField;
        
        private XXXNonNegativeInteger6e gebruiksOppervlakteField;
        
        private XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e gebruiksFunctie {
            get {
                return this.gebruiksFunctieField;
            }
            set {
                this.gebruiksFunctieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalPersonen {
            get {
                return this.aantalPersonenField;
            }
            set {
                this.aantalPersonenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e gebruiksOppervlakte {
            get {
                return this.gebruiksOppervlakteField;
            }
            set {
                this.gebruiksOppervlakteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebied {
            get {
                return this.vloeroppervlakteVerblijfsgebiedField;
            }
            set {
                this.vloeroppervlakteVerblijfsgebiedField = value;
            }
        }
    }
}
