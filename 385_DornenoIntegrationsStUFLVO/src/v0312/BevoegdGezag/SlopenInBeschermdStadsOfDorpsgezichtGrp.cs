namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SlopenInBeschermdStadsOfDorpsgezichtGrp {
        
        private SIBSODSlopenineenbeschermdstadsofdorpsgezicht sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
        
        public SIBSODSlopenineenbeschermdstadsofdorpsgezicht SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
            get {
                return this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField;
            }
            set {
                this.sIBSODSlopenineenbeschermdstadsofdorpsgezichtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIBSODSlopenineenbeschermdstadsofdorpsgezicht {
        
        private XXXOmschrijving750e aannemelijkBouwwerkField;
        
        private XXXOmschrijving50e typeBSDGField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e AannemelijkBouwwerk {
            get {
                return this.aannemelijkBouwwerkField;
            }
            set {
                this.aannemelijkBouwwerkField = value;
            }
        }
        
        public XXXOmschrijving50e TypeBSDG {
            get {
                return this.typeBSDGField;
            }
            set {
                this.typeBSDGField = value;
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
