namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HandelenInStrijdMetRegelsRuimtelijkeOrdeningGrp {
        
        private HISMRROverig hISMRROverigField;
        
        /// <remarks/>
        public HISMRROverig HISMRROverig {
            get {
                return this.hISMRROverigField;
            }
            set {
                this.hISMRROverigField = value;
            }
        }
    }
}
