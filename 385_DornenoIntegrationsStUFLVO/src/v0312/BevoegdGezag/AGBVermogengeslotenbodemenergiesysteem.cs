namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class AGBVermogengeslotenbodemenergiesysteem {
        
        private XXXNonNegativeInteger6e vermogenInKWField;
        
        private XXXNonNegativeInteger10e warmtevraagMWHJaarField;
        
        private XXXNonNegativeInteger10e koudevraagMWHJaarField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXNonNegativeInteger6e VermogenInKW {
            get {
                return this.vermogenInKWField;
            }
            set {
                this.vermogenInKWField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger10e WarmtevraagMWHJaar {
            get {
                return this.warmtevraagMWHJaarField;
            }
            set {
                this.warmtevraagMWHJaarField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger10e KoudevraagMWHJaar {
            get {
                return this.koudevraagMWHJaarField;
            }
            set {
                this.koudevraagMWHJaarField = value;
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
