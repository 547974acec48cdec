namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class StoffenInZeeBrengenGrp {
        
        private SIZBAlgemeen sIZBAlgemeenField;
        
        private SIZBBaggerspecie sIZBBaggerspecieField;
        
        private SIZBAnderestoffen sIZBAnderestoffenField;
        
        public SIZBAlgemeen SIZBAlgemeen {
            get {
                return this.sIZBAlgemeenField;
            }
            set {
                this.sIZBAlgemeenField = value;
            }
        }
        
        public SIZBBaggerspecie SIZBBaggerspecie {
            get {
                return this.sIZBBaggerspecieField;
            }
            set {
                this.sIZBBaggerspecieField = value;
            }
        }
        
        public SIZBAnderestoffen SIZBAnderestoffen {
            get {
                return this.sIZBAnderestoffenField;
            }
            set {
                this.sIZBAnderestoffenField = value;
            }
        }
    }
}
