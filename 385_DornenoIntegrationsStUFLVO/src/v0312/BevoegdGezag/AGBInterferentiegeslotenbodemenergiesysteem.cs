namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AGBInterferentiegeslotenbodemenergiesysteem {
        
        private XXXOmschrijving750e temperatuurverlagingBijEerderGeslotenBodemField;
        
        private XXXOmschrijving750e temperatuursinvloedGeplaatstOpenSysteemField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving750e TemperatuurverlagingBijEerderGeslotenBodem {
            get {
                return this.temperatuurverlagingBijEerderGeslotenBodemField;
            }
            set {
                this.temperatuurverlagingBijEerderGeslotenBodemField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e TemperatuursinvloedGeplaatstOpenSysteem {
            get {
                return this.temperatuursinvloedGeplaatstOpenSysteemField;
            }
            set {
                this.temperatuursinvloedGeplaatstOpenSysteemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
