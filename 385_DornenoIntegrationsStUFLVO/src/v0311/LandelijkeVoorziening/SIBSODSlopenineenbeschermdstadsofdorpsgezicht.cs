namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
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
