namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MonumentenGrp {
        
        private MONUMEMonumenten mONUMEMonumentenField;
        
        private MONUMEIngreepmonument mONUMEIngreepmonumentField;
        
        private MONUMEBeschermdstadsofdorpsgezicht mONUMEBeschermdstadsofdorpsgezichtField;

        /// <remarks/>
        public MONUMEMonumenten MONUMEMonumenten {
            get {
                return this.mONUMEMonumentenField;
            }
            set {
                this.mONUMEMonumentenField = value;
            }
        }
        
        /// <remarks/>
        public MONUMEIngreepmonument MONUMEIngreepmonument {
            get {
                return this.mONUMEIngreepmonumentField;
            }
            set {
                this.mONUMEIngreepmonumentField = value;
            }
        }
        
        /// <remarks/>
        public MONUMEBeschermdstadsofdorpsgezicht MONUMEBeschermdstadsofdorpsgezicht {
            get {
                return this.mONUMEBeschermdstadsofdorpsgezichtField;
            }
            set {
                this.mONUMEBeschermdstadsofdorpsgezichtField = value;
            }
        }
    }
}
