namespace Dorneno.Integrations.StUF.BG.v0204 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KDO-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class KDOvraag : KDOfund {
        
        private ADRrelFund kDOADRField;
        
        private KDOvraagKDOBSG kDOBSGField;
        
        private KDOvraagKDOKDOFIL kDOKDOFILField;
        
        private KDOvraagKDOPRB kDOPRBField;
        
        private KDOvraagKDOSUBVZG[] kDOSUBVZGField;
        
        private KDOvraagKDOSUBZKR[] kDOSUBZKRField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ADRrelFund KDOADR {
            get {
                return this.kDOADRField;
            }
            set {
                this.kDOADRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public KDOvraagKDOBSG KDOBSG {
            get {
                return this.kDOBSGField;
            }
            set {
                this.kDOBSGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public KDOvraagKDOKDOFIL KDOKDOFIL {
            get {
                return this.kDOKDOFILField;
            }
            set {
                this.kDOKDOFILField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public KDOvraagKDOPRB KDOPRB {
            get {
                return this.kDOPRBField;
            }
            set {
                this.kDOPRBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KDOSUBVZG", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public KDOvraagKDOSUBVZG[] KDOSUBVZG {
            get {
                return this.kDOSUBVZGField;
            }
            set {
                this.kDOSUBVZGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KDOSUBZKR", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public KDOvraagKDOSUBZKR[] KDOSUBZKR {
            get {
                return this.kDOSUBZKRField;
            }
            set {
                this.kDOSUBZKRField = value;
            }
        }
    }
}
