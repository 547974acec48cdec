using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="In-OfUitritGrp", Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class InOfUitritGrp {
        
        private IOUInofuitritProvincialeweg iOUInofuitritProvincialewegField;
        
        private IOUInofuitrit iOUInofuitritField;
        
        private IOUInofuitritdetails iOUInofuitritdetailsField;
        
        public IOUInofuitritProvincialeweg IOUInofuitritProvincialeweg {
            get {
                return this.iOUInofuitritProvincialewegField;
            }
            set {
                this.iOUInofuitritProvincialewegField = value;
            }
        }
        
        public IOUInofuitrit IOUInofuitrit {
            get {
                return this.iOUInofuitritField;
            }
            set {
                this.iOUInofuitritField = value;
            }
        }
        
        public IOUInofuitritdetails IOUInofuitritdetails {
            get {
                return this.iOUInofuitritdetailsField;
            }
            set {
                this.iOUInofuitritdetailsField = value;
            }
        }
    }
}
