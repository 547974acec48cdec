namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class ReclameGrp {
        
        private RECLAMOverig rECLAMOverigField;
        
        private RECLAMAlgemeen rECLAMAlgemeenField;
        
        private RECLAMSoortenpermanentie rECLAMSoortenpermanentieField;
        
        private RECLAMDetailsreclame rECLAMDetailsreclameField;

        /// <remarks/>
        public RECLAMOverig RECLAMOverig {
            get {
                return this.rECLAMOverigField;
            }
            set {
                this.rECLAMOverigField = value;
            }
        }
        
        /// <remarks/>
        public RECLAMAlgemeen RECLAMAlgemeen {
            get {
                return this.rECLAMAlgemeenField;
            }
            set {
                this.rECLAMAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public RECLAMSoortenpermanentie RECLAMSoortenpermanentie {
            get {
                return this.rECLAMSoortenpermanentieField;
            }
            set {
                this.rECLAMSoortenpermanentieField = value;
            }
        }
        
        /// <remarks/>
        public RECLAMDetailsreclame RECLAMDetailsreclame {
            get {
                return this.rECLAMDetailsreclameField;
            }
            set {
                this.rECLAMDetailsreclameField = value;
            }
        }
    }
}
