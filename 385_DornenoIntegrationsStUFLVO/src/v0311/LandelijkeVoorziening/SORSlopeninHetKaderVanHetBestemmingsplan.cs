namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class SORSlopeninhetkadervanhetbestemmingsplan {
        
        private XXXOmschrijving20e vergunningVolgensBestemmingsplanField;
        
        private XXXOmschrijving750e aannemelijkheidAnderBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e VergunningVolgensBestemmingsplan {
            get {
                return this.vergunningVolgensBestemmingsplanField;
            }
            set {
                this.vergunningVolgensBestemmingsplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AannemelijkheidAnderBouwwerk {
            get {
                return this.aannemelijkheidAnderBouwwerkField;
            }
            set {
                this.aannemelijkheidAnderBouwwerkField = value;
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
