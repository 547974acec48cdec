using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUBestaandevergunningenenmeldingen {

        private XXXOmschrijving20e isVoorDeInrichtingEerderEenVergunningVerleendField;

        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving20e IsVoorDeInrichtingEerderEenVergunningVerleend {
            get {
                return this.isVoorDeInrichtingEerderEenVergunningVerleendField;
            }
            set {
                this.isVoorDeInrichtingEerderEenVergunningVerleendField = value;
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
