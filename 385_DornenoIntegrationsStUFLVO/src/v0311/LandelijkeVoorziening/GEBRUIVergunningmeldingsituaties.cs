#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GEBRUIVergunningmeldingsituaties {
        
        private XXXOmschrijving750e[] typeHulpbehoevendGebruikBouwwerkField;
        
        private XXXOmschrijving150e[] meldingSituatiesAlgemeenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("TypeHulpbehoevendGebruikBouwwerk", IsNullable=true)]
        public XXXOmschrijving750e[] TypeHulpbehoevendGebruikBouwwerk {
            get {
                return this.typeHulpbehoevendGebruikBouwwerkField;
            }
            set {
                this.typeHulpbehoevendGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MeldingSituatiesAlgemeen", IsNullable=true)]
        public XXXOmschrijving150e[] MeldingSituatiesAlgemeen {
            get {
                return this.meldingSituatiesAlgemeenField;
            }
            set {
                this.meldingSituatiesAlgemeenField = value;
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
