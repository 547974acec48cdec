namespace Dorneno.Integrations.StUF.BG.v0204 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NNP-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class NNPkennisgeving : NNPfund {
        
        private ADRrelKerngegevens nNPADRCORField;
        
        private ADRrelKerngegevens nNPADRVBLField;
        
        private NNPkennisgevingNNPNNPHFD nNPNNPHFDField;
        
        private NNPkennisgevingNNPNNPNVN[] nNPNNPNVNField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ADRrelKerngegevens NNPADRCOR {
            get {
                return this.nNPADRCORField;
            }
            set {
                this.nNPADRCORField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ADRrelKerngegevens NNPADRVBL {
            get {
                return this.nNPADRVBLField;
            }
            set {
                this.nNPADRVBLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPkennisgevingNNPNNPHFD NNPNNPHFD {
            get {
                return this.nNPNNPHFDField;
            }
            set {
                this.nNPNNPHFDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NNPNNPNVN", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPkennisgevingNNPNNPNVN[] NNPNNPNVN {
            get {
                return this.nNPNNPNVNField;
            }
            set {
                this.nNPNNPNVNField = value;
            }
        }
    }
}
