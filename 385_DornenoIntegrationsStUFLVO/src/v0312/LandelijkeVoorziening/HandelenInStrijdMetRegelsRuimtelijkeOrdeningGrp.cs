namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HandelenInStrijdMetRegelsRuimtelijkeOrdeningGrp {
        
        private HISMRROverig hISMRROverigField;
        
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
