namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HandelingenMetGevolgenVoorBeschermdeNatuurgebiedenGrp {
        
        private HMGVBNOverig hMGVBNOverigField;
        
        private HMGVBNbelang hMGVBNbelangField;
        
        private HMGVBNvervolg hMGVBNvervolgField;
        
        /// <remarks/>
        public HMGVBNOverig HMGVBNOverig {
            get {
                return this.hMGVBNOverigField;
            }
            set {
                this.hMGVBNOverigField = value;
            }
        }
        
        /// <remarks/>
        public HMGVBNbelang HMGVBNbelang {
            get {
                return this.hMGVBNbelangField;
            }
            set {
                this.hMGVBNbelangField = value;
            }
        }
        
        /// <remarks/>
        public HMGVBNvervolg HMGVBNvervolg {
            get {
                return this.hMGVBNvervolgField;
            }
            set {
                this.hMGVBNvervolgField = value;
            }
        }
    }
}
